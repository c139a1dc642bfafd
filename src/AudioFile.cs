/*
 * Value type holding an audio file's format, channel count, bit depth, sample rate and maximum
 * size, which only this assembly can set.
 */
namespace ObmeVia
{
    public struct AudioFile : IAudioFile
    {
        public AUDIO_FILE_FORMAT AudioFileType { get; internal set; }
        public int NumberOfChannels { get; internal set; }
        public int BitsPerSample { get; internal set; }
        public int SampleRate { get; internal set; }
        public int MaxFileSize { get; internal set; }
    }
}
