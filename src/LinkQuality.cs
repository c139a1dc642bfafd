namespace ObmeVia
{
    /// <summary>
    /// Defines the quality of the wireless link.
    /// </summary>
    public enum LinkQuality
    {
        /// <summary>
        /// No link
        /// </summary>
        Off = 0,

        /// <summary>
        /// Low link quality
        /// </summary>
        Low = 1,

        /// <summary>
        /// Medium link quality
        /// </summary>
        Medium = 2,

        /// <summary>
        /// High link quality
        /// </summary>
        High = 3
    }
}
