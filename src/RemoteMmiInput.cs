namespace ObmeVia
{
    /// <summary>
    /// Defines the remote MMI input actions; values can be combined as a mask.
    /// </summary>
    [System.Flags]
    public enum RemoteMmiInput
    {
        /// <summary>
        /// No action
        /// </summary>
        MMI_ACTION_NONE = 0,

        /// <summary>
        /// Button up
        /// </summary>
        MMI_ACTION_UP = 0x01,

        /// <summary>
        /// Button down
        /// </summary>
        MMI_ACTION_DOWN = 0x02,

        /// <summary>
        /// Tap
        /// </summary>
        MMI_ACTION_TAP = 0x04,

        /// <summary>
        /// Double tap
        /// </summary>
        MMI_ACTION_DOUBLE_TAP = 0x08,

        /// <summary>
        /// Press
        /// </summary>
        MMI_ACTION_PRESS = 0x10,

        /// <summary>
        /// Long press
        /// </summary>
        MMI_ACTION_LONG_PRESS = 0x20,

        /// <summary>
        /// Extra long press
        /// </summary>
        MMI_ACTION_X_LONG_PRESS = 0x40
    }
}
