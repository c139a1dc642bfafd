namespace ObmeVia
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// This function is called when the busylight state of the device changes.
    /// </summary>
    /// <param name="deviceId"> Unique id representing the device.</param>
    /// <param name="busyLight"> Busylight state.</param>
    [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
    internal delegate void BusylightFunc(ushort deviceId, [MarshalAs(UnmanagedType.I1)] bool busyLight);
}
