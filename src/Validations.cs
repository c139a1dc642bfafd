namespace ObmeVia
{
    /// <summary>
    /// This class defines the Setting's Validation Rules.
    /// </summary>
    internal class Validations : IValidations
    {
        /// <summary>
        /// Gets or sets the minLength property of validation.
        /// </summary>
        public int MinLength { get; set; }

        /// <summary>
        /// Gets or sets the maxLength property of validation.
        /// </summary>
        public int MaxLength { get; set; }

        /// <summary>
        /// Gets or sets the value for regex string expression of validation.
        /// </summary>
        public string RegexExp { get; set; }

        /// <summary>
        /// Gets or sets the errorMessage property of validation.
        /// </summary>
        public string ErrorMessage { get; set; }
    }
}
