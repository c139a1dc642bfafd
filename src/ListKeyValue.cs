using System;
using System.Runtime.InteropServices;

namespace ObmeVia
{
    /// <summary>
    /// One value of a list setting, with the settings that depend on it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct ListKeyValue
    {
        /// <summary>
        /// Key of the value.
        /// </summary>
        public int Key;

        /// <summary>
        /// UTF-8 text of the value.
        /// </summary>
        public IntPtr Value;

        /// <summary>
        /// Number of DependencySettingss entries at DependencySeting.
        /// </summary>
        public int DependentCount;

        /// <summary>
        /// Array of the settings that depend on this value.
        /// </summary>
        public IntPtr DependencySeting;
    }
}
