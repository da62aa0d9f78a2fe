/*
 * Exercises MyHID against the mouse process that the Windows calls start. Tests send it commands
 * through the file named by WIN32_MOUSE_FIFO and read what it received from WIN32_MOUSE_LOG. A
 * small Form plays FrmMain's part: it hands device-change messages to MyHID and records the 0x465
 * messages posted to it. The constructor gives MyHID the window handle and runs ExitfindMyDevice,
 * plugging the mouse back in if needed. Dispose stops MyHID's thread and device notifications
 * before closing the window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using HIDClass;
using Xunit;

namespace Tests.HID
{
    /// <summary>
    /// HIDClass as FrmMain uses it, against the simulated mouse of stubs/win32 (its libraries sit in
    /// the test folder). The mouse is one per process, so these run one after another.
    /// </summary>
    [Collection("simulated mouse")]
    public class MouseTests : IDisposable
    {
        static readonly string Fifo, Log;

        /// <summary>
        /// A static constructor runs before any test makes a Windows call. The process id in each
        /// name keeps concurrent runs apart.
        /// </summary>
        static MouseTests()
        {
            // Named before the first Windows call starts the simulation (.ci/test names them already).
            if (Environment.GetEnvironmentVariable("WIN32_MOUSE_FIFO") == null)
                Environment.SetEnvironmentVariable("WIN32_MOUSE_FIFO", Path.Combine(Path.GetTempPath(), "win32-mouse-" + System.Diagnostics.Process.GetCurrentProcess().Id + ".fifo"));
            if (Environment.GetEnvironmentVariable("WIN32_MOUSE_LOG") == null)
                Environment.SetEnvironmentVariable("WIN32_MOUSE_LOG", Path.Combine(Path.GetTempPath(), "win32-mouse-" + System.Diagnostics.Process.GetCurrentProcess().Id + ".log"));
            // Reads back whichever value is now set, whether it came from outside or from above.
            Fifo = Environment.GetEnvironmentVariable("WIN32_MOUSE_FIFO");
            Log = Environment.GetEnvironmentVariable("WIN32_MOUSE_LOG");
        }

        /// <summary>A main window the way FrmMain is one: it hands WM_DEVICECHANGE to MyHID and keeps every 0x465.</summary>
        class MainWindow : Form
        {
            public MyHID Hid;
            public readonly List<Message> Posted = new List<Message>();

            protected override void WndProc(ref Message m)
            {
                // Both message numbers go to OnDeviceChange, and every message still reaches
                // base.WndProc.
                if (m.Msg == 0x0219 || m.Msg == 0x0218)
                    Hid.OnDeviceChange(m);
                // Message is a struct, so each stored entry is a copy whose WParam and LParam can
                // be read after the loop has moved on.
                if (m.Msg == 0x465)
                    Posted.Add(m);
                base.WndProc(ref m);
            }
        }

        readonly MainWindow window = new MainWindow();
        readonly MyHID hid = new MyHID();

        public MouseTests()
        {
            // Set before Show, so WndProc never hands a message to a null MyHID.
            window.Hid = hid;
            window.Text = "HID test window";
            window.Show();
            // The handle exists once Show has run; MyHID posts to it.
            hid.frmMainHandle = window.Handle;
            // After this call a found mouse has a live myThread and readable state, which
            // FindsTheMouseAndReadsItsState checks.
            hid.ExitfindMyDevice();
            if (!hid.myDeviceDetected)
            {
                Command("plug"); // a test before this one left it unplugged
                // Pumping lets the device-change message reach OnDeviceChange, which sets
                // myDeviceDetected.
                PumpUntil(() => hid.myDeviceDetected);
            }
        }

        public void Dispose()
        {
            // endthread asks the thread to end, and Join waits for it, so no thread from this test
            // posts into the next test's window.
            if (hid.myThread != null && hid.myThread.IsAlive)
            {
                hid.endthread = true;
                hid.myThread.Join();
            }
            // Notifications are stopped only when a device was found.
            if (hid.myDeviceDetected)
                hid.MyDeviceManagement.StopReceivingDeviceNotifications(hid.deviceNotificationHandle);
            window.Close();
            window.Dispose();
        }

        static void Command(string line)
        {
            // Waits up to 5 s, 50 tries of 100 ms, for the command file to appear.
            for (int i = 0; i < 50 && !File.Exists(Fifo); i++) Thread.Sleep(100);
            using (var f = new FileStream(Fifo, FileMode.Open, FileAccess.Write))
            {
                // Each command is one ASCII line ending in a newline.
                byte[] b = Encoding.ASCII.GetBytes(line + "\n");
                f.Write(b, 0, b.Length);
            }
        }

        /// <summary>Runs the window's message loop until done() holds or 5 s have passed.</summary>
        static bool PumpUntil(Func<bool> done)
        {
            // At most 500 passes of 10 ms, about 5 s. done() is checked once more at the end, so a
            // condition met on the last pass still counts.
            for (int i = 0; i < 500 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return done();
        }

        /// <summary>
        /// A missing log reads as no lines.
        /// </summary>
        static string[] LogLines() => File.Exists(Log) ? File.ReadAllLines(Log) : new string[0];

        [Fact]
        public void FindsTheMouseAndReadsItsState()
        {
            Assert.True(hid.myDeviceDetected);
            Assert.False(hid.endthread);
            Assert.False(hid.isMouseUpdate);
            Assert.True(hid.myThread.IsAlive);
            Assert.False(hid.hidHandle.IsInvalid);
            Assert.Equal(1, hid.mousemodel);
            Assert.Equal(0x0107, hid.FWVer);
            Assert.Equal(1.1, hid.Version);
            Assert.True(hid.isVersion);
            Assert.Equal(MyHID.CurrentVer.Ver1, hid.MyCurrentVer);
        }

        [Fact]
        public void WrittenSettingsAreWhatTheMouseAnswersAfterwards()
        {
            Assert.True(hid.SetDataOut(new byte[] { 6, 0xC9, 4, 6, 8, 0, 0, 3 }));
            Assert.True(hid.SetDataOut(new byte[] { 6, 0xCD, 8, 2, 5, 6, 7, 1 }));
            // The log shows each write as hex bytes.
            Assert.Contains("OUT 06 C9 04 06 08 00 00 03", LogLines());
            Assert.Contains("OUT 06 CD 08 02 05 06 07 01", LogLines());
            // Reads the state back from the mouse, so the fields below come from its answer rather
            // than from the bytes written.
            hid.ExitfindMyDevice();
            // The expected values are bytes of the two writes: 3 is the last byte of the first, 2
            // is the fourth of the second, and the colours are its last four.
            Assert.Equal(3, hid.CurDPILevel);
            Assert.Equal(2, hid.CurLEDOpen);
            Assert.Equal(new byte[] { 5, 6, 7, 1 }, new[] { hid.Color1, hid.Color2, hid.Color3, hid.Color4 });
        }

        [Fact]
        public void TextButtonPressPostsItsNumberToTheMainWindow()
        {
            hid.SetDataOut(new byte[] { 6, 0xC4, 1, 1, 0, 0, 0, 0 });    // the driver listens
            hid.SetDataOut(new byte[] { 6, 0xCB, 0x23, 0xFA, 0, 0, 0, 0 }); // G2 pastes a text
            // The press must clear isText, which is checked below.
            hid.isText = true;
            Command("press 3");
            Assert.True(PumpUntil(() => window.Posted.Count > 0));
            Assert.Equal(3, window.Posted[0].WParam.ToInt32());
            Assert.Equal(4, window.Posted[0].LParam.ToInt32());
            Assert.False(hid.isText);
        }

        [Fact]
        public void DpiButtonUpdatesTheLevelBeforeItIsPosted_AndPostsWaitForPostMsg()
        {
            hid.SetDataOut(new byte[] { 6, 0xC4, 1, 1, 0, 0, 0, 0 });
            // While PostMsg is false, a DPI change updates the level but nothing is posted.
            hid.PostMsg = false; // a macro is being replayed
            Command("dpi 2");
            Assert.True(PumpUntil(() => hid.CurDPILevel == 2));
            // The wait and pump show that nothing is posted even after the level has changed.
            Thread.Sleep(300);
            Application.DoEvents();
            Assert.Empty(window.Posted);
            hid.PostMsg = true;
            // Turning PostMsg back on releases the held post.
            Assert.True(PumpUntil(() => window.Posted.Count > 0));
            Assert.Equal(2, window.Posted[0].WParam.ToInt32());
            Assert.Equal(5, window.Posted[0].LParam.ToInt32());
        }

        [Fact]
        public void UnplugAndPlugFlipMyDeviceDetectedThroughOnDeviceChange()
        {
            Command("unplug");
            Assert.True(PumpUntil(() => !hid.myDeviceDetected));
            // Unplugging also ends the reading thread and sets endthread.
            Assert.True(PumpUntil(() => !hid.myThread.IsAlive));
            Assert.True(hid.endthread);
            // Writes fail while the mouse is unplugged and succeed again once it is plugged back
            // in.
            Assert.False(hid.SetDataOut(new byte[] { 6, 0xC4, 1, 1, 0, 0, 0, 0 }));
            Command("plug");
            Assert.True(PumpUntil(() => hid.myDeviceDetected));
            Assert.True(hid.SetDataOut(new byte[] { 6, 0xC4, 1, 1, 0, 0, 0, 0 }));
        }
    }
}
