using System;
using System.Runtime.InteropServices;

namespace ObmeVia
{
    /// <summary>
    /// A remote MMI type with the inputs, priorities, sequences and outputs it supports.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct RemoteMmiDefinition
    {
        /// <summary>
        /// The MMI type.
        /// </summary>
        public RemoteMmiType Type;

        /// <summary>
        /// Mask of the supported inputs.
        /// </summary>
        public RemoteMmiInput InputMask;

        /// <summary>
        /// Mask of the supported priorities.
        /// </summary>
        public RemoteMmiPriority PriorityMask;

        /// <summary>
        /// Mask of the supported LED sequences.
        /// </summary>
        public RemoteMmiSequence SequenceMask;

        /// <summary>
        /// The LED colours the type can show.
        /// </summary>
        public RemoteMmiOutputs Output;
    }

    /// <summary>
    /// The LED colours a remote MMI type can show.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct RemoteMmiOutputs
    {
        /// <summary>
        /// Red is supported.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public bool Red;

        /// <summary>
        /// Green is supported.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public bool Green;

        /// <summary>
        /// Blue is supported.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public bool Blue;
    }
}
