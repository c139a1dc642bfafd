/*
 * Lists result codes for device operations as explicit int values, so each code keeps a fixed
 * number that callers and the native side compare against.
 */
namespace ObmeVia
{
    /// <summary>
    /// Defines the status returned by device operations.
    /// </summary>
    public enum DeviceStatus : int
    {
        /// <summary>
        /// ReturnOk is zero, so default(DeviceStatus) reads as success.
        /// </summary>
        ReturnOk = 0,
        DeviceUnknown = 1,
        DeviceInvalid = 2,
        NotSupported = 3,
        ReturnParameterFail = 4,
        ProtectedSettingWrite = 5,
        NoInformation = 6,
        NetworkRequestFail = 7,
        DeviceWriteFail = 8,
        DeviceReadFail = 9,
        NoFactoryResetSupported = 10,
        SystemError = 11,
        DeviceBadState = 12,
        FileWriteFail = 13,
        FileAlreadyExists = 14,
        FileNotAccessible = 15,
        FirmwareUpToDate = 16,
        FirmwareAvailable = 17,
        ReturnAsync = 18,
        InvalidAuthorization = 19,
        FirmwareUpdaterApplicationNotAvailable = 20,
        DeviceAlreadyConnected = 21,
        DeviceNotConnected = 22,
        CannotClearConnectedDevice = 23,
        DeviceRebooted = 24,
        Upload_AlreadyInProgress = 25,
        Download_AlreadyInProgress = 26,
        Sdk_TooOldForFwUpdate = 27,
        No_OtaUpdateSupport = 28,
        Non_Fenlario_Device_Detection_disabled = 29,
        Device_Lock = 30,
        Device_NotLock = 31,
        /// <summary>
        /// Codes run from 0 to 32 without gaps; a new code goes after this one with the next
        /// number, leaving existing numbers unchanged.
        /// </summary>
        Return_Timeout = 32,
    }
}
