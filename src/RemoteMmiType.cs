namespace ObmeVia
{
    /// <summary>
    /// Remote MMI Type
    /// </summary>
    public enum RemoteMmiType
    {
        /// <summary>
        /// Multi-function button
        /// </summary>
        MMI_TYPE_MFB = 0,
        /// <summary>
        /// Volume Up button
        /// </summary>
        MMI_TYPE_VOLUP = 1,
        /// <summary>
        /// Volume Down button
        /// </summary>
        MMI_TYPE_VOLDOWN = 2,
        /// <summary>
        /// Voice Control button
        /// </summary>
        MMI_TYPE_VCB = 3,
        /// <summary>
        /// MMI application control
        /// </summary>
        MMI_TYPE_APP = 4,
        /// <summary>
        /// Track Forward control
        /// </summary>
        MMI_TYPE_TR_FORW = 5,
        /// <summary>
        /// Track Backwards Control
        /// </summary>
        MMI_TYPE_TR_BACK = 6,
        /// <summary>
        /// Play / Pause Control
        /// </summary>
        MMI_TYPE_PLAY = 7,
        /// <summary>
        /// Mute Button
        /// </summary>
        MMI_TYPE_MUTE = 8,
        /// <summary>
        /// Hook Off Event
        /// </summary>
        MMI_TYPE_HOOK_OFF = 9,
        /// <summary>
        /// Hook On Event
        /// </summary>
        MMI_TYPE_HOOK_ON = 10,
        /// <summary>
        /// Bluetooth Control
        /// </summary>
        MMI_TYPE_BLUETOOTH = 11,
        /// <summary>
        /// Fenlario Button
        /// </summary>
        MMI_TYPE_FENLARIO = 12,
        /// <summary>
        /// Battery Indicator/Button
        /// </summary>
        MMI_TYPE_BATTERY = 13,
        /// <summary>
        /// Programmable Button
        /// </summary>
        MMI_TYPE_PROG = 14,
        /// <summary>
        /// Device Connected To Device Indicator/Button
        /// </summary>
        MMI_TYPE_LINK = 15,
        /// <summary>
        /// Active Noise control
        /// </summary>
        MMI_TYPE_ANC = 16,
        /// <summary>
        /// Listen In Control
        /// </summary>
        MMI_TYPE_LISTEN_IN = 17,
        /// <summary>
        /// Fenlario DOT 3 Control
        /// </summary>
        MMI_TYPE_DOT3 = 18,
        /// <summary>
        /// Fenlario DOT 4 Control
        /// </summary>
        MMI_TYPE_DOT4 = 19,
        /// <summary>
        /// Media Control - User specific (Play/Pause, FFWD, Rewind)
        /// </summary>
        MMI_TYPE_MEDIA = 20,
        /// <summary>
        /// Busylight Control
        /// </summary>
        MMI_TYPE_BUSYLIGHT =  128,
        /// <summary>
        /// Led Busylight Control
        /// </summary>
        MMI_TYPE_LED_BUSYLIGHT =  128,
        /// <summary>
        /// LED Multi-Functional Control
        /// </summary>
        MMI_TYPE_LED_MULTIFUNCTIONAL =  129,
        /// <summary>
        /// LED - Mute control
        /// </summary>
        MMI_TYPE_LED_MUTE = 130
    }
}
