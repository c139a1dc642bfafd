namespace ObmeVia
{
    /// <summary>
    /// Range and step for one camera axis.
    /// </summary>
    public struct PanTiltLimits
    {
        /// <summary>
        /// The minimum value of the pan or tilt setting
        /// </summary>
        public int Min { get; set; }
        /// <summary>
        /// The maximum value of the pan or tilt setting
        /// </summary>
        public int Max { get; set; }
        /// <summary>
        /// The step size of the pan or tilt setting
        /// </summary>
        public ushort StepSize { get; set; }
    }

    /// <summary>
    /// Pan and tilt position as a pair.
    /// </summary>
    public struct PanAndTilt
    {
        public int Pan { get; set; }
        public int Tilt { get; set; }
    }

    /// <summary>
    /// Limits for both axes, each held on its own.
    /// </summary>
    public struct PanAndTiltLimits
    {
        public PanTiltLimits PanLimits { get; set; }
        public PanTiltLimits TiltLimits { get; set; }
    }

    /// <summary>
    /// Reads pan or tilt limits written by native code into the holder's memory.
    /// </summary>
    internal class PanTiltLimitsHolder : NativeHolder<FenlarioPanTiltLimits>
    {
        public PanTiltLimits Obj
        {
            get
            {
                // Read NativeObj once, since each read copies from unmanaged memory.
                FenlarioPanTiltLimits t = NativeObj;
                // Copies the fields into the public type so callers never touch the native struct.
                return new PanTiltLimits()
                {
                    Min = t.Min,
                    Max = t.Max,
                    StepSize = t.StepSize
                };
            }
        }
    }
}
