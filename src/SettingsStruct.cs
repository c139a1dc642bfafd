using System;
using System.Runtime.InteropServices;

namespace ObmeVia
{
    /// <summary>
    /// Specifies about the setting details
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct SettingDetails
    {
        /// <summary>
        /// Array of key value
        /// </summary>
        public ListKeyValue[] ListKeyValues;
        /// <summary>
        /// Details about the setting info
        /// </summary>
        public SettingInfo SettingInfo;
        /// <summary>
        /// Current value of the setting
        /// </summary>
        public string CurrentValue;
        /// <summary>
        /// Information about the default value of the dependent child setting
        /// </summary>
        public string DependentDefaultValue;
        /// <summary>
        /// Information about the validation rules associated with setting
        /// </summary>
        public ValidationRule ValidationRule;
    }
    /// <summary>
    /// Specifies the setting information
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct SettingInfo
    {
        /// <summary>
        /// Unique identification for the setting
        /// </summary>
        public string Guid;
        /// <summary>
        /// Pointer to setting name
        /// </summary>
        public IntPtr SettingName;
        /// <summary>
        /// Name of the subgroup under which the setting belongs.
        /// </summary>
        public string SubGroup;
        /// <summary>
        ///  Pointer to setting description information
        /// </summary>
        public IntPtr HelpText;
        /// <summary>
        ///  Pointer to setting current value for single value setting,
        ///  comma seperated values for multi value setting or indexes of checkbox or list setting
        /// </summary>
        public IntPtr CurrentValue;
        /// <summary>
        /// Size of list keyvalues.It is 0 for non list based setting
        /// </summary>
        public int ListSize;
        /// <summary>
        /// Pointer to Array of ListKeyValues.Null for non list based setting
        /// </summary>
        public IntPtr ListKeyValues;
        /// <summary>
        /// Flag for the Setting is validation supportable or not
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public bool IsValidationSupport;
        /// <summary>
        /// Pointer to validation rules supported by the setting
        /// </summary>
        public IntPtr ValidationRules;
        /// <summary>
        /// Flag to restart the device
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public bool IsDeviceRestart;
        /// <summary>
        /// Flag to protect the settings
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public bool IsSettingProtected;
        /// <summary>
        /// Flag to enable the protection of the settings
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public bool IsSettingProtectionEnabled;
        /// <summary>
        /// Flag to Notify the wireless connectivity
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public bool IsWirelessConnect;
        /// <summary>
        /// Specifies the control type of the setting
        /// </summary>
        public ControlType CntrlType;
        /// <summary>
        ///  Specifies the data type of the setting
        /// </summary>
        public DataType SettingDataType;
        /// <summary>
        /// Pointer to Group name of the setting
        /// </summary>
        public IntPtr GroupName;
        /// <summary>
        ///  Pointer to Group help text of the setting
        /// </summary>
        public IntPtr GroupHelpText;
        /// <summary>
        /// Flag for the Setting is dependent Child setting or not
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public bool IsDepedentsetting;
        /// <summary>
        ///  Pointer to Dependent default value for child setting
        /// </summary>
        public IntPtr DependentDefaultValue;
        /// <summary>
        /// Flag for the Setting is PC setting or the device setting
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public bool IsPCsetting;
        /// <summary>
        /// Flag for the Setting is a child device setting
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public bool IsChildDeviceSetting;
        /// <summary>
        /// Specifies the visibility of the setting
        /// </summary>
        public Visibility SettingVisibility;
    }
    /// <summary>
    /// Specifies the Validation rule parameters of the Setting
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct ValidationRule
    {
        /// <summary>
        /// Minimum length input allowed by setting
        /// </summary>
        public int MinLength;
        /// <summary>
        /// Maximum length input alowed by setting
        /// </summary>
        public int MaxLength;
        /// <summary>
        /// Regular expresion associated with the setting
        /// </summary>
        public string RegexExp;
        /// <summary>
        /// Error message to be shown if the settings value doesn’t
        /// follow the validation rule.
        /// </summary>
        public string ErrorMessage;
    }
}
