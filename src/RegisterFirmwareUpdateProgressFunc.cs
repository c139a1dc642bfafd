namespace ObmeVia
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// This function is called when the firmware download or update progresses.
    /// </summary>
    /// <param name="deviceId">Unique id representing the device.</param>
    /// <param name="type">Download or update.</param>
    /// <param name="status">The status.</param>
    /// <param name="percentage">Progress in percent.</param>
    /// <param name="message">UTF-8 text describing the progress.</param>
    [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
    internal delegate void RegisterFirmwareUpdateProgressFunc(ushort deviceId, FirmwareEventType type, FirmwareEventStatus status, ushort percentage, IntPtr message);
}
