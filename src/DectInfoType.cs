namespace ObmeVia
{
    /// <summary>
    /// This enum represents the DectInfoType.
    /// </summary>
    public enum DectInfoType : int
    {
        /// <summary>
        /// Dect density
        /// </summary>
        DectDensity = 0,

        /// <summary>
        /// Dect error count
        /// </summary>
        DectErrorCount = 1
    }
}
