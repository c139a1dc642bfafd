namespace ObmeVia
{
    using System.Collections.Generic;

    /// <summary>
    /// Defines a RemoteMmiConfiguration type containing a series of MMIs that forms the given input.
    /// </summary>
    public class RemoteMmiv2Configuration : IRemoteMmiv2Configuration
    {
        /// <summary>
        /// Gets or sets the RemoteMmiType of the RemoteMmiConfiguration.
        /// </summary>
        public int Type { get; set; }

        /// <summary>
        /// Gets the name of the configured RemoteMmiv2Configuration.
        /// </summary>
        public string Name { get; internal set; }

        /// <summary>
        /// Gets or sets the available priority list for the given RemoteMmiv2Configuration.
        /// </summary>
        public Dictionary<int, string> RemoteMmiPriority { get; set; }

        /// <summary>
        /// Gets or sets the sequence of MMIs that constitute the requested action for the RemoteMmiType.
        /// </summary>
        public Dictionary<int, string> RemoteMmiSequence { get; set; }

        /// <summary>
        /// Gets or sets the MMIs that can be triggered to generate the requested action for the RemoteMmiType.
        /// </summary>
        /// <example>
        /// <code>
        /// <![CDATA[
        /// for (int i = 0; i < supportedRemoteMmiv2s.Count; i++)
        /// {
        ///   List<IRemoteMmiv2Configuration> remoteMmi = supportedRemoteMmiv2s;
        ///
        ///   // Printing the Remote MMI inputs.
        ///   for (int j = 0; j < remoteMmi[i].RemoteMmiInputs.Count; j++)
        ///   {
        ///     string formattedInputs = string.Format($"{remoteMmi[i].RemoteMmiInputs[j].Value} and it has {remoteMmi[i].RemoteMmiInputs.Count} number of inputs.");
        ///     Console.WriteLine("Remote MMI Input: \t" + formattedInputs);
        ///   }
        /// }
        /// ]]>
        /// </code>
        /// </example>
        public Dictionary<int, string> RemoteMmiInputs { get; set; }

        /// <summary>
        /// Gets or sets the RemoteMmiAction the MMIs can form together into.
        /// </summary>
        /// <example>
        /// <code>
        /// <![CDATA[
        /// for (int i = 0; i < supportedRemoteMmiv2s.Count; i++)
        /// {
        ///   List<IRemoteMmiv2Configuration> remoteMmi = supportedRemoteMmiv2s;
        ///
        ///   // Printing the Remote MMI output.
        ///   for (int j = 0; j < remoteMmi[i].RemoteMmiOutputs.Count; j++)
        ///   {
        ///     string formattedOutputs = string.Format($"{remoteMmi[i].RemoteMmiOutputs[j]} and it has {remoteMmi[i].RemoteMmiOutputs.Count} number of outputs.");
        ///     Console.WriteLine("Remote MMI Output: \t" + formattedOutputs);
        ///   }
        /// }
        /// ]]>
        /// </code>
        /// </example>
        public List<string> RemoteMmiOutputs { get; internal set; }
    }
}
