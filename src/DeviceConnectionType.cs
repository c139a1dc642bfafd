namespace ObmeVia
{
    /// <summary>
    /// Defines The Device Connection type.
    /// </summary>
    public enum DeviceConnectionType
    {
        /// <summary>
        /// Indicates the device is connected using USB wire.
        /// </summary>
        Usb = 0,

        /// <summary>
        /// Indicates the device is connected using bluetooth.
        /// </summary>
        Bluetooth = 1,

        /// <summary>
        /// Indicates the device is connected using DECT.
        /// </summary>
        DECT = 2,

        /// <summary>
        /// Indicates the device is connected using native bluetooth.
        /// </summary>
        NativeBluetooth = 3
    }
}
