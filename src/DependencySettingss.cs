namespace ObmeVia
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// This structure contains properties related with Depedentent setting.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct DependencySettingss
    {
        /// <summary>
        /// This field contains unique Guid for each setting.
        /// </summary>
        public string Guid;

        /// <summary>
        /// This field contains state Flag.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public bool EnableFlag;
    }
}
