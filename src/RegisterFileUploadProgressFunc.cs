namespace ObmeVia
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// This function is called when a file upload progresses.
    /// </summary>
    /// <param name="deviceId">Unique id representing the device.</param>
    /// <param name="status">The status.</param>
    /// <param name="percentage">Progress in percent.</param>
    /// <param name="message">UTF-8 text describing the progress.</param>
    [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
    internal delegate void RegisterFileUploadProgressFunc(ushort deviceId, UploadEventStatus status, ushort percentage, IntPtr message);
}
