/*
 * Event data pairing a device id with a DectInformation; both properties can be set publicly.
 */
using System;

namespace ObmeVia
{
    public class DectInformationEventArgs: EventArgs
    {
        public int DeviceId { get; set; }
        public DectInformation DectInformation { get; set; }
    }
}
