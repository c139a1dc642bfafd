namespace ObmeVia
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// This function is called when DECT information is received from the device.
    /// </summary>
    /// <param name="deviceId"> Unique id representing the device.</param>
    /// <param name="dectInfo"> Pointer to the DECT information.</param>
    [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
    internal delegate void DectInformationFunc(ushort deviceId, IntPtr dectInfo);
}
