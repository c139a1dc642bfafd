namespace ObmeVia
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// This function is called when a button take over event is received from the device.
    /// </summary>
    /// <param name="deviceId"> Unique id representing the device.</param>
    /// <param name="buttonTakeOverEvent"> Pointer to the button take over event.</param>
    [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
    internal delegate void ButtonGnpEventFunc(ushort deviceId, IntPtr buttonTakeOverEvent);
}
