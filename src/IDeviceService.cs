using System;
using System.Collections.ObjectModel;

namespace ObmeVia
{
	public interface IDeviceService : IDisposable
	{
		/// <summary>
		///  This event is fired once the SDK is initialized and often before any <see cref="DeviceAdded"/> events are fired.
		/// It indicates that the SDK is ready and the user code can now retrieve <see cref="AvailableDevices"/> without concerns
		/// of failure as the device list is complete.
		/// Note: That there may not be any devices connected when the event is fired.
		/// </summary>
		event EventHandler<EventArgs> FirstScanDone;

		/// <summary>
		///  This event is fired when a USB device or Bluetooth device is connected with the PC.
		/// </summary>
		event EventHandler<DeviceAddedEventArgs> DeviceAdded;

		/// <summary>
		///  This event is fired when a USB device or Bluetooth device is disconnected with the PC.
		/// </summary>
		event EventHandler<DeviceRemovedEventArgs> DeviceRemoved;

		/// <summary>
		///  This event is fired when a configurable translated button event occurs.
		/// </summary>
		event EventHandler<TranslatedButtonInputEventArgs> TranslatedButtonInput;

		/// <summary>
		///  This event is fired when a configurable raw button event occurs.
		/// </summary>
		event EventHandler<RawButtonInputEventArgs> RawButtonInput;

		/// <summary>
		/// This event is fired when button configuration changes occurs
		/// </summary>
		event EventHandler<ButtonConfigurationEventArgs> ButtonConfigurationInput;

		/// <summary>
		///  This event is fired when outgoing connection from Bluetooth headset updated.
		/// </summary>
		event EventHandler<BluetoothPairingListEventArgs> BluetoothPairingList;

		///<summary>
		/// This event is fired when Logging data arrives
		///</summary>
		event EventHandler<LoggingEventArgs> LoggingInput;

		/// <summary>
		///  This event is fired when firmware update progress occurs.
		/// </summary>
		event EventHandler<FirmwareUpdateProgressEventArgs> FirmwareUpdateProgressInput;

		/// <summary>
		///  this event is fired when Dect pairing information arrives
		/// </summary>
		event EventHandler<DectInformationEventArgs> DectInformationInput;

		/// <summary>
		/// This event is fired when there is a change in the camera streaming active status of a video device.
		/// </summary>
		event EventHandler<CameraStreamingStatusEventArgs> CameraStreamingStatusChanged;

		/// <summary>
		///  This method is used for configuration logging flags
		/// </summary>
		/// <param name="flag">This is for logging flags</param>
		/// <param name="enable">Use true or false to enable and disable logging</param>
		void LoggingConfiguration(Logging flag, bool enable);

		/// <summary>
		/// This property is the collection of available devices
		/// </summary>
		ReadOnlyCollection<IDevice> AvailableDevices { get; }

		/// <summary>
		/// Read-only value describing the running SDK.
		/// </summary>
		string SdkVersion { get; }

		/// <summary>
		/// 	This event is fired when the device handles user version of ringtone upload operation.
		///  </summary>
    event EventHandler<FileUploadProgressEventArgs> FileUploadProgressInput;

		///<summary>
		///	This event is fired when the data comes from sending over USB/BT LOG:LOG
		///</summary>
		event EventHandler<DeviceLoggingEventArgs> DeviceLoggingInput;

		///<summary>
		///	This event is fired when a Remote Mmi v0.2 event occurs.
		///</summary>
		event EventHandler<RemoteMmiv2EventArgs> RemoteMmiv2Input;

		///<summary>
		///	This event is fired when a battery status has changed.
		///</summary>
		event EventHandler<BatteryStatusUpdateEventArgs> BatteryStatusUpdateInput;

		/// <summary>
		/// Turns a DeviceStatus code returned by other calls into text for display.
		/// </summary>
		event EventHandler<HearThroughSettingChangeHandlerEventArgs> HearThroughSettingChangeHandlerInput;
		string GetReturnCodeMessage(DeviceStatus code);
		string GetNpsUrlForApplication(string appName, string appVersion);

		/// <summary>
		/// 	Force the device connection to reconnect. This is useful when a device is in Firmware Update Mode.
		/// </summary>
		void Reconnect();

		/// <summary>
		/// The boolean form preloads generally; the DeviceStatus form targets one attached device
		/// by its ushort id.
		/// </summary>
		bool PreloadDeviceInfo(string zipFileName);
		DeviceStatus PreloadAttachedDeviceInfo(ushort deviceId, string zipFileName);

		bool IsHIDEventsFromNonFenlarioDevicesEnabled { get; }
		/// <summary>
		/// The getter reflects the last setting; only this setter returns a status, the Fenlario
		/// counterpart returns nothing.
		/// </summary>
		DeviceStatus SetHIDEventsFromNonFenlarioDevices( bool hidEvents );

		bool IsStdHIDEventsFromFenlarioDevicesEnabled { get; }
		void SetStdHIDEventsFromFenlarioDevices(bool hidEvents);
	}
}
