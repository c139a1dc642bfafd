namespace ObmeVia
{
    using System.Collections.Generic;

    /// <summary>
    /// Represents a configurable button of a device.
    /// </summary>
    /// <example>
    /// <code>
    /// public class Button : IConfigurableButton
    /// {
    ///     public string Name { get; }
    ///     public Dictionary<int, string> Actions { get; set; }
    /// }
    /// </code>
    /// </example>
    public interface IConfigurableButton
    {
        /// <summary>
        /// Gets or sets the actions of the given ConfigurableButton which playback and recording rate can be set to.
        /// </summary>
        /// <example>
        /// <code>
        /// List<IConfigurableButton> buttons = myConfiguableButtonService.GetConfigurableButtons();
        /// for (int i = 0; i < buttons[i].Actions .Count; i++)
        /// {
        /// Console.WriteLine($"Button Action {i + 1}: {buttons[i].Actions}");
        /// }
        /// </code>
        /// </example>
        Dictionary<int, string> Actions { get; set; }

        /// <summary>
        /// Gets the name of the the given ConfigurableButton which playback and recording rate can be set to.
        /// </summary>
        /// <example>
        /// <code>
        /// List<IConfigurableButton> buttons = myConfiguableButtonService.GetConfigurableButtons();
        /// for (int i = 0; i < buttons.Count; i++)
        /// {
        /// Console.WriteLine($"Button Name {i + 1}: {buttons[i].Name}");
        /// }
        /// </code>
        /// </example>
        string Name { get; }

        /// <summary>
        /// Gets or sets the Id of the the given ConfigurableButton which playback and recording rate can be set to.
        /// </summary>
        /// <example>
        /// <code>
        /// List<IConfigurableButton> buttons = myConfiguableButtonService.GetConfigurableButtons();
        /// for (int i = 0; i < buttons.Count; i++)
        /// {
        /// Console.WriteLine($"Button Id {i + 1}: {buttons[i].Id}");
        /// }
        /// </code>
        /// </example>
        int Id { get; set; }
    }
}
