using System;
using System.Linq;

namespace ObmeVia
{
    /// <summary>
    /// Represents a MAC address.
    /// </summary>
    public class MacAddress : IEquatable<MacAddress>
    {
        /// <summary>
        /// Gets a byte array representing this MAC address.
        /// </summary>
        /// <value>
        /// The byte array representing this MAC address.
        /// </value>
        public byte[] Address { get; }

        /// <summary>
        /// Only exactly six bytes are accepted; the array is stored as given, not copied, so later
        /// changes by the caller show through.
        /// </summary>
        internal MacAddress(byte[] address)
        {
            if (address.Length != 6)
            {
                throw new ArgumentException("Address does not consist of 6 bytes");
            }
            Address = address;
        }

        /// <summary>
        /// Returns a string representing this MAC address in hexadecimal and 
        /// using the specified delimiter to separate the pairs of bytes.
        /// </summary>
        /// <param name="delimiter">The delimiter to use to separate the pairs of bytes.</param>
        /// <returns>
        /// A string representing this MAC address.
        /// </returns>
        public string ToString(string delimiter)
        {
            // BitConverter writes upper-case hex pairs joined by dashes, e.g. "00-1A-2B-3C-4D-5E",
            // which the delimiter then replaces.
            return BitConverter.ToString(Address).Replace("-", delimiter);
        }

        /// <summary>
        /// Returns a string representing this MAC address in hexadecimal and
        /// using a colon to separate the pairs of bytes.
        /// </summary>
        /// <returns>
        /// A string representing this MAC address.
        /// </returns>
        public override string ToString()
        {
            return ToString(":");
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            return Equals(obj as MacAddress);
        }

        /// Determines whether this MAC address is equal to another MAC address using byte by byte comparison.
        public bool Equals(MacAddress other)
        {
            // Equality compares the bytes one by one, so two instances with equal contents are
            // equal.
            return other != null && Address.SequenceEqual(other.Address);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            return Address.Aggregate(-1984154133, (hash, b) => hash * 31 + b);
        }
    }
}
