namespace ObmeVia
{
    /// <summary>
    /// MMI Priority
    /// </summary>
    public enum RemoteMmiPriority
    {
        /// <summary>
        /// <para>When a MMI Event is sent with priority set to none, then an indicator update is performed</para>
        /// <para>received on an indicator will trigger the indicator action associated with the indicator</para>
        /// </summary>
        MMI_PRIORITY_NONE = 0,
        /// <summary>
        /// When a MMI Event is sent with priority set to low, then the action required from the MMI is Performed
        /// </summary>
        MMI_PRIORITY_LOW = 1,
        /// <summary>
        /// When a MMI Event is sent with priority set to high, then the action required from the MMI is executed in a prioritized manner
        /// </summary>
        MMI_PRIORITY_HIGH = 2,
    }
}
