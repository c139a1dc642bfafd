namespace ObmeVia
{
    /// <summary>
    /// State Identifiers
    /// </summary>
    public enum StateId
    {
        /// <summary>
        /// Line Busy
        /// </summary>
        LineBusy = 0,
        /// <summary>
        /// Audio Link
        /// </summary>
        AudioLink = 1,
        /// <summary>
        /// Communication Link
        /// </summary>
        CommunicationLink = 2,
        /// <summary>
        /// Out of range
        /// </summary>
        OutOfRange = 3,
        /// <summary>
        /// Idle Busy
        /// </summary>
        IdleBusy = 4,
        /// <summary>
        /// Headset Docked
        /// </summary>
        HeadsetDocked = 5,
        /// <summary>
        /// Headset QD Connected
        /// </summary>
        HeadsetQDConnected = 6,
        /// <summary>
        /// Headset Jack Connected
        /// </summary>
        HeadsetJackConnected = 7
    }
}
