namespace ObmeVia
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// This function is called when the camera streaming status of the device changes.
    /// </summary>
    /// <param name="deviceId"> Unique id representing the device.</param>
    /// <param name="streamingStatus"> Camera streaming status.</param>
    [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
    internal delegate void CameraStatusChangeFunc(ushort deviceId, [MarshalAs(UnmanagedType.I1)] bool streamingStatus);
}
