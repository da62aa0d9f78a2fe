using CyUSB;

namespace PSoC1_USB_Bootloader_Host
{
    /// <summary>The bootloader reached through the Cypress driver: packets go as bulk transfers.</summary>
    public class CUSB_CyUSB_Bootloader : CUSBBootloader
    {
        public CUSB_CyUSB_Bootloader() : base(new CyUSBTransport()) { }

        class CyUSBTransport : ITransport
        {
            CyUSBDevice device;

            public bool ConnectToUSBDevice(string Path)
            {
                device = new CyUSBDevice(Path);
                return device.Open();
            }

            public bool DisconnectFromUSBDevice()
            {
                device.Close();
                return true;
            }

            public bool WriteData(ref byte[] dataPkt)
            {
                return device.XferOut(dataPkt);
            }

            public bool ReadData(out byte[] statusPacket)
            {
                statusPacket = new byte[AnswerSize];
                return device.XferIn(statusPacket);
            }
        }
    }
}
