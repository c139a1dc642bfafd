namespace ObmeVia
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// This function is called when logging data arrives.
    /// </summary>
    /// <param name="message">UTF-8 text of the log line.</param>
    [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
    internal delegate void LoggingFunc(IntPtr message);
}
