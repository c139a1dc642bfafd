/*
 * Progress event for a firmware update on a device; it adds an event type to the status,
 * percentage and message fields.
 */
using System;

namespace ObmeVia
{
    public class FirmwareUpdateProgressEventArgs : EventArgs
    {
        public int DeviceId { get; internal set; }
        public FirmwareEventType Type { get; internal set; }
        public FirmwareEventStatus Status { get; internal set; }
        public int Percentage { get; internal set; }
        public string Message { get; internal set; }
    }
}
