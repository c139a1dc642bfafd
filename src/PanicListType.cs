using System;
using System.Runtime.InteropServices;

namespace ObmeVia
{
    /// <summary>
    /// The panic list of a device.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct PanicListType
    {
        /// <summary>
        /// Number of PanicListDevType entries at PanicList.
        /// </summary>
        public uint EntriesNo;

        /// <summary>
        /// The panics.
        /// </summary>
        public IntPtr PanicList;
    }
}
