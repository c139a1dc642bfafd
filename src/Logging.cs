namespace ObmeVia
{
    /// <summary>
    /// Defines the logging flags.
    /// </summary>
    public enum Logging
    {
        /// <summary>
        /// Logging to the local log
        /// </summary>
        Local = 0,

        /// <summary>
        /// Logging to the cloud
        /// </summary>
        Cloud = 1,

        /// <summary>
        /// Logging to every destination
        /// </summary>
        All = 2
    }
}
