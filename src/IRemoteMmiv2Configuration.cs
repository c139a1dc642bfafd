using System.Collections.Generic;

namespace ObmeVia
{
    /// <summary>
    /// A remote MMI v2 type with its inputs, priorities, sequences and outputs.
    /// </summary>
    public interface IRemoteMmiv2Configuration
    {
        /// <summary>
        /// The MMI type.
        /// </summary>
        int Type { get; }

        /// <summary>
        /// Name of the MMI type.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// The supported priorities.
        /// </summary>
        Dictionary<int, string> RemoteMmiPriority { get; }

        /// <summary>
        /// The supported LED sequences.
        /// </summary>
        Dictionary<int, string> RemoteMmiSequence { get; }

        /// <summary>
        /// The supported inputs.
        /// </summary>
        Dictionary<int, string> RemoteMmiInputs { get; }

        /// <summary>
        /// The supported LED colours.
        /// </summary>
        List<string> RemoteMmiOutputs { get; }
    }
}
