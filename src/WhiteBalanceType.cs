/*
 * Pairs a white balance value with its AutoWhiteBalance setting.
 */
namespace ObmeVia
{
    public struct WhiteBalanceType
    {
        public int WhiteBalance { get; set; }
        public AutoWhiteBalance Auto { get; set; }
    }
}
