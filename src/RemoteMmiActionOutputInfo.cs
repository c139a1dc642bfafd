namespace ObmeVia
{
    /// <summary>
    /// Information about remote MMI Action event.
    /// </summary>
    public class RemoteMmiActionOutputInfo
    {
        /// <summary>
        /// Gets or sets the intensity of the red color of the device.
        /// </summary>
        /// <value>The red color intensity.</value>
        public byte Red { get; set; }

        /// <summary>
        /// Gets or sets the intensity of the green color of the device.
        /// </summary>
        /// <value>The green color intensity.</value>
        public byte Green { get; set; }

        /// <summary>
        /// Gets or sets the intensity of the blue color of the device.
        /// </summary>
        /// <value>The blue color intensity.</value>
        public byte Blue { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="RemoteMmiSequence"/> of light and sound.
        /// </summary>
        /// <value>The sequence of light and sound.</value>
        public RemoteMmiSequence Sequence { get; set; }
    }
}
