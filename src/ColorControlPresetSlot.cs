namespace ObmeVia
{
    /// <summary>
    /// Defines the color control preset slot.
    /// </summary>
    public enum ColorControlPresetSlot
    {
        /// <summary>
        /// Color control preset 1
        /// </summary>
        ColorControlPreset1 = 0
    }
}
