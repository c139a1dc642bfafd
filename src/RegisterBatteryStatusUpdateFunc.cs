namespace ObmeVia
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// This function is called when the battery status of the device changes.
    /// </summary>
    /// <param name="deviceId">Unique id representing the device.</param>
    /// <param name="batteryStatus">The BatteryStatusType, released with FreeBatteryStatus.</param>
    [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
    internal delegate void RegisterBatteryStatusUpdateFunc(ushort deviceId, IntPtr batteryStatus);
}
