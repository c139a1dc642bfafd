using System;
using System.Runtime.InteropServices;

namespace ObmeVia
{
    /// <summary>
    /// A map from int to string.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct MapIntString
    {
        /// <summary>
        /// Number of MapEntryIntString entries at entries.
        /// </summary>
        public int length;

        /// <summary>
        /// The entries.
        /// </summary>
        public IntPtr entries;
    }
}
