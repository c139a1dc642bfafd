namespace ObmeVia
{
    /// <summary>
    /// Gives audio and video stream active information
    /// </summary>
    public struct StreamsActive
    {
        /// <summary>
        /// Indicates whether video is active or not
        /// </summary>
        public bool Video;
        /// <summary>
        /// Indicates whether audio is active or not
        /// </summary>
        public bool Audio;
    }
}
