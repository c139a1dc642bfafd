namespace ObmeVia
{
    /// <summary>
    /// Creates the Fenlario services.
    /// </summary>
    public interface IServiceFactory
    {
        /// <summary>
        /// Gets or sets a value indicating whether non-Fenlario device detection is enabled.
        /// </summary>
        bool DetectNonFenlarioDevice { get; set; }

        /// <summary>
        /// Sets the client Id.
        /// </summary>
        void SetClientId(string applicationId);

        /// <summary>
        /// Sets the initialisation configuration parameters.
        /// </summary>
        void SetConfigurationParameters(IConfigurationParams configParams);

        /// <summary>
        /// Create a <see cref="IDeviceService"/> instance.
        /// </summary>
        IDeviceService CreateDeviceService();

        /// <summary>
        /// Create a <see cref="IIntegrationService"/> instance.
        /// </summary>
        IIntegrationService CreateIntegrationService();
    }
}
