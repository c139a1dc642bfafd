using System;
using System.Runtime.InteropServices;

namespace ObmeVia
{
    /// <summary>
    /// One panic of a device.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct PanicListDevType
    {
        /// <summary>
        /// The panic code.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] PanicCode;
    }
}
