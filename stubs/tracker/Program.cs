using System;
using System.Threading;

namespace TrackerStub
{
    /// <summary>
    /// tracker.exe [port [echo]]: the GPS tracker stand-in on a new serial line whose program end is
    /// port (default /dev/ttyUSB0); with echo, the line echoes each command; it runs until Ctrl+C.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            string port = args.Length > 0 ? args[0] : "/dev/ttyUSB0";
            ManualResetEvent end = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; end.Set(); };
            using (TrackerLine line = new TrackerLine(port))
            {
                GpsTracker tracker = new GpsTracker(line);
                tracker.Log = Console.Out;
                tracker.Echo = args.Length > 1 && args[1] == "echo";
                tracker.Start();
                Console.WriteLine("tracker stand-in on " + port + ", password " + tracker.Password + "; Ctrl+C ends it");
                end.WaitOne();
                tracker.Stop();
            }
        }
    }
}
