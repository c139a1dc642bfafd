namespace ObmeVia
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// This function is called when a log message is received from the device.
    /// </summary>
    /// <param name="deviceId"> Unique id representing the device.</param>
    /// <param name="message"> Pointer to the log message.</param>
    [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
    internal delegate void DeviceLoggingFunc(ushort deviceId, IntPtr message);
}
