namespace ObmeVia
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// This struct represents the Dect union
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    internal struct DectUnion
    {
        /// <summary>
        /// This field stores the Dect density structure.
        /// </summary>
        [FieldOffset(0)]
        public DectDensity DectDensity;

        /// <summary>
        /// This field stores the Dect Error count structure.
        /// </summary>
        [FieldOffset(0)]
        public DectErrorCount DectErrorCount;
    }
}
