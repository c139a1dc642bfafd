namespace ObmeVia
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// This structure contains properties related with an equalizer band.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct EqualizerBands
    {
        /// <summary>
        /// This field contains the maximum gain of the band.
        /// </summary>
        public float maxGain;

        /// <summary>
        /// This field contains the center frequency of the band.
        /// </summary>
        public int centerFrequency;

        /// <summary>
        /// This field contains the current gain of the band.
        /// </summary>
        public float currentGain;
    }
}
