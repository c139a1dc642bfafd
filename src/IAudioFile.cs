namespace ObmeVia
{
    /// <summary>
    /// This interface defines the Parameter for AudioFile.
    /// </summary>
    public interface IAudioFile
    {
        /// <summary>
        /// Gets the Audio file type.
        /// </summary>
        AUDIO_FILE_FORMAT AudioFileType { get; }

        /// <summary>
        /// Gets the Number Of Channels.
        /// </summary>
        int NumberOfChannels { get; }

        /// <summary>
        /// Gets the Bits Per Sample.
        /// </summary>
        int BitsPerSample { get; }

        /// <summary>
        /// Gets the Sample Rate.
        /// </summary>
        int SampleRate { get; }

        /// <summary>
        /// Gets the Maximum File Size.
        /// </summary>
        int MaxFileSize { get; }
    }
}
