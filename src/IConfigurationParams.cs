namespace ObmeVia
{
    /// <summary>
    /// This iterface defines the Parameter for ConfigurationParams.
    /// </summary>
    public interface IConfigurationParams
    {
        /// <summary>
        /// Gets or sets an object containing device catalogue parameters.
        /// </summary>
        IDeviceCatalogue DeviceCatalogue { get; set; }

        /// <summary>
        /// Gets or sets an object containing configuration parameters for cloud communication.
        /// </summary>
        ICloudConfig CloudConfig { get; set; }

        /// <summary>
        /// Gets or sets the Reserved2.
        /// </summary>
        string Reserved2 { get; set; }
    }
}
