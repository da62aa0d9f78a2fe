/*
 * Checks which dialog HelpForm's update button opens, against a local HTTP server process that
 * serves a per-test folder. Each test gets its own temporary folder and a free loopback port, and
 * Common.UpdateServer points at that server until Dispose restores it. A test writes
 * DriverInfo.xml with a version derived from the running driver's and invokes the button handler
 * through reflection. A timer then captures and closes the first AutoUpdateHit or MyMessageBox
 * that opens.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using ELTEDEX;
using Xunit;

namespace Tests.ELTEDEX
{
    /// <summary>
    /// HelpForm's update button against the update server's stand-in (stubs/updateserver, started on a
    /// free port of 127.0.0.1 for each test): a higher version there opens the prompt with the server's
    /// driver, an equal one the "already the newest" box.
    /// </summary>
    [Collection("simulated mouse")]
    public class UpdateTests : IDisposable
    {
        readonly FrmMain main;
        /// <summary>
        /// A Guid makes the folder unique to this test.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "updateserver-" + Guid.NewGuid().ToString("N"));
        readonly Process server;
        /// <summary>
        /// Field initializers run before the constructor body, so this holds the setting before the
        /// constructor overwrites it.
        /// </summary>
        readonly string saved = global::ELTEDEX.Common.UpdateServer;

        public UpdateTests()
        {
            main = new FrmMain();
            main.Show();
            Directory.CreateDirectory(folder);
            // Binding port 0 lets the system choose a free port. The listener is stopped again so
            // the server can bind that port.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            // The script path is taken relative to the test binaries' folder, three levels up.
            string serve = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../stubs/updateserver/serve"));
            // The paths are quoted, so spaces in them survive bash's word splitting.
            server = Process.Start(new ProcessStartInfo("bash", "\"" + serve + "\" " + port + " \"" + folder + "\"") { UseShellExecute = false });
            // Polls every 100 ms until the server accepts a connection. After 10 s the last
            // SocketException is rethrown and the constructor fails.
            for (DateTime end = DateTime.Now.AddSeconds(10); ; System.Threading.Thread.Sleep(100))
            {
                try { using (new TcpClient("127.0.0.1", port)) break; }
                catch (SocketException) { if (DateTime.Now > end) throw; }
            }
            // The trailing slash is kept in the base address.
            global::ELTEDEX.Common.UpdateServer = "http://127.0.0.1:" + port + "/";
        }

        public void Dispose()
        {
            global::ELTEDEX.Common.UpdateServer = saved;
            // The server is killed and awaited before its folder is deleted.
            server.Kill();
            server.WaitForExit();
            Directory.Delete(folder, true);
            ProgramTests.Close(main);
        }

        // Clicks the update button and returns the first dialog that comes up (closed again) with its text.
        static Tuple<Form, string> ClickUpdate(HelpForm help)
        {
            Tuple<Form, string> shown = null;
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // Only the first dialog is captured; once shown is set, later ticks return at
                // once.
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x is AutoUpdate.AutoUpdateHit || x is global::ELTEDEX.MessageBox.MyMessageBox);
                if (f == null || shown != null) return;
                // The dialog's own text and every child control's text, joined by newlines, so
                // assertions can search them all.
                shown = Tuple.Create(f, string.Join("\n", Texts(f)));
                f.Close();
            };
            t.Start();
            // The handler is invoked directly. If it opens a dialog modally, the timer keeps
            // ticking inside that dialog's loop.
            typeof(HelpForm).GetMethod("imBtnUpdate_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(help, new object[] { null, EventArgs.Empty });
            // Pumps messages for up to 20 s in case the dialog opens after the handler returns.
            // shown stays null if no dialog opens.
            for (DateTime end = DateTime.Now.AddSeconds(20); shown == null && DateTime.Now < end; System.Threading.Thread.Sleep(20))
            {
                Application.DoEvents();
            }
            t.Stop();
            return shown;
        }

        /// <summary>
        /// Depth-first: a control's text comes before its children's texts.
        /// </summary>
        static System.Collections.Generic.IEnumerable<string> Texts(Control c)
        {
            yield return c.Text;
            foreach (Control child in c.Controls)
                foreach (string s in Texts(child)) yield return s;
        }

        [Theory]
        [InlineData("{0}.1", true)]      // higher: one more number after the running version
        [InlineData("{0}", false)]       // the same
        [InlineData("{0}.0", false)]     // the same by number, though not as text
        public void UpdateButtonPromptsOnlyForAHigherVersion(string serverVersion, bool prompt)
        {
            global::ELTEDEX.Common running = new global::ELTEDEX.Common();
            running.LoadNowDriverInfro();
            // A running version of 1.2 becomes 1.2.1, 1.2 and 1.2.0 in the three cases.
            string version = string.Format(serverVersion, running.driverInfroList[1]);
            File.WriteAllText(Path.Combine(folder, "DriverInfo.xml"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><DriverEntity><driver_id>7</driver_id><driver_name>T_Driver</driver_name>" +
                "<driver_version>" + version + "</driver_version><down_Url>http://127.0.0.1/T_Driver.zip</down_Url>" +
                "<creat_Time>2021-02-03</creat_Time><driver_Memo>T_Notes</driver_Memo></DriverEntity>");

            HelpForm help = new HelpForm();
            help.Show();
            Tuple<Form, string> shown = ClickUpdate(help);
            help.Close();

            Assert.NotNull(shown);
            if (prompt)
            {
                AutoUpdate.AutoUpdateHit hit = Assert.IsType<AutoUpdate.AutoUpdateHit>(shown.Item1);
                // The prompt must carry the driver read from the server's file.
                Assert.Equal("http://127.0.0.1/T_Driver.zip", hit.ServerDriver.down_Url);
                Assert.Contains(version, shown.Item2);
                Assert.Contains("2021-02-03", shown.Item2);
                Assert.Contains("T_Notes", shown.Item2);
            }
            else
            {
                Assert.IsType<global::ELTEDEX.MessageBox.MyMessageBox>(shown.Item1);
            }
        }
    }
}
