namespace ObmeVia
{
    /// <summary>
    /// Visibility Type
    /// </summary>
    public enum Visibility
    {
        /// <summary>
        /// Indicates setting is visible
        /// </summary>
        visibilityVisible = 0,
        /// <summary>
        /// Indicates setting is hidden
        /// </summary>
        visibilityHidden = 1,
        /// <summary>
        ///  Indicates setting is disabled
        /// </summary>
        visibilityDisabled = 2
    }
}
