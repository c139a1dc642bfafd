namespace ObmeVia
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// This struct represents the DectErrorCount.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct DectErrorCount
    {
        /// <summary>
        /// Number of unsuccessful attempts to synchronize on HUB
        /// </summary>
        public ushort SyncError;

        /// <summary>
        /// Number of A-field detection errors.
        /// </summary>
        public ushort AErrors;

        /// <summary>
        /// Number of X-field detection errors.
        /// </summary>
        public ushort XErrors;

        /// <summary>
        /// Number of Z-field detection errors.
        /// </summary>
        public ushort ZErrors;

        /// <summary>
        /// Number of unsuccessful attempts to re-synchronize while already receiving from HUB
        /// </summary>
        public ushort HUBSyncErrors;

        /// <summary>
        /// Number of unsuccessful attempts to decode A-field from HUB
        /// </summary>
        public ushort HUBAFieldErrors;

        /// <summary>
        /// Number of handovers
        /// </summary>
        public ushort HandoverCount;
    }
}
