using System.Collections.Generic;

namespace ObmeVia
{
    /// <summary>
    /// A setting of a device.
    /// </summary>
    public interface ISetting
    {
        /// <summary>
        /// Unique id of the setting.
        /// </summary>
        string Guid { get; }

        /// <summary>
        /// Name of the setting.
        /// </summary>
        string SettingName { get; }

        /// <summary>
        /// Sub group of the setting.
        /// </summary>
        string SubGroup { get; }

        /// <summary>
        /// Help text of the setting.
        /// </summary>
        string HelpText { get; }

        /// <summary>
        /// Control that shows the setting.
        /// </summary>
        ControlType ControlType { get; }

        /// <summary>
        /// Data type of the value.
        /// </summary>
        DataType SettingDataType { get; }

        /// <summary>
        /// Name of the group.
        /// </summary>
        string GroupName { get; }

        /// <summary>
        /// Help text of the group.
        /// </summary>
        string GroupHelpText { get; }

        /// <summary>
        /// The device restarts when the setting changes.
        /// </summary>
        bool IsDeviceRestartRequired { get; }

        /// <summary>
        /// The setting needs a wireless connection.
        /// </summary>
        bool IsWirelessConnected { get; }

        /// <summary>
        /// The setting belongs to the PC.
        /// </summary>
        bool IsPcSetting { get; }

        /// <summary>
        /// Other settings depend on this one.
        /// </summary>
        bool IsDepedentSettingSupported { get; }

        /// <summary>
        /// The values of a list setting.
        /// </summary>
        List<ISettingValues> SettingValues { get; }

        /// <summary>
        /// The current value.
        /// </summary>
        string CurrentValue { get; set; }

        /// <summary>
        /// The value has validation rules.
        /// </summary>
        bool IsValidationSupported { get; }

        /// <summary>
        /// The validation rules.
        /// </summary>
        IValidations ValidationRules { get; }

        /// <summary>
        /// The setting is protected.
        /// </summary>
        bool IsSettingProtected { get; }

        /// <summary>
        /// Setting protection is enabled.
        /// </summary>
        bool IsSettingProtectionEnabled { get; }

        /// <summary>
        /// Visibility of the setting.
        /// </summary>
        Visibility SettingVisibility { get; }
    }
}
