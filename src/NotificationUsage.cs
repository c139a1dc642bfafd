namespace ObmeVia
{
    /// <summary>
    /// Defines when the camera gives its notifications.
    /// </summary>
    public enum NotificationUsage
    {
        /// <summary>
        /// No notifications
        /// </summary>
        Never = 0,

        /// <summary>
        /// Notifications while the camera streams
        /// </summary>
        WhenStreaming = 1,

        /// <summary>
        /// Notifications at all times
        /// </summary>
        Always = 2
    }
}
