using System;
using System.Windows.Forms;

// The log4net settings are in Arm7.exe.config (App.config).
[assembly: log4net.Config.XmlConfigurator(Watch = false)]

namespace Arm7
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点: the login window comes first; it opens MainForm once the tracker answers.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new LoadingForm());
        }
    }
}
