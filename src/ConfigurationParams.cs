namespace ObmeVia
{
    /// <summary>
    /// Settings bundle passed to configuration; Reserved2 carries no meaning in this code.
    /// </summary>
    public class ConfigurationParams : IConfigurationParams
    {
        public IDeviceCatalogue DeviceCatalogue { get; set; }   // : IDeviceCatalogue - Contains the DeviceCatalogue configuration
        public ICloudConfig CloudConfig { get; set; }   // : ICloudConfig - Contains the CloudConfig configuration
        public string Reserved2 { get; set; }      // : string
    }
}
