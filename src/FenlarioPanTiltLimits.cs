using System;
using System.Runtime.InteropServices;

namespace ObmeVia
{
    /// <summary>
    /// The limits of pan or tilt.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct FenlarioPanTiltLimits
    {
        /// <summary>
        /// Lowest value.
        /// </summary>
        public int Min;

        /// <summary>
        /// Highest value.
        /// </summary>
        public int Max;

        /// <summary>
        /// Step size.
        /// </summary>
        public ushort StepSize;
    }
}
