namespace ObmeVia
{
    /// <summary>
    /// Defines the list of firmware that is downloaded.
    /// </summary>
    public enum FirmwareListType
    {
        /// <summary>
        /// Represents the latest version of firmware to be downloaded.
        /// </summary>
        Latest,

        /// <summary>
        /// Represents all the recent version of the firmware to be downloaded available for device.
        /// </summary>
        All
    }
}
