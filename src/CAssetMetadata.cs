using System;
using System.Runtime.InteropServices;

namespace ObmeVia
{
    /// <summary>
    /// This structure contains properties related with asset metadata.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct CAssetMetadata
    {
        /// <summary>
        /// This field contains pointer to the metadata name.
        /// </summary>
        public IntPtr Name;

        /// <summary>
        /// This field contains pointer to the metadata value.
        /// </summary>
        public IntPtr Value;
    }
}
