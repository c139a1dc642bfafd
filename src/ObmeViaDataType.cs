using System;
using System.Runtime.InteropServices;

namespace ObmeVia
{
    /// <summary>
    /// Field order and CharSet must match the native layout exactly; strings are marshalled as ANSI
    /// pointers, so inserting or reordering fields breaks every read.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct FenlarioDeviceInformation
    {
        // specifies detected Fenlario HID device id numbers connected
        public Int32 DeviceId;
        // specifies Product id number(ex: Fenlario Speak Bluetooth legacy Pairing id, Fenlario Pro9470,Fenlario Speak PC/Notebook)
        public Int32 ProductId;
        // specifies detected Fenlario HID device connected
        public string DeviceName;
        // usbDevicePath
        public string UsbDevicePath;
        // device sourceNodeId
        public string ParentInstanceId;
        // status
        public ErrorStatus ErrorStatus;
        // Info about Partner/Fenlario dongles (versions, variants, name aliasing)
        public bool IsDongleDevice;
        // Info about dongle name (16 byte string).
        public string DongleName;
        // Info about dongle variant type (16 byte string).
        public string VariantType;
        //  Serial number associated with the dongle (32 byte string).
        public string ElectronicSerialNumber;

    }

    //----------------------------------------------------------------------------
    /// <summary>
    /// Stuct that describes the cloud file name and file id.
    /// </summary>
    /// 
    /// ----------------------------------------------------------------------------

    [StructLayout(LayoutKind.Sequential)]
    internal struct ConfigurationDetails
    {
        //----------------------------------------------------------------------------
        /// <summary>
        /// Configuration name
        /// </summary>
        /// ----------------------------------------------------------------------------

        public string Name;
        //----------------------------------------------------------------------------
        /// <summary>
        /// Configuration ID
        /// </summary>
        /// ----------------------------------------------------------------------------

        public string Id;
    }

    //----------------------------------------------------------------------------
    /// <summary>
    /// Stuct that defines the number of files in the cloud and the detials 
    /// of the individual configuration file in the cloud.
    /// </summary>
    /// 
    /// ----------------------------------------------------------------------------

    [StructLayout(LayoutKind.Sequential)]
    internal struct ConfigurationList
    {
        //----------------------------------------------------------------------------
        /// <summary>
        /// Total number of configuration files saved in the cloud
        /// </summary>
        /// ----------------------------------------------------------------------------

        public int Count;
        //----------------------------------------------------------------------------
        /// <summary>
        /// Pointer to ConfigurationDetails structure.Structure stores the name 
        /// of the configuration and file id in the cloud.
        /// </summary>
        /// ----------------------------------------------------------------------------

        public IntPtr ConfigurationDetail;
        //----------------------------------------------------------------------------
        /// <summary>
        /// Error status of the function
        /// </summary>
        /// ----------------------------------------------------------------------------
        public ErrorStatus ErrorStatus;
    }

    //----------------------------------------------------------------------------
    /// <summary>
    /// Stuct that defines the number of invalid setting.Will be 0 if all the 
    /// settings are available to the device.
    /// </summary>
    /// 
    /// ----------------------------------------------------------------------------
    [StructLayout(LayoutKind.Sequential)]
    internal struct InvalidSettingss
    {
        //----------------------------------------------------------------------------
        /// <summary>
        /// Number of invalid settings available for the device
        /// </summary>
        /// ----------------------------------------------------------------------------
        public int Count;
        //----------------------------------------------------------------------------
        /// <summary>
        /// Device name as it is saved in the settings file
        /// </summary>
        /// ----------------------------------------------------------------------------
        public IntPtr DeviceNameinFile;
        //----------------------------------------------------------------------------
        /// <summary>
        /// Structure holding the invalind setting information
        /// </summary>
        /// ----------------------------------------------------------------------------
        public IntPtr SettingsInformation;
        //----------------------------------------------------------------------------
        /// <summary>
        /// Operation error status
        /// </summary>
        /// ----------------------------------------------------------------------------
        public ErrorStatus ErrStatus;
    }

    //------------------------------------------------------------------------------
    /// <summary>
    /// Invalid setting details
    /// </summary>
    //-------------------------------------------------------------------------------
    [StructLayout(LayoutKind.Sequential)]
    internal struct InvalidSettingsInformation
    {
        //---------------------------------------------------------------------------
        /// <summary>
        /// Setting GUID
        /// </summary>
        //---------------------------------------------------------------------------
        public IntPtr Guid;
        //---------------------------------------------------------------------------
        /// <summary>
        /// Name of the setting
        /// </summary>
        //--------------------------------------------------------------------------
        public IntPtr Name;
        //--------------------------------------------------------------------------
        /// <summary>
        /// Reason for the setting being invalid
        /// </summary>
        //--------------------------------------------------------------------------
        public IntPtr FailMessage;
    }
}
