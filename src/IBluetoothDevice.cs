namespace ObmeVia
{
    /// <summary>
    /// This interface defines the Parameter for BluetoothDevice.
    /// </summary>
    public interface IBluetoothDevice
    {
        /// <summary>
        /// Gets the name of the device.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the device bluetooth address.
        /// </summary>
        MacAddress BluetoothAddress { get; }

        /// <summary>
        /// Gets a value indicating whether the device is connected or not.
        /// </summary>
        bool IsConnected { get; }
    }
}
