using System;
using System.Runtime.InteropServices;

namespace ObmeVia
{
    /// <summary>
    /// Structure to assign min and max value for particular device settings
    /// </summary>
    public struct SensorRange
    {
        /// <summary>
        /// Minimum limit
        /// </summary>
        public int min;
        /// <summary>
        /// Maximum limit
        /// </summary>
        public int max;
    }
    /// <summary>
    /// Structure for sensor regions.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct SensorRegions
    {
        /// <summary>
        /// Control point start and end limit
        /// </summary>
        public UInt16 start0, end0;
        /// <summary>
        /// Parameter update start and end limit
        /// </summary>
        public UInt16 start1, end1;
        /// <summary>
        /// Quality field start and end limit
        /// </summary>
        public UInt16 start2, end2;
    }
}
