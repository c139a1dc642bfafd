namespace ObmeVia
{
    /// <summary>
    /// Wizard modes.
    /// </summary>
    public enum WizardMode
    {
        /// <summary>
        /// Indicates full wizard mode
        /// </summary>
        FullWizardMode = 0,
        /// <summary>
        /// Indicates limited wizard mode
        /// </summary>
        LimitedWizardMode = 1,
        /// <summary>
        /// Indicates no wizard mode
        /// </summary>
        NoWizardMode = 2
    }
}
