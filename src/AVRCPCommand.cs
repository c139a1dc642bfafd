namespace ObmeVia
{
    /// <summary>
    /// Defines the AVRCP commands used for controlling devices or apps using AVRCP.
    /// </summary>
    public enum AVRCPCommand
    {
        /// <summary>
        /// Represents the AVRCP play command.
        /// </summary>
        AVRCPPlay = 0,

        /// <summary>
        /// Represents the AVRCP pause command.
        /// </summary>
        AVRCPPause = 1,

        /// <summary>
        /// Represents the AVRCP stop command.
        /// </summary>
        AVRCPStop = 2,

        /// <summary>
        /// Represents the AVRCP toggle command.
        /// </summary>
        AVRCPToggle = 3,

        /// <summary>
        /// Represents the AVRCP previous command.
        /// </summary>
        AVRCPPrevious = 4,

        /// <summary>
        /// Represents the AVRCP next command.
        /// </summary>
        AVRCPNext = 5,
    }
}
