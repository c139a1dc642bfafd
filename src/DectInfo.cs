namespace ObmeVia
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// This struct represents the DectInfo structure.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct DectInfo
    {
        /// <summary>
        /// Get Dect info type
        /// </summary>
        public DectInfoType DectType;

        /// <summary>
        /// This field contains DectUnion.
        /// </summary>
        public DectUnion DectUnion;

        /// <summary>
        /// This field contains length of data in raw data buffer.
        /// </summary>
        public uint RawDataLen;

        /// <summary>
        ///  This field contains raw data buffer.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 57)]
        public byte[] RawData;
    }
}
