namespace ObmeVia
{
    /// <summary>
    /// Video Mode
    /// </summary>
    public enum VideoMode
    {
        /// <summary>
        /// Display in fullscreen mode
        /// </summary>
        FullScreen = 0,
        /// <summary>
        /// Display in intelligent zoom mode
        /// </summary>
        IntelligentZoom = 1,
        /// <summary>
        /// Display in active speaker mode.
        /// </summary>
        ActiveSpeaker = 2
    }
}
