using System;
using System.Runtime.InteropServices;

namespace ObmeVia
{
    /// <summary>
    /// A list of Bluetooth devices.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct FenlarioPairingList
    {
        /// <summary>
        /// Number of FenlarioPairedDevice entries at PairedDeviceInfo.
        /// </summary>
        public int PairedDeviceCount;

        /// <summary>
        /// The devices.
        /// </summary>
        public IntPtr PairedDeviceInfo;

        /// <summary>
        /// What the list holds: a search result, the paired devices or the end of a search.
        /// </summary>
        public DeviceSearchStatus ListType;
    }
}
