/*
 * Lists the translated button ids that the native library passes to the translated button
 * callback; the enum is int-based, so each member's number has to keep matching the native value.
 */
namespace ObmeVia
{
    /// <summary>
    /// Defines the translated button input ids of a device.
    /// </summary>
    public enum ButtonId : int
    {
        /// <summary>
        /// Zero is the default of the enum, so an unset ButtonId reads as Undefined.
        /// </summary>
        Undefined = 0,
        OffHook = 1,
        Mute = 2,
        Flash = 3,
        Redial = 4,
        Key0 = 5,
        Key1 = 6,
        Key2 = 7,
        Key3 = 8,
        Key4 = 9,
        Key5 = 10,
        Key6 = 11,
        Key7 = 12,
        Key8 = 13,
        Key9 = 14,
        KeyStar = 15,
        KeyPound = 16,
        KeyClear = 17,
        Online = 18,
        SpeedDial = 19,
        VoiceMail = 20,
        LineBusy = 21,
        RejectCall = 22,
        OutOfRange = 23,
        PseudoOffHook = 24,
        Button1 = 25,
        Button2 = 26,
        Button3 = 27,
        VolumeUp = 28,
        VolumeDown = 29,
        FireAlarm = 30,
        JackConnection = 31,
        QdConnection = 32,
        HeadsetConnection = 33,
        Ringer = 34,
        OnHold = 35,
        BusyLight = 36,
        AudioLink = 37,
        CommunicationLink = 38,
        IdleBusy = 39,
        HeadsetDocked = 40,
        HeadsetQdConnected = 41,
        /// <summary>
        /// Ids run from 0 to 42 without gaps; a new id goes after this one as 43, since renumbering
        /// shifts every id received.
        /// </summary>
        HeadsetJackConnected = 42,
    }
}
