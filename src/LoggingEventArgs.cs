using System;

namespace ObmeVia
{
    /// <summary>
    /// EventArgs containing string data that can be used for diagnostics.
    /// </summary>
    public class LoggingEventArgs : EventArgs
    {
        /// <summary>
        /// Diagnostices text that can be used for debugging purposes.
        /// </summary>
        public string Data { get; internal set; }
    }
}
