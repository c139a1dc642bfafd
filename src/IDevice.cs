/*
 * Declares the contract for one connected device: identity strings, read-only capability flags
 * paired with current-state flags, commands for calls, audio, lights, cameras and room sensors,
 * and events for state, link quality and earbud status. Through the four interfaces it inherits,
 * one reference also reaches the Bluetooth, settings, button-event and firmware-update members.
 * Most features come as an Is...Supported property next to the getter or setter it covers, so a
 * caller can check support before acting. Members marked Obsolete with the error flag set turn any
 * use into a compile error.
 */
using System;
using System.Collections.Generic;

namespace ObmeVia
{
	/// <summary>
	/// Any class implementing this must also implement the members of all four base interfaces, and
	/// an IDevice can be passed wherever one of them is expected.
	/// </summary>
	public interface IDevice : IBluetoothAdapter, ISettings, IConfigurableButtonEvents, IFirmwareUpdate
	{
		/// <summary>
		/// 	This event is deprecated. Use <see cref="IDeviceService.DeviceRemoved"/> instead
		/// </summary>
		[Obsolete("This event handler is deprecated.", true)]
		event EventHandler DeviceRemoved;

		/// <summary>
		/// 	This event is deprecated. Use <see cref="IDeviceService.TranslatedButtonInput"/> or <see cref="IDeviceService.RawButtonInput"/> instead
		/// </summary>
		[Obsolete("This event handler is deprecated. Use TranslatedButtonInputEventArgs instead", true)]
		event EventHandler<ButtonInputEventArgs> ButtonInput;

		event EventHandler<StateChangeEventArgs> StateChanged;

		event EventHandler<LinkQualityEventArgs> LinkQuality;

		/// <summary>
		/// 	This event is deprecated. Use <see cref="IDeviceService.BatteryStatusUpdateInput"/> instead
		/// </summary>
		[Obsolete("This event handler is deprecated. Use BatteryStatusUpdateEventArgs instead", true)]
		event EventHandler<BatteryChangeEventArgs> BatteryStatusChanged;

		/// <summary>
		/// These identity values are read-only strings and ints; nothing here lets a caller change
		/// them.
		/// </summary>
		string VariantType { get; }

    string ElectronicSerialNumber { get; }

    int ProductId { get; }

		int VendorId { get; }

    string Name { get; }

		string AudioDeviceName { get; }

		string FirmwareVersion { get; }

		string UsbDevicePath { get; }

		string ParentInstanceId { get; }

		/// <summary>
		/// 	This property is deprecated. Use <see cref="ElectronicSerialNumber"/> instead
		/// </summary>
		[Obsolete("This property is deprecated. Use ElectronicSerialNumber instead", true)]
		string SerialNumber { get; }

		/// <summary>
		/// GetErrorMessage below gives text to go with this status.
		/// </summary>
		ErrorStatus ErrorStatus { get; }

		string GetErrorMessage();

		/// <summary>
		/// The IsLocked, Lock and Unlock notes below refer to this proprietary interface, and
		/// SelectProprietaryHidTelephonyInterface further down is the member that names it.
		/// </summary>
		bool HasProprietaryHidTelephonyInterface { get; }

		/// <summary>
		///  This property is deprecated. Use <see cref="IsCertifiedForSkypeForBusiness"/> instead
		/// </summary>
		[Obsolete("This property is deprecated. Use IsCertifiedForSkypeForBusiness instead", true)]
		bool IsLyncCompliant { get; }

		bool IsInBandRingerSupported { get; }

		bool IsOutBandRingerSupported { get; }

		/// <summary>
		/// The only settable ringer member; the two Is...RingerSupported flags above report which
		/// ringer kinds the device offers.
		/// </summary>
		bool UseInBandRinger { get; set; }

		bool IsHookStateSupported { get; }

		bool IsMicrophoneMuteSupported { get; }

		bool IsCallOnHoldSupported { get; }

		bool IsCallerIdSupported { get; }

		bool IsBatteryStatusSupported { get; }

		bool IsLineBusySupported { get; }

		bool IsOutOfRangeSupported { get; }

		bool IsSetBusylightSupported { get; }

		bool IsMessageWaitingSupported { get; }

		bool IsQdConnectionStateSupported { get; }

		bool IsJackConnectionStateSupported { get; }

		bool IsAudioLinkSupported { get; }

		/// <summary>
		/// The Is...Open and state flags from here on report current state, while the
		/// Is...Supported flags above report capability.
		/// </summary>
		bool IsAudioLinkOpen { get; }

		bool IsCommunicationLinkSupported { get; }

		bool IsCommunicationLinkOpen { get; }

		bool IsMicrophoneMuted { get; }

		bool IsRinging { get; }

		bool IsOffHook { get; }

		bool IsOnHold { get; }

		bool IsLineBusy { get; }

		bool IsOutOfRange { get; }

		bool IsBusylightOn { get; }

		bool IsHeadsetDocked { get; }

		bool IsHeadsetQdConnected { get; }

		bool IsHeadsetJackConnected { get; }

		void RebootDevice();

		/// <summary>
		/// 	Note: Requires Administrator Session Level
		/// 	Proprietary HidTelephonyInterface 1.1
		/// </summary>
		bool IsLocked { get; }

		/// <summary>
		/// 	(Un)Locks the device
		/// 	Note: Requires Administrator Session Level
		/// 	Proprietary HidTelephonyInterface 1.1
		/// </summary>
		bool Lock();

		/// <summary>
		/// 	(Un)Locks the device
		/// 	Note: Requires Administrator Session Level
		/// 	Proprietary HidTelephonyInterface 1.1
		/// </summary>
		bool Unlock();

		/// <summary>
		/// These call-control setters return void, so unlike the DeviceStatus members they give the
		/// caller no status to check.
		/// </summary>
		void SetHookState(bool offHook);

		void SetAudioLinkState(bool linkOpen);

		void SetCommunicationLinkState(bool linkOpen);

		void SetMicrophoneMuted(bool muted);

		void SetRinger(bool ringing);

		/// <summary>
		/// A literal null as the second argument picks this overload, since a bool parameter cannot
		/// take null.
		/// </summary>
		void SetRinger(bool ringing, string callerId);

		void SetRinger(bool ringing, bool noRingTone);

		void SetCallerId(string callerId);

		void SetCallOnHold(bool onHold);

		void SetMessageWaiting(bool msgWaiting);

		void SetBusylightState(bool on);

		BatteryStatus GetBatteryStatus();

		string GetPhoneNumber(PhoneNumberId id);

		void SelectProprietaryHidTelephonyInterface();

		/// <summary>
		/// 	Attempts to return a path to a device thumbnail image.
		/// </summary>
		string GetDeviceImageThumbnailPath();


		/// <summary>
		/// 	Returns the device's latest manifest version (e.g. "1").
		/// </summary>
		string GetLocalManifestVersion();

		/// <summary>
		/// 	Attempts to return a path to a device image
		/// </summary>
		string GetDeviceImagePath();

		/// <summary>
		/// Check this before FactoryReset, which returns nothing to say whether it ran.
		/// </summary>
		bool IsFactoryResetSupported { get; }

		void FactoryReset();

		bool IsDongleDevice { get; }

		string DongleName { get; }

		int DeviceId { get; }

		bool IsInFirmwareUpdateMode { get; }

		/// <summary>
		/// 	This property is deprecated
		/// </summary>
		[Obsolete("This property is deprecated.", true)]
		string GetWarrantyEndDate { get; }

		DeviceConnectionType DeviceConnectionType { get; }

		/// <summary>
		/// Nullable, so null is a value in its own right, apart from any number including zero.
		/// </summary>
		ushort? ParentDeviceID { get; }

		bool IsUploadRingtoneSupported { get; }

		/// <summary>
		/// Three upload paths share this section: a general file, a WAV file, and the audio
		/// parameters a file should match before upload.
		/// </summary>
		DeviceStatus UploadRingtone(string fileName);

		IAudioFile GetAudioFileParametersForUpload();

		DeviceStatus UploadWavRingtone(string fileName);

		bool IsUploadImageSupported { get; }

		DeviceStatus UploadImage(string fileName);

		DeviceStatus SetWizardMode(WizardMode wizardMode);

		WizardMode GetWizardMode();

		SecureConnectionMode GetSecureConnectionMode();

		/// <summary>
		/// Guards SetDateTime and SetTimestamp, which both take a DateTime and return a status;
		/// GetTimestamp returns a non-nullable DateTime.
		/// </summary>
		bool IsSetDateTimeSupported { get; }
		DeviceStatus SetDateTime(DateTime dateTime);
		DeviceStatus SetTimestamp(DateTime dateTime);
		DateTime GetTimestamp();

		DeviceStatus DeviceLoggingConfiguration(bool enable);

		bool IsDeviceLogEnabled { get; }

		/// <summary>
		/// Each entry pairs an int Key with a string Value, so one device can report several serial
		/// numbers.
		/// </summary>
		List<IElectronicSerialNumber> GetMultiESN();

		event EventHandler<LeftEarbudStatusEventArgs> LeftEarbudStatus;

		/// <summary>
		/// A property despite the Get prefix, so it is read without parentheses;
		/// GetLeftEarbudStatus below is the same.
		/// </summary>
		int GetCurrentLanguageCode { get; }

		bool IsLeftEarbudStatusSupported { get; }

		bool GetLeftEarbudStatus { get; }

		bool IsEqualizerSupported { get; }

		bool IsEqualizerEnabled { get; }

		DeviceStatus EnableEqualizer(bool value);

		/// <summary>
		/// The ref parameter means the caller must pass a variable, which the call can both read
		/// and overwrite.
		/// </summary>
		List<IEqualizerBand> GetEqualizerParameters(ref int bands);

		/// <summary>
		/// The gain array and the band count travel separately; nothing in the signature ties the
		/// array length to bands.
		/// </summary>
		DeviceStatus SetEqualizerParameters(float[] maxGain, int bands);

		bool IsSettingProtectionEnabled { get; }

		bool IsCertifiedForSkypeForBusiness { get; }

		bool IsGnHidStdHidSupported { get; }

		HidState GetHidWorkingState();

		DeviceStatus SetHidWorkingState(HidState state);

		/// <summary>
		/// Checks one feature, while GetSupportedFeatures returns the whole set as an array.
		/// </summary>
		bool IsFeatureSupported(DeviceFeature feature);

		string GetNpsUrl(string appName, string appVersion);

		/// <summary>
		/// 	Sends product registration information to the device.
		/// </summary>
		DeviceStatus ProductRegistration(ProductRegistrationInfo prodRegInfo);

		DeviceFeature[] GetSupportedFeatures();

		DeviceStatus RequestNoHangupToneNextTime();

		int GetSupportedDeviceEvents();

		/// <summary>
		/// Takes a plain int mask, the same type GetSupportedDeviceEvents returns.
		/// </summary>
		DeviceStatus SetSubscribedDeviceEvents(int eventMask);

		/// <summary>
		/// 	Gets the panic logs from the device.
		/// </summary>
		/// <returns> List of panic reasons or null if device is not ready. </returns>
		List<byte[]> GetPanics();

		/// <summary>
		/// Both arguments are bytes, so each lies in the range 0 to 255.
		/// </summary>
		DeviceStatus PlayRingtone(byte level, byte type);

		/// <summary>
		/// Usage page and usage are 16-bit values, the width the USB HID standard uses for them.
		/// </summary>
		DeviceStatus WriteHIDCommand(ushort usagePage, ushort usage, bool value);

		INamedAsset GetNamedAsset(string name);

		DeviceStatus SetWhiteboardPosition(byte whiteboardNumber, WhiteboardPosition whiteboardPosition);
		WhiteboardPosition GetWhiteboardPosition(byte whiteboardNumber);

		PanAndTilt GetPanTilt();
		/// <summary>
		/// Pan and tilt are signed ints, while SetZoom takes a ushort, so a zoom level cannot be
		/// negative.
		/// </summary>
		DeviceStatus SetPanTilt(int pan, int tilt);

		PanAndTiltLimits GetPanTiltLimits();
    
		DeviceStatus SetZoom(ushort zoomLevel);
		ushort GetZoom();
		ZoomLimits GetZoomLimits();
    
		/// <summary>
		/// Preset store and apply return void and take a slot enum, so slots come from a fixed set.
		/// </summary>
		void StorePTZPreset(PTZPresetSlot slot);
		void ApplyPTZPreset(PTZPresetSlot slot);

		void StoreColorControlPreset(ColorControlPresetSlot slot);
		void ApplyColorControlPreset(ColorControlPresetSlot slot);

		void SetContrastLevel(int contrast);
		void SetSharpnessLevel(int sharpness);
		void SetBrightnessLevel(int brightness);
		void SetSaturationLevel(int saturation);
		void SetWhiteBalance(WhiteBalanceType whiteBalance);

		int GetContrastLevel();
		int GetSharpnessLevel();
		int GetBrightnessLevel();
		int GetSaturationLevel();
		WhiteBalanceType GetWhiteBalance();

		void SetRoomCapacity(int capacity);
		int GetRoomCapacity();
    
		void SetRoomCapacityNotificationEnabled(bool enable);
		bool GetRoomCapacityNotificationEnabled();
    
		short GetPeopleCount();
    
		/// <summary>
		/// Nullable both ways, so null can be read back and passed in as its own value.
		/// </summary>
		short? GetPeopleCountReportInterval();
		void SetPeopleCountReportInterval(short? interval_s);
    
		void SetNotificationStyle(NotificationStyle style);
		NotificationStyle GetNotificationStyle();
    
		void SetNotificationUsage(NotificationUsage usage);
		NotificationUsage GetNotificationUsage();
    
		void SetIntelligentZoomLatency(int latency);
		/// <summary>
		/// The getter returns an int even when the enum overload was used; a C# enum needs an
		/// explicit cast to compare with it.
		/// </summary>
		void SetIntelligentZoomLatency(IntelligentZoomLatency latency);
		int GetIntelligentZoomLatency();
    
		FenlarioConstants GetConstants();
    
		void DectPair(DectHeadset headset);
		void DectPairSecure();
		/// <summary>
		/// The key is read and written as a uint.
		/// </summary>
		uint GetDectPairKey();
		void SetDectPairKey(uint acCode);

		VideoMode GetVideoMode();
		void SetVideoMode(VideoMode mode);

		bool IsCameraStreaming();

		/// <summary>
		/// Returns a StreamsActive value, unlike the bool from IsCameraStreaming above.
		/// </summary>
		StreamsActive IsVideoDeviceStreaming();

		bool GetPictureInPicture();
		void SetPictureInPicture(bool enable);
		void ResetImageQualityControls();
		void NextIntelligentZoomMode();
		void ResetPanTiltZoom();
		/// <summary>
		/// Returns an array, so a caller reads each region by index.
		/// </summary>
		SensorRange[] GetSensorRegions();
    
		UsbConnectionSpeed GetUSBState();
	}
}
