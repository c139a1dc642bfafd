/*
 * Native firmware entry listed through FirmwareList; all five fields are pointers, and field order
 * fixes the sequential layout.
 */
namespace ObmeVia
{
    using System;
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct FirmwareInformation
    {
        public IntPtr Version;

        public IntPtr FileSize;

        public IntPtr ReleaseDate;

        public IntPtr Stage;

        public IntPtr ReleaseNotes;
    }
}
