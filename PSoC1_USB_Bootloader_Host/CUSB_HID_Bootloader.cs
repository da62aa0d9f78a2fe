using CyUSB;

namespace PSoC1_USB_Bootloader_Host
{
    /// <summary>The bootloader reached as a HID device: packets go as output and input reports.</summary>
    public class CUSB_HID_Bootloader : CUSBBootloader
    {
        public CUSB_HID_Bootloader() : base(new HidTransport()) { }

        class HidTransport : ITransport
        {
            CyHidDevice device;

            public bool ConnectToUSBDevice(string Path)
            {
                device = new CyHidDevice(Path);
                return device.Open();
            }

            public bool DisconnectFromUSBDevice()
            {
                device.Close();
                return true;
            }

            public bool WriteData(ref byte[] dataPkt)
            {
                return device.WriteOutput(dataPkt);
            }

            public bool ReadData(out byte[] statusPacket)
            {
                statusPacket = new byte[AnswerSize];
                return device.ReadInput(statusPacket);
            }
        }
    }
}
