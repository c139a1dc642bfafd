namespace ObmeVia
{
    /// <summary>
    /// Secure Connection modes
    /// </summary>
    public enum SecureConnectionMode
    {
        /// <summary>
        /// Secure bonding using LE Legacy Pairing
        /// </summary>
        SecureConnectionLegacy = 0,
        /// <summary>
        /// Secure bonding using LE Secure Connections
        /// </summary>
        SecureConnectionSecure = 1,
        /// <summary>
        /// Secure bonding using LE Secure Connections with no Man in The Middle(MITM) support
        /// </summary>
        SecureConnectionRestricted = 2
    }
}
