namespace ObmeVia
{
    /// <summary>
    /// USB connection type
    /// </summary>
    public enum UsbConnectionSpeed
    {
        /// <summary>
        /// Indicates usb connection is unplugged
        /// </summary>
        UsbConnectionUnplugged = 0,
        /// <summary>
        /// Indicates usb connection is uncertain
        /// </summary>
        UsbConnectionError = 1,
        /// <summary>
        /// Indicates usb connection is plugged & is high speed
        /// </summary>
        UsbHighSpeed = 2,
        /// <summary>
        /// Indicates usb connection is either usb 3.0 or 3.1
        /// </summary>
        UsbSuperSpeed = 3,
        /// <summary>
        /// Indicates usb connection is either usb 3.2 Gen 2 or more
        /// </summary>
        Usb32Gen2 = 4
    }
}
