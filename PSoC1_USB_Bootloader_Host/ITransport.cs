using System.Linq;

namespace PSoC1_USB_Bootloader_Host
{
    /// <summary>
    /// This is an interface for the transport component (USB / I2C)
    /// which any component want to make as a Transport
    /// has to implement this interface
    /// </summary>
    public interface ITransport
    {
        /// <summary>
        /// It is mainly used for conencting with the device
        /// </summary>
        /// <param name="Path">USB device Path</param>
        /// <returns></returns>
        bool ConnectToUSBDevice(string Path);
        /// <summary>
        /// After communication complete, client has to disconnect
        /// from usb
        /// </summary>
        /// <returns></returns>
        bool DisconnectFromUSBDevice();
        /// <summary>
        /// Write function: used to send packet to the device
        /// </summary>
        /// <param name="dataPkt">It takes packet as refernce the packet is dynamic</param>
        /// <returns>bool</returns>
        bool WriteData(ref byte[] dataPkt);
        /// <summary>
        /// It is used to read packet from the device
        /// </summary>
        /// <param name="statusPacket">It is output parameter as the packet is dynamic</param>
        /// <returns>bool</returns>
        bool ReadData(out byte[] statusPacket);
    }
}
