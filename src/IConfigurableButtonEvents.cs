namespace ObmeVia
{
    using System.Collections.Generic;

    /// <summary>
    /// This interface defines the Parameter for Configurable Button.
    /// </summary>
    public interface IConfigurableButtonEvents
    {
        /// <summary>
        /// Sets the Configurable buttons.
        /// </summary>
        /// <param name="configurableButtons">List of buttons.</param>
        /// <returns>Device Status.</returns>
        DeviceStatus SetConfigurableButtons(List<IConfigurableButton> configurableButtons);

        /// <summary>
        /// This method sets back the user configuration back to default.
        /// </summary>
        /// <param name="configurableButtons">List of buttons.</param>
        /// <returns>Device Status.</returns>
        DeviceStatus ResetConfigurableButtons(List<IConfigurableButton> configurableButtons);

        /// <summary>
        /// Gets the list of Configurable Buttons.
        /// </summary>
        /// <returns>List of Buttons.</returns>
        List<IConfigurableButton> GetConfigurableButtons();

        /// <summary>
        /// Gets a value indicating whether Is Button Configuration is Supported or Not.
        /// </summary>
        bool IsButtonConfigurationSupported { get; }

        /// <summary>
        /// Gets the list of remotimmi v2 inputs.
        /// </summary>
        /// <returns>List of Buttons.</returns>
        List<IRemoteMmiv2Configuration> GetRemoteMmiv2Configurations();

        /// <summary>
        /// Gets the focus of the remotimmi v2 Type.
        /// </summary>
        /// <param name="type">Type associated with the Remotimmi v2.</param>
        /// <returns>Value whether the remotemmi v2 is in focus or not.</returns>
        bool IsRemoteMmiv2InFocus(RemoteMmiType type);

        /// <summary>
        /// Gets the focus of the remotimmi v2 Type.
        /// </summary>
        /// <param name="type">Type associated with the Remotimmi v2.</param>
        /// <param name="actions">List of remotemmi input actions.</param>
        /// <param name="priority">Represents the RemoteMmiPriority.</param>
        /// <returns>Device Status .</returns>
        DeviceStatus GetRemoteMmiv2Focus(RemoteMmiType type, List<RemoteMmiInput> actions, RemoteMmiPriority priority);

        /// <summary>
        /// Releases the focus of the remotimmi v2 Type.
        /// </summary>
        /// <param name="type">Type associated with the Remotimmi v2.</param>
        /// <returns>Device Status .</returns>
        DeviceStatus ReleaseRemoteMmiv2Focus(RemoteMmiType type);

        /// <summary>
        /// Sets the output action of the remotimmi v2 Type.
        /// </summary>
        /// <param name="type">Type associated with the Remotimmi v2.</param>
        /// <param name="outputAction"> Defines the Output Action for the Remotemmiv2.</param>
        /// <returns>Device Status .</returns>
        DeviceStatus SetRemoteMmiv2Action(RemoteMmiType type, RemoteMmiActionOutputInfo outputAction);
    }
}
