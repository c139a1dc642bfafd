using System.Collections.Generic;

namespace ObmeVia
{
    /// <summary>
    /// Reads and writes the settings of a device.
    /// </summary>
    public interface ISettings
    {
        /// <summary>
        /// Gets all settings of the device.
        /// </summary>
        List<ISetting> GetSettings();

        /// <summary>
        /// Writes the given settings to the device.
        /// </summary>
        DeviceStatus SetSettings(List<ISetting> settings);

        /// <summary>
        /// Gets the setting with the given guid.
        /// </summary>
        List<ISetting> GetSettingDetails(string guid);

        /// <summary>
        /// Gets the settings the device refused at the last write.
        /// </summary>
        List<IFailedSetting> GetFailedSettings();
    }
}
