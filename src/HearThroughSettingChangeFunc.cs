namespace ObmeVia
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// This function is called when library detects a change in HearThrough Setting state in the device..
    /// </summary>
    /// <param name="deviceId"> Unique id representing the device.</param>
    /// <param name="enabled"> HearThrough Setting state.</param>
    [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
    internal delegate void HearThroughSettingChangeFunc(ushort deviceId, [MarshalAs(UnmanagedType.I1)] bool enabled);
}
