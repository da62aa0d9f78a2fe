namespace PSoC1_USB_Bootloader_Host
{
    /// <summary>
    /// This is an interface for the bootloader component
    /// which any component want to make as a Bootloader
    /// has to implement this interface
    /// </summary>
    public interface IBootloader
    {
        /// <summary>
        /// This function is used for start Bootloader operation
        /// </summary>
        /// <param name="filePath">It will take the file that contains Binaries</param>
        /// <param name="devocePath">It will take the DevicePath</param>
        /// <returns></returns>
        int UpdateFirmware(string filePath, string devocePath);
        /// <summary>
        /// If any component use this interface then it will fire
        /// UpdatingStatus event to let the client know about the
        /// updating process status
        /// </summary>
        event UpdatingStatusHandler OnStatusChange;
        /// <summary>
        /// If any component use this interface then it will fire
        /// UpdatingPackets event to let all the client know about
        /// the packets is transferring
        /// </summary>
        event UpdatingPacketsHandler OnSendPacket;
    }
}
