/*
 * Event data with a device id, a button type key and an event type key; only the event type key
 * can be set publicly.
 */
using System;

namespace ObmeVia
{
    public class ButtonConfigurationEventArgs : EventArgs
    {
        public int DeviceId { get; internal set; }
        public int ButtonTypekey { get; internal set; }
        public int ButtonEventTypeKey { get; set; }
    }
}
