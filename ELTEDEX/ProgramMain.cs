/*
 * Starts the main form unless another process running from this same executable file already
 * exists; in that case it restores and foregrounds that process's main window, then posts a
 * message to a window located by its title.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;

namespace ELTEDEX
{
	internal static class ProgramMain
	{
		private const int SW_SHOWNORMAL = 1;

		[STAThread]
		internal static void Main()
		{
			var instance = RunningInstance();
			if (instance == null)
			{
				Application.Run(new FrmMain());
			}
			else
			{
				HandleRunningInstance(instance);
				HIDClass.FileIO.PostMessage(HIDClass.FileIO.FindWindow(null, "QUATELIN TRON G300L"), 0x0465, 0, 101);
			}
		}




        public static Process RunningInstance()
        {
            Process current = Process.GetCurrentProcess();
            Process[] procs;
            try
            {
                procs = Process.GetProcessesByName(current.ProcessName);
                foreach (Process thisproc in procs)
                {
                    if (thisproc.Id != current.Id)
                    {
                        
                        // A matching process name alone is not enough; the executable paths must
                        // also match, with forward slashes normalized to backslashes.
                        if (Assembly.GetExecutingAssembly().Location.Replace("/", "\\") ==
                            thisproc.MainModule.FileName) return thisproc;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception, such as being denied access to another process's main module,
                // reports no running instance, so a new form starts.
                return null;
            }
            return null;
        }


		
		
		public static void HandleRunningInstance(Process instance)
		{
			// SW_SHOWNORMAL restores a minimized window before it is brought to the front.
			HIDClass.FileIO.ShowWindowAsync(instance.MainWindowHandle, SW_SHOWNORMAL);
			HIDClass.FileIO.SetForegroundWindow(instance.MainWindowHandle);
		}
	}
}
