/*
 * Internal value type that implements IBluetoothDevice with a name, an address and a connection
 * flag.
 */
namespace ObmeVia
{
    internal struct BluetoothDevice : IBluetoothDevice
    {
        public string Name { get; set; }
        public MacAddress BluetoothAddress { get; set; }
        public bool IsConnected { get; set; }
    }
}
