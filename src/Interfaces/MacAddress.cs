/*
 * Wraps a six-byte hardware address with value equality and hex text formatting; only code in this
 * assembly can create one.
 */
using System;
using System.Linq;

namespace ObmeVia.Interfaces
{
    public class MacAddress : IEquatable<MacAddress>
    {
        public byte[] Address { get; }

        internal MacAddress(byte[] address)
        {
            // Any other length throws, so formatting and hashing always see six bytes.
            if (address.Length != 6) throw new ArgumentException("Address does not consist of 6 bytes");
            Address = address;
        }

        public string ToString(string delimiter)
        {
            // BitConverter gives uppercase hex pairs joined by hyphens, e.g. bytes 0x0A,0x1B give
            // "0A-1B", and with ":" this becomes "0A:1B".
            return BitConverter.ToString(Address).Replace("-", delimiter);
        }

        public override string ToString()
        {
            return ToString(":");
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as MacAddress);
        }

        public bool Equals(MacAddress other)
        {
            // Compares bytes by content, so separate instances holding the same bytes are equal,
            // and null never is.
            return other != null && Address.SequenceEqual(other.Address);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                int hash = -1984154133;
                // Folds each byte in order, so equal byte sequences hash alike, matching Equals.
                foreach (byte b in Address) hash = hash * -1521134295 + b;
                return hash;
            }
        }
    }
}
