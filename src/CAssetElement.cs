using System;
using System.Runtime.InteropServices;

namespace ObmeVia
{
    /// <summary>
    /// This structure contains properties related with an asset element.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct CAssetElement
    {
        /// <summary>
        /// This field contains pointer to the url of the element.
        /// </summary>
        public IntPtr Url;

        /// <summary>
        /// This field contains pointer to the mime type of the element.
        /// </summary>
        public IntPtr Mime;
    }
}
