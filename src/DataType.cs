namespace ObmeVia
{
    /// <summary>
    /// Defines the data type that corresponds to IDeviceSetting.
    /// </summary>
    public enum DataType
    {
        /// <summary>
        /// Indicates that the setting has a byte representation.
        /// </summary>
        Byte = 0,

        /// <summary>
        /// Indicates that the setting has a string representation.
        /// </summary>
        String = 1,
    }
}
