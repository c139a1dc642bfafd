/*
 * Groups one reading: a type tag, a density block of signal and slot figures, an error-count
 * block, and the raw bytes.
 */
namespace ObmeVia
{
    public class DectInformation
    {
        public DectInfoType DectInfoType { get; set; }
        public DectInfoDensity DectInfoDensity { get; set; }
        public DectInfoErrorCount DectInfoErrorCount { get; set; }
        public byte[] RawData { get; set; }
    }

    public class DectInfoDensity
    {
        public ushort SumMeasuredRSSI { get; set; }
        public byte MaximumReferenceRSSI { get; set; }
        public byte NumberMeasuredSlots { get; set; }
        public ushort DataAgeSeconds { get; set; }
    }

    /// <summary>
    /// Seven independent ushort counters, so each one can hold values from 0 to 65535.
    /// </summary>
    public class DectInfoErrorCount
    {
        public ushort SyncError { get; set; }
        public ushort AErrors { get; set; }
        public ushort XErrors { get; set; }
        public ushort ZErrors { get; set; }
        public ushort HUBSyncErrors { get; set; }
        public ushort HUBAFieldErrors { get; set; }
        public ushort HandoverCount { get; set; }
    }
}
