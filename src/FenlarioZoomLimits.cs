using System;
using System.Runtime.InteropServices;

namespace ObmeVia
{
    /// <summary>
    /// The limits of zoom.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct FenlarioZoomLimits
    {
        /// <summary>
        /// Lowest zoom level.
        /// </summary>
        public ushort Min;

        /// <summary>
        /// Highest zoom level.
        /// </summary>
        public ushort Max;

        /// <summary>
        /// Step size.
        /// </summary>
        public ushort StepSize;
    }
}
