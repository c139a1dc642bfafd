namespace ObmeVia
{
    /// <summary>
    /// This interface defines the Parameter of Dependency Setting.
    /// </summary>
    public interface IDependencySetting
    {
        /// <summary>
        /// Gets the Setting Guid for Child Device Setting.
        /// </summary>
        string Guid { get; }

        /// <summary>
        /// Gets Enable Flag for the Child Device Setting.
        /// </summary>
        bool EnableFlag { get; }
    }
}
