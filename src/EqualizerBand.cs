namespace ObmeVia
{
    /// <summary>
    /// Gains are in dB and frequency in Hz; setters are internal so only this assembly fills a
    /// band.
    /// </summary>
    internal class EqualizerBand : IEqualizerBand
    {
        /// <summary>
        /// Max gain in dB
        /// </summary>
        public float MaxGain { get; internal set; }

        /// <summary>
        /// Center frequency in Hz
        /// </summary>
        public int CenterFrequency { get; internal set; }

        /// <summary>
        /// Current gain in dB
        /// </summary>
        public float CurrentGain { get; internal set; }
    }
}
