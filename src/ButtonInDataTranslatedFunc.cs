namespace ObmeVia
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// This function is called when translated button input is received from the device.
    /// </summary>
    /// <param name="deviceId"> Unique id representing the device.</param>
    /// <param name="translatedInData"> Translated button id.</param>
    /// <param name="buttonInData"> Button input value.</param>
    [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
    internal delegate void ButtonInDataTranslatedFunc(ushort deviceId, ButtonId translatedInData, [MarshalAs(UnmanagedType.I1)] bool buttonInData);
}
