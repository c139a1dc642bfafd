namespace ObmeVia
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// This structure contains properties related with ButtonTakeOverEvent.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct ButtonTakeOverEvent
    {
        /// <summary>
        /// This field contains count of Button event.
        /// </summary>
        public int ButtonEventCount;

        /// <summary>
        /// This field contains TakeOverEvent info of buttons.
        /// </summary>
        public IntPtr buttonTakeOverEventInfo;
    }
}
