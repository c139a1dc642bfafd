namespace ObmeVia
{
    /// <summary>
    /// This interface defines the Parameter for CloudConfig.
    /// </summary>
    public interface ICloudConfig
    {
        /// <summary>
        /// Gets or sets a value indicating whether to block all application network access.
        /// </summary>
        bool BlockAllNetworkAccess { get; set; }

        /// <summary>
        /// Gets or sets the BaseUrl to be used for device capabilities calls.
        /// </summary>
        string BaseUrlCapabilities { get; set; }

        /// <summary>
        /// Gets or sets the BaseUrl to be used for firmware calls.
        /// </summary>
        string BaseUrlFirmware { get; set; }

        /// <summary>
        /// Gets or sets proxy strings (currently only allowing HTTP type).
        /// </summary>
        string Proxy { get; set; }
    }
}
