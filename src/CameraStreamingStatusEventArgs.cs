/*
 * Event data reporting one device's camera streaming flag, which is read-only outside this
 * assembly.
 */
using System;

namespace ObmeVia
{
    public class CameraStreamingStatusEventArgs : EventArgs
    {
        public int DeviceId { get; internal set; }
        public bool status { get; internal set; }
    }
}
