using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

namespace ObmeVia
{
    /// <summary>
    /// One Device object stands for one attached device, identified by DeviceId. Nearly every
    /// member forwards DeviceId to the native provider after an unchecked cast to UInt16. Ids above
    /// 65535 therefore wrap: 65536 is sent as 0 and 65537 as 1. Two Device objects with the same id
    /// reach the same native device and also compare equal.
    /// </summary>
    class Device : IDevice, IBluetoothAdapter, ISettings, IConfigurableButtonEvents, IFirmwareUpdate, IEquatable<Device>
    {
        /// <summary>
        /// The builder's capacity is passed to native code as the buffer length, so ESN and
        /// firmware version strings are bounded by 20 characters. ElectronicSerialNumber and
        /// FirmwareVersion both write into this one shared instance. Calls to them must not
        /// overlap, or one read can overwrite the other's text.
        /// </summary>
        public StringBuilder InputStringBuilder = new StringBuilder(20);
        private LeftEarbudFunc _leftEarbudStatusDelegate;
        private readonly LinkQualityFunc _linkQualityFunc;

        public Device()
        {
            // The delegate is created once and kept in a readonly field because native code holds
            // on to the function pointer after RegisterLinkQualityHandler returns. A delegate
            // handed to native code must stay reachable for as long as native code may call it, or
            // the garbage collector can reclaim it. Every registration in LinkQuality passes this
            // same instance, so the native side always sees one callback for this device.
            _linkQualityFunc = LinkQualityEvent;
        }

        /// <summary>
        /// Global event to get Device removed.
        /// </summary>
        public event EventHandler DeviceRemoved;

        /// <summary>
        /// Event to get indication when a button is pressed on the device.       
        /// </summary>
        /// <value>
        /// * Event argument is ButtonInputEventArgs.
        /// </value>
        /// <see cref="ButtonInputEventArgs"/>
        public event EventHandler<ButtonInputEventArgs> ButtonInput;

        /// <summary>
        /// Event to get indication of battery update on the device.       
        /// </summary>
        /// <value>
        /// * Event argument is <see cref="BatteryChangeEventArgs"/>.
        /// </value>
        /// <see cref="BatteryChangeEventArgs"/>
        public event EventHandler<BatteryChangeEventArgs> BatteryStatusChanged;

        /// <summary>
        /// Event to get indication of device "Call Control" state change.       
        /// </summary>
        /// <value>
        /// * Event argument is <see cref="StateChangeEventArgs"/>.
        /// </value>
        /// <see cref="StateChangeEventArgs"/>
        public event EventHandler<StateChangeEventArgs> StateChanged;

        /// <summary>
        /// Applies a translated input from the device to the matching state property and raises
        /// StateChanged for the inputs that have a StateId of the same name.
        /// </summary>
        internal void UpdateState(ButtonId button, bool value)
        {
            StateId? state = null;
            switch (button)
            {
                case ButtonId.OffHook:
                    IsOffHook = value;
                    break;

                case ButtonId.Mute:
                    IsMicrophoneMuted = value;
                    break;

                case ButtonId.Ringer:
                    IsRinging = value;
                    break;

                case ButtonId.OnHold:
                    IsOnHold = value;
                    break;

                case ButtonId.LineBusy:
                    IsLineBusy = value;
                    state = StateId.LineBusy;
                    break;

                case ButtonId.OutOfRange:
                    IsOutOfRange = value;
                    state = StateId.OutOfRange;
                    break;

                case ButtonId.AudioLink:
                    IsAudioLinkOpen = value;
                    state = StateId.AudioLink;
                    break;

                case ButtonId.CommunicationLink:
                    IsCommunicationLinkOpen = value;
                    state = StateId.CommunicationLink;
                    break;

                case ButtonId.IdleBusy:
                    state = StateId.IdleBusy;
                    break;

                case ButtonId.HeadsetDocked:
                    IsHeadsetDocked = value;
                    state = StateId.HeadsetDocked;
                    break;

                case ButtonId.HeadsetQdConnected:
                    IsHeadsetQdConnected = value;
                    state = StateId.HeadsetQDConnected;
                    break;

                case ButtonId.HeadsetJackConnected:
                    IsHeadsetJackConnected = value;
                    state = StateId.HeadsetJackConnected;
                    break;
            }
            if (state.HasValue)
            {
                StateChanged?.Invoke(this, new StateChangeEventArgs { State = state.Value, Value = value });
            }
        }

        /// <summary>
        /// Private event to get the attribute value of LeftChannelDeactivated
        /// </summary>
        /// <value>
        /// * Event argument is LeftEarbudStatusEventArgs.
        /// </value>
        private event EventHandler<LeftEarbudStatusEventArgs> LeftEarbudStatusInput;

        /// <summary>
        /// Public event to get the attribute value of LeftChannelDeactivated
        /// </summary>
        /// <value>
        /// * Event argument is LeftEarbudStatusEventArgs.
        /// </value>
        public event EventHandler<LeftEarbudStatusEventArgs> LeftEarbudStatus
        {
            add
            {
                LeftEarbudStatusInput += value;
                // The delegate is stored in a field before registration so it stays reachable
                // while native code holds its function pointer. Each add creates a new delegate
                // and registers it again for this DeviceId. The field always keeps the most
                // recently registered one, which matches what native code was last given.
                _leftEarbudStatusDelegate = LeftEarBudStatusEvent;
                Helpers.NativeProvider.RegisterLeftEarbudStatus((UInt16)this.DeviceId, _leftEarbudStatusDelegate);
            }
            remove
            {
                LeftEarbudStatusInput -= value;
            }
        }

        private event EventHandler<LinkQualityEventArgs> _linkQualityInput;    

        /// <summary>
        /// Event to get any changes in device link quality.
        /// </summary>
        public event EventHandler<LinkQualityEventArgs> LinkQuality
        {
            add
            {
                lock(this)
                {
                    _linkQualityInput += value;
                    // Every add re-registers the same _linkQualityFunc for this DeviceId, whether
                    // or not a handler was already present. The lock keeps this registration and
                    // the unregister in remove from interleaving. Without it, a remove that saw an
                    // empty list could unregister just after a concurrent add had registered.
                    Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.RegisterLinkQualityHandler((UInt16)this.DeviceId, _linkQualityFunc));
                }
            }

            remove
            {
                lock(this)
                {
                    _linkQualityInput -= value;
                    if(_linkQualityInput == null) // unregister if no more registered handlers.
                    {
                        // Passing null clears the native registration for this DeviceId. This
                        // happens only once the last managed handler is gone, so LinkQualityEvent
                        // is no longer called back with nobody listening.
                        Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.RegisterLinkQualityHandler((UInt16)this.DeviceId, null));
                    }
                }
            }
        }

        #region Link Qaulity - only used by PC Suite

        private void LinkQualityEvent(UInt16 deviceId, LinkQuality linkQuality)
        {
            // The handler list is read once into a local, so a concurrent remove cannot change it
            // between the null test and the call. Each handler is begun on a thread-pool thread,
            // so the native callback returns without waiting for subscriber code. The sender
            // passed to subscribers is the boxed UInt16 device id, not this Device.
            var incomingCall = this._linkQualityInput;
            Helpers.BeginInvokeEach(incomingCall, deviceId, new LinkQualityEventArgs { LinkQuality = linkQuality });
        }

        #endregion

        #region Device properties

        /// <summary>
        /// Is device able to work with Skype /Lync
        /// </summary>
        /// <value>
        /// True = Device is able to work with SSfB-systems.
        /// False = Device is not able to work with SSfB-systems.
        /// </value>
        [ExcludeFromCodeCoverage]
        public virtual bool IsLyncCompliant
        { 
            get
            {
                // This base class always reports false. Subclasses may override it because the
                // property is virtual.
                return false;
            }
        }
        #endregion

        #region Device locking mechanism - not used
        /// <summary>       
        /// Function to verify whether the device is for exclusive access..
        /// </summary>
        [ExcludeFromCodeCoverage]
        public virtual bool IsLocked
        {
            get
            {
                return Helpers.NativeProvider.IsLocked((UInt16)this.DeviceId);
            }
        }

        /// <summary>       
        /// Function to lock the device for exclusive access.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public virtual bool Lock()
        {
            return Helpers.NativeProvider.GetLock((UInt16)this.DeviceId) == DeviceStatus.ReturnOk;
        }

        /// <summary>       
        /// Function to unlock the device for exclusive access.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public virtual bool Unlock()
        {
            return Helpers.NativeProvider.ReleaseLock((UInt16)this.DeviceId) == DeviceStatus.ReturnOk;
        }

        #endregion

        #region Firmware update related methods/properties - not used for PC Suite
        /// <summary>
        /// Retrieves firmware error details
        /// </summary>
        /// <returns>
        /// Error details.
        /// </returns>
        /// <see cref="FirmwareErrorDetails"/>
        [ExcludeFromCodeCoverage]
        public virtual IFirmwareErrorDetails GetFirmwareErrorDetails()
        {
            // This base class always returns null, so callers must handle a missing result.
            return null;
        }

        /// <summary>
        /// Retrieves device serial number, if available.
        /// </summary>
        /// <value>
        /// Device serial number.
        /// </value>
        [ExcludeFromCodeCoverage]
        public virtual string SerialNumber
        {
            get
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Retrieves the end date for the warranty of the device.
        /// </summary>
        /// <value>
        /// Warranty end date in pattern dd-MM-yyyy.
        /// </value>
        [ExcludeFromCodeCoverage]
        public virtual string GetWarrantyEndDate
        {
            get
            {
                return String.Empty;
            }
        }
        #endregion


        #region Reboot device

        /// <summary>
        /// Reboots the connected device.
        /// </summary>
        /// <see cref="ConnectionStatus"/>
        public void RebootDevice()
        {
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.RebootDevice((UInt16)this.DeviceId));
        }

        #endregion
        #region Properties

        /// <value>
        /// Device ID of Fenlario device.
        /// </value>
        public virtual int DeviceId { get; internal set; }

        /// <value>
        /// Device variant type.
        /// </value>
        public virtual string VariantType { get; internal set; }

        /// <summary>
        /// Gets the electronic serial number of the Fenlario device.
        /// </summary>
        /// <value>
        /// Electronic serial number.
        /// </value>
        public virtual string ElectronicSerialNumber
        {
            get
            {
                // The read goes into the shared InputStringBuilder. Trailing NUL characters
                // written by native code are trimmed here but not in FirmwareVersion. Any status
                // other than ReturnOk yields an empty string rather than an exception.
                if (Helpers.NativeProvider.GetESN((UInt16)this.DeviceId, InputStringBuilder, InputStringBuilder.Capacity) == DeviceStatus.ReturnOk) // 0 means return ok
                {
                    return InputStringBuilder.ToString().TrimEnd('\0');
                }
                return String.Empty;

            }
            internal set
            {
                // nothing
            }
        }

        /// <value>
        /// Device productId value.
        /// </value>
        public virtual int ProductId { get; internal set; }

        /// <value>
        /// Device vendorId value.
        /// </value>
        public virtual int VendorId { get; internal set; }

        
        /// <summary>
        /// Gets the name of the connected Fenlario device.
        /// </summary>
        /// <value>
        /// Device name.
        /// </value>
        public virtual string Name { get; internal set; }

        /// <summary>
        /// Gets the audio device name of the connected Fenlario device.
        /// </summary>
        /// <value>
        /// Audio Device name.
        /// </value>
        public virtual string AudioDeviceName { get; internal set; }


        /// <summary>
        /// Retrieves device firmware version.
        /// </summary>
        /// <value>
        /// Device firmware version.
        /// </value>
        public virtual string FirmwareVersion 
        { 
            get
            {
                // Unlike ElectronicSerialNumber, trailing NULs are kept. Any failure status
                // returns String.Empty without raising an error.
                if (Helpers.NativeProvider.GetFirmwareVersion((UInt16)this.DeviceId, InputStringBuilder, InputStringBuilder.Capacity) == DeviceStatus.ReturnOk) // 0 means return ok
                {
                    return InputStringBuilder.ToString();
                }
                return String.Empty;
            }
        }

        /// <value>
        /// USB device path of device.
        /// </value>
        public virtual string UsbDevicePath { get; internal set; }

        /// <value>
        /// Device parent instance id.
        /// </value>
        public virtual string ParentInstanceId { get; internal set; }

         /// <value>
        /// Error status at create device time.
        /// </value>
        public virtual ErrorStatus ErrorStatus { get; internal set; }

        /// <value>
        /// Device connection type.
        /// </value>
        public virtual DeviceConnectionType DeviceConnectionType { get; internal set; }

        /// <value>
        /// Device parent device id.
        /// </value>
        public virtual ushort? ParentDeviceID { get; internal set; }

        /// <summary>
        /// Gets the error message for error status.
        /// </summary>
        /// <value>
        /// Error message.
        /// </value>
        public virtual string GetErrorMessage()
        {
            // The text describes whatever ErrorStatus currently holds. That is the status from
            // creation unless GetSettings or GetSettingDetails has replaced it since.
            // Marshal.PtrToStringAnsi returns null for a zero pointer.
            return Marshal.PtrToStringAnsi(Helpers.NativeProvider.GetErrorString(this.ErrorStatus));
        }

        #endregion

        #region Telephony Related properties
        
        #region HID Telephony implementation for some devices regardless of certified for Lync
        
        /// <value>
        /// Determines whether device has dual proprietary and standard HID implementation.
        /// False = device has standard HID callcontrol training interface only,
        /// True = device has proprietary call control interface in addition to standard training interface.
        /// </value>
        public virtual bool HasProprietaryHidTelephonyInterface { get; internal set; }
        #endregion

        /// <value>
        /// Determines the device is In-Band ringer supported or not.
        /// False = Device does not support in-band ringer, True = Device supports in-Band ringer.
        /// </value>
        public virtual bool IsInBandRingerSupported
        {
            get
            {
                return Helpers.NativeProvider.IsRingerSupported((UInt16)this.DeviceId);
            }
        }

        /// <value>
        /// Determines the device is Out-Band ringer supported or not.
        /// False = The device does not support Out-Band ringer, True = The device supports Out-Band ringer.
        /// </value>
        public virtual bool IsOutBandRingerSupported { get; internal set; }

        private bool _useInBandRinger;

        /// <value>
        /// Set the ringing delivery as In-Band or Out-Of-Band ringer.
        /// </value>
        public virtual bool UseInBandRinger
        {
            get
            {
                return _useInBandRinger;
            }
            set
            {
                // NotSupported is always passed to the check before the field is written. The
                // field changes only if CheckDeviceStatusForExceptions returns normally for that
                // status.
                Helpers.CheckDeviceStatusForExceptions(DeviceStatus.NotSupported);
                _useInBandRinger = value;
            }
        }

        /// <value>
        /// Determines whether the device supports offhook state reporting.
        /// False = device state can not be set to offhook or obtained from device.
        /// True = device state can be set to offhook or obtained from device.
        /// </value>
        public virtual bool IsHookStateSupported
        {
            get
            {
                return Helpers.NativeProvider.IsOffHookSupported((UInt16)this.DeviceId);
            }
        }

        /// <value>
        /// Determines whether the device microphone can be muted or not.
        /// True = The device microphone can be muted.
        /// False = The device microphone can not be muted.
        /// </value>
        public virtual bool IsMicrophoneMuteSupported
        {
            get
            {
                return Helpers.NativeProvider.IsMuteSupported((UInt16)this.DeviceId);
            }
        }

        /// <value>
        /// Determines whether the device supports putting an active call on hold.
        /// False = The device does not support call hold.
        /// True =  The device supports call hold.
        /// </value>
        public virtual bool IsCallOnHoldSupported
        {
            get
            {
                return Helpers.NativeProvider.IsHoldSupported((UInt16)this.DeviceId);
            }
        }



        /// <value>
        /// Determines whether the device supports caller id display .
        /// False = The device does not support caller id display.
        /// True =  The device support caller id display.
        /// </value>
        public virtual bool IsCallerIdSupported { get; internal set; }

        /// <value>
        /// Determines whether the device battery status query is supported.
        /// False = The device does not have battery status querying functionalities.
        /// True = The device has battery status querying functionalities.
        /// </value>
        public virtual bool IsBatteryStatusSupported
        {
            get
            {
                // Support is probed by asking for a real battery status. ReturnOk means supported,
                // and the returned native block is freed straight away. Any other status, or any
                // exception, reads as unsupported instead of propagating.
                bool isSupported = false;
                try
                {
                    IntPtr batteryStatusPtr;
                    if (Helpers.NativeProvider.GetBatteryStatus((UInt16)this.DeviceId, out batteryStatusPtr) == DeviceStatus.ReturnOk)
                    {
                        isSupported = true;
                        Helpers.NativeProvider.FreeBatteryStatus(batteryStatusPtr);
                    }
                }
                catch
                {
                }
                return isSupported;
            }
            // Assignments are ignored. The getter always asks the device.
            internal set
            {
            }
        }


        /// <value>
        /// Indicates whether the device supports line busy state or make the device hold the active call.
        /// True = the device supports line busy reporting
        /// False = the device does not support line busy reporting
        /// </value>
        public virtual bool IsLineBusySupported { get; internal set; }


        /// <value>
        /// Determines whether the device is out of range for use
        /// True = the device indicates "out of range" state as true
        /// False = the device indicates "out of range" state as false
        /// </value>
        public virtual bool IsOutOfRangeSupported { get; internal set; }


        /// <value>
        /// Determines whether the device is set Busylight or not.
        /// True = The device supports Busylight.
        /// False = The device does not Busylight.
        /// </value>
        public virtual bool IsSetBusylightSupported
        {
            get
            {
                return Helpers.NativeProvider.IsBusylightSupported((UInt16)this.DeviceId);
            }

        }


        /// <value>
        /// Determines whether the device supports message waiting state reporting.
        /// True = The device enters Message Waiting state
        /// False = the device does not enter message waiting state
        /// </value>
        public virtual bool IsMessageWaitingSupported { get; internal set; }

        /// <value>
        /// True = the device supports QD connect state reporting to the host to pair headset with quick disconnect
        /// False = the device does not support QD connect state reporting to the host to pair headset with quick disconnect
        /// </value>
        public virtual bool IsQdConnectionStateSupported { get; internal set; }

        /// <value>
        /// Determines whether the device supports the connection state reporting for the headset jack
        /// False = The device doesn't support connection state reporting for the headset jack.
        /// True = The device supports connection state reporting for the headset jack.
        /// </value>
        public virtual bool IsJackConnectionStateSupported { get; internal set; }

        /// <value>
        /// Determines whether a device has a shared audio link with an application.
        /// False = a device will only transact call control to and from the host.
        /// True = a device will also support online/offline reporting for mute, ringing, holding, offhook.
        /// </value>
        public virtual bool IsAudioLinkSupported
        {
            get
            {
                return Helpers.NativeProvider.IsOnlineSupported((UInt16)this.DeviceId);
            }
        }

        /// <value>
        /// True = The audio link, to and from the soft client to this device, is active
        /// False = The audio link, to and from the soft client to this device, is inactive
        /// </value>
        public virtual bool IsAudioLinkOpen { get; internal set; }

        /// <value>
        /// Determines whether a device has a command link with an application.
        /// False = a device will not support a command link with an application.
        /// True = a device will support a command link with an application.
        /// </value>
        public virtual bool IsCommunicationLinkSupported { get; internal set; }

        /// <value>
        /// True = The command link, to and from the soft client to this device, is active
        /// False = The command link, to and from the soft client to this device, is inactive
        /// </value>
        public virtual bool IsCommunicationLinkOpen { get; internal set; }

        /// <value>
        /// True = The microphone is muted
        /// False = The microphone is not muted
        /// </value>
        public virtual bool IsMicrophoneMuted { get; internal set; }

        /// <value>
        /// True = the device is currently ringing
        /// False = the device is not currently ringing
        /// </value>
        public virtual bool IsRinging { get; internal set; }

        /// <value>
        /// True = device state as "off-hook"
        /// False = device state as "on-hook"
        /// </value>
        public virtual bool IsOffHook { get; internal set; }

        /// <value>
        /// True = a call is put on hold
        /// False = a call is not on hold
        /// </value>
        public virtual bool IsOnHold { get; internal set; }

        /// <value>
        /// True = the line is busy
        /// False = the line is not busy
        /// </value>
        public virtual bool IsLineBusy { get; internal set; }


        /// <value>
        /// True = the device is "out of range" for use
        /// False = the device is "in range" for use
        /// </value>
        public virtual bool IsOutOfRange { get; internal set; }


        private bool _isBusylightOn;

        /// <value>
        /// True = device is in "busylight" mode
        /// False = device is not in "busylight" mode
        /// </value>
        public virtual bool IsBusylightOn
        {
            get
            {
                // get the Busy light state directly from device.
                return Helpers.NativeProvider.GetBusylightStatus((UInt16)DeviceId);
            }
            internal set
            {
                // store all request to turn on and off the led.
                _isBusylightOn = value; 
            }
        }

        /// <value>
        /// True = the headset is docked on Qd-port or Analog jack
        /// False = the headset is not docked on anywhere
        /// </value>
        public virtual bool IsHeadsetDocked { get; internal set; }

        /// <value>
        /// True = the headset is connected to device Qd-port
        /// False = the headset is not connected to device Qd-port
        /// </value>

        public virtual bool IsHeadsetQdConnected { get; internal set; }

        /// <value>
        /// True = the headset is connected to device Analog jack
        /// False = the headset is not connected to device Analog jack
        /// </value>
        public virtual bool IsHeadsetJackConnected { get; internal set; }

        /// <value>
        /// True = Device is a dongle device
        /// False = Device is a regular device
        /// </value>
        public virtual bool IsDongleDevice { get; internal set; }

        /// <value>
        /// This value contains the Dongle  name that was connected.
        /// Only relevant for Bluetooth dongle device.
        /// </value>
        public virtual string DongleName { get; internal set; }

        /// <value>
        /// Version number contains the full build version number of the device. this is include major, minor, and rev number.
        /// Format: <major>_<minor>_<rev>_<buildinfo> 
        /// </value>
        public virtual string VersionNumber { get; internal set; }

        /// <value>
        /// Indicates the device that is currently in firmware update mode.
        /// Even when the device is in firmware update mode, its connectivity is maintained, and device can still report call control state changes.
        /// Note the device is not necessary to be updatable when its IsInFirmwareUpdateMode value = true.
        /// </value>
        public virtual bool IsInFirmwareUpdateMode { get; internal set; }
       
        #endregion

        #region Methods

        /// <summary>
        /// Sets the device hook state.
        /// </summary>
        /// <param name="offHook">true - call device to offhook state, false - asks the device to onhook.</param>
        public virtual void SetHookState(bool offHook)            
        {
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.SetOffHook((UInt16)this.DeviceId, offHook));            
            IsOffHook = offHook;
        }

        /// <summary>
        /// Sets the audio link state.
        /// The audio link, to and from the soft client to this device, is active
        /// </summary>
        /// <param name="linkOpen">true = The audio link, to and from the soft client to this device, is active, false = The audio link, to and from the soft client to this device, is inactive</param>
        public virtual void SetAudioLinkState(bool linkOpen)
        {
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.SetOnline((UInt16)this.DeviceId, linkOpen));
            IsAudioLinkOpen = linkOpen;
        }

        /// <summary>
        /// Sets the Communication link state.
        /// The Command link, to and from the soft client to this device, is active
        /// </summary>
        /// <param name="linkOpen">true = The command link, to and from the soft client to this device, is active, false = The command link, to and from the soft client to this device, is inactive</param>
        public virtual void SetCommunicationLinkState(bool linkOpen)
        {
            // The command link cannot be set on this device type. NotSupported always goes to the
            // check, and no native call is made.
            Helpers.CheckDeviceStatusForExceptions(DeviceStatus.NotSupported);
        }

        /// <summary>
        /// Sets the device's microphone to activated (unmuted) or non-activated (muted) state.
        /// </summary>
        /// <param name="muted">true - the microphone is muted, false - the microphone is unmuted.</param>
        public virtual void SetMicrophoneMuted(bool muted)
        {
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.SetMute((UInt16)this.DeviceId, muted));
            IsMicrophoneMuted = muted;
        }

        /// <summary>
        /// Sets the device ringing state.
        /// </summary>
        /// <param name="ringing">true - the softphone initiates device to start ringing, false - the soft phone initiates device to stop ringing.</param>
        public virtual void SetRinger(bool ringing)
        {            
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.SetRinger((UInt16)this.DeviceId, ringing));
            IsRinging = ringing;
        }

        /// <summary>
        /// Sets the device ringing state to display the caller ID in device.
        /// </summary>
        /// <param name="ringing">true - the soft phone initiates device to start ringing, false - the soft phone initiates device to stop ringing.</param>
        /// <param name="callerId">It accepts a string (maximum of 24 characters) as parameter to display callerID in device.</param>
        public virtual void SetRinger(bool ringing, string callerId)
        {
            // This overload always reports NotSupported. Whether that throws is decided by
            // CheckDeviceStatusForExceptions.
            Helpers.CheckDeviceStatusForExceptions(DeviceStatus.NotSupported);
        }

        /// <summary>
        /// Sets the device ringing state to mute the Ringing on device.
        /// </summary>
        /// <param name="ringing">true - the soft phone initiates device to start ringing, false - the soft phone initiates device to stop ringing.</param>
        /// <param name="noRingTone">It accepts boolean value to mute device ringing.</param>
        /// <remarks>
        /// true -  the ringing does not reaches active headset
        /// false - the ringing reaches active headset
        /// </remarks>
        public virtual void SetRinger(bool ringing, bool noRingTone)
        {
            Helpers.CheckDeviceStatusForExceptions(DeviceStatus.NotSupported);
        }

        /// <summary>
        /// Sets the caller Id to the display.
        /// </summary>
        /// <param name="callerId">It accepts a string (maximum of 24 characters) as parameter to display callerID.</param>
        public virtual void SetCallerId(string callerId)
        {
            Helpers.CheckDeviceStatusForExceptions(DeviceStatus.NotSupported);
        }

        /// <summary>
        /// Sets the device-call on hold or active state.
        /// </summary>
        /// <param name="onHold">true - the soft phone has put the active call on hold., false - the device's any active call has returned to active state.</param>
        public virtual void SetCallOnHold(bool onHold)
        {
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.SetHold((UInt16)this.DeviceId, onHold));
            IsOnHold = onHold;
        }

        /// <summary>
        /// Sets the device's Message Waiting (MSG) indicator in device state.
        /// </summary>
        /// <param name="msgWaiting">true - Message Waiting enters On state, false - Message Waiting has returned to Off state.</param>
        public virtual void SetMessageWaiting(bool msgWaiting)
        {
            Helpers.CheckDeviceStatusForExceptions(DeviceStatus.NotSupported);
        }

        /// <summary>
        /// Initiates device to start or stop flashing BusyLight visual status signal.
        /// </summary>
        /// <param name="on">true - the device initiates to start flashing BL visual signal, false - the device initiates to stop flashing BL visual signal.</param>
        public virtual void SetBusylightState(bool on)
        {
            // The status is captured before the requested state is recorded. The request is
            // therefore stored even when the device is offline or the call fails and the check
            // below throws. The IsBusylightOn getter ignores this stored value and always queries
            // the device.
            DeviceStatus status = Helpers.NativeProvider.SetBusylightStatus((UInt16)this.DeviceId, on);

            _isBusylightOn = on; // We need to store what is called, when device is in offline, otherwise we can't act on the status

            if(status != DeviceStatus.NotSupported) // this is legit call because busylight status needs to be stored event without a connected dongle.
            {
                Helpers.CheckDeviceStatusForExceptions(status);
            }
        }

        /// <summary>
        /// Returns the battery status of device.
        /// </summary>
        /// <returns>Battery status of device.</returns>
        /// <see cref="BatteryStatus"/>
        public virtual BatteryStatus GetBatteryStatus()
        {
            IntPtr nativePtr;
            // The pointer reaches ExtractBatteryStatusFromNativePtr only after the status check
            // has passed. A failed query therefore never has its output pointer read.
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.GetBatteryStatus((UInt16)this.DeviceId, out nativePtr));
            return Helpers.ExtractBatteryStatusFromNativePtr(nativePtr);
        }

        /// <summary>
        /// Returns the device phone number based on phone type.
        /// </summary>
        /// <param name="id">Enum about system phone number or office phone number.</param>
        /// <returns>Device phone number based on type.</returns>
        /// <see cref="PhoneNumberId"/>
        public virtual string GetPhoneNumber(PhoneNumberId id)
        {
            // The empty string is reached only if CheckDeviceStatusForExceptions returns normally
            // for NotSupported.
            Helpers.CheckDeviceStatusForExceptions(DeviceStatus.NotSupported);
            return String.Empty;
        }

        #region HID Telephony implementation

        /// <summary>
        /// Selects the device Hid proprietary telephony interface from where the SDK will acquire call control state.
        /// </summary>
        public virtual void SelectProprietaryHidTelephonyInterface()
        {
            Helpers.CheckDeviceStatusForExceptions(DeviceStatus.NotSupported);
        }

        #endregion

        #endregion
        #region FirmwareUpdate
        /// <summary>
        /// Gets the local manifest version.
        /// </summary>
        /// <returns>string version of current manifest.</returns>
        public virtual string GetLocalManifestVersion()
        {
            IntPtr stringPtr = Helpers.NativeProvider.GetLocalManifestVersion((UInt16)this.DeviceId);
            // The native string is copied into managed memory before FreeString releases it, so
            // this order must stay. Marshal.PtrToStringAnsi returns null for a zero pointer, so
            // the result can be null.
            string result = Marshal.PtrToStringAnsi(stringPtr);
            Helpers.NativeProvider.FreeString(stringPtr);
            return result;
        }

        /// <summary>
        /// Gets the device image thumbnail.
        /// </summary>
        /// <returns>Gets the file path for the device image thumbnail.</returns>
        public virtual string GetDeviceImageThumbnailPath()
        {
            IntPtr stringPtr = Helpers.NativeProvider.GetDeviceImageThumbnailPath((UInt16)this.DeviceId);
            // Same copy-then-free order as GetLocalManifestVersion. The result is null when native
            // code returns a zero pointer.
            string result = Marshal.PtrToStringAnsi(stringPtr);
            Helpers.NativeProvider.FreeString(stringPtr);
            return result;
        }

        /// <summary>
        /// Gets the device image path.
        /// </summary>
        /// <returns>Gets the file path for the device image.</returns>
        public virtual string GetDeviceImagePath()
        {
            IntPtr stringPtr = Helpers.NativeProvider.GetDeviceImagePath((UInt16)this.DeviceId);
            // Same copy-then-free order as GetLocalManifestVersion. The result is null when native
            // code returns a zero pointer.
            string result = Marshal.PtrToStringAnsi(stringPtr);
            Helpers.NativeProvider.FreeString(stringPtr);
            return result;
        }

        #region Firmware update related methods/properties

        /// <summary>
        /// Performs device factory reset.
        /// </summary>
        /// <see cref="FactoryReset"/>
        /// <see cref="IsFactoryResetSupported"/>
        public virtual void FactoryReset()
        {
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.FactoryReset((UInt16)this.DeviceId));
        }
        #endregion
        #endregion
        #region Device settings - not used for PC Suite

        /// <summary>
        /// Gets all the available settings of the device.
        /// </summary>
        /// <returns>
        /// List of Fenlario device settings.
        /// </returns>
        /// <see cref="ISetting"/>
        public virtual List<ISetting> GetSettings()
        {
            ErrorStatus errCode = ErrorStatus.NoError;
            var settings = DeviceSettings.ReadSettingsFromDevice((UInt16)this.DeviceId, null, ref errCode);
            // Reading the settings overwrites ErrorStatus with this read's result. GetErrorMessage
            // then describes this read rather than the status recorded at creation. A null guid
            // asks DeviceSettings for all settings.
            this.ErrorStatus = errCode;
            return settings;
        }

        /// <summary>
        /// Sets the device settings.
        /// </summary>
        /// <param name="settings">List of Fenlario device settings which shall be updated.</param>
        /// <see cref="ISetting"/>
        /// <returns></returns>
        public virtual DeviceStatus SetSettings(List<ISetting> settings)
        {
            return DeviceSettings.UpdateSettingsToDevice((UInt16)this.DeviceId, settings);
        }

        /// <value>
        /// True = The device supports factory reset
        /// False = The device does not support factory reset
        /// </value>
        /// <see cref="FactoryReset"/>
        public virtual bool IsFactoryResetSupported
        {
            get { return Helpers.NativeProvider.IsFactoryResetSupported((UInt16)this.DeviceId); }
        }

        #endregion
        #region IBluetoothAdapter methods - not used for PC Suite
        /// <summary>
        /// Connects device to host.
        /// </summary>
        /// <returns>
        /// ReturnOk = The SDK have received the command, when connection is established SDK will send <see cref="DeviceConnectionStateEvent"/>.
        /// FeatureNotAvaiable = device cannot connect bluetooth.
        /// BluetoothIsNotAvailable = bluetooth is not supported or bluetooth is off in host.
        /// MaximumBluetoothDeviceConnected = Already maximum devices are connected.
        /// </returns>
        [ExcludeFromCodeCoverage]
        public virtual DeviceStatus ConnectDevice()
        {
            DeviceStatus status = Helpers.NativeProvider.ConnectBtDevice((UInt16)this.DeviceId);
            Helpers.CheckDeviceStatusForExceptions(status);
            return status;
        }

        /// <summary>
        /// In the case of device support multi pair list, user will use this API to connect new device.
        /// </summary>
        /// <param name="bluetoothAddress">MacAddress particular hardware address assigned to a device. </param>
        /// <returns>
        /// ReturnOk = The SDK have received the command, when connection is established SDK will send <see cref="DeviceConnectionStateEvent"/>.
        /// FeatureNotAvaiable = device cannot connect bluetooth.
        /// BluetoothIsNotAvailable = bluetooth is not supported or bluetooth is off in host.
        /// MaximumBluetoothDeviceConnected = Already maximum devices are connected.
        /// </returns>
        [ExcludeFromCodeCoverage]
        public virtual DeviceStatus ConnectDevice(MacAddress bluetoothAddress)
        {
            DeviceStatus status = DeviceStatus.DeviceUnknown;
            if (bluetoothAddress != null)
            {
                FenlarioPairedDevice fenlarioPairedDev = new FenlarioPairedDevice();
                fenlarioPairedDev.DeviceBTAddr = bluetoothAddress.Address;

                // The address is wrapped in a struct and copied to unmanaged memory for the
                // duration of one native call only. The block is freed as soon as the call
                // returns. A null address skips the native call, and DeviceUnknown goes to the
                // check and is returned.
                IntPtr intPtr = Marshal.AllocHGlobal(Marshal.SizeOf(fenlarioPairedDev));
                Marshal.StructureToPtr(fenlarioPairedDev, intPtr, false);
                status = Helpers.NativeProvider.ConnectNewDevice((UInt16)this.DeviceId, intPtr);
                Marshal.FreeHGlobal(intPtr);
            }
            Helpers.CheckDeviceStatusForExceptions(status);
            return status;
        }

        /// <summary>
        /// Disconnects device from host.
        /// </summary>
        /// <returns>
        /// ReturnOk = The SDK have received the command, when disconnected SDK will send <see cref="DeviceConnectionStateEvent"/>.
        /// DeviceNotFound = Device is not found to disconnect or device is already disconnected.
        /// </returns>
        [ExcludeFromCodeCoverage]
        public virtual DeviceStatus DisconnectDevice()
        {
            DeviceStatus status = Helpers.NativeProvider.DisconnectBtDevice((UInt16)this.DeviceId);
            Helpers.CheckDeviceStatusForExceptions(status);
            return status;
        }

        /// <value>
        /// True = Device is in auto HSP connect mode.
        /// False = HSP mode need to select from headset.
        /// </value>
        [ExcludeFromCodeCoverage]
        public virtual bool IsAutoPairing
        {
            get
            {
                return Helpers.NativeProvider.GetAutoPairing((UInt16)this.DeviceId);
            }
        }

        /// <summary>
        /// Sets to device auto-connect/pairing state.
        /// </summary>
        /// <param name="isAuto">
        /// true = device connects automatically to the active host audio device.
        /// false = device connects manually to the desired host device.
        /// </param>
        /// <returns>
        /// ReturnOk = The SDK have received the command.
        /// DeviceNotFound = Device is not found to set autopairing.
        /// </returns>
        [ExcludeFromCodeCoverage]
        public virtual DeviceStatus SetAutoPairing(bool isAuto)
        {
            DeviceStatus status = Helpers.NativeProvider.SetAutoPairing((UInt16)this.DeviceId, isAuto);
            Helpers.CheckDeviceStatusForExceptions(status);
            return status;
        }

        /// <summary>
        /// Place device a discoverable device into HSP pairing mode, so that it can be paired to the device.
        /// (Not applicable for Multi-Point devices).
        /// </summary>
        /// <returns>
        /// ReturnOk = The SDK have received the command.
        /// FeatureNotAvaiable = When device is multipair or device does not support pair configuration or device is in autopairing mode.
        /// DeviceNotFound = Device is not found to set pairing.
        /// </returns>
        [ExcludeFromCodeCoverage]
        public virtual DeviceStatus StartPairing()
        {
            DeviceStatus status = Helpers.NativeProvider.SetBtPairing((UInt16)this.DeviceId);
            Helpers.CheckDeviceStatusForExceptions(status);
            return status;
        }

        /// <summary>
        /// Search for device which are in pairing mode, and retrieve device information from the host.
        /// </summary>
        /// <returns>
        /// ReturnOk = The SDK have received the command.
        /// DeviceNotFound = Device is not found to search for new device.
        /// </returns>
        [ExcludeFromCodeCoverage]
        public virtual DeviceStatus SearchForDevicesInPairingMode()
        {
            DeviceStatus status = Helpers.NativeProvider.SearchNewDevices((UInt16)this.DeviceId);
            Helpers.CheckDeviceStatusForExceptions(status);
            return status;
        }

        /// <summary>
        /// Remove all the previous paired device from the host
        /// </summary>
        /// <returns>
        /// ReturnOk = The SDK have received the command.
        /// FeatureNotAvaiable = Device is not Multipair device or does not support remote control configuration.
        /// DevicePairedListIsEmpty = There is no device present in connected device pairing list.
        /// DeviceNotFound = Device is not found to clear pairing.
        /// </returns>
        [ExcludeFromCodeCoverage]
        public virtual DeviceStatus ClearPairing()
        {
            DeviceStatus status = Helpers.NativeProvider.ClearPairingList((UInt16)this.DeviceId);
            Helpers.CheckDeviceStatusForExceptions(status);
            return status;
        }

        /// <summary>
        /// Gets name of currently connected device.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public virtual string GetConnectedDeviceName
        {
            get
            {
                return Marshal.PtrToStringAnsi(Helpers.NativeProvider.GetConnectedBtDeviceName((UInt16)this.DeviceId));
            }
        }

        /// <value>
        /// Determines whether the device uses a pairing list process or a simple auto pairing list process.
        /// False = The device does not use a pairing list process but simple auto pairing list process.
        /// True =  The device uses a pairing list process
        /// </value>
        [ExcludeFromCodeCoverage]
        public virtual bool IsPairingListSupported
        {
            get
            {
                return Helpers.NativeProvider.IsPairingListSupported((UInt16)this.DeviceId);
            }
        }

        /// <summary>
        /// Determines the list of paired devices in pairing list.
        /// </summary>
        /// <returns>
        /// List of paired devices <see cref="IBluetoothDevice"/>.
        /// </returns>
        [ExcludeFromCodeCoverage]
        public virtual List<IBluetoothDevice> GetPairedDevice()
        {
            return DeviceSettings.GetPairingList((UInt16)this.DeviceId);
        }

        /// <summary>
        /// Connects already paired device to host.
        /// </summary>
        /// <param name="bluetoothAddress">MAC address of paired device.</param>
        /// <returns>
        /// ReturnOk = The SDK have received the command, when connection is established SDK will send <see cref="DeviceConnectionStateEvent"/>.
        /// FeatureNotAvaiable = device cannot connect bluetooth.
        /// BluetoothIsNotAvailable = bluetooth is not supported or bluetooth is off in host.
        /// MaximumBluetoothDeviceConnected = Already maximum devices are connected.
        /// DeviceNotFound = Device is not found to connect or already connected.
        /// </returns>
        [ExcludeFromCodeCoverage]
        public virtual DeviceStatus ConnectPairedDevice(MacAddress bluetoothAddress)
        {
            DeviceStatus status = DeviceStatus.DeviceUnknown;
            if (bluetoothAddress != null)
            {
                FenlarioPairedDevice fenlarioPairedDev = new FenlarioPairedDevice();
                fenlarioPairedDev.DeviceBTAddr = bluetoothAddress.Address;

                // Same marshalling pattern as ConnectDevice(MacAddress). The block lives only for
                // the native call, and a null address yields DeviceUnknown without calling native
                // code.
                IntPtr intPtr = Marshal.AllocHGlobal(Marshal.SizeOf(fenlarioPairedDev));
                Marshal.StructureToPtr(fenlarioPairedDev, intPtr, false);
                status = Helpers.NativeProvider.ConnectPairedDevice((UInt16)this.DeviceId, intPtr);
                Marshal.FreeHGlobal(intPtr);
            }
            Helpers.CheckDeviceStatusForExceptions(status);
            return status;
        }

        /// <summary>
        /// Disconnect paired device to host.
        /// </summary>
        /// <param name="bluetoothAddress">MAC address of paired device.</param>
        /// <returns>
        /// ReturnOk = The SDK have received the command, when disconnected SDK will send <see cref="DeviceConnectionStateEvent"/>.
        /// DeviceNotFound = Device is not connected or Device is not found to disconnect.
        /// </returns>
        [ExcludeFromCodeCoverage]
        public virtual DeviceStatus DisconnectPairedDevice(MacAddress bluetoothAddress)
        {
            DeviceStatus status = DeviceStatus.DeviceUnknown;
            if (bluetoothAddress != null)
            {
                FenlarioPairedDevice fenlarioPairedDev = new FenlarioPairedDevice();
                fenlarioPairedDev.DeviceBTAddr = bluetoothAddress.Address;

                // Same marshalling pattern as ConnectDevice(MacAddress). A null address yields
                // DeviceUnknown without calling native code.
                IntPtr intPtr = Marshal.AllocHGlobal(Marshal.SizeOf(fenlarioPairedDev));
                Marshal.StructureToPtr(fenlarioPairedDev, intPtr, false);
                status = Helpers.NativeProvider.DisConnectPairedDevice((UInt16)this.DeviceId, intPtr);
                Marshal.FreeHGlobal(intPtr);
            }
            Helpers.CheckDeviceStatusForExceptions(status);
            return status;
        }

        /// <summary>
        /// Clear paired device.
        /// </summary>
        /// <param name="bluetoothAddress">MAC address of device should be cleared.</param>
        /// <returns>
        /// ReturnOk = The SDK have received the command.
        /// DevicePairedListIsEmpty = No device in paired list.
        /// DeviceNotFound = Device is not found to clear pairing.
        /// </returns>
        [ExcludeFromCodeCoverage]
        public virtual DeviceStatus ClearPairedDevice(MacAddress bluetoothAddress)
        {
            DeviceStatus status = DeviceStatus.DeviceUnknown;            
            if (bluetoothAddress != null)
            {
                FenlarioPairedDevice fenlarioPairedDev = new FenlarioPairedDevice();
                fenlarioPairedDev.DeviceBTAddr = bluetoothAddress.Address;

                // Same marshalling pattern as ConnectDevice(MacAddress). A null address yields
                // DeviceUnknown without calling native code.
                IntPtr intPtr = Marshal.AllocHGlobal(Marshal.SizeOf(fenlarioPairedDev));
                Marshal.StructureToPtr(fenlarioPairedDev, intPtr, false);
                status = Helpers.NativeProvider.ClearPairedDevice((UInt16)this.DeviceId, intPtr);
                Marshal.FreeHGlobal(intPtr);
            }
            Helpers.CheckDeviceStatusForExceptions(status);
            return status;
        }

        /// <summary>
        /// Place device a discoverable device into HSP scanning mode. Stop pairing mode
        /// (Not applicable for Multi-Point devices).
        /// </summary>
        /// <returns>
        /// ReturnOk = The SDK have received the command.
        /// DeviceNotFound = Device is not found to stop from pairing.
        /// </returns>
        [ExcludeFromCodeCoverage]
        public virtual DeviceStatus StopPairing()
        {
            DeviceStatus status = Helpers.NativeProvider.StopBtPairing((UInt16)this.DeviceId);
            Helpers.CheckDeviceStatusForExceptions(status);
            return status;
        }

        /// <summary>
        /// Get all the devices which are in paired mode.
        /// </summary>
        /// <returns>
        /// List of paired Devices <see cref="IBluetoothDevice"/>.
        /// </returns>
        [ExcludeFromCodeCoverage]
        public virtual List<IBluetoothDevice> GetAllDevicesInPairingMode()
        {
            return DeviceSettings.GetAllDevicesInPairingMode((UInt16)this.DeviceId);
        }

        #endregion
        #region IConfigurableButtonEvents methods - not used for PC Suite
        /// <value>
        /// True = The device supports button configuration, which allow host
        /// to have far end control on lower side of headset hook.
        /// False = The device does not support button configuration.
        /// </value>
        [ExcludeFromCodeCoverage]
        public virtual bool IsButtonConfigurationSupported
        {
            get
            {
                return Helpers.NativeProvider.IsRemoteMmiSupported((UInt16)this.DeviceId);
            }
        }

        /// <summary>
        /// Set host buttons preference.
        /// </summary>
        /// <param name="configurableButtons">List of Buttons to be configured from host</param>
        /// <returns>
        /// DeviceStatus.FeatureNotAvaiable = Device is unable to configure button focus or configuration failed.
        /// FunctionNotSupported, the device does not have visual indication and cannot take button in focus.
        /// FunctionNotSupported, the device can handle setting button focus.
        /// NotPossibleInCurrentState, the host does not have focus at all.
        /// NotPossibleInCurrentState, the host has lost button focus and then failed to get it back.
        /// NotPossibleInCurrentState, hired with a following reason "unable to read the host priority from registry".
        /// NotPossibleInCurrentState, focus received, but failed to configure the input routing.
        /// AllocationError, failed to allocate array for storing configuration event data.
        /// OperationFailed, communication failed when sending hid report.
        /// </returns>
        /// <see cref="IConfigurableButton"/>
        [ExcludeFromCodeCoverage]
        public virtual DeviceStatus SetConfigurableButtons(List<IConfigurableButton> configurableButtons)
        {
            // The same helper handles both directions. true here requests button focus for the
            // listed buttons, and ResetConfigurableButtons passes false for the same list.
            DeviceStatus status = DeviceSettings.UpdateOrClearButtonFocus((UInt16)this.DeviceId, true, configurableButtons);
            Helpers.CheckDeviceStatusForExceptions(status);
            return status;
        }

        /// <summary>
        /// Reset host button preferences.
        /// </summary>
        /// <param name="configurableButtons">List of Buttons to be configured from host</param>
        /// <returns>
        /// DeviceStatus.FeatureNotAvaiable = Device is unable to configure button focus or configuration failed.
        /// FunctionNotSupported, the device does not have visual indication and cannot take button in focus.
        /// FunctionNotSupported, the device can handle setting button focus.
        /// NotPossibleInCurrentState, the host does not have focus at all.
        /// NotPossibleInCurrentState, the host has lost button focus and then failed to get it back.
        /// NotPossibleInCurrentState, hired with a following reason "unable to read the host priority from registry".
        /// NotPossibleInCurrentState, focus received, but failed to configure the input routing.
        /// AllocationError, failed to allocate array for storing configuration event data.
        /// OperationFailed, communication failed when sending hid report.
        /// </returns>
        /// <see cref="IConfigurableButton"/>
        [ExcludeFromCodeCoverage]
        public virtual DeviceStatus ResetConfigurableButtons(List<IConfigurableButton> configurableButtons)
        {
            DeviceStatus status = DeviceSettings.UpdateOrClearButtonFocus((UInt16)this.DeviceId, false, configurableButtons);
            Helpers.CheckDeviceStatusForExceptions(status);
            return status;
        }

        /// <summary>
        /// Get the remote MMI configuration settings.
        /// </summary>
        /// <returns>
        /// List of IRemoteMmiConfigurations <see cref="IConfigurableButton"/>  
        /// </returns>
        /// <see cref="IConfigurableButton"/>
        [ExcludeFromCodeCoverage]
        public virtual List<IConfigurableButton> GetConfigurableButtons()
        {
            return DeviceSettings.ReadRemoteMmiSettings((UInt16)this.DeviceId);
        }

        #endregion
        #region IDeviceWarm Methods - not needed for PC Suite
        /// <value>
        /// Determines whether the device supports Upload Ringtone.
        /// True = The device supports Upload Ringtone.
        /// False = the device does not support Upload Ringtone.
        /// </value>
        [ExcludeFromCodeCoverage]
        public virtual bool IsUploadRingtoneSupported
        {
            get
            {
                return Helpers.NativeProvider.IsUploadRingtoneSupported((UInt16)this.DeviceId);
            }
        }

        /// <value>
        /// Indicates whether the device supports uploading an image.
        /// True = Device supports Upload image.
        /// False = Device does not support Upload image.
        /// </value>
        [ExcludeFromCodeCoverage]
        public virtual bool IsUploadImageSupported
        {
            get
            {
                return Helpers.NativeProvider.IsUploadImageSupported((UInt16)this.DeviceId);
            }
        }

        /// <value>
        /// Indicates whether the device supports Set Date/Time.
        /// True = Device supports Set date and/or Set time.
        /// False = Device does not support Set date/time.
        /// </value>
        [ExcludeFromCodeCoverage]
        public virtual bool IsSetDateTimeSupported
        {
            get
            {
                return Helpers.NativeProvider.IsSetDateTimeSupported((UInt16)this.DeviceId);
            }
        }

        /// <summary>
        /// Gets the device required details about audio file upload.
        /// </summary>
        /// <returns>
        /// The properties of required audio file being asked by device.
        /// <see cref="IAudioFile"/> 
        /// </returns>
        [ExcludeFromCodeCoverage]
        public virtual IAudioFile GetAudioFileParametersForUpload()
        {
            return Helpers.NativeProvider.GetAudioFileParametersForUpload((UInt16)this.DeviceId);
        }

        /// <summary>
        /// Uploads the customized Ringtone to device.
        /// </summary>
        /// <param name="fileName">Complete path of ringtone file.</param>
        /// <returns>
        /// Status returned describing the result of directive.
        /// ReturnOk = Ringtone upload(send ringtone) initiated and successful. 
        /// FeatureNotAvaiable = device doesn't support Upload Ringtone.
        /// FileNotAccessible = unable to open or to create the input ringtone file. 
        /// ParameterInvalid = invalid input ringtone file.
        /// DeviceNotHandled = device not supporting the input ringtone file 
        /// OperationTimedOut = operation timedout.
        /// </returns>
        /// <see cref="DeviceStatus"/>
        [ExcludeFromCodeCoverage]
        public virtual DeviceStatus UploadRingtone(string fileName)
        {
            DeviceStatus status = Helpers.NativeProvider.UploadRingtone((UInt16)this.DeviceId, fileName);
            Helpers.CheckDeviceStatusForExceptions(status);
            return status;
        }

        /// <summary>
        /// Uploads the customized Ringtone to device.
        /// </summary>
        /// <param name="fileName">Complete .wav path of ringtone file.</param>
        /// <returns>
        /// Status returned describing the result of directive.
        /// ReturnOk = Ringtone upload(send ringtone) initiated and successful. 
        /// FeatureNotAvaiable = device doesn't support Upload Ringtone.
        /// FileNotAccessible = unable to open or to create the input ringtone file. 
        /// ParameterInvalid = invalid input ringtone file.
        /// DeviceNotHandled = device not supporting the input ringtone file 
        /// OperationTimedOut = operation timedout.
        /// AudioFormatNotSupported = Audio format not supported by the device.
        /// RemoteDeviceNotSupported = Device is not remote audio device.
        /// DeviceIsBusy = The transfer status returns while device is busy and cannot be interrupted.
        /// </returns>
        /// <see cref="DeviceStatus"/>
        [ExcludeFromCodeCoverage]
        public virtual DeviceStatus UploadWavRingtone(string fileName)
        {
            DeviceStatus status = Helpers.NativeProvider.UploadWavRingtone((UInt16)this.DeviceId, fileName);
            Helpers.CheckDeviceStatusForExceptions(status);
            return status;
        }

        /// <summary>
        /// Uploads the image from given path.
        /// </summary>
        /// <param name="fileName">Complete file path with filename and extension of image file.</param>
        /// <returns>
        /// ReturnOk = The image was successfully sent to device.
        /// FeatureNotAvaiable = device cannot upload image.
        /// ParameterInvalid = invalid input image file.
        /// FileNotAccessible = unable to open or to create the input image file.
        /// ImageIsInvalid = The image is corrupt and cannot be handled by the device.
        /// ImageFormatIsNotSupported = The image has an unsupported dimension, encoding, frame, or display rate.
        /// ImageOversized = The image exceeds the maximum supported dimension or file size. 
        /// DeviceIsBusy = The image was not sent as the device was in command mode.
        /// </returns>
        [ExcludeFromCodeCoverage]
        public virtual DeviceStatus UploadImage(string fileName)
        {
            DeviceStatus status = Helpers.NativeProvider.UploadImage((UInt16)this.DeviceId, fileName);
            Helpers.CheckDeviceStatusForExceptions(status);
            return status;
        }

        /// <summary>
        /// Sets the wizard mode and restarts the optical sensor calibration.
        /// </summary>
        /// <param name="wizardMode">Can be Wear Detection - Reset or Official Demo.</param>
        /// <returns>
        /// ReturnOk = success
        /// FunctionNotSupported = not supported feature.
        /// ParameterInvalid = the value of test parameters is out of range.
        /// </returns>
        [ExcludeFromCodeCoverage]
        public virtual DeviceStatus SetWizardMode(WizardMode wizardMode)
        {
            // The enum value travels inside the IntPtr itself. It is not a pointer to memory, so
            // nothing is allocated or freed.
            DeviceStatus status = Helpers.NativeProvider.SetWizardMode((UInt16)this.DeviceId, new IntPtr((int)wizardMode));
            Helpers.CheckDeviceStatusForExceptions(status);
            return status;
        }

        /// <summary>
        /// Gets the current wizard mode.
        /// </summary>
        /// <returns>Gets the enum WizardMode value.</returns>
        /// <see cref="WizardMode"/>
        [ExcludeFromCodeCoverage]
        public virtual WizardMode GetWizardMode()
        {
            IntPtr capPtr = IntPtr.Zero;
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.GetWizardMode((UInt16)this.DeviceId, out capPtr));
            // The out IntPtr carries the mode as a value, not an address. On a 64-bit process
            // ToInt32 throws OverflowException if native code puts a value outside the Int32 range
            // there.
            return (WizardMode)capPtr.ToInt32();
        }
        /// <summary>
        /// Get the secure connection mode.
        /// </summary>
        /// <returns>
        /// SecureConnectionMode.Failed = device and headset are not paired or trusted because Secure mode is failed.
        /// SecureConnectionMode.NotPaired = device and headset are not paired or trusted because of both security and normal mode is failed.
        /// SecureConnectionMode.Secure = the paired device and the device are connected in a secure channel. 
        /// SecureConnectionMode.Normal = Device and the device are paired in a normal security mode.
        /// SecureConnectionMode.NonSecureHost = Host device is NOT supported by Secure connection mode. 
        /// </returns>
        [ExcludeFromCodeCoverage]
        public virtual SecureConnectionMode GetSecureConnectionMode()
        {
            IntPtr connectionPtr = IntPtr.Zero;
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.GetSecureConnectionMode((UInt16)this.DeviceId, out connectionPtr));
            // As in GetWizardMode, the out pointer holds the enum value directly. ToInt32 throws
            // on 64-bit if it exceeds the Int32 range.
            return (SecureConnectionMode)connectionPtr.ToInt32();
        }      

        /// <summary>
        /// Sets the device date.
        /// </summary>
        /// <param name="dateTime">DateTime to be set to device.</param>
        /// <returns>
        /// ReturnOk = The timestamp was accepted by device.
        /// FeatureNotAvaiable = device does not support set date.
        /// </returns>
        [ExcludeFromCodeCoverage]
        public virtual DeviceStatus SetDateTime(DateTime dateTime)
        {
            IntPtr calenderPropertyPtr = IntPtr.Zero;
            Timedate calenderProperty = new Timedate();
            // DateTime.DayOfWeek numbers Sunday as 0 through Saturday as 6, so the conversion
            // below gives the weekday field its 0–6 range directly. The month and year fields
            // follow the offsets noted on their own lines: month 12 is stored as 11, and a year
            // 1900 + n is stored as n. Seconds are the finest unit sent, and DateTime.Kind is
            // ignored. The device gets the wall-clock fields exactly as passed in, with no UTC or
            // local conversion.
            calenderProperty.mon = (dateTime.Month - 1);    // 0 – 11 we SDK http://www.cplusplus.com/reference/clibrary/ctime/tm/
            calenderProperty.mday = dateTime.Day;
            calenderProperty.year = (dateTime.Year - 1900); // number of years since 1900 http://www.cplusplus.com/reference/clibrary/ctime/tm/
            calenderProperty.hour = dateTime.Hour;
            calenderProperty.min = dateTime.Minute;
            calenderProperty.sec = dateTime.Second;
            calenderProperty.wday = Convert.ToInt32(dateTime.DayOfWeek);

            // The structure is copied into a fresh unmanaged block, so StructureToPtr is told
            // there is no old content to release. The block is freed right after the native call
            // returns, so native code must not keep the pointer. The status is checked only after
            // the free, so a throwing check does not leak the block.
            calenderPropertyPtr = Marshal.AllocHGlobal(Marshal.SizeOf(calenderProperty));
            Marshal.StructureToPtr(calenderProperty, calenderPropertyPtr, false);

            DeviceStatus result = Helpers.NativeProvider.SetDateTime((UInt16)this.DeviceId, calenderPropertyPtr);
            Marshal.FreeHGlobal(calenderPropertyPtr);
            Helpers.CheckDeviceStatusForExceptions(result);
            return result;
        }

        /// <summary>
        /// Sets the device timestamp. Please use it only in case when SetDateTime is not supported by device.
        /// </summary>
        /// <param name="dateTime">DateTime to be set to device.</param>
        /// <returns>
        /// ReturnOk = The timestamp was accepted by device.
        /// FeatureNotAvaiable = device does not support Timestamp feature.
        /// </returns>
        [ExcludeFromCodeCoverage]
        public virtual DeviceStatus SetTimestamp(DateTime dateTime)
        {
            // The Unix time is passed by value inside the IntPtr, not as an address. Nothing is
            // allocated for it.
            IntPtr timePtr = new IntPtr(Helpers.ToUnixTime(dateTime));
            DeviceStatus result = Helpers.NativeProvider.SetTimestamp((UInt16)this.DeviceId,timePtr);
            Helpers.CheckDeviceStatusForExceptions(result);
            return result;
        }

        /// <summary>
        /// Gets the device timestamp. Please use it only in case when GetDateTime is not supported by device.
        /// </summary>
        /// <returns>The device date and time in milliseconds since 00:00:00 UTC on 1 January 1970. The value is hexadecimal: 0x00 00 00 00 to 0xFF FF FF FF.</returns>
        [ExcludeFromCodeCoverage]
        public virtual DateTime GetTimestamp()
        {
            IntPtr timePtr = IntPtr.Zero;
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.GetTimestamp((UInt16)this.DeviceId, out timePtr));
            // The timestamp comes back as a value packed into the out pointer; its low 32 bits
            // are read as an unsigned count of seconds.
            return Helpers.FromUnixTime((uint)timePtr.ToInt64());
        }


        /// <summary>
        /// Returns the Failed settings.Failed setting means the setting was not successfully set on the device, most likely due to communication errors with device.
        /// </summary>
        /// <returns>List of FailedSettings. This has information about failed settings e.g.- Settings Name, Setting Guid. Failed Setting, Failed Reason</returns>
        /// <see cref="IFailedSetting"/>.
        [ExcludeFromCodeCoverage]
        public virtual List<IFailedSetting> GetFailedSettings()
        {
            return DeviceSettings.GetFailedSettingNames((UInt16)this.DeviceId);
        }

        /// <summary>
        /// Sends a firmware query to see if there is a FW for that device on the server available.
        /// </summary>
        /// <param name="authorizationKey">key which device needs in getting latest firmware file</param>
        /// <returns>returns true if there is a FW on the server.</returns>
        [ExcludeFromCodeCoverage]
        public virtual bool IsFirmwareAvailableForUpdate(string authorizationKey)
        {
            DeviceStatus result = Helpers.NativeProvider.CheckForFirmwareUpdate((UInt16)this.DeviceId, authorizationKey);
            bool resultBool = false;
            // Only FirmwareUpToDate and FirmwareAvailable are mapped to a result. Every other
            // status goes to the check. If the check does not throw for it, the method returns
            // false, the same as up to date.
            if (result == DeviceStatus.FirmwareUpToDate)
            {
                resultBool = false;
            }
            else if (result == DeviceStatus.FirmwareAvailable)
            {
                resultBool = true;
            }
            else
            {
                // if it's should throw exception, the Check test method will take care of it
                Helpers.CheckDeviceStatusForExceptions(result);
            }

            return resultBool;
        }
        /// <summary>
        /// Gets the latest device firmware details.
        /// </summary>
        /// <param name="authorizationKey">key which device needs in getting latest firmware file</param>
        /// <returns>Firmware details.</returns>
        [ExcludeFromCodeCoverage]
        public virtual IFirmware GetLatestFirmware(string authorizationKey)
        {
            return DeviceSettings.GetLatestFirmware((UInt16)this.DeviceId, authorizationKey);
        }

        /// <summary>
        /// Gets a list of all firmwares available for the device.
        /// </summary>
        /// <param name="authorizationKey">key which device needs in getting firmware files</param>
        /// <returns>List of Firmware details.</returns>
        [ExcludeFromCodeCoverage]
        public virtual List<IFirmware> GetAllFirmwares(string authorizationKey)
        {
            return DeviceSettings.GetAllFirmwares((UInt16)this.DeviceId, authorizationKey);
        }


        /// <summary>
        /// Gets the update file path.
        /// </summary>
        /// <param name="version">version</param>
        /// <returns>update file path of firmware.</returns>
        public virtual string GetFirmwareFilePath(string version)
        {
            IntPtr buffer = Helpers.NativeProvider.GetFirmwareFilePath((UInt16)this.DeviceId, version);
            // Same copy-then-free order as GetLocalManifestVersion. The result is null when native
            // code returns a zero pointer.
            string result = Marshal.PtrToStringAnsi(buffer);
            Helpers.NativeProvider.FreeString(buffer);
            return result;
        }

        /// <summary>        
        /// Downloads firmware file from the server and saves it in temporary location defined by IDataConnectivity.CacheDirectory
        /// </summary>
        /// <param name="version">version to be downloaded</param>
        /// <param name="authorizationKey">key which device needs in getting firmware files</param>
        /// <returns>download operation status</returns>
        [ExcludeFromCodeCoverage]
        public virtual DeviceStatus DownloadFirmware(string version, string authorizationKey)
        {
            DeviceStatus result = Helpers.NativeProvider.DownloadFirmware((UInt16)this.DeviceId, version, authorizationKey);
             // ReturnAsync means the download continues in the background, so it is returned to
             // the caller as is and not sent to the check. The same rule applies in
             // DownloadFirmwareUpdater.
             if (result != DeviceStatus.ReturnAsync)
            {
                Helpers.CheckDeviceStatusForExceptions(result);
            }
            return result;
        }

        /// <summary>
        /// Updates device to the given version.
        /// </summary>
        /// <param name="filePath">path to the downloaded firmware file.</param>
        /// <returns>result if the firmware update process started or not.</returns>
        [ExcludeFromCodeCoverage]
        public virtual DeviceStatus UpdateDevice(string filePath)
        {
            DeviceStatus result = Helpers.NativeProvider.UpdateFirmware((UInt16)this.DeviceId, filePath);
             switch (result)
            {
                // These two statuses reach the caller only as return values and never go through
                // the check. Every other status, ReturnOk included, is passed to
                // CheckDeviceStatusForExceptions.
                case DeviceStatus.FileNotAccessible:
                case DeviceStatus.FirmwareUpdaterApplicationNotAvailable:
                    // do nothing
                    break;
                default:
                    // if it's should throw exception, the Check test method will take care of it
                    Helpers.CheckDeviceStatusForExceptions(result);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Cancel the firmware download action.
        /// </summary>
        /// <returns>The result whether operation was successful.</returns>
        [ExcludeFromCodeCoverage]
        public virtual DeviceStatus CancelUpdate()
        {
            DeviceStatus result = Helpers.NativeProvider.CancelFirmwareDownload((UInt16)this.DeviceId);
            Helpers.CheckDeviceStatusForExceptions(result);
            return result;
        }

        /// <summary>
        /// Enables or disables device logging based on the passed value.
        /// </summary>
        /// <param name="enable">True - Enable device logging, False - Disable device logging.</param>
        /// <returns>
        /// The device log status.
        /// <see cref="DeviceStatus"/>
        /// </returns>
        [ExcludeFromCodeCoverage]
        public virtual DeviceStatus DeviceLoggingConfiguration(bool enable)
        {
            DeviceStatus result = Helpers.NativeProvider.ConfigureDeviceLogging((UInt16)this.DeviceId, enable);
            Helpers.CheckDeviceStatusForExceptions(result);
            return result;
        }

        /// <summary>
        /// Retrieves the device logging setting. True if device logging is enabled, false if disabled.
        /// </summary>
        /// <value>
        /// Device log status. True - device log enabled, False - device log not enabled.
        /// </value>
        [ExcludeFromCodeCoverage]
        public virtual bool IsDeviceLogEnabled
        {
            get
            {
                return Helpers.NativeProvider.IsDeviceLogEnabled((UInt16)this.DeviceId);
            }
        }

        /// <summary>
        /// Retrieves MultiTarget ESN value.
        /// </summary>
        /// <returns>
        /// List of Electronic Serial Number. <see cref="IElectronicSerialNumber"/>
        /// </returns>
        [ExcludeFromCodeCoverage]
        public virtual List<IElectronicSerialNumber> GetMultiESN()
        {
            return DeviceSettings.GetMultiESN((UInt16)this.DeviceId);
        }

        #endregion

        /// <value>
        /// Language code of current language set in device 
        /// </value>
        public int GetCurrentLanguageCode
        {
            get
            {
                ushort languageCode = 0;
                // The UInt16 language code is widened to int, so every value from 0 to 65535 comes
                // back unchanged.
                Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.GetCurrentLanguageCode((UInt16)this.DeviceId, out languageCode));
                return languageCode;
            }
        }

        /// <value>
        /// Indicates whether device support LeftEarbudStatus
        /// </value>
        public bool IsLeftEarbudStatusSupported
        {
            get
            {
                return Helpers.NativeProvider.IsLeftEarbudStatusSupported((UInt16)this.DeviceId);
            }
        }

        /// <value>
        /// Determines whether if the left earbud of the device is deactivated
        /// </value>
        public bool GetLeftEarbudStatus
        {
            get
            {
                return Helpers.NativeProvider.GetLeftEarbudStatus((UInt16)this.DeviceId);
            }
        }

        private void LeftEarBudStatusEvent(UInt16 deviceId, bool value)
        {
            this.ProcessLeftEarBudStatusAsync(deviceId, value);
        }

        /// <summary>
        /// The native callback returns at once, and the event is raised from a thread-pool task.
        /// Subscribers never run on the native library's callback thread. Unlike LinkQuality, the
        /// sender here is this Device, and the device id is widened to int in the event arguments.
        /// </summary>
        private async void ProcessLeftEarBudStatusAsync(UInt16 deviceId, bool value)
        {
            await Task.Run(() =>
            {
                var id = (int)deviceId;
                Helpers.BeginInvokeEach(LeftEarbudStatusInput, this, new LeftEarbudStatusEventArgs { DeviceId = id, Value = value });
            });
        }

        /// <value>
        /// Determines whether device supports the 5-Band equalizer
        /// </value>
        public bool IsEqualizerSupported
        {
            get
            {
                return Helpers.NativeProvider.IsEqualizerSupported((ushort)this.DeviceId);
            }
        }

        /// <value>
        /// Determines whether the equalizer of the device is enabled
        /// </value>
        public bool IsEqualizerEnabled
        {
            get
            {
                return Helpers.NativeProvider.IsEqualizerEnabled((ushort)this.DeviceId);
            }
        }

        /// <value>
        /// Determines whether some device settings are write protected
        /// </value>
        public bool IsSettingProtectionEnabled
        {
            get
            {
                return Helpers.NativeProvider.IsSettingProtectionEnabled((ushort)this.DeviceId);
            }
        }

        /// <summary>
        /// Enable the Equalizer.
        /// </summary>
        public DeviceStatus EnableEqualizer(bool value)
        {
            DeviceStatus error = Helpers.NativeProvider.EnableEqualizer((ushort)this.DeviceId, value);
            Helpers.CheckDeviceStatusForExceptions(error);
            return error;
        }

        /// <summary>
        /// Gets the equalizer parameters from the device.
        /// </summary>
        /// <returns>List of Equalizer parameters <see cref="IEqualizerBand"/>.</returns>
        public List<IEqualizerBand> GetEqualizerParameters(ref int bands)
        {
            return DeviceSettings.GetEqualizerParameters((UInt16)this.DeviceId, ref bands);
        }

        /// <summary>
        /// Sets the equalizer parameters to device.
        /// </summary>
        /// <param name="bands">float[] values of the equalizer bands.</param>
        /// <param name="nbands">number of bands.</param>
        /// <returns>The current equalizer state of the device <see cref="ErrorStatus"/>.
        /// ReturnOK = A set equalizer command has been successfully sent to the device.
        /// SkypeForBusinessClientNotAvailable = Unable to set the equalizer parameters because Skype for business client is running.
        /// </returns>
        public DeviceStatus SetEqualizerParameters(float[] bands, int nbands)
        {
            DeviceStatus error = DeviceSettings.SetEqualizerParameters((UInt16)this.DeviceId, bands, nbands);
            Helpers.CheckDeviceStatusForExceptions(error);
            return error;            
        }

        #region GenericSettings - only used by PC Suite

        /// <summary>
        /// Gets all the available settings available for GUI.
        /// </summary>
        /// <returns>
        /// List of Fenlario device settings.
        /// </returns>
        /// <see cref="ISetting"/>
        public virtual List<ISetting> GetSettingDetails(String guid)
        {
            ErrorStatus errCode = ErrorStatus.NoError;
            var settings = DeviceSettings.ReadSettingsFromDevice((UInt16)this.DeviceId, guid, ref errCode);
            // Like GetSettings, this overwrites ErrorStatus. Here the read is limited to the given
            // guid.
            this.ErrorStatus = errCode;
            return settings;
        }
#endregion

        #region SupportedFeatures - only used by PC Suite
        /// <value>
        /// Getter: Indicates whether device is certified for Skype For Business.
        /// </value>
        public virtual bool IsCertifiedForSkypeForBusiness
        {
            get
            {
                return Helpers.NativeProvider.IsCertifiedForSkypeForBusiness((UInt16)this.DeviceId);
            }
        }

        /// <value>
        /// Getter: Indicates whether the device supports standard hid in GN mode.
        /// </value>
        /// <remarks>Will return false for all PC suite devices since this will not be relevant.</remarks>
        public virtual bool IsGnHidStdHidSupported
        {
            get
            {
                return Helpers.NativeProvider.IsGnHidStdHidSupported((UInt16)this.DeviceId);
            }
        }

        /// <value>
        /// Retrieves HID working state of device.
        /// </value>
        /// <remarks>Telephony in the SDK only supports one Hid Profile at a time, which can be set with this property.</remarks>
        public HidState GetHidWorkingState()
        {
            HidState hidState;
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.GetHidWorkingState((UInt16)this.DeviceId, out hidState));
            return hidState;
        }

        /// <value>
        /// Sets HID working state for device.
        /// </value>
        /// <remarks>Telephony in the SDK only supports one Hid Profile at a time, which can be set with this property.</remarks>
        /// <see cref="HidState"/>
        public DeviceStatus SetHidWorkingState(HidState state)
        {
            DeviceStatus errorStatus = Helpers.NativeProvider.SetHidWorkingState((UInt16)this.DeviceId, state);
            Helpers.CheckDeviceStatusForExceptions(errorStatus);
            return errorStatus;
        }

        /// <value>
        /// Function to know whether a device support a specific device feature.
        /// </value>
        public bool IsFeatureSupported(DeviceFeature feature)
        {
            return Helpers.NativeProvider.IsFeatureSupported((UInt16)this.DeviceId, feature);
        }

        /// <value>
        /// Indicates whether the device supports firmware lock status.
        /// </value>
        public virtual bool IsFirmwareLockEnabled
        {
            get { return Helpers.NativeProvider.IsFirmwareLockEnabled((UInt16)this.DeviceId); }
        }

        /// <value>
        /// Get the Nps Url to enable product registration.
        /// </value>
        public string GetNpsUrl(string appName, string appVersion)
        {
            IntPtr stringPtr = Helpers.NativeProvider.GetNpsUrl((UInt16)this.DeviceId, appName, appVersion);
            // Same copy-then-free order as GetLocalManifestVersion. The result is null when native
            // code returns a zero pointer.
            string result = Marshal.PtrToStringAnsi(stringPtr);
            Helpers.NativeProvider.FreeString(stringPtr);
            return result;
        }

        /// <value>
        /// This API enables products to be registered into the Product Registration Platform.
        /// </value>
        /// <remarks>On some products an email or mailing address is needed, so the user has to be asked for it.
        /// On other products the user is not notified or emailed after registration,
        /// there empty email strings may be provided.</remarks>
        public DeviceStatus ProductRegistration(ProductRegistrationInfo prodRegInfo)
        {
            // A null prodRegInfo skips the native call and returns DeviceUnknown. The empty catch
            // absorbs every exception, including one raised by the status check. The caller
            // therefore learns the outcome only from the returned status, which holds the last
            // status received before any exception.
            DeviceStatus errorStatus = DeviceStatus.DeviceUnknown;
            IntPtr productRegistrationPtr = IntPtr.Zero; 
            try
            {
                if (prodRegInfo != null)
                {
                    ProductRegistration productRegistration = new ProductRegistration();
                    productRegistration.FirstName = prodRegInfo.FirstName;
                    productRegistration.LastName = prodRegInfo.LastName;
                    productRegistration.Email = prodRegInfo.Email;
                    productRegistration.Country = prodRegInfo.Country;
                    productRegistration.AppVersion = prodRegInfo.AppVersion;
                    productRegistration.OsName = prodRegInfo.OsName;
                    productRegistration.OsVersion = prodRegInfo.OsVersion;
                    productRegistration.Locale = prodRegInfo.Locale;
                    productRegistration.MarketingConsent = prodRegInfo.MarketingConsent;
                    productRegistrationPtr = Marshal.AllocHGlobal(Marshal.SizeOf(productRegistration));
                    Marshal.StructureToPtr(productRegistration, productRegistrationPtr, false);

                    errorStatus = Helpers.NativeProvider.ProductRegistration((UInt16)this.DeviceId, productRegistrationPtr);
                    Helpers.CheckDeviceStatusForExceptions(errorStatus);
                }
            }
            catch
            {
            }
            finally
            {
                // Marshal.FreeHGlobal does nothing for IntPtr.Zero, so the free can run
                // unconditionally, including when prodRegInfo was null and nothing was allocated.
                Marshal.FreeHGlobal(productRegistrationPtr);
            }
            return errorStatus;
        }

        /// <summary>
        /// Gets firmware updater application.
        /// </summary>
        public DeviceStatus DownloadFirmwareUpdater(string authorizationId)
        {
            DeviceStatus result = Helpers.NativeProvider.DownloadFirmwareUpdater((UInt16)this.DeviceId, authorizationId);
            // ReturnAsync is a normal outcome for this background download and is excluded from
            // the check, as in DownloadFirmware.
            if (result != DeviceStatus.ReturnAsync)
            {
                Helpers.CheckDeviceStatusForExceptions(result);
            }
            return result;
        }

        /// <summary>
        /// Gets all supported device features.
        /// </summary>
        public DeviceFeature[] GetSupportedFeatures()
        {
			int arrayLen;
			DeviceFeature[] supportedFeature = null;
			// The result is null, not an empty array, when native code returns no buffer or a zero
			// or negative length. The native buffer is released only inside that branch, which is
			// the only path where one was handed over.
			IntPtr nativePtr = Helpers.NativeProvider.GetSupportedFeatures((UInt16)this.DeviceId, out arrayLen);
			if(nativePtr != IntPtr.Zero && arrayLen > 0)
			{
			   supportedFeature = new DeviceFeature[arrayLen];
				try
				{
					int[] feature = new int[arrayLen];
					// The native buffer is read as arrayLen 32-bit integers, so arrayLen × 4 bytes
					// are copied. If the copy or the casts throw, the exception is absorbed.
					// Entries not yet filled keep the default DeviceFeature value, and the array
					// is still returned.
					Marshal.Copy(nativePtr, feature, 0, arrayLen);
					for(int i = 0; i<feature.Length; i++)
					{
						supportedFeature[i] = (DeviceFeature)feature[i];
					}
				}
				catch { }
				finally
				{
					Helpers.NativeProvider.FreeSupportedFeatures(nativePtr);
				}
			}
            return supportedFeature;
        }

        /// <summary>
        /// Requests the headset not to play the hangup tone next time a call ends.
        /// </summary>
        public DeviceStatus RequestNoHangupToneNextTime()
        {
            DeviceStatus result = Helpers.NativeProvider.RequestNoHangupToneNextTime((UInt16)this.DeviceId);
            Helpers.CheckDeviceStatusForExceptions(result);
            return result;
        }

        /// <summary>
        /// Returns a bitmask of supported device event types, see
        /// DEV_EVT_TYPE_* flags.
        /// </summary>
        public int GetSupportedDeviceEvents()
        {
            return Helpers.NativeProvider.GetSupportedDeviceEvents((UInt16)this.DeviceId);
        }

        /// <summary>
        /// Configures subscribed device events using a bitmask of event types,
        /// see DEV_EVT_TYPE_* flags.
        /// </summary>
        /// <remarks>By default all the supported device events are subscribed.</remarks>
        public DeviceStatus SetSubscribedDeviceEvents(int eventMask)
        {
            DeviceStatus result = Helpers.NativeProvider.SetSubscribedDeviceEvents((UInt16)this.DeviceId, eventMask);
            Helpers.CheckDeviceStatusForExceptions(result);
            return result;
        }

        /// <value>
        /// Gets Remote Mmi version 2 configurations.
        /// </value>
        public List<IRemoteMmiv2Configuration> GetRemoteMmiv2Configurations()
        {
            return DeviceSettings.ReadRemoteMmiV2Settings((UInt16)this.DeviceId);
        }

        /// <summary>
        /// Verifies if RemoteMmiType is in focus or not.
        /// </summary>
        public bool IsRemoteMmiv2InFocus(RemoteMmiType type)
        {
            bool inFocus;
			Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.IsRemoteMmiv2InFocus((UInt16)this.DeviceId, type, out inFocus));
            return inFocus;
        }

        /// <summary>
        /// Get remote Mmi version 2 Focus.
        /// </summary>
        public DeviceStatus GetRemoteMmiv2Focus(RemoteMmiType type, List<RemoteMmiInput> actions, RemoteMmiPriority priority)
        {
            // The requested actions are OR-ed into one flag mask, so duplicates in the list change
            // nothing. An empty list sends MMI_ACTION_NONE. A null list throws
            // NullReferenceException at the foreach before any native call is made.
            RemoteMmiInput inputEventMask = RemoteMmiInput.MMI_ACTION_NONE;
            foreach (RemoteMmiInput id in actions)
            {
                inputEventMask |= id;
            }
            DeviceStatus result = Helpers.NativeProvider.GetRemoteMmiv2Focus((UInt16)this.DeviceId, type , inputEventMask, priority);
            Helpers.CheckDeviceStatusForExceptions(result);
            return result;
        }

        /// <summary>
        /// Release remote Mmi version 2 Focus.
        /// </summary>
        public DeviceStatus ReleaseRemoteMmiv2Focus(RemoteMmiType type)
        {
            DeviceStatus result = Helpers.NativeProvider.ReleaseRemoteMmiv2Focus((UInt16)this.DeviceId, type);
            Helpers.CheckDeviceStatusForExceptions(result);
            return result;
        }

        /// <summary>
        /// Send a request led/sequence light to the device.
        /// </summary>
        public DeviceStatus SetRemoteMmiv2Action(RemoteMmiType type, RemoteMmiActionOutputInfo outputAction)
        {
            // The public info object is copied field by field into the native-facing struct. A
            // null outputAction throws NullReferenceException before the device is contacted.
            RemoteMmiActionOutput actionOutput = new RemoteMmiActionOutput();
            actionOutput.Red = outputAction.Red;
            actionOutput.Green = outputAction.Green;
            actionOutput.Blue = outputAction.Blue;
            actionOutput.Sequence = outputAction.Sequence;

            DeviceStatus result = Helpers.NativeProvider.SetRemoteMmiv2Action((UInt16)this.DeviceId, type ,actionOutput);
            Helpers.CheckDeviceStatusForExceptions(result);
            return result;
        }

        /// <summary>
        /// Sends a request to the headset to play a ringtone.
        /// </summary>
        public DeviceStatus PlayRingtone(byte level, byte type)
        {
            DeviceStatus result = Helpers.NativeProvider.PlayRingtone((UInt16)this.DeviceId, level, type);
            Helpers.CheckDeviceStatusForExceptions(result);
            return result;
        }

        /// <summary>
        /// Write output to external devices.
        /// </summary>
        public DeviceStatus WriteHIDCommand(UInt16 usagePage, UInt16 usage, bool value)
        {
            DeviceStatus result = Helpers.NativeProvider.WriteHIDCommand((UInt16)this.DeviceId, usagePage, usage, value);
            Helpers.CheckDeviceStatusForExceptions(result);
            return result;
        }

        /// <summary>
        /// Get Named Asset data from device.
        /// </summary>
        public INamedAsset GetNamedAsset(string name)
        {
            IntPtr cNamedAssetPtr = IntPtr.Zero;
            DeviceStatus error = DeviceStatus.DeviceUnknown;
            INamedAsset namedAsset = null;
            try
            {
                // The status is captured in error even when the pointer turns out to be zero. This
                // lets the check after the finally block report native failures. A ReturnOk result
                // with a zero pointer returns null without any exception from this method.
                if (DeviceStatus.ReturnOk == (error = Helpers.NativeProvider.GetNamedAsset((UInt16)this.DeviceId, name, out cNamedAssetPtr)))
                {
                    if (cNamedAssetPtr != IntPtr.Zero)
                    {
                        NamedAsset prop = new NamedAsset();
                        
                        CNamedAsset assetData = Marshal.PtrToStructure<CNamedAsset>(cNamedAssetPtr);

                        CAssetMetadata[] metaData = null;
                        CAssetElement[] elements = null;
                        // The dictionaries are created only when the matching count is above zero.
                        // An asset with no metadata or no elements therefore has a null
                        // AssetMetaData or AssetElement, not an empty dictionary, and callers must
                        // test for null.
                        if (assetData.MetadataCount > 0)
                        {
                            metaData = new CAssetMetadata[assetData.MetadataCount];
                            prop.AssetMetaData = new Dictionary<string, string>();
                        }
                        if (assetData.ElementCount > 0)
                        {
                            elements = new CAssetElement[assetData.ElementCount];
                            prop.AssetElement = new Dictionary<string, string>();
                        }

                        int structSize = Marshal.SizeOf<CNamedAsset>();
                        int metaDataSize = Marshal.SizeOf<CAssetMetadata>();
                        int elementsSize = Marshal.SizeOf<CAssetElement>();
                        
                        // The metadata entries form a contiguous native array. The loop reads
                        // entry i at Metadata + i × SizeOf<CAssetMetadata>() by advancing
                        // assetData.Metadata one element size per pass. The managed array, element
                        // size and MetadataCount must agree, or the read runs past the native
                        // block.
                        for (int i = 0; i < assetData.MetadataCount; i++)
                        {
                         metaData[i] = Marshal.PtrToStructure<CAssetMetadata>(assetData.Metadata);
                        string name1 = Marshal.PtrToStringAnsi(metaData[i].Name);
                        string value = Marshal.PtrToStringAnsi(metaData[i].Value);
                        // Dictionary.Add throws ArgumentException on a duplicate metadata name,
                        // and a null name throws ArgumentNullException. The empty catch below
                        // absorbs either one. namedAsset is assigned only after both loops finish,
                        // so such an asset comes back as null rather than partially filled.
                        prop.AssetMetaData.Add(name1,value);
                        // The pointer is advanced through a long on 64-bit processes.
                        // IntPtr.ToInt32 throws OverflowException there when the address does not
                        // fit in 32 bits. On 32-bit processes ToInt32 covers every address.
                        if (Environment.Is64BitProcess)
                        {
                            assetData.Metadata = (IntPtr)(assetData.Metadata.ToInt64() + metaDataSize);
                        }
                        else
                        {
                            assetData.Metadata = (IntPtr)(assetData.Metadata.ToInt32() + metaDataSize);
                        }
                        }
                        
                        for (int j = 0; j < assetData.ElementCount; j++)
                        {
                         elements[j] = Marshal.PtrToStructure<CAssetElement>(assetData.Elements);
                            string url = Marshal.PtrToStringAnsi(elements[j].Url);
                            string mime = Marshal.PtrToStringAnsi(elements[j].Mime);
                            // Element URLs are the dictionary keys, so the duplicate rule for
                            // metadata names applies here too. A repeated URL or a null URL makes
                            // the whole call return null.
                            prop.AssetElement.Add(url, mime);
                        if (Environment.Is64BitProcess)
                        {
                            assetData.Elements = (IntPtr)(assetData.Elements.ToInt64() + elementsSize);
                        }
                        else
                        {
                            assetData.Elements = (IntPtr)(assetData.Elements.ToInt32() + elementsSize);
                        }
                        }
                        namedAsset = prop;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // FreeAsset runs in finally so the native asset is released on every path,
                // including after an exception in the loops and when the pointer is still zero.
                // The status check comes only after the release, so a throwing check cannot leak
                // the block.
                Helpers.NativeProvider.FreeAsset(cNamedAssetPtr);
            }
            Helpers.CheckDeviceStatusForExceptions(error);
            return namedAsset;
        }

        /// <summary>
        /// Get panics from device.
        /// </summary>
        public List<byte[]> GetPanics()
        {
            // The list is created up front, so a zero pointer or an exception while reading yields
            // an empty or partial list, never null. Entries read before an exception stay in the
            // list. Native status codes are not checked here.
            List<byte[]> panics = new List<byte[]>();
            IntPtr panicPtr = IntPtr.Zero;
            try
            {
                panicPtr = Helpers.NativeProvider.GetPanics((UInt16)this.DeviceId);
                if (panicPtr != IntPtr.Zero)
                {
                    PanicListType panic = Marshal.PtrToStructure<PanicListType>(panicPtr);
                    var mSize = Marshal.SizeOf<PanicListDevType>();

                    // EntriesNo goes through Convert.ToInt32, so any numeric field type is
                    // accepted. Each pass copies one PanicListDevType from the current position
                    // and then moves panic.PanicList forward by SizeOf<PanicListDevType>(). The
                    // 64-bit branch below exists for the same ToInt32 overflow reason as in
                    // GetNamedAsset.
                    for (int i = 0; i < Convert.ToInt32(panic.EntriesNo); i++)
                    {
                        PanicListDevType panicData = Marshal.PtrToStructure<PanicListDevType>(panic.PanicList);

                        panics.Add(panicData.PanicCode);
                        if (Environment.Is64BitProcess)
                        {
                            panic.PanicList = (IntPtr)(panic.PanicList.ToInt64() + mSize);
                        }
                        else
                        {
                            panic.PanicList = (IntPtr)(panic.PanicList.ToInt32() + mSize);
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // The panic list is released in finally so native memory is freed whatever happens
                // in the loop. The call also runs when GetPanics returned a zero pointer or threw
                // before assigning panicPtr.
                Helpers.NativeProvider.FreePanicListType(panicPtr);
            }
            return panics;
        }
        #endregion

        /// <summary>
        /// Equality and hashing depend only on DeviceId, so any two Device instances for the same
        /// id are interchangeable as keys. DeviceId has an internal setter. Changing it while the
        /// object sits in a hash-based collection puts it in the wrong bucket, so lookups for it
        /// fail.
        /// </summary>
        public override bool Equals(object obj)
        {
            return this.Equals(obj as Device);
        }

        public bool Equals(Device other)
        {
            return other != null &&
                   this.DeviceId == other.DeviceId;
        }

        public override int GetHashCode()
        {
            // The hash is a fixed offset plus DeviceId's own hash. It stays consistent with Equals
            // because both use nothing but DeviceId.
            return -693647698 + this.DeviceId.GetHashCode();
        }
		
        #region Video conference related
        ///<summary>
        ///Sets the position of the given whiteboard.
        ///</summary>
        public virtual DeviceStatus SetWhiteboardPosition(byte whiteboardNumber, WhiteboardPosition whiteboardPosition)
        {
            DeviceStatus set_whiteboard_position_result = Helpers.NativeProvider.SetWhiteboardPosition((UInt16)this.DeviceId,
                                                                                                whiteboardNumber,
                                                                                                Helpers.WhiteboardPositionToNative(whiteboardPosition));
            Helpers.CheckDeviceStatusForExceptions(set_whiteboard_position_result);
            return set_whiteboard_position_result;
        }

        ///<summary>
        ///Gets the position of the given whiteboard.
        ///</summary>
        public virtual WhiteboardPosition GetWhiteboardPosition(byte whiteboardNumber)
        {
            FenlarioWhiteboardPosition temp = new FenlarioWhiteboardPosition();
            // The buffer is pre-filled with a default structure so native code writes into
            // initialised memory. The finally block releases it even when the status check throws.
            // The result is read from the buffer before it is freed.
            IntPtr tempPtr = Marshal.AllocHGlobal(Marshal.SizeOf(temp));
            Marshal.StructureToPtr(temp, tempPtr, false);
            WhiteboardPosition result = new WhiteboardPosition();
            try
            {
                Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.GetWhiteboardPosition((UInt16)this.DeviceId,
                                                                                                whiteboardNumber,
                                                                                                tempPtr));
                result = Helpers.WhiteboardPositionFromNativePtr(tempPtr);
            }
            finally
            {
                Marshal.FreeHGlobal(tempPtr);
            }
            return result;
        }

        ///<summary>
        ///Gets the current pan and tilt values of the camera.
        ///</summary>
        public virtual PanAndTilt GetPanTilt()
        {
            int pan, tilt;
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.GetPanTilt((UInt16)this.DeviceId, out pan, out tilt));
            return new PanAndTilt { Pan = pan, Tilt = tilt };
        }

        ///<summary>
        ///Sets the pan and tilt values of the camera.
        ///</summary>
        public virtual DeviceStatus SetPanTilt(int pan, int tilt)
        {
            DeviceStatus set_panTilt_result = Helpers.NativeProvider.SetPanTilt((UInt16)this.DeviceId, pan, tilt);
            Helpers.CheckDeviceStatusForExceptions(set_panTilt_result);
            return set_panTilt_result;
        }

        ///<summary>
        ///Gets the pan and tilt limits of the camera.
        ///</summary>
        public virtual PanAndTiltLimits GetPanTiltLimits()
        {
            PanAndTiltLimits result;
            using (PanTiltLimitsHolder pan_limits = new PanTiltLimitsHolder())
            {
                // Both limit holders are disposed when the using blocks end. Their Obj values are
                // read into the result while both are still alive, so this step must stay inside
                // the inner block.
                using (PanTiltLimitsHolder tilt_limits = new PanTiltLimitsHolder())
                {
                    Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.GetPanTiltLimits((UInt16)this.DeviceId, pan_limits.Ptr, tilt_limits.Ptr));
                    result = new PanAndTiltLimits { PanLimits = pan_limits.Obj, TiltLimits = tilt_limits.Obj };
                }
            }
            return result;
        }

        ///<summary>
        ///Sets how close the camera is zoomed in, on a scale 0-100
        ///</summary>
        public virtual DeviceStatus SetZoom(UInt16 zoomLevel)
        {
            DeviceStatus set_zoom_result = Helpers.NativeProvider.SetZoom((UInt16)this.DeviceId, zoomLevel);
            Helpers.CheckDeviceStatusForExceptions(set_zoom_result);
            return set_zoom_result;
        }

        ///<summary>
        ///Gets the current zoom value, which tells how close the camera is zoomed in, on a scale 0-100. An error will be returned, if the value could not be received or the device does not support it
        ///</summary>
        public virtual UInt16 GetZoom()
        {
            UInt16 zoom;
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.GetZoom((UInt16)this.DeviceId, out zoom));
            return zoom;
        }

        ///<summary>
        ///Gets camera zoom limits, returns limits informations. How close the camera is or can be zoomed in, on a scale 0-100
        ///</summary>
        public virtual ZoomLimits GetZoomLimits()
        {

            FenlarioZoomLimits temp = new FenlarioZoomLimits();
            // Same buffer handling as GetWhiteboardPosition: initialised before the call, read
            // before the free, and freed in finally.
            IntPtr tempPtr = Marshal.AllocHGlobal(Marshal.SizeOf(temp));
            Marshal.StructureToPtr(temp, tempPtr, false);
            ZoomLimits result = new ZoomLimits();
            try
            {
                Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.GetZoomLimits((UInt16)this.DeviceId, tempPtr));
                result = Helpers.ZoomLimitsFromNativePtr(tempPtr);
            }
            finally
            {
                Marshal.FreeHGlobal(tempPtr);
            }
            return result;
        }

        ///<summary>
        ///Stores the current pan, tilt and zoom values in the RAM of the camera for later use. Currently, only one value can be stored, thus all calls to this function will overwrite the previous preset. An error will be returned if the operation could not complete
        ///</summary>
        public void StorePTZPreset(PTZPresetSlot slot)
        {
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.StorePTZPreset((UInt16)this.DeviceId, slot));
        }

        ///<summary>
        ///Recalls a stored pan/tilt/zoom value, overwriting any previous settings. If no change is needed, the camera will simply do nothing. An error will be returned if the operation could not complete
        ///</summary>
        public void ApplyPTZPreset(PTZPresetSlot slot)
        {
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.ApplyPTZPreset((UInt16)this.DeviceId, slot));
        }

        ///<summary>
        ///Stores the current values of contrast, sharpness, brightness, saturation and white balance values in the RAM of the camera for later use. Currently, only one value can be stored, thus all calls to this function will overwrite the previous preset. An error will be returned if the operation could not complete
        ///</summary>
        public void StoreColorControlPreset(ColorControlPresetSlot slot)
        {
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.StoreColorControlPreset((UInt16)this.DeviceId, slot));
        }

        ///<summary>
        ///Recalls a stored value, overwriting any previous settings. If no change is needed, the camera will simply do nothing. Error will be returned if the operation could not complete
        ///</summary>
        public void ApplyColorControlPreset(ColorControlPresetSlot slot)
        {
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.ApplyColorControlPreset((UInt16)this.DeviceId, slot));
        }

        ///<summary>
        ///Adjust the level of contrast in the camera, a possible error will be reported if the operation could not complete
        ///</summary>
        public void SetContrastLevel(int contrast)
        {
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.SetContrastLevel((UInt16)this.DeviceId, contrast));
        }

        ///<summary>
        ///Adjust the level of sharpness in the camera, a possible error will be reported if the operation could not complete
        ///</summary>
        public void SetSharpnessLevel(int sharpness)
        {
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.SetSharpnessLevel((UInt16)this.DeviceId, sharpness));
        }

        ///<summary>
        ///Adjust the level of brightness in the camera, a possible error will be reported if the operation could not complete
        ///</summary>
        public void SetBrightnessLevel(int brightness)
        {
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.SetBrightnessLevel((UInt16)this.DeviceId, brightness));
        }

        ///<summary>
        ///Adjust the level of color saturation in the camera, a possible error will be reported if the operation could not complete
        ///</summary>
        public void SetSaturationLevel(int saturation)
        {
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.SetSaturationLevel((UInt16)this.DeviceId, saturation));
        }

        ///<summary>
        ///Adjust the level of white balance in the camera, a possible error will be reported if the operation could not complete
        ///</summary>
        public void SetWhiteBalance(WhiteBalanceType wb)
        {
            // The white balance value and its auto setting are passed as two separate arguments.
            // Both come from one WhiteBalanceType.
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.SetWhiteBalance((UInt16)this.DeviceId, wb.WhiteBalance, wb.Auto));
        }

        ///<summary>
        ///Gets the adjusted level of contrast in the camera, an error will be returned if the value could not be received or the device does not support it
        ///</summary>
        public int GetContrastLevel()
        {
            int contrast;
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.GetContrastLevel((UInt16)this.DeviceId, out contrast));
            return contrast;
        }

        ///<summary>
        ///Gets the adjusted level of sharpness in the camera, an error will be returned if the value could not be received or the device does not support it
        ///</summary>
        public int GetSharpnessLevel()
        {
            int sharpness;
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.GetSharpnessLevel((UInt16)this.DeviceId, out sharpness));
            return sharpness;
        }

        ///<summary>
        ///Gets the adjusted level of brightness in the camera, an error will be returned if the value could not be received or the device does not support it
        ///</summary>
        public int GetBrightnessLevel()
        {
            int brightness;
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.GetBrightnessLevel((UInt16)this.DeviceId, out brightness));
            return brightness;
        }

        ///<summary>
        ///Gets the adjusted level of color saturation in the camera, an error will be returned if the value could not be received or the device does not support it
        ///</summary>
        public int GetSaturationLevel()
        {
            int saturation;
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.GetSaturationLevel((UInt16)this.DeviceId, out saturation));
            return saturation;
        }

        ///<summary>
        ///Gets the adjusted white balance of the camera, an error will be returned if the value could not be received or the device does not support it
        ///</summary>
        public WhiteBalanceType GetWhiteBalance()
        {
            int wb;
            AutoWhiteBalance auto_wb;
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.GetWhiteBalance((UInt16)this.DeviceId, out wb, out auto_wb));

            // Both out values are packed into one WhiteBalanceType. After a passing status check,
            // the result matches what SetWhiteBalance accepts.
            return new WhiteBalanceType { WhiteBalance = wb, Auto = auto_wb };
        }

        ///<summary>
        ///Sets the desired acsSpaceFullAlarm limit in the device
        ///</summary>
        public void SetRoomCapacity(int capacity)
        {
            // The int is narrowed to Int16 without overflow checking in the default unchecked
            // context. Values above 32767 wrap around: 40000 is sent as 40000 − 65536 = −25536.
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.SetRoomCapacity((UInt16)this.DeviceId, (Int16)capacity));
        }

        ///<summary>
        ///Gets camera's acsSpaceFullAlarm limit
        ///</summary>
        public int GetRoomCapacity()
        {
            Int16 capacity;
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.GetRoomCapacity((UInt16)this.DeviceId, out capacity));
            // The Int16 from the device is widened to int with its sign kept, so a negative device
            // value comes back negative.
            return capacity;
        }

        ///<summary>
        ///Enable or disable device capacity change notifications.
        ///</summary>
        public void SetRoomCapacityNotificationEnabled(bool enable)
        {
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.SetRoomCapacityNotificationEnabled((UInt16)this.DeviceId, enable));
        }

        ///<summary>
        ///Get device capacity change notification state.
        ///</summary>
        public bool GetRoomCapacityNotificationEnabled()
        {
            bool enable;
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.GetRoomCapacityNotificationEnabled((UInt16)this.DeviceId, out enable));
            return enable;
        }

        ///<summary>
        ///Gets the current count of people registered by the crowd sensors. An error will be returned, if the value could not be received or the device does not support it
        ///</summary>
        public Int16 GetPeopleCount()
        {
            Int16 count;
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.GetPeopleCount((UInt16)this.DeviceId, out count));
            return count;
        }

        ///<summary>
        ///Gets time interval for reporting number of people in the room. Returns null when people counting is disabled
        ///</summary>
        public Int16? GetPeopleCountReportInterval()
        {
            bool enabled;
            Int16 interval_s;
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.GetPeopleCountSettings((UInt16)this.DeviceId, out enabled, out interval_s));
            // When counting is disabled the interval is discarded and null is returned, mirroring
            // how SetPeopleCountReportInterval encodes "disabled".
            if (!enabled)
            {
                return null;
            }
            return interval_s;
        }

        ///<summary>
        ///Set time interval for reporting number of people in the room. To disable people counting, use null
        ///</summary>
        public void SetPeopleCountReportInterval(Int16? interval_s)
        {
            // A null interval is sent as enabled = false with interval 0, and any value is sent as
            // enabled = true. Passing null to this method and then reading the interval back
            // therefore gives null again.
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.SetPeopleCountSettings((UInt16)this.DeviceId,
                interval_s != null, (Int16)(interval_s ?? 0)));
        }

        ///<summary>
        ///Set the notification style of device camera zoom. 
        ///</summary>
        public void SetNotificationStyle(NotificationStyle style)
        {
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.SetNotificationStyle((UInt16)this.DeviceId,
                style));
        }

        ///<summary>
        ///Gets the notification style of device camera zoom. 
        ///</summary>
        public NotificationStyle GetNotificationStyle()
        {
            NotificationStyle style;
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.GetNotificationStyle((UInt16)this.DeviceId, out style));

            return style;
        }

        ///<summary>
        ///Sets the notification usage of device camera zoom. 
        ///</summary>
        public void SetNotificationUsage(NotificationUsage usage)
        {
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.SetNotificationUsage((UInt16)this.DeviceId,
                usage));
        }

        ///<summary>
        ///Gets the notification usage of device camera zoom. 
        ///</summary>
        public NotificationUsage GetNotificationUsage()
        {
            NotificationUsage usage;
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.GetNotificationUsage((UInt16)this.DeviceId, out usage));

            return usage;
        }

        ///<summary>
        ///Sets intelligent zoom latency time.
        ///</summary>
        public void SetIntelligentZoomLatency(int latency)
        {
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.SetIntelligentZoomLatency((UInt16)this.DeviceId, latency));
        }

        ///<summary>
        ///Sets intelligent zoom latency time.
        ///</summary>
        public void SetIntelligentZoomLatency(IntelligentZoomLatency latency)
        {
            // The enum is cast to its underlying int and goes through the integer overload, so
            // both overloads share the same native call and status check.
            SetIntelligentZoomLatency((int)latency);
        }

        ///<summary>
        ///Gets intelligent zoom latency time.
        ///</summary>
        public int GetIntelligentZoomLatency()
        {
            int latency;
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.GetIntelligentZoomLatency((UInt16)this.DeviceId, out latency));
            return latency;
        }

#endregion

        public FenlarioConstants GetConstants()
        {
            return Helpers.NativeProvider.GetConstants((UInt16)this.DeviceId);
        }

#region Dect device support

        ///<summary>
        ///Starts DECT pairing mode with the headset specified by type - please look at this method for alternative and more easy use; DectPairSecure. Note that it is recommended to start the listener before calling this method so to not miss any event regarding Dect pairing state.
        ///</summary>
        public void DectPair(DectHeadset headset)
        {
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.DectPair((UInt16)this.DeviceId, headset));
        }

        ///<summary>
        ///Starts DECT pairing, letting the device pick the best eligible headset option. Best overall option is Open, which is the pairing option that has the widest range, or closed, which is the closest range-option.
        ///</summary>
        public void DectPairSecure()
        {
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.DectPairSecure((UInt16)this.DeviceId));
        }

        ///<summary>
        ///Retrieves the DECT security access code. The Device could be a conference- phone or a USB-base-station.This security access code is set officially with the Fenlario tool; Dect configuration console with USB config-dongle.
        ///</summary>
        public uint GetDectPairKey()
        {
            uint acCode;
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.GetDectPairKey((UInt16)this.DeviceId, out acCode));
            return acCode;
        }

        ///<summary>
        ///Sets the DECT security access code. The Device could be a conference- phone or a USB-base-station.This security access code is set officially with the Fenlario tool; Dect configuration console with USB config-dongle. NOTE: ACcode setting is temporary storage in device and required every time device connect with PC.
        ///</summary>
        public void SetDectPairKey(uint acCode)
        {
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.SetDectPairKey((UInt16)this.DeviceId, acCode));
        }

#endregion
        ///<summary>
        ///Get the device(camera) video mode.
        ///</summary>
        public VideoMode GetVideoMode()
        {
            VideoMode videoMode;
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.GetVideoMode((UInt16)this.DeviceId, out videoMode));
            return videoMode;
        }

        ///<summary>
        ///Set the device(camera) video mode.
        ///</summary>
        public void SetVideoMode(VideoMode mode)
        {
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.SetVideoMode((UInt16)this.DeviceId, mode));
        }

        ///<summary>
        ///Indicates whether the camera is currently streaming.
        ///</summary>
        public bool IsCameraStreaming()
        {
            bool active;
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.IsCameraStreaming((UInt16)this.DeviceId, out active));
            return active;
        }

        ///<summary>
        ///Indicates whether the video device is currently streaming video and audio.
        ///</summary>
        public StreamsActive IsVideoDeviceStreaming()
        {
            bool vActive, aActive;
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.IsVideoDeviceStreaming((UInt16)this.DeviceId, out vActive, out aActive));
            return new StreamsActive() { Video = vActive, Audio = aActive };
        }

        ///<summary>
        ///Gets whether picture-in-picture is enabled.
        ///</summary>
        public bool GetPictureInPicture()
        {
            bool enable;
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.GetPictureInPicture((UInt16)this.DeviceId, out enable));
            return enable;
        }

        ///<summary>
        ///Enables or disables picture-in-picture.
        ///</summary>
        public void SetPictureInPicture(bool enable)
        {
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.SetPictureInPicture((UInt16)this.DeviceId, enable));
        }

        ///<summary>
        ///Reset all the Image related paramters to its default mode.
        ///</summary>
        public void ResetImageQualityControls()
        {
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.ResetImageQualityControls((UInt16)this.DeviceId));
        }

        ///<summary>
        ///Switches to the next intelligent zoom mode.
        ///</summary>
        public void NextIntelligentZoomMode()
        {
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.NextIntelligentZoomMode((UInt16)this.DeviceId));
        }

        ///<summary>
        ///Resets pan, tilt and zoom of the camera.
        ///</summary>
        public void ResetPanTiltZoom()
        {
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.ResetPanTiltZoom((UInt16)this.DeviceId));
        }

        ///<summary>
        ///Gets the sensor regions of the device.
        ///</summary>
        public SensorRange[] GetSensorRegions()
        {
            SensorRange[] result;
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.GetSensorRegions((UInt16)this.DeviceId, out result));
            return result;
        }

        ///<summary>
        ///Returns the USB connection speed the  device has negotiated with the host.
        ///</summary>
        public UsbConnectionSpeed GetUSBState()
        {
            UsbConnectionSpeed connection_speed;
            Helpers.CheckDeviceStatusForExceptions(Helpers.NativeProvider.GetUSBState((UInt16)this.DeviceId, out connection_speed));
            return connection_speed;
        }
    }
}
