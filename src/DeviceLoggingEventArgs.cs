using System;

namespace ObmeVia
{
    /// <summary>
    /// EventArgs containing device information and string data that can be used for diagnostics.
    /// </summary>
    /// <seealso cref="System.EventArgs" />
    public class DeviceLoggingEventArgs: EventArgs
    {
        /// <summary>
        /// Gets the device identifier.
        /// </summary>
        /// <value>The device identifier.</value>
        public int DeviceId { get; internal set; }
        /// <summary>
        /// Diagnostices text that can be used for debugging purposes.
        /// </summary>
        public string Data { get; internal set; }
    }
}
