using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using HIDClass;

namespace ELTEDEX;

internal static class ProgramMain
{
	[STAThread]
	internal static void Main()
	{
		Process process;
		if ((process = RunningInstance()) == null)
		{
			Application.Run((Form)new FrmMain());
		}
		else
		{
			HandleRunningInstance(process);
			nint hWnd = FileIO.FindWindow(null, "Alvovo MG620U");
			FileIO.PostMessage(hWnd, 1125, 0, 101);
		}
	}

	public static Process? RunningInstance()
	{
		try
		{
			Process currentProcess = Process.GetCurrentProcess();
			Process[] processesByName = Process.GetProcessesByName(currentProcess.ProcessName);
			Process[] array = processesByName;
			foreach (Process process in array)
			{
				// Only a copy started from the same executable path counts; same-named processes
				// elsewhere are ignored. Both paths come from the process main modules so they compare alike.
				if (process.Id != currentProcess.Id && currentProcess.MainModule!.FileName == process.MainModule!.FileName)
				{
					return process;
				}
			}
			return null;
		}
		catch (Exception)
		{
			// Any failure, including reading another process's module, counts as no running copy,
			// so a new window opens.
			return null;
		}
	}

	public static void HandleRunningInstance(Process instance)
	{
		FileIO.ShowWindowAsync(instance.MainWindowHandle, 1);
		FileIO.SetForegroundWindow(instance.MainWindowHandle);
	}
}
