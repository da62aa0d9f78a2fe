namespace PSoC1_USB_Bootloader_Host
{
    /// <summary>
    /// This handler is used for tracking Updating firmware steps
    /// </summary>
    /// <param name="STEP">It takes the step</param>
    /// <param name="result">Addtional parameters if need to display</param>
    public delegate void UpdatingStatusHandler(Steps STEP ,object[] result);
}
