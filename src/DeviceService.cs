/*
 * Connects the native device library to managed events. The constructor keeps every callback
 * delegate in a field, builds an unmanaged configuration block, initializes the native side, and
 * then registers the remaining callbacks. Each callback copies the native data it receives into
 * managed objects, returns native buffers to the library's own free functions, and then raises the
 * matching event on the caller's thread. A device list guarded by devicesLock grows on attach and
 * shrinks on removal, and AvailableDevices hands out snapshots of it. Dispose uninitializes the
 * native side first, then frees the configuration block and clears the list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace ObmeVia
{
    /// <summary>
    /// Starts the native library and turns its callbacks into the events of
    /// <see cref="IDeviceService"/>. The callbacks arrive on the native library's threads.
    /// </summary>
    internal class DeviceService : IDeviceService
    {
        /// <summary>
        /// Every read and write of devices takes this lock, because attach and remove callbacks run
        /// on native threads while AvailableDevices can be read from any thread.
        /// </summary>
        private readonly object devicesLock = new object();
        private readonly List<Device> devices = new List<Device>();
        /// <summary>
        /// Holds the block handed to InitializeV2 and stays IntPtr.Zero when no configuration was
        /// given. FreeConfigParams releases the block and resets this field, so a later call finds
        /// nothing to free.
        /// </summary>
        private IntPtr configParamsPtr = IntPtr.Zero;

        // Native code keeps these function pointers after the calls that hand them over return,
        // so each delegate lives in a field for as long as the service does.
        private readonly FirstScanForDevicesDoneFunc firstScanDoneFunc;
        private readonly DeviceAttachedFunc deviceAttachedFunc;
        private readonly DeviceRemovedFunc deviceRemovedFunc;
        private readonly ButtonInDataRawHidFunc buttonInDataRawHidFunc;
        private readonly ButtonInDataTranslatedFunc buttonInDataTranslatedFunc;
        private readonly BusylightFunc busylightFunc;
        private readonly PairingList pairingListFunc;
        private readonly ButtonGnpEventFunc buttonGnpEventFunc;
        private readonly LoggingFunc loggingFunc;
        private readonly RegisterFirmwareUpdateProgressFunc firmwareUpdateProgressFunc;
        private readonly RegisterFileUploadProgressFunc fileUploadProgressFunc;
        private readonly DeviceLoggingFunc deviceLoggingFunc;
        private readonly RegisterBatteryStatusUpdateFunc batteryStatusUpdateFunc;
        private readonly HearThroughSettingChangeFunc hearThroughSettingChangeFunc;
        private readonly RemoteMmiFunc remoteMmiFunc;
        private readonly DectInformationFunc dectInformationFunc;
        private readonly CameraStatusChangeFunc cameraStatusChangeFunc;
        private readonly DeviceDataUpdatedFunc deviceDataUpdatedFunc;

        /// <summary>
        /// These events are raised synchronously inside the native callbacks, so handlers run on
        /// the native library's threads and block that callback until they return.
        /// </summary>
        public event EventHandler<EventArgs> FirstScanDone;
        public event EventHandler<DeviceAddedEventArgs> DeviceAdded;
        public event EventHandler<DeviceRemovedEventArgs> DeviceRemoved;
        public event EventHandler<TranslatedButtonInputEventArgs> TranslatedButtonInput;
        public event EventHandler<RawButtonInputEventArgs> RawButtonInput;
        public event EventHandler<ButtonConfigurationEventArgs> ButtonConfigurationInput;
        public event EventHandler<BluetoothPairingListEventArgs> BluetoothPairingList;
        public event EventHandler<LoggingEventArgs> LoggingInput;
        public event EventHandler<FirmwareUpdateProgressEventArgs> FirmwareUpdateProgressInput;
        public event EventHandler<DectInformationEventArgs> DectInformationInput;
        public event EventHandler<CameraStreamingStatusEventArgs> CameraStreamingStatusChanged;
        public event EventHandler<FileUploadProgressEventArgs> FileUploadProgressInput;
        public event EventHandler<DeviceLoggingEventArgs> DeviceLoggingInput;
        public event EventHandler<RemoteMmiv2EventArgs> RemoteMmiv2Input;
        public event EventHandler<BatteryStatusUpdateEventArgs> BatteryStatusUpdateInput;
        public event EventHandler<HearThroughSettingChangeHandlerEventArgs> HearThroughSettingChangeHandlerInput;

        /// <summary>
        /// The order matters. The delegates are assigned first so BuildConfigParams can embed
        /// deviceDataUpdatedFunc, and the configuration block must exist before InitializeV2
        /// receives its pointer.
        /// </summary>
        internal DeviceService(string clientId, IConfigurationParams configParams, bool detectNonFenlarioDevice)
        {
            firstScanDoneFunc = OnFirstScanDone;
            deviceAttachedFunc = OnDeviceAttached;
            deviceRemovedFunc = OnDeviceRemoved;
            buttonInDataRawHidFunc = OnRawButtonInput;
            buttonInDataTranslatedFunc = OnTranslatedButtonInput;
            busylightFunc = OnBusylight;
            pairingListFunc = OnPairingList;
            buttonGnpEventFunc = OnButtonGnpEvent;
            loggingFunc = OnLogging;
            firmwareUpdateProgressFunc = OnFirmwareUpdateProgress;
            fileUploadProgressFunc = OnFileUploadProgress;
            deviceLoggingFunc = OnDeviceLogging;
            batteryStatusUpdateFunc = OnBatteryStatusUpdate;
            hearThroughSettingChangeFunc = OnHearThroughSettingChange;
            remoteMmiFunc = OnRemoteMmi;
            dectInformationFunc = OnDectInformation;
            cameraStatusChangeFunc = OnCameraStatusChange;
            // This is null when no configuration is given, when the catalogue is absent, or when
            // the catalogue is not a DeviceCatalogue instance. In that case the catalogue block
            // carries a null callback.
            deviceDataUpdatedFunc = (configParams?.DeviceCatalogue as DeviceCatalogue)?.DeviceDataUpdatedDelegate;

            // The app id is sent only when one is given, and always before InitializeV2.
            if (clientId != null)
            {
                Helpers.NativeProvider.SetAppId(clientId);
            }
            configParamsPtr = BuildConfigParams(configParams);

            // InitializeV2 takes the attach, remove, scan and two button callbacks directly. Each
            // of the other callbacks is registered by its own call after initialization.
            Helpers.NativeProvider.InitializeV2(firstScanDoneFunc, deviceAttachedFunc, deviceRemovedFunc, buttonInDataRawHidFunc, buttonInDataTranslatedFunc, detectNonFenlarioDevice, configParamsPtr);
            Helpers.NativeProvider.RegisterBusylightEvent(busylightFunc);
            Helpers.NativeProvider.RegisterPairingListCallback(pairingListFunc);
            Helpers.NativeProvider.RegisterForGnpButtonEvent(buttonGnpEventFunc);
            Helpers.NativeProvider.RegisterLoggingCallback(loggingFunc);
            Helpers.NativeProvider.RegisterFirmwareProgressCallBack(firmwareUpdateProgressFunc);
            Helpers.NativeProvider.RegisterFileUploadProgress(fileUploadProgressFunc);
            Helpers.NativeProvider.RegisterDeviceLogCallback(deviceLoggingFunc);
            Helpers.NativeProvider.RegisterBatteryStatusUpdateCallBack(batteryStatusUpdateFunc);
            Helpers.NativeProvider.RegisterHearThroughSettingChangeHandler(hearThroughSettingChangeFunc);
            Helpers.NativeProvider.RegisterRemoteMmiv2Callback(remoteMmiFunc);
            Helpers.NativeProvider.RegisterDectInfoHandler(dectInformationFunc);
            Helpers.NativeProvider.RegisterCameraStatusChangeHandler(cameraStatusChangeFunc);
        }

        /// <summary>
        /// Builds the native ConfigParams block; a part that was not given is a null pointer, and
        /// no configuration at all gives IntPtr.Zero.
        /// </summary>
        private IntPtr BuildConfigParams(IConfigurationParams configParams)
        {
            if (configParams == null)
            {
                return IntPtr.Zero;
            }
            // The fields of a new ConfigParams start at their defaults, so any pointer not set
            // below stays IntPtr.Zero.
            var native = new ConfigParams();
            if (configParams.DeviceCatalogue != null)
            {
                var catalogue = configParams.DeviceCatalogue;
                // Each sub-structure is marshaled into its own unmanaged block by ToNative. The
                // outer block stores only that block's address, and FreeConfigParams later frees
                // the sub-structure by that address.
                native.DeviceCatalogueParams = ToNative(new DeviceCatalogueParams
                {
                    PreloadZipFile = catalogue.PreloadZipFile,
                    DelayInSecondsBeforeStartingRefresh = catalogue.DelayInSecondsBeforeStartingRefresh,
                    RefreshAtConnect = catalogue.RefreshAtConnect,
                    RefreshAtStartup = catalogue.RefreshAtStartup,
                    RefreshScope = catalogue.RefreshScope,
                    FetchDataForUnknownDevicesInTheBackground = catalogue.FetchDataForUnknownDevicesInTheBackground,
                    DeviceDataUpdatedCallbackPointer = deviceDataUpdatedFunc
                });
            }
            if (configParams.CloudConfig != null)
            {
                var cloud = configParams.CloudConfig;
                native.CloudConfigParams = ToNative(new ConfigParamsCloud
                {
                    BlockAllNetworkAccess = cloud.BlockAllNetworkAccess,
                    BaseUrlCapabilities = cloud.BaseUrlCapabilities,
                    BaseUrlFw = cloud.BaseUrlFirmware,
                    Proxy = cloud.Proxy
                });
            }
            if (configParams.Reserved2 != null)
            {
                // Reserved2 is a separate ANSI copy in unmanaged memory. FreeConfigParams frees it
                // with FreeHGlobal directly, not through DestroyStructure.
                native.Reserved2 = Marshal.StringToHGlobalAnsi(configParams.Reserved2);
            }
            // The outer structure is marshaled last, so that the pointers set above are stored in
            // it.
            return ToNative(native);
        }

        private static IntPtr ToNative<T>(T value)
        {
            // The block is sized by the marshaled size of T, not the managed size. fDeleteOld is
            // false because freshly allocated memory holds no earlier structure whose fields could
            // be released.
            IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf<T>());
            Marshal.StructureToPtr(value, ptr, false);
            return ptr;
        }

        private static void FreeNative<T>(IntPtr ptr)
        {
            if (ptr != IntPtr.Zero)
            {
                // DestroyStructure runs before FreeHGlobal so that memory the marshaler allocated
                // for the structure's fields is released while the block holding their pointers
                // still exists.
                Marshal.DestroyStructure<T>(ptr);
                Marshal.FreeHGlobal(ptr);
            }
        }

        private void FreeConfigParams()
        {
            // This returns early when no block was built or it was already freed, which makes
            // repeated calls do nothing.
            if (configParamsPtr == IntPtr.Zero)
            {
                return;
            }
            // The outer block is read back to recover the addresses of its sub-blocks, which are
            // freed before the outer block itself.
            var native = Marshal.PtrToStructure<ConfigParams>(configParamsPtr);
            FreeNative<DeviceCatalogueParams>(native.DeviceCatalogueParams);
            FreeNative<ConfigParamsCloud>(native.CloudConfigParams);
            Marshal.FreeHGlobal(native.Reserved2);
            Marshal.FreeHGlobal(configParamsPtr);
            configParamsPtr = IntPtr.Zero;
        }

        /// <summary>
        /// This returns the first device with the given id, or null when none matches.
        /// </summary>
        private Device FindDevice(ushort deviceId)
        {
            lock (devicesLock)
            {
                return devices.FirstOrDefault(d => d.DeviceId == deviceId);
            }
        }

        #region Native callbacks
        /// <summary>
        /// Each callback below runs on a native thread. The ones that receive native buffers copy
        /// what they need inside try/finally, free the buffer, and only then raise their event.
        /// </summary>
        private void OnFirstScanDone()
        {
            FirstScanDone?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Fields are read into a new Device, the device is added under the lock, and DeviceAdded
        /// is raised. Only after that is the native info handed back to FreeDeviceInfo. The id is
        /// not checked, so a second attach with an existing id adds a second entry, and lookups and
        /// removal then find the earlier one.
        /// </summary>
        private void OnDeviceAttached(FenlarioDeviceInformation deviceInfo)
        {
            var device = new Device
            {
                DeviceId = deviceInfo.DeviceId,
                ProductId = deviceInfo.ProductId,
                Name = deviceInfo.DeviceName,
                UsbDevicePath = deviceInfo.UsbDevicePath,
                ParentInstanceId = deviceInfo.ParentInstanceId,
                ErrorStatus = deviceInfo.ErrorStatus,
                IsDongleDevice = deviceInfo.IsDongleDevice,
                DongleName = deviceInfo.DongleName,
                VariantType = deviceInfo.VariantType
            };
            lock (devicesLock)
            {
                devices.Add(device);
            }
            // The event is raised after the lock is released, so a slow handler does not keep
            // other threads from the list.
            DeviceAdded?.Invoke(this, new DeviceAddedEventArgs { Device = device });
            Helpers.NativeProvider.FreeDeviceInfo(deviceInfo);
        }

        private void OnDeviceRemoved(ushort deviceId)
        {
            Device device;
            lock (devicesLock)
            {
                // For an unknown id, FirstOrDefault gives null, Remove(null) finds nothing, and
                // the check below skips the event.
                device = devices.FirstOrDefault(d => d.DeviceId == deviceId);
                devices.Remove(device);
            }
            if (device != null)
            {
                DeviceRemoved?.Invoke(this, new DeviceRemovedEventArgs { Device = device });
            }
        }

        private void OnRawButtonInput(ushort deviceId, ushort usagePage, ushort usage, bool buttonInData)
        {
            RawButtonInput?.Invoke(this, new RawButtonInputEventArgs { DeviceId = deviceId, UsagePage = usagePage, Usage = usage, Value = buttonInData });
        }

        private void OnTranslatedButtonInput(ushort deviceId, ButtonId translatedInData, bool buttonInData)
        {
            // The device state is updated before the event, so handlers reading the device see the
            // new value. For an unknown id the update is skipped but the event is still raised.
            FindDevice(deviceId)?.UpdateState(translatedInData, buttonInData);
            TranslatedButtonInput?.Invoke(this, new TranslatedButtonInputEventArgs { DeviceId = deviceId, ButtonId = translatedInData, Value = buttonInData });
        }

        private void OnBusylight(ushort deviceId, bool busyLight)
        {
            var device = FindDevice(deviceId);
            if (device != null)
            {
                device.IsBusylightOn = busyLight;
            }
            // Busylight changes are reported through TranslatedButtonInput as ButtonId.BusyLight,
            // including for ids not in the list.
            TranslatedButtonInput?.Invoke(this, new TranslatedButtonInputEventArgs { DeviceId = deviceId, ButtonId = ButtonId.BusyLight, Value = busyLight });
        }

        private void OnPairingList(ushort deviceId, IntPtr pairingList)
        {
            // A null list pointer is dropped without any event and without freeing anything.
            if (pairingList == IntPtr.Zero)
            {
                return;
            }
            var list = new List<IBluetoothDevice>();
            DeviceSearchStatus status;
            try
            {
                var nativeList = Marshal.PtrToStructure<FenlarioPairingList>(pairingList);
                status = nativeList.ListType;
                var entry = nativeList.PairedDeviceInfo;
                // The entries form a contiguous array. With three entries of marshaled size s
                // starting at p, they are read at p, p+s and p+2s. A count of zero or less gives
                // an empty list.
                for (var i = 0; i < nativeList.PairedDeviceCount; i++)
                {
                    var pairedDevice = Marshal.PtrToStructure<FenlarioPairedDevice>(entry);
                    list.Add(new BluetoothDevice
                    {
                        BluetoothAddress = new MacAddress(pairedDevice.DeviceBTAddr),
                        Name = pairedDevice.DeviceName,
                        IsConnected = pairedDevice.IsConnected
                    });
                    entry += Marshal.SizeOf<FenlarioPairedDevice>();
                }
            }
            finally
            {
                // This runs even if marshaling throws. In that case the list is still freed, the
                // exception propagates, and no event is raised.
                Helpers.NativeProvider.FreePairingList(pairingList);
            }
            // The event carries only the managed list built above, because the native list is
            // already freed at this point.
            BluetoothPairingList?.Invoke(this, new BluetoothPairingListEventArgs { DeviceId = deviceId, AvailableDevices = list, SearchStatus = status });
        }

        private void OnButtonGnpEvent(ushort deviceId, IntPtr buttonTakeOverEvent)
        {
            // A null pointer is dropped with no events and no free call.
            if (buttonTakeOverEvent == IntPtr.Zero)
            {
                return;
            }
            var inputs = new List<ButtonConfigurationEventArgs>();
            try
            {
                var takeOver = Marshal.PtrToStructure<ButtonTakeOverEvent>(buttonTakeOverEvent);
                var info = takeOver.buttonTakeOverEventInfo;
                for (var i = 0; i < takeOver.ButtonEventCount; i++)
                {
                    var button = Marshal.PtrToStructure<ButtonTakeOverEventInfo>(info);
                    var input = new ButtonConfigurationEventArgs { DeviceId = deviceId, ButtonTypekey = button.ButtonTypeKey };
                    // The event type key is read only when its pointer is set and its size is
                    // positive. Otherwise ButtonEventTypeKey keeps its default value.
                    if (button.buttonTakeOverEventType != IntPtr.Zero && button.ButtonEventTypeSize > 0)
                    {
                        input.ButtonEventTypeKey = Marshal.PtrToStructure<ButtonTakeOverEventType>(button.buttonTakeOverEventType).Key;
                    }
                    inputs.Add(input);
                    info += Marshal.SizeOf<ButtonTakeOverEventInfo>();
                }
            }
            finally
            {
                Helpers.NativeProvider.FreeButtonEvents(buttonTakeOverEvent);
            }
            // Events are raised after the native buffer is freed, one per entry and in native
            // array order. A handler exception stops the events for the remaining entries.
            foreach (var input in inputs)
            {
                ButtonConfigurationInput?.Invoke(this, input);
            }
        }

        private void OnLogging(IntPtr message)
        {
            // The native message is UTF-8 and is converted to a managed string before the event.
            LoggingInput?.Invoke(this, new LoggingEventArgs { Data = Helpers.Utf8ToUtf16String(message) });
        }

        private void OnFirmwareUpdateProgress(ushort deviceId, FirmwareEventType type, FirmwareEventStatus status, ushort percentage, IntPtr message)
        {
            FirmwareUpdateProgressInput?.Invoke(this, new FirmwareUpdateProgressEventArgs { DeviceId = deviceId, Type = type, Status = status, Percentage = percentage, Message = Helpers.Utf8ToUtf16String(message) });
        }

        private void OnFileUploadProgress(ushort deviceId, UploadEventStatus status, ushort percentage, IntPtr message)
        {
            FileUploadProgressInput?.Invoke(this, new FileUploadProgressEventArgs { DeviceId = deviceId, Status = status, Percentage = percentage, Message = Helpers.Utf8ToUtf16String(message) });
        }

        private void OnDeviceLogging(ushort deviceId, IntPtr message)
        {
            DeviceLoggingInput?.Invoke(this, new DeviceLoggingEventArgs { DeviceId = deviceId, Data = Helpers.Utf8ToUtf16String(message) });
        }

        private void OnBatteryStatusUpdate(ushort deviceId, IntPtr batteryStatus)
        {
            // The helper releases the native block itself.
            var status = Helpers.ExtractBatteryStatusFromNativePtr(batteryStatus);
            // When the helper yields no status, the update is dropped without an event.
            if (status == null)
            {
                return;
            }
            BatteryStatusUpdateInput?.Invoke(this, new BatteryStatusUpdateEventArgs
            {
                DeviceId = deviceId,
                LevelInPercent = status.LevelInPercent,
                Charging = status.Charging,
                BatteryLow = status.BatteryLow,
                Component = status.Component,
                ExtraUnits = status.ExtraUnits
            });
        }

        private void OnHearThroughSettingChange(ushort deviceId, bool enabled)
        {
            HearThroughSettingChangeHandlerInput?.Invoke(this, new HearThroughSettingChangeHandlerEventArgs { DeviceId = deviceId, Enabled = enabled });
        }

        private void OnRemoteMmi(ushort deviceId, RemoteMmiType type, RemoteMmiInput action)
        {
            RemoteMmiv2Input?.Invoke(this, new RemoteMmiv2EventArgs { DeviceId = deviceId, Type = type, Action = action });
        }

        private void OnDectInformation(ushort deviceId, IntPtr dectInfo)
        {
            // A null pointer is dropped with no event and no free call.
            if (dectInfo == IntPtr.Zero)
            {
                return;
            }
            var information = new DectInformation();
            try
            {
                var info = Marshal.PtrToStructure<DectInfo>(dectInfo);
                information.DectInfoType = info.DectType;
                // DectType decides which member of the union is read. Any type other than
                // DectDensity is read as error counts.
                if (info.DectType == DectInfoType.DectDensity)
                {
                    var density = info.DectUnion.DectDensity;
                    information.DectInfoDensity = new DectInfoDensity
                    {
                        SumMeasuredRSSI = density.SumMeasuredRSSI,
                        MaximumReferenceRSSI = density.MaximumReferenceRSSI,
                        NumberMeasuredSlots = density.NumberMeasuredSlots,
                        DataAgeSeconds = density.DataAgeSeconds
                    };
                }
                else
                {
                    var errors = info.DectUnion.DectErrorCount;
                    information.DectInfoErrorCount = new DectInfoErrorCount
                    {
                        SyncError = errors.SyncError,
                        AErrors = errors.AErrors,
                        XErrors = errors.XErrors,
                        ZErrors = errors.ZErrors,
                        HUBSyncErrors = errors.HUBSyncErrors,
                        HUBAFieldErrors = errors.HUBAFieldErrors,
                        HandoverCount = errors.HandoverCount
                    };
                }
                // Copies min(RawDataLen, array length) bytes. For example, with a 64-byte array, a
                // RawDataLen of 100 keeps 64 bytes and a RawDataLen of 12 keeps 12. The int cast
                // cannot overflow because the result never exceeds the array's int length.
                information.RawData = info.RawData.Take((int)Math.Min(info.RawDataLen, (uint)info.RawData.Length)).ToArray();
            }
            finally
            {
                // The DECT block is freed even when marshaling throws, and in that case the event
                // is skipped.
                Helpers.NativeProvider.FreeDectInfoStr(dectInfo);
            }
            DectInformationInput?.Invoke(this, new DectInformationEventArgs { DeviceId = deviceId, DectInformation = information });
        }

        private void OnCameraStatusChange(ushort deviceId, bool streamingStatus)
        {
            CameraStreamingStatusChanged?.Invoke(this, new CameraStreamingStatusEventArgs { DeviceId = deviceId, status = streamingStatus });
        }
        #endregion

        public ReadOnlyCollection<IDevice> AvailableDevices
        {
            get
            {
                lock (devicesLock)
                {
                    // Returns a copy taken under the lock, so later attaches and removals do not
                    // change a collection already returned. The Device objects themselves are
                    // shared, so state changes made by the callbacks are visible through them.
                    return new ReadOnlyCollection<IDevice>(devices.ToList<IDevice>());
                }
            }
        }

        public string SdkVersion
        {
            get
            {
                // A 64-character buffer is created, and its capacity is passed as the size the
                // native call may write into it.
                var version = new StringBuilder(64);
                Helpers.NativeProvider.GetVersion(version, version.Capacity);
                return version.ToString();
            }
        }

        public void LoggingConfiguration(Logging flag, bool enable)
        {
            Helpers.NativeProvider.ConfigureLogging(flag, enable);
        }

        public string GetReturnCodeMessage(DeviceStatus code)
        {
            return Marshal.PtrToStringAnsi(Helpers.NativeProvider.GetReturnCodeMessage(code));
        }

        public string GetNpsUrlForApplication(string appName, string appVersion)
        {
            IntPtr stringPtr = Helpers.NativeProvider.GetNpsUrlForApplication(appName, appVersion);
            // The text is read into a managed string before FreeString releases the native buffer.
            // Reversing these two steps would read freed memory.
            string result = Marshal.PtrToStringAnsi(stringPtr);
            Helpers.NativeProvider.FreeString(stringPtr);
            return result;
        }

        public void Reconnect()
        {
            Helpers.NativeProvider.Reconnect();
        }

        public bool PreloadDeviceInfo(string zipFileName)
        {
            return Helpers.NativeProvider.PreloadDeviceInfo(zipFileName);
        }

        public DeviceStatus PreloadAttachedDeviceInfo(ushort deviceId, string zipFileName)
        {
            return Helpers.NativeProvider.PreloadAttachedDeviceInfo(deviceId, zipFileName);
        }

        public bool IsHIDEventsFromNonFenlarioDevicesEnabled
        {
            get { return Helpers.NativeProvider.IsHIDEventsFromNonFenlarioDevicesEnabled(); }
        }

        public DeviceStatus SetHIDEventsFromNonFenlarioDevices(bool hidEvents)
        {
            return Helpers.NativeProvider.SetHIDEventsFromNonFenlarioDevices(hidEvents);
        }

        public bool IsStdHIDEventsFromFenlarioDevicesEnabled
        {
            get { return Helpers.NativeProvider.IsStdHIDEventsFromFenlarioDevicesEnabled(); }
        }

        public void SetStdHIDEventsFromFenlarioDevices(bool hidEvents)
        {
            Helpers.NativeProvider.SetStdHIDEventsFromFenlarioDevices(hidEvents);
        }

        public void Dispose()
        {
            // Native uninitialization runs before FreeConfigParams releases the block that was
            // handed to InitializeV2. The callback delegates stay referenced by this object's
            // fields.
            Helpers.NativeProvider.Uninitialize();
            FreeConfigParams();
            lock (devicesLock)
            {
                // Clearing the list makes AvailableDevices return an empty collection after
                // disposal.
                devices.Clear();
            }
        }
    }
}
