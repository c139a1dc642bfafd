namespace ObmeVia
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// This structure contains the CSharp Firmware Error Information object.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct FirmwareErrorInformation
    {
        /// <summary>
        ///  This field contains Exception type information.
        /// </summary>
        public IntPtr ExceptionType;

        /// <summary>
        /// This field contains message passed from native.
        /// </summary>
        public IntPtr Message;

        /// <summary>
        /// This field contains description passed from native.
        /// </summary>
        public IntPtr Description;
    }
}
