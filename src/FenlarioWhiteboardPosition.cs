using System;
using System.Runtime.InteropServices;

namespace ObmeVia
{
    /// <summary>
    /// The corners of a whiteboard as the camera stores them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct FenlarioWhiteboardPosition
    {
        /// <summary>
        /// Coordinate of the lowerleft corner X.
        /// </summary>
        public int LowerLeftCornerX;

        /// <summary>
        /// Coordinate of the lowerleft corner Y.
        /// </summary>
        public int LowerLeftCornerY;

        /// <summary>
        /// Coordinate of the lowerright corner X.
        /// </summary>
        public int LowerRightCornerX;

        /// <summary>
        /// Coordinate of the lowerright corner Y.
        /// </summary>
        public int LowerRightCornerY;

        /// <summary>
        /// Coordinate of the upperright corner X.
        /// </summary>
        public int UpperRightCornerX;

        /// <summary>
        /// Coordinate of the upperright corner Y.
        /// </summary>
        public int UpperRightCornerY;

        /// <summary>
        /// Coordinate of the upperleft corner X.
        /// </summary>
        public int UpperLeftCornerX;

        /// <summary>
        /// Coordinate of the upperleft corner Y.
        /// </summary>
        public int UpperLeftCornerY;
    }
}
