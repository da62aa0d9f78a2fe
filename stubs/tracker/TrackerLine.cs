using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace TrackerStub
{
    /// <summary>
    /// Stand-in for the serial cable: a socat pty pair. Its program end is a link named like a
    /// port that Mono's SerialPort.GetPortNames lists (e.g. /dev/ttyUSB0); its device end (DevicePath)
    /// appears once the program opens its end, as a device powered from the cable would, and both go
    /// when the program closes it. A new pair is made each time, until Dispose.
    /// </summary>
    public class TrackerLine : IDisposable
    {
        public readonly string PortName;
        public readonly string DevicePath;
        private readonly object sync = new object();
        private volatile bool closed;
        private Process socat;
        private Thread keeper;

        [DllImport("libc")]
        private static extern int kill(int pid, int signal);

        public TrackerLine(string portName)
        {
            PortName = portName;
            DevicePath = Path.Combine(Path.GetTempPath(), "tracker-" + Path.GetFileName(portName));
            keeper = new Thread(Keep) { IsBackground = true, Name = "socat" };
            keeper.Start();
            for (int i = 0; i < 100 && !File.Exists(PortName); i++)
            {
                Thread.Sleep(50);
            }
        }

        private void Keep()
        {
            while (!closed)
            {
                ProcessStartInfo start = new ProcessStartInfo("socat",
                    "pty,raw,echo=0,wait-slave,link=" + PortName + " pty,raw,echo=0,link=" + DevicePath);
                start.UseShellExecute = false;
                start.RedirectStandardError = true;
                Process process;
                lock (sync)
                {
                    if (closed)
                    {
                        return;
                    }
                    process = socat = Process.Start(start);
                }
                string errors = process.StandardError.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0 && !closed)
                {
                    Console.Error.WriteLine("socat: " + errors);
                    Thread.Sleep(1000);
                }
            }
        }

        public void Dispose()
        {
            lock (sync)
            {
                closed = true;
                if (socat != null && !socat.HasExited)
                {
                    kill(socat.Id, 15);
                    socat.WaitForExit(2000);
                }
            }
            keeper.Join(2000);
        }
    }
}
