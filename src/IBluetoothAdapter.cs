namespace ObmeVia
{
    using System.Collections.Generic;

    /// <summary>
    /// This interface defines the Parameter for Bluetooth Adapter.
    /// </summary>
    public interface IBluetoothAdapter
    {
        /// <summary>
        /// Starts a new search for the available connected device.
        /// </summary>
        /// <returns>Device Status.</returns>
        DeviceStatus ConnectDevice();

        /// <summary>
        /// Connects the given device.This call returns <see cref="DeviceStatus.ReturnParameterFail"/>
        /// if the adapter is not supported or the device does not exist.
        /// </summary>
        /// <param name="bluetoothAddress"> This indicates the Bluetooth address for the device, where the device adapter is connected .</param>
        /// <returns>Device Status.</returns>
        DeviceStatus ConnectDevice(MacAddress bluetoothAddress);

        /// <summary>
        /// Disconnects the currently connected device.
        /// This call returns <see cref="DeviceStatus.ReturnParameterFail"/>
        /// if the adapter is not supported or the device does not exist.
        /// </summary>
        /// <returns>Device Status.</returns>
        DeviceStatus DisconnectDevice();

        /// <summary>
        /// Gets a value indicating whether auto pairing is enabled or disabled.
        /// This call returns <see cref="DeviceStatus.ReturnParameterFail"/>
        /// if the adapter is not supported or the device does not exist.
        /// </summary>
        bool IsAutoPairing { get; }

        /// <summary>
        /// Sets auto pairing mode on or off depending on the input variable.
        /// </summary>
        /// <param name="isAuto"> Indicates whether auto pairing value has to be on or off.</param>
        /// <returns>Device Status.</returns>
        DeviceStatus SetAutoPairing(bool isAuto);

        /// <summary>
        /// Starts the pairing process for the adapter.
        /// This call returns <see cref="DeviceStatus.ReturnParameterFail"/>
        /// if the adapter is not supported or the device does not exist.
        /// </summary>
        /// <returns>Device Status.</returns>
        DeviceStatus StartPairing();

        /// <summary>
        /// Gets the Connecting device Name.
        /// This call returns <see cref="DeviceStatus.ReturnParameterFail"/>
        /// if the adapter is not supported or the device does not exist.
        /// </summary>
        /// <returns>Device Status.</returns>
        string GetConnectedDeviceName { get; }

        /// <summary>
        /// This method stops the ongoing Search.
        /// </summary>
        /// <returns>Device Status.</returns>
        DeviceStatus ClearPairing();

        /// <summary>
        /// Starts a new search for devices in pairing mode.
        /// </summary>
        /// <returns>Device Status.</returns>
        DeviceStatus SearchForDevicesInPairingMode();

        /// <summary>
        /// Gets a value indicating whether pairing list is supported in the device.
        /// This call returns <see cref="DeviceStatus.ReturnParameterFail"/> if the adapter is not supported
        /// or the device does not exist.
        /// </summary>
        bool IsPairingListSupported { get; }

        /// <summary>
        /// Gets a list of paired Bluetooth devices.
        /// </summary>
        /// <returns>A list of paired Bluetooth devices.</returns>
        List<IBluetoothDevice> GetPairedDevice();

        /// <summary>
        /// Connects the specified paired device.
        /// </summary>
        /// <param name="bluetoothAddress">Mac address of the Bluetooth adapter.</param>
        /// <returns>Device Status.</returns>
        DeviceStatus ConnectPairedDevice(MacAddress bluetoothAddress);

        /// <summary>
        /// Disconnects the specified paired device.
        /// </summary>
        /// <param name="bluetoothAddress">Mac address of the Bluetooth adapter.</param>
        /// <returns>Device Status.</returns>
        DeviceStatus DisconnectPairedDevice(MacAddress bluetoothAddress);

        /// <summary>
        /// Clears the pairing list for the specified bluetooth device.
        /// </summary>
        /// <param name="bluetoothAddress">Mac address of the Bluetooth adapter.</param>
        /// <returns>Device Status.</returns>
        DeviceStatus ClearPairedDevice(MacAddress bluetoothAddress);

        /// <summary>
        /// This method stops the ongoing Search.
        /// </summary>
        /// <returns>Device Status.</returns>
        DeviceStatus StopPairing();

        /// <summary>
        /// Shows all devices which are in pairing mode.
        /// </summary>
        /// <returns>List of Devices.</returns>
        List<IBluetoothDevice> GetAllDevicesInPairingMode();
    }
}
