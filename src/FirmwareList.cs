namespace ObmeVia
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Represents the Firmware list object.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct FirmwareList
    {
        /// <summary>
        /// This field contains number of firmware information available.
        /// </summary>
        public uint Count;

        /// <summary>
        /// This field contains the Firmwareinformation array.
        /// </summary>
        public IntPtr FirmwareInfo;
    }
}
