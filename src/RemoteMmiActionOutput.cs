using System;
using System.Runtime.InteropServices;

namespace ObmeVia
{
    /// <summary>
    /// The LED output of a remote MMI action.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct RemoteMmiActionOutput
    {
        /// <summary>
        /// Red level.
        /// </summary>
        public byte Red;

        /// <summary>
        /// Green level.
        /// </summary>
        public byte Green;

        /// <summary>
        /// Blue level.
        /// </summary>
        public byte Blue;

        /// <summary>
        /// LED sequence.
        /// </summary>
        public RemoteMmiSequence Sequence;
    }
}
