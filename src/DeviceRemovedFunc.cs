namespace ObmeVia
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// This function is called when a device is removed.
    /// </summary>
    /// <param name="deviceId"> Unique id representing the device.</param>
    [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
    internal delegate void DeviceRemovedFunc(ushort deviceId);
}
