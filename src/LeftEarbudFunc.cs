namespace ObmeVia
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// This function is called when the left earbud status of the device changes.
    /// </summary>
    /// <param name="deviceId">Unique id representing the device.</param>
    /// <param name="value">Left earbud status.</param>
    [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
    internal delegate void LeftEarbudFunc(ushort deviceId, [MarshalAs(UnmanagedType.I1)] bool value);
}
