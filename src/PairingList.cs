namespace ObmeVia
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// This function is called when the Bluetooth pairing or search list of the device changes.
    /// </summary>
    /// <param name="deviceId">Unique id representing the device.</param>
    /// <param name="pairingList">The FenlarioPairingList.</param>
    [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
    internal delegate void PairingList(ushort deviceId, IntPtr pairingList);
}
