namespace ObmeVia
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// This structure contains properties related with Battery Status.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct BatteryStatusType
    {
        /// <summary>
        /// This field contains the Battery Level of a device.
        /// </summary>
        public byte LevelInPercent;

        /// <summary>
        /// This field contains the Battry charging status of a device.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public bool Charging;

        /// <summary>
        /// This field contains the Battery level status either low or good for device.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public bool BatteryLow;

        /// <summary>
        /// This field contains the Battery Component of a device.
        /// </summary>
        public BatteryComponent Component;

        /// <summary>
        /// This field contains the Extra Battery Unit Count.
        /// </summary>
        public uint ExtraUnitsCount;

        /// <summary>
        /// This field contains the Extra Battery Unit of a Devices.
        /// </summary>
        public IntPtr ExtraUnits;
    }
}
