namespace ObmeVia
{
    using System.Collections.Generic;

    /// <summary>
    /// This class defines the properties of a settingValues.
    /// </summary>
    internal class SettingValues : ISettingValues
    {
        /// <summary>
        /// Gets or sets the value of Key for settingValues.
        /// </summary>
        public int Key { get; set; }

        /// <summary>
        /// Gets or sets the setting name Value for settingValues.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Gets or sets the setting count of dependency for settingValues.
        /// </summary>
        public int DependentCount { get; set; }

        /// <summary>
        /// Gets or sets the value of dependency List for settingValues.
        /// </summary>
        public List<IDependencySetting> DependencySettings { get; set; }
    }
}
