namespace ObmeVia
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// This structure contains the battery status of an extra battery unit.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct BatteryStatusUnitType
    {
        /// <summary>
        /// This field contains the Battery Level of the unit.
        /// </summary>
        public byte LevelInPercent;

        /// <summary>
        /// This field contains the Battery Component of the unit.
        /// </summary>
        public BatteryComponent Component;
    }
}
