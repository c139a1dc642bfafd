/*
 * Holds a device's call-related flags as plain settable booleans, with no checks linking them.
 */
namespace ObmeVia
{
    internal class DeviceState
    {
        public bool IsOffHook { get; set; }

        public bool IsMicrophoneMuted { get; set; }

        public bool IsRinging { get; set; }

        public bool IsOnHold { get; set; }

        public bool IsAudioLinkOpen { get; set; }
    }
}
