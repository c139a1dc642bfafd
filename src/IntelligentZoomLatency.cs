namespace ObmeVia
{
    /// <summary>
    /// Defines the intelligent zoom latency time.
    /// </summary>
    public enum IntelligentZoomLatency
    {
        /// <summary>
        /// Short latency
        /// </summary>
        Short = 0,

        /// <summary>
        /// Medium latency
        /// </summary>
        Medium = 1,

        /// <summary>
        /// Long latency
        /// </summary>
        Long = 2
    }
}
