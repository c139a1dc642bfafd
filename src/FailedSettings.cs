namespace ObmeVia
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// This structure contains properties related with Failed setting.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct FailedSettings
    {
        /// <summary>
        /// This field contains Count of settings failed.
        /// </summary>
        public int Count;

        /// <summary>
        /// This field contains IntPtr to strings containing setting guid.
        /// </summary>
        public IntPtr Names;
    }
}
