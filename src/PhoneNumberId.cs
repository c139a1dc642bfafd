namespace ObmeVia
{
    /// <summary>
    /// Defines the type of a device phone number.
    /// </summary>
    public enum PhoneNumberId
    {
        /// <summary>
        /// System phone number
        /// </summary>
        SystemPhoneNumber = 0,

        /// <summary>
        /// Office phone number
        /// </summary>
        OfficePhoneNumber = 1
    }
}
