using System.Runtime.InteropServices;

namespace ObmeVia
{
    /// <summary>
    /// This structure contains properties related with ButtonTakeOverEventType.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct ButtonTakeOverEventType
    {
        /// <summary>
        /// This field contains unique Key  for a Button type.
        /// </summary>
        public ushort Key;

        /// <summary>
        /// This field contains unique value for a Button type.
        /// </summary>
        public string Value;
    }
}
