namespace ObmeVia
{
    /// <summary>
    /// Indicates the device hid state.
    /// </summary>
    public enum HidState
    {
        /// <summary>
        /// Indicates the device hid is not supported.
        /// </summary>
        NOT_SUPPORTED = 0,

        /// <summary>
        /// Indicates the device hid standard hid.
        /// </summary>
        STD_HID = 1,

        /// <summary>
        /// Indicates the device hid is GNHID.
        /// </summary>
        GN_HID = 2
    }
}
