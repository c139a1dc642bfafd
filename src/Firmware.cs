using System;
using System.Diagnostics.CodeAnalysis;

namespace ObmeVia
{
    /// <inheritdoc />
    /// <summary>
    /// A data class for detailed firmware version information. Implements <see cref="T:ObmeVia.IFirmware" />.
    /// </summary>
    /// <seealso cref="T:ObmeVia.IFirmware" />
    public class Firmware : IFirmware
    {
        /// <inheritdoc />
        public string ReleaseDate { get; set; }
        /// <inheritdoc />
        public string ReleaseNotes { get; set; }
        /// <inheritdoc />
        public Version Version { get; set; }
        /// <inheritdoc />
        public string Size { get; set; }
        /// <inheritdoc />
        public string Stage { get; set; }
    }
}
