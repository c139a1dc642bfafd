using System;
using System.Runtime.InteropServices;

namespace ObmeVia
{
    /// <summary>
    /// The product registration sent to a device.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct ProductRegistration
    {
        /// <summary>
        /// First name.
        /// </summary>
        public string FirstName;

        /// <summary>
        /// Last name.
        /// </summary>
        public string LastName;

        /// <summary>
        /// E-mail address.
        /// </summary>
        public string Email;

        /// <summary>
        /// Country.
        /// </summary>
        public string Country;

        /// <summary>
        /// Version of the application.
        /// </summary>
        public string AppVersion;

        /// <summary>
        /// Name of the operating system.
        /// </summary>
        public string OsName;

        /// <summary>
        /// Version of the operating system.
        /// </summary>
        public string OsVersion;

        /// <summary>
        /// Locale.
        /// </summary>
        public string Locale;

        /// <summary>
        /// Consent to marketing.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public bool MarketingConsent;
    }
}
