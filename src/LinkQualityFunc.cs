namespace ObmeVia
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// This function is called when the link quality of the device changes.
    /// </summary>
    /// <param name="deviceId">Unique id representing the device.</param>
    /// <param name="linkQuality">The link quality.</param>
    [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
    internal delegate void LinkQualityFunc(ushort deviceId, LinkQuality linkQuality);
}
