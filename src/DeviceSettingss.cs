namespace ObmeVia
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// This structure contains properties related with the device settings.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct DeviceSettingss
    {
        /// <summary>
        /// This field contains the number of settings.
        /// </summary>
        public uint SettingCount;

        /// <summary>
        /// This field contains IntPtr to the setting information array.
        /// </summary>
        public IntPtr SettingInfos;

        /// <summary>
        /// This field contains the error status.
        /// </summary>
        public ErrorStatus errorStatus;
    }
}
