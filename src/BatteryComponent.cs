namespace ObmeVia
{
    /// <summary>
    /// Order is chosen to match ObmeViaLib32.dll before order on .dll on fenlario_link.h.
    /// if order in .dll is altered then other number will point to different enum.
    /// </summary>
    public enum BatteryComponent
    {
        /// <summary>
        /// Charging status of earbuds or case is unknown
        /// </summary>
        UNKNOWN = 0,

        /// <summary>
        /// Main headset.
        /// </summary>
        MAIN,

        /// <summary>
        /// Indicator of combined charging status and level for Left and Right neckband earbuds.
        /// </summary>
        COMBINED,

        /// <summary>
        /// Right earbud.
        /// </summary>
        RIGHT,

        /// <summary>
        /// Left earbud.
        /// </summary>
        LEFT,

        /// <summary>
        /// Charging cradle.
        /// </summary>
        CRADLE_BATTERY,

        /// <summary>
        /// Remote control
        /// </summary>
        REMOTE_CONTROL
    }
}
