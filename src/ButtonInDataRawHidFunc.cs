namespace ObmeVia
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// This function is called when raw HID button input is received from the device.
    /// </summary>
    /// <param name="deviceId"> Unique id representing the device.</param>
    /// <param name="usagePage"> HID usage page.</param>
    /// <param name="usage"> HID usage.</param>
    /// <param name="buttonInData"> Button input value.</param>
    [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
    internal delegate void ButtonInDataRawHidFunc(ushort deviceId, ushort usagePage, ushort usage, [MarshalAs(UnmanagedType.I1)] bool buttonInData);
}
