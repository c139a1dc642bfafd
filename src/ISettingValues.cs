using System.Collections.Generic;

namespace ObmeVia
{
    /// <summary>
    /// One value of a list setting.
    /// </summary>
    public interface ISettingValues
    {
        /// <summary>
        /// Key of the value.
        /// </summary>
        int Key { get; }

        /// <summary>
        /// Text of the value.
        /// </summary>
        string Value { get; }

        /// <summary>
        /// Number of dependent settings.
        /// </summary>
        int DependentCount { get; }

        /// <summary>
        /// The settings that depend on this value.
        /// </summary>
        List<IDependencySetting> DependencySettings { get; }
    }
}
