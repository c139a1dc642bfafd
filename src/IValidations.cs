namespace ObmeVia
{
    /// <summary>
    /// The validation rules of a setting value.
    /// </summary>
    public interface IValidations
    {
        /// <summary>
        /// Shortest length.
        /// </summary>
        int MinLength { get; }

        /// <summary>
        /// Longest length.
        /// </summary>
        int MaxLength { get; }

        /// <summary>
        /// Regular expression the value matches.
        /// </summary>
        string RegexExp { get; }

        /// <summary>
        /// Message for a value that fails.
        /// </summary>
        string ErrorMessage { get; }
    }
}
