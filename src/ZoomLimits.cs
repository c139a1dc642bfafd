namespace ObmeVia
{
    /// <summary>
    /// Zoom range; a class, unlike the pan and tilt limits, so copies share one instance.
    /// </summary>
    public class ZoomLimits
    {
        /// <summary>
        /// The minimum value of the zoom setting
        /// </summary>
        public ushort Min { get; set; }
        /// <summary>
        /// The maximum value of the zoom setting
        /// </summary>
        public ushort Max { get; set; }
        /// <summary>
        /// The step size of the zoom setting
        /// </summary>
        public ushort StepSize { get; set; }
    }
}
