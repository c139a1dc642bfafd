/*
 * Button events in two forms: one already mapped to a ButtonId, and one carrying the raw usage and
 * usage page codes. Both use a nullable value.
 */
using System;

namespace ObmeVia
{
    public class TranslatedButtonInputEventArgs: EventArgs
    {
        public Int32 DeviceId { get; internal set; }
        public ButtonId ButtonId { get; internal set; }
        public Boolean? Value { get; internal set; }
    }

    public class RawButtonInputEventArgs: EventArgs
    {
        public Int32 DeviceId { get; internal set; }
        public UInt16 Usage { get; internal set; }
        public UInt16 UsagePage { get; internal set; }
        public Boolean? Value { get; internal set; }
    }
}
