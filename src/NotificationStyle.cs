namespace ObmeVia
{
    /// <summary>
    /// Defines how the camera notifies the room.
    /// </summary>
    public enum NotificationStyle
    {
        /// <summary>
        /// Visual notification
        /// </summary>
        Visual = 0,

        /// <summary>
        /// Audio notification
        /// </summary>
        Audio = 1,

        /// <summary>
        /// Visual and audio notification
        /// </summary>
        VisualAndAudio = 2
    }
}
