using System;
using System.Runtime.InteropServices;

namespace ObmeVia
{
    /// <summary>
    /// This structure contains properties related with FenlarioNamedAssetStruct.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct CNamedAsset
    {
        /// <summary>
        /// This field contains array containing pointer to CAssetMetadata.
        /// </summary>
        public IntPtr Metadata;

        /// <summary>
        /// This field contains the array size of CAssetMetadata.
        /// </summary>
        public int MetadataCount;

        /// <summary>
        /// This field contains array containing pointer to CAssetElement.
        /// </summary>
        public IntPtr Elements;

        /// <summary>
        /// This field contains the array size of CAssetElement.
        /// </summary>
        public int ElementCount;
    }
}
