using System.Runtime.InteropServices;

namespace ObmeVia
{
    /// <summary>
    /// Structure for Timedate
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct Timedate
    {
        /// <summary>
        /// Seconds within a minute and is in the range 0–59.
        /// </summary>
        public int sec;
        /// <summary>
        /// Minutes after the hour and is in the range 0–59.
        /// </summary>
        public int min;
        /// <summary>
        /// hours since midnight, within the range 0–23.
        /// </summary>
        public int hour;
        /// <summary>
        /// day of the month and in range 1-31
        /// </summary>
        public int mday;
        /// <summary>
        /// Months since January and is within the range 0-11
        /// </summary>
        public int mon;
        /// <summary>
        /// years since 1900
        /// </summary>
        public int year;
        /// <summary>
        /// Days since Sunday, in the range 0–6.
        /// </summary>
        public int wday;
    }
}
