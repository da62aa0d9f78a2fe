namespace PSoC1_USB_Bootloader_Host
{
    /// <summary>
    /// This Packets delegate is poped, whenever the packet
    /// is transferred between Host and Device.
    /// </summary>
    /// <param name="packet">It takes the Packet</param>
    /// <param name="data">It takes the data that was trasferred</param>
    public delegate void UpdatingPacketsHandler(Packets packet ,byte[] data);
}
