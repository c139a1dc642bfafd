/*
 * Lists native error codes; DeviceSettingss carries one in its errorStatus field, so each number
 * has to match the native value.
 */
namespace ObmeVia
{
    /// <summary>
    /// Defines the error status returned by the native library.
    /// </summary>
    public enum ErrorStatus : int
    {
        /// <summary>
        /// Zero is the default, so an unset field reads as NoError.
        /// </summary>
        NoError = 0,
        SslError = 1,
        CertError = 2,
        NetworkError = 3,
        DownloadError = 4,
        ParseError = 5,
        OtherError = 6,
        DeviceInfoError = 7,
        FileNotAccessible = 8,
        FileNotCompatible = 9,
        DeviceNotFound = 10,
        Parameterfail = 11,
        Authorizationfailed = 12,
        FileNotAvailable = 13,
        ConfigParseError = 14,
        SetSettingsFail = 15,
        DeviceReboot = 16,
        DeviceReadFail = 17,
        DeviceNotReady = 18,
        FilePartiallyCompatible = 19,
        SdkTooOldForFwUpdateError = 20,
        UpdateIsNotReady = 21,
    }
}
