namespace ObmeVia
{
    /// <summary>
    /// Defines the ControlType that corresponds to IDeviceSetting having data type byte.
    /// </summary>
    public enum ControlType
    {
        /// <summary>
        /// Control types that only represent selection-bases output.
        /// </summary>
        RadioButton = 0,

        /// <summary>
        /// Toggle Button type
        /// </summary>
        ToggleButton = 1,

        /// <summary>
        /// Combo Box type
        /// </summary>
        ComboBox = 2,

        /// <summary>
        /// Drop down type
        /// </summary>
        DropDown = 3,

        /// <summary>
        /// Control label type
        /// </summary>
        Label = 4,

        /// <summary>
        /// Control text box type
        /// </summary>
        TextBox = 5,

        /// <summary>
        /// Control button type
        /// </summary>
        Button = 6,

        /// <summary>
        /// Control edit button type
        /// </summary>
        EditButton = 7,

        /// <summary>
        /// Horizontal ruler type
        /// </summary>
        HorizontalRuler = 8,

        /// <summary>
        /// Password text box type
        /// </summary>
        PasswordTextBox = 9,

        /// <summary>
        /// UnKnown Type
        /// </summary>
        Unknown = 10,
    }
}
