namespace ObmeVia
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// This function is called when a remote MMI in focus is used.
    /// </summary>
    /// <param name="deviceId">Unique id representing the device.</param>
    /// <param name="type">The MMI type.</param>
    /// <param name="action">The input action.</param>
    [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
    internal delegate void RemoteMmiFunc(ushort deviceId, RemoteMmiType type, RemoteMmiInput action);
}
