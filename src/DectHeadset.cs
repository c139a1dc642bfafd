namespace ObmeVia
{
    /// <summary>
    /// Defines the DECT headset that contains the DECT base that sends DECT information.
    /// </summary>
    public enum DectHeadset
    {
        /// <summary>
        /// Represents the devices primary DECT base.
        /// </summary>
        Primary = 0,

        /// <summary>
        /// Represents the devices secondary DECT base.
        /// </summary>
        Secondary = 1
    }
}
