using System;
using System.Runtime.InteropServices;

namespace ObmeVia
{
    /// <summary>
    /// One entry of a map from int to string.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct MapEntryIntString
    {
        /// <summary>
        /// The key.
        /// </summary>
        public int key;

        /// <summary>
        /// The value.
        /// </summary>
        public string value;
    }
}
