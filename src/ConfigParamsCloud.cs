namespace ObmeVia
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// This structure contains properties related with ConfigParamsCloud.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct ConfigParamsCloud
    {
        /// <summary>
        /// This field contains block all n/w access flag.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public bool BlockAllNetworkAccess;

        /// <summary>
        /// This field contains Url Capabilities baseURL.
        /// </summary>
        public string BaseUrlCapabilities;

        /// <summary>
        /// This field contains Url Firmware baseURL.
        /// </summary>
        public string BaseUrlFw;

        /// <summary>
        /// This field contains proxy string.
        /// </summary>
        public string Proxy;
    }
}
