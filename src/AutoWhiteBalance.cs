namespace ObmeVia
{
    /// <summary>
    /// Defines the automatic white balance.
    /// </summary>
    public enum AutoWhiteBalance
    {
        /// <summary>
        /// Enable white balance temperature setting
        /// </summary>
        UseWBTempValue = 0,

        /// <summary>
        /// Automated white balance adjustment enabling automatic control of brightness
        /// </summary>
        AutoAdjustment = 1
    }
}
