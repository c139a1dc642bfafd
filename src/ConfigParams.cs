namespace ObmeVia
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// This structure contains properties related with ConfigrationParams.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct ConfigParams
    {
        /// <summary>
        /// This field contains IntPtr to DeviceCatalogueParams structure.
        /// </summary>
        public IntPtr DeviceCatalogueParams;

        /// <summary>
        /// This field contains IntPtr to ConfigParamsCloud structure.
        /// </summary>
        public IntPtr CloudConfigParams;

        /// <summary>
        /// This field reserved.
        /// </summary>
        public IntPtr Reserved2;
    }
}
