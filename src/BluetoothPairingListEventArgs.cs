/*
 * Event data listing the Bluetooth devices found for one device id, together with the current
 * search status.
 */
using System.Collections.Generic;

namespace ObmeVia
{
    public class BluetoothPairingListEventArgs : System.EventArgs
    {
        public int DeviceId { get; internal set; }
        public List<IBluetoothDevice> AvailableDevices { get; internal set; }
        public DeviceSearchStatus SearchStatus { get; internal set; }

    }
}
