using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace TrackerStub
{
    /// <summary>
    /// Stand-in for the serial cable: a socat pty pair. Its program end is a link named like a port
    /// that Mono's SerialPort.GetPortNames lists (e.g. /dev/ttyUSB0); Device is the tracker's end.
    /// The line also holds the program end open, so that the pair lasts while the program opens
    /// and closes its port, and drops what nobody reads there (see DropUnread). socat ends 30 s after
    /// the line fell silent (the tracker talks every 0.3 s), also when the tracker was killed.
    /// </summary>
    public class TrackerLine : IDisposable
    {
        public readonly string PortName;
        public readonly FileStream Device;
        private readonly FileStream port;
        private readonly Process socat;
        private DateTime unreadSince = DateTime.MaxValue;

        [DllImport("libc")]
        private static extern int kill(int pid, int signal);

        [DllImport("libc")]
        private static extern int ioctl(int fd, ulong request, out int count);

        [DllImport("libc")]
        private static extern int tcflush(int fd, int queue);

        public TrackerLine(string portName)
        {
            PortName = portName;
            string devicePath = Path.Combine(Path.GetTempPath(), "tracker-" + Path.GetFileName(portName));
            ProcessStartInfo start = new ProcessStartInfo("socat",
                "-T 30 pty,raw,echo=0,link=" + portName + " pty,raw,echo=0,link=" + devicePath);
            start.UseShellExecute = false;
            socat = Process.Start(start);
            for (int i = 0; i < 100 && !(File.Exists(portName) && File.Exists(devicePath)); i++)
            {
                Thread.Sleep(50);
            }
            port = new FileStream(portName, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            Device = new FileStream(devicePath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
        }

        /// <summary>
        /// Drops the bytes that have waited unread at the program end for a second: nobody has the
        /// port open then (the program reads within milliseconds), and they would pile up until the
        /// pty is full and the line stalls.
        /// </summary>
        public void DropUnread()
        {
            int count;
            int fd = (int)port.SafeFileHandle.DangerousGetHandle();
            if (ioctl(fd, 0x541B, out count) != 0 || count == 0) // FIONREAD
            {
                unreadSince = DateTime.MaxValue;
            }
            else if (unreadSince == DateTime.MaxValue)
            {
                unreadSince = DateTime.Now;
            }
            else if ((DateTime.Now - unreadSince).TotalSeconds >= 1)
            {
                tcflush(fd, 0); // TCIFLUSH
                unreadSince = DateTime.MaxValue;
            }
        }

        public void Dispose()
        {
            if (!socat.HasExited)
            {
                kill(socat.Id, 15);
                socat.WaitForExit(2000);
            }
            port.Dispose();
            Device.Dispose();
        }
    }
}
