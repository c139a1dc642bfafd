namespace ObmeVia
{
    /// <summary>
    /// The current status of the firmware event.
    /// </summary>
    public enum FirmwareEventStatus
    {
        /// <summary>
        /// Event is being initiated.
        /// </summary>
        Initiating,

        /// <summary>
        /// Event is in progress.
        /// </summary>
        InProgress,

        /// <summary>
        /// Event is completed.
        /// </summary>
        Completed,

        /// <summary>
        /// Event is cancelled.
        /// </summary>
        Cancelled,

        /// <summary>
        /// File is not available for event. This is applicable only for firmware download event.
        /// </summary>
        FileNotAvailable,

        /// <summary>
        /// File is not accessible for process. Check if you have access to the file.This is applicable only for firmware download event.
        /// </summary>
        FileNotAccessible,

        /// <summary>
        /// File is already present in locally. This is applicable only for firmware download event.
        /// </summary>
        FileAlreadyPresent,

        /// <summary>
        /// Network error. This is applicable only for firmware download event.
        /// </summary>
        NetworkError,

        /// <summary>
        /// SSL certificate error. This is applicable only for firmware download event.
        /// </summary>
        SslError,

        /// <summary>
        /// Firmware file download error. This is applicable only for firmware download event.
        /// </summary>
        DownloadError,

        /// <summary>
        /// Firmware update error. This is applicable only for firmware update event.
        /// </summary>
        UpdateError,

        /// <summary>
        /// Invalid authentication has been provided. This is applicable only for firmware download event.
        /// </summary>
        InvalidAuthorization,

        /// <summary>
        /// Firmware file download already in progress with first connected device.
        /// </summary>
        FileDownloadInProgress,

        /// <summary>
        /// Event is not allowed.
        /// </summary>
        NotAllowed,

        /// <summary>
        /// Sdk update is required to update fw to device.
        /// </summary>
        Sdk_TooOldForUpdate,
    }
}
