namespace ObmeVia
{
    using System.Collections.Generic;

    /// <summary>
    /// This class defines a setting parameters.
    /// </summary>
    internal class Setting : ISetting
    {
        /// <summary>
        /// Gets the GUID of the setting.
        /// </summary>
        public string Guid { get; internal set; }

        /// <summary>
        /// Gets or sets the settingName of the setting.
        /// </summary>
        public string SettingName { get; set; }

        /// <summary>
        /// Gets or sets the subGroup of the setting.
        /// </summary>
        public string SubGroup { get; set; }

        /// <summary>
        /// Gets or sets the helptext of the setting.
        /// </summary>
        public string HelpText { get; set; }

        /// <summary>
        /// Gets or sets the controlType of the setting.
        /// </summary>
        public ControlType ControlType { get; set; }

        /// <summary>
        /// Gets or sets the dataType of the setting.
        /// </summary>
        public DataType SettingDataType { get; set; }

        /// <summary>
        /// Gets or sets the groupName of the setting.
        /// </summary>
        public string GroupName { get; set; }

        /// <summary>
        /// Gets or sets the grouphelpText of the setting.
        /// </summary>
        public string GroupHelpText { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the Device Restart Required.
        /// </summary>
        public bool IsDeviceRestartRequired { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the Wireless Connected.
        /// </summary>
        public bool IsWirelessConnected { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the Pc Setting.
        /// </summary>
        public bool IsPcSetting { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the Depedent setting supported.
        /// </summary>
        public bool IsDepedentSettingSupported { get; set; }

        /// <summary>
        /// Gets or sets the setting values.
        /// </summary>
        public List<ISettingValues> SettingValues { get; set; }

        /// <summary>
        /// Gets or sets the setting current value.
        /// </summary>
        public string CurrentValue { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the setting Supports Validation.
        /// </summary>
        public bool IsValidationSupported { get; set; }

        /// <summary>
        /// Gets or sets the settings validation rules.
        /// </summary>
        public IValidations ValidationRules { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the setting is a Protected setting.
        /// </summary>
        public bool IsSettingProtected { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the setting
        /// is human Interference protection enabled setting.
        /// </summary>
        public bool IsSettingProtectionEnabled { get; set; }

        /// <summary>
        /// Gets or sets visibility of setting.
        /// </summary>
        public Visibility SettingVisibility { get; set; }
    }
}
