namespace ObmeVia
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// This structure contains properties related with DeivceCataloreParams.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct DeviceCatalogueParams
    {
        /// <summary>
        /// This field contains PreloadZipFile.
        /// </summary>
        public string PreloadZipFile;

        /// <summary>
        /// This field contains DelayInSecondsBeforeStartingRefresh.
        /// </summary>
        public uint DelayInSecondsBeforeStartingRefresh;

        /// <summary>
        /// This field contains RefreshAtConnect.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public bool RefreshAtConnect;

        /// <summary>
        /// This field contains RefreshAtStartup.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public bool RefreshAtStartup;

        /// <summary>
        /// This field contains RefreshScope.
        /// </summary>
        public int RefreshScope;

        /// <summary>
        /// This field contains FetchDataForUnknownDevicesInTheBackground.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public bool FetchDataForUnknownDevicesInTheBackground;

        /// <summary>
        /// This field contains DeviceDataUpdatedCallbackPointer function.
        /// </summary>
        [MarshalAs(UnmanagedType.FunctionPtr)]
        public DeviceDataUpdatedFunc DeviceDataUpdatedCallbackPointer;
    }
}
