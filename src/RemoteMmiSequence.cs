namespace ObmeVia
{
 
    /// <summary>
    /// The LED Sequence in mmi event. To be used bitwise with MmiEventVal
    /// </summary>
    public enum RemoteMmiSequence
    {
        /// <summary>
        /// The LED shall be turned off
        /// </summary>
        MMI_LED_SEQUENCE_OFF = 0x01,
        /// <summary>
        /// The LED shall be turned on
        /// </summary>
        MMI_LED_SEQUENCE_ON = 0x02,
        /// <summary>
        /// The LED shall blink slowly (0.5 s ON, 0.5 s OFF repeatedly)
        /// </summary>
        MMI_LED_SEQUENCE_SLOW = 0x04,
        /// <summary>
        /// The LED shall blink quickly (0.1 s ON, 0.1 s OFF repeatedly)
        /// </summary>
        MMI_LED_SEQUENCE_FAST = 0x08
    }
}
