namespace ObmeVia
{
    /// <summary>
    /// Upload Event Status
    /// </summary>
    public enum UploadEventStatus
    {
        /// <summary>
        /// Indicates the firmware upload is still in progress
        /// </summary>
        InProgress = 0,
        /// <summary>
        /// Indicates the firmware upload is completed.
        /// </summary>
        Completed = 1,
        /// <summary>
        /// Indicates that the upload was stopped due to error.
        /// </summary>
        Error = 2
    }
}
