using System;
using System.IO;
using System.Linq;
using System.Threading;
using CyUSB;
using HIDClass;
using PSoC1_USB_Bootloader_Host;
using Xunit;

namespace Tests.Boot
{
    // The simulated mouse is one per process, so these run in turn with the HID tests.
    [Collection("simulated mouse")]
    public class BootloaderTests
    {
        static readonly string Firmware = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FW MG623U-C-B LORLARA V1.1.dld");
        static readonly string Log;

        static BootloaderTests()
        {
            // Named before the first Windows call starts the simulation, as the HID tests do.
            if (Environment.GetEnvironmentVariable("WIN32_MOUSE_FIFO") == null)
                Environment.SetEnvironmentVariable("WIN32_MOUSE_FIFO", Path.Combine(Path.GetTempPath(), "win32-mouse-" + System.Diagnostics.Process.GetCurrentProcess().Id + ".fifo"));
            if (Environment.GetEnvironmentVariable("WIN32_MOUSE_LOG") == null)
                Environment.SetEnvironmentVariable("WIN32_MOUSE_LOG", Path.Combine(Path.GetTempPath(), "win32-mouse-" + System.Diagnostics.Process.GetCurrentProcess().Id + ".log"));
            Log = Environment.GetEnvironmentVariable("WIN32_MOUSE_LOG");
        }

        static USBDevice WaitFor(int vid, int pid)
        {
            for (int i = 0; i < 100; i++)
            {
                var device = new USBDeviceList(CyConst.DEVICES_HID, null)[vid, pid];
                if (device != null) return device;
                Thread.Sleep(100);
            }
            return null;
        }

        static int Programmed()
        {
            return File.Exists(Log) ? File.ReadLines(Log).Count(l => l.StartsWith("bootloader: programmed block")) : 0;
        }

        // UpDateFrom's way: the enter-update reports through MyHID, the bootloader looked up by its
        // ids in CyUSB's HID list, then UpdateFirmware with the progress handlers attached.
        [Fact]
        public void UpdateFirmwareProgramsEveryBlockAndReportsProgressUpToTheTotal()
        {
            var hid = new MyHID();
            hid.ExitfindMyDevice();
            Assert.True(hid.SetDataOut(new byte[] { 4, 0xC9, 2, 4, 6, 0, 8, 20 }));
            Assert.True(hid.SetDataOut(new byte[] { 6, 0xCC, 0xCC, 0, 0, 0, 0, 0 }));
            var device = WaitFor(0x1A81, 0x2226) as CyHidDevice;
            Assert.NotNull(device);

            // A block the device refuses (out of its range, though the line itself is sound) fails
            // the update at the program step.
            var refused = new byte[35];
            refused[0] = refused[1] = 0xFF;
            refused[34] = (byte)(-refused.Sum(b => b));
            string refusedFile = Path.GetTempFileName();
            File.WriteAllText(refusedFile, ":" + string.Concat(refused.Select(b => b.ToString("X2"))) + "\r\n");
            Assert.Equal(CUSBBootloader.E_PROGRAM, new CUSB_HID_Bootloader().UpdateFirmware(refusedFile, device.Path));

            CUSBBootloader bootloader = new CUSB_HID_Bootloader();
            int total = 0, done = 0, before = Programmed();
            bootloader.HexDataCheckSum += n => total = n;
            bootloader.UpdateUIDelegate += n => done += n;
            Assert.Equal(0, bootloader.UpdateFirmware(Firmware, device.Path));

            int blocks = File.ReadLines(Firmware).Count(l => l.StartsWith(":"));
            Assert.Equal(blocks, total);
            Assert.Equal(total, done);
            Assert.Equal(blocks, Programmed() - before);
            // After the exit step the mouse is back (the tests after this one need it).
            Assert.NotNull(WaitFor(0x1A81, 0x2205));
        }

        [Fact]
        public void ADamagedFileFailsBeforeTheDeviceIsTouched()
        {
            var lines = File.ReadAllLines(Firmware);
            char c = lines[5][20];
            lines[5] = lines[5].Substring(0, 20) + (c == '0' ? '1' : '0') + lines[5].Substring(21);
            string damaged = Path.GetTempFileName();
            File.WriteAllLines(damaged, lines);
            Assert.Equal(CUSBBootloader.E_FILE, new CUSB_HID_Bootloader().UpdateFirmware(damaged, "no device"));
        }
    }
}
