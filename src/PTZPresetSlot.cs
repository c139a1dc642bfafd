namespace ObmeVia
{
    /// <summary>
    /// Defines the pan/tilt/zoom preset slot.
    /// </summary>
    public enum PTZPresetSlot
    {
        /// <summary>
        /// Pan/tilt/zoom preset 1
        /// </summary>
        PTZPreset1 = 0
    }
}
