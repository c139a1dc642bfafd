namespace ObmeVia
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// This struct represents the Dect density structure.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct DectDensity
    {
        /// <summary>
        /// Sum RSSI values
        /// </summary>
        public ushort SumMeasuredRSSI;

        /// <summary>
        /// Maximal reference RSSI
        /// </summary>
        public byte MaximumReferenceRSSI;

        /// <summary>
        /// Number of RSSI measurements since system load, maximum value limited to 255
        /// </summary>
        public byte NumberMeasuredSlots;

        /// <summary>
        /// Time elapsed since last measurement reset
        /// </summary>
        public ushort DataAgeSeconds;
    }
}
