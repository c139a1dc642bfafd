namespace ObmeVia
{
    /// <summary>
    /// Indicates the occurrences of various kinds of events pertaining to finding non-paired and pairing listed devices.
    /// </summary>
    public enum DeviceSearchStatus
    {
        /// <summary>
        /// Device search result is in progress and results are being delivered.
        /// </summary>
        SearchResult = 0,

        /// <summary>
        /// When paired devices are found this value is returned.
        /// </summary>
        PairedDevices,

        /// <summary>
        /// Device search operation has been completed.
        /// </summary>
        SearchComplete,

        /// <summary>
        /// No device search event.
        /// </summary>
        None
    }
}
