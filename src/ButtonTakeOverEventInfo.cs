using System;
using System.Runtime.InteropServices;

namespace ObmeVia
{
    /// <summary>
    /// This structure contains properties related with ButtonTakeOverEventInfo.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct ButtonTakeOverEventInfo
    {
        /// <summary>
        /// This field contains unique ButtonTypeKey for a Button.
        /// </summary>
        public ushort ButtonTypeKey;

        /// <summary>
        /// This field contains unique ButtonTypeValue for a Button.
        /// </summary>
        public string ButtonTypeValue;

        /// <summary>
        /// This field contains total size of array containing button events.
        /// </summary>
        public int ButtonEventTypeSize;

        /// <summary>
        /// This field contains array containing button events.
        /// </summary>
        public IntPtr buttonTakeOverEventType;
    }
}
