namespace ObmeVia
{
    /// <summary>
    /// Creates different types of Fenlario services. Sets up the Fenlario Native SDKs necessary
    /// to use the requested services.
    /// </summary>
    public class ServiceFactory : IServiceFactory
    {
        private string clientId;
        private IConfigurationParams initConfigParams;

        /// <summary>
        /// Gets or sets a value indicating whether non-Fenlario device detection is enabled.
        /// </summary>
        public bool DetectNonFenlarioDevice { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceFactory"/> class.
        /// </summary>
        public ServiceFactory()
        {
            // Helpers.NativeProvider is a single shared slot, so creating any factory replaces the
            // provider used by every earlier factory too.
            Helpers.NativeProvider = new Native();
        }

        /// <summary>
        /// Lets a different INativeProvider be supplied instead of Native; it overwrites the same
        /// shared Helpers.NativeProvider slot.
        /// </summary>
        internal ServiceFactory(INativeProvider native)
        {
            Helpers.NativeProvider = native;
        }

        /// <summary>
        /// Sets the client Id.
        /// </summary>
        /// <param name="applicationId">the Application Id is given by contracting Fenlario.</param>
        public void SetClientId(string applicationId)
        {
            // Only stored here; it takes effect when CreateDeviceService passes it on, so call
            // this first.
            clientId = applicationId;
        }

        /// <summary>
        /// Sets the initialisation configuration parameters.
        /// </summary>
        /// <param name="configParams">The configuration object.</param>
        public void SetConfigurationParameters(IConfigurationParams configParams)
        {
            // Stored as given, null included, and read only when a device service is created.
            initConfigParams = configParams;
        }

        /// <summary>
        /// Create a <see cref="IDeviceService"/> instance.
        /// </summary>
        /// <returns>Return the <see cref="IDeviceService"/> instance.</returns>
        public IDeviceService CreateDeviceService()
        {
            // Reads clientId, configuration and DetectNonFenlarioDevice at call time, so later
            // setter calls affect only services created afterwards.
            return new DeviceService(clientId, initConfigParams, DetectNonFenlarioDevice);
        }

        /// <summary>
        /// Create a <see cref="IIntegrationService"/> instance.
        /// </summary>
        /// <returns>Return the <see cref="IIntegrationService"/> instance.</returns>
        public IIntegrationService CreateIntegrationService()
        {
            // Takes none of the stored client id or configuration values.
            return new IntegrationService();
        }
    }
}
