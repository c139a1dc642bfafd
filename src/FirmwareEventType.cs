namespace ObmeVia
{
    /// <summary>
    /// Defines the type of firmware event.
    /// </summary>
    public enum FirmwareEventType
    {
        /// <summary>
        /// Type of event is download firmware.
        /// </summary>
        Download,

        /// <summary>
        /// Type of event is update firmware.
        /// </summary>
        Update
    }
}
