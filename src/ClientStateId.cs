namespace ObmeVia
{
    /// <summary>
    /// CLient state.
    /// </summary>
    public enum ClientStateId : int
    {
        /// <summary>
        /// Native current client state is "not ready"
        /// </summary>
        NotReadyForTelephony = 0,

        /// <summary>
        /// Native current client state is "ready"
        /// </summary>
        ReadyForTelephony = 1
    }
}
