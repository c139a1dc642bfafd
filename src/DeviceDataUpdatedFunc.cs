using System.Runtime.InteropServices;

namespace ObmeVia
{
    /// <summary>
    /// This function is called when device info (Auto Enrichment Data) is updated for the device with the given DeviceId.
    /// </summary>
    /// <param name="deviceId"> Unique id representing the device.</param>
    [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
    internal delegate void DeviceDataUpdatedFunc(ushort deviceId);
}
