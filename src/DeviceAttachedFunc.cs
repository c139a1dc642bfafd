namespace ObmeVia
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// This function is called when a device is attached.
    /// </summary>
    /// <param name="deviceInfo"> Information about the attached device.</param>
    [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
    internal delegate void DeviceAttachedFunc(FenlarioDeviceInformation deviceInfo);
}
