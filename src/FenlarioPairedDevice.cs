using System;
using System.Runtime.InteropServices;

namespace ObmeVia
{
    /// <summary>
    /// A Bluetooth device in a pairing or search list.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct FenlarioPairedDevice
    {
        /// <summary>
        /// Name of the device.
        /// </summary>
        public string DeviceName;

        /// <summary>
        /// Bluetooth address, 6 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] DeviceBTAddr;

        /// <summary>
        /// The device is connected.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public bool IsConnected;
    }
}
