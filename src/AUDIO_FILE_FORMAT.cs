namespace ObmeVia
{
    /// <summary>
    /// Audio file format.
    /// </summary>
    public enum AUDIO_FILE_FORMAT : int
    {
        /// <summary>
        /// Audio file format not used
        /// </summary>
        AUDIO_FILE_FORMAT_NOT_USED = 0,

        /// <summary>
        /// Audio file format wav uncompressed
        /// </summary>
        AUDIO_FILE_FORMAT_WAV_UNCOMPRESSED = 1,

        /// <summary>
        /// Audio file format ulaw compressed
        /// </summary>
        AUDIO_FILE_FORMAT_ULAW_COMPRESSED = 2,

        /// <summary>
        /// Audio file format SBC compressed
        /// </summary>
        AUDIO_FILE_FORMAT_SBC_COMPRESSED = 3,

        /// <summary>
        /// Audio file format G72 compressed
        /// </summary>
        AUDIO_FILE_FORMAT_G72_COMPRESSED = 4,
    }
}
