namespace PSoC1_USB_Bootloader_Host
{
    /// <summary>
    /// This enum is used to track the status of the packet
    /// trasnfer between host and device
    /// </summary>
    public enum Packets
    {
        /// <summary>
        /// From Device to Host
        /// </summary>
        IN,
        /// <summary>
        /// From Host to Device
        /// </summary>
        OUT
    }
    /// <summary>
    /// This enum is used to track the execution of the steps
    /// to update the firmware.
    /// </summary>
    public enum Steps
    {
        /// <summary>
        /// Values are implicit, numbered from 0 in declaration order, so inserting or reordering
        /// members changes every later step's number.
        /// </summary>
        PARSEDDLD,
        CONNECTTOUSB,
        ENTERBOOTLOADER,
        PROGRAM,
        EXITBOOTLOADER,
        DISCONNECTFROMUSB
    }
}
