using System;
using System.IO;
using System.Reflection;
using System.Threading;
using Xunit;

namespace Tests.SMSuninst
{
    public class UninstallTests
    {
        // The program starts "\msiexec.exe"; with MONO_IOMAP=all that is /msiexec.exe, where
        // .ci/run and the README put the Windows Installer stand-in.
        [Fact]
        public void MainAsksWindowsInstallerToUninstallTheProduct()
        {
            string log = Environment.GetEnvironmentVariable("MSIEXEC_LOG") ?? "/tmp/msiexec.log";
            File.Delete(log);
            var program = Assembly.Load("SMSuninst").GetType("SMSuninst.Program");
            program.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic)
                   .Invoke(null, new object[] { new string[0] });
            for (int i = 0; i < 100 && !File.Exists(log); i++) Thread.Sleep(100);
            Assert.Equal("/x {AD8D173C-6A73-4143-AA0A-A624718E162C}", File.ReadAllText(log).Trim());
        }
    }
}
