/*
 * Converts between the managed setting, button, pairing, firmware, serial-number, equalizer and
 * remote MMI models and the unmanaged structures exchanged through Helpers.NativeProvider. Most
 * read methods call a native getter that returns a pointer to a header struct holding a count and
 * a pointer to a contiguous array. They copy each element with Marshal.PtrToStructure while
 * advancing a cursor by the element's marshalled size, then pass the original pointer to the
 * matching native free function. Write methods work the other way: they allocate HGlobal buffers,
 * lay out the structs with Marshal.StructureToPtr, pass the header pointer to the native setter,
 * and release the header and array buffers they allocated once it returns. The class has no
 * fields; every method is static and works only on its arguments and the memory it gets or
 * allocates during the call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace ObmeVia
{
    internal class DeviceSettings
    {
        /// <summary>
        /// Reads either every setting of the device (guid null) or the detail record for one
        /// setting (guid given) into Setting objects. The native header's errorStatus is copied
        /// into error before any element is read, so the caller sees it even when the count is
        /// zero. If the native call returns IntPtr.Zero, error is left as passed in and an empty
        /// list is returned.
        /// </summary>
        internal static List<ISetting> ReadSettingsFromDevice(ushort deviceId, string guid, ref ErrorStatus error)
        {
            var settings = new List<ISetting>();
            // Starts as IntPtr.Zero so the finally block has a value to pass to FreeDeviceSettings
            // even when the native getter throws.
            var pDeviceSettings = IntPtr.Zero;
            try
            {
                if (guid == null)
                    pDeviceSettings = Helpers.NativeProvider.GetSettings(deviceId);
                else
                    pDeviceSettings = Helpers.NativeProvider.GetSettingDetails(deviceId, guid);
                if (pDeviceSettings != IntPtr.Zero)
                {
                    //Marshal the structure.
                    var currentDeviceSettings = (DeviceSettingss)Marshal.PtrToStructure(pDeviceSettings,
                        typeof (DeviceSettingss));
                    // currentDeviceSettings is a managed copy of the header. Advancing its
                    // SettingInfos field below moves only this copy, while pDeviceSettings keeps
                    // the start address that is freed at the end.
                    error = currentDeviceSettings.errorStatus;
                    var deviceSettings = new SettingDetails[currentDeviceSettings.SettingCount];
                    // Strides for the three native arrays (SettingInfo entries, list key/value
                    // entries and dependency entries). Element n of each array is read at its
                    // start address plus n times this size.
                    var offset = Marshal.SizeOf(typeof (SettingInfo));
                    var keyValueOffset = Marshal.SizeOf(typeof (ListKeyValue));
                    var dependentOffset = Marshal.SizeOf(typeof (DependencySettingss));
                    // Each pass reads the SettingInfo at the current cursor and builds one Setting
                    // from it. Only after every read of that entry does it move the cursor on by
                    // one SettingInfo size.
                    for (var i = 0; i < currentDeviceSettings.SettingCount; i++)
                    {
                        var outSetting = new Setting();
                        // deviceSettings keeps the marshalled copy per index so that the decoded
                        // CurrentValue and the ValidationRule can be stored beside each
                        // SettingInfo; only outSetting is returned.
                        deviceSettings[i].SettingInfo =(SettingInfo)Marshal.PtrToStructure(currentDeviceSettings.SettingInfos, typeof (SettingInfo));
                        outSetting.Guid = deviceSettings[i].SettingInfo.Guid;
                        // Text fields arrive as native UTF-8 pointers and go through
                        // Helpers.Utf8ToUtf16String; flag and enum fields are copied as they are.
                        outSetting.SettingName = Helpers.Utf8ToUtf16String(deviceSettings[i].SettingInfo.SettingName);
                        outSetting.SubGroup = deviceSettings[i].SettingInfo.SubGroup;
                        outSetting.HelpText = Helpers.Utf8ToUtf16String(deviceSettings[i].SettingInfo.HelpText);
                        outSetting.ControlType = deviceSettings[i].SettingInfo.CntrlType;
                        outSetting.SettingDataType = deviceSettings[i].SettingInfo.SettingDataType;
                        outSetting.GroupName = Helpers.Utf8ToUtf16String(deviceSettings[i].SettingInfo.GroupName);
                        outSetting.GroupHelpText = Helpers.Utf8ToUtf16String(deviceSettings[i].SettingInfo.GroupHelpText);
                        outSetting.IsDeviceRestartRequired = deviceSettings[i].SettingInfo.IsDeviceRestart;
                        outSetting.IsWirelessConnected = deviceSettings[i].SettingInfo.IsWirelessConnect;
                        outSetting.IsDepedentSettingSupported = deviceSettings[i].SettingInfo.IsDepedentsetting;
                        outSetting.IsValidationSupported = deviceSettings[i].SettingInfo.IsValidationSupport;
                        outSetting.IsSettingProtected = deviceSettings[i].SettingInfo.IsSettingProtected;
                        outSetting.IsSettingProtectionEnabled = deviceSettings[i].SettingInfo.IsSettingProtectionEnabled;
                        outSetting.IsPcSetting = deviceSettings[i].SettingInfo.IsPCsetting;
                        outSetting.SettingVisibility = deviceSettings[i].SettingInfo.SettingVisibility;
                        // The value list is built only when ListSize is positive; for zero,
                        // SettingValues is not assigned here.
                        if (deviceSettings[i].SettingInfo.ListSize > 0)
                        {
                            outSetting.SettingValues = new List<ISettingValues>();
                            for (var count = 0; count < deviceSettings[i].SettingInfo.ListSize; count++)
                            {
                                var indivSettingValue = new SettingValues();
                                // Reads the ListKeyValue at the cursor and then advances that
                                // cursor by one ListKeyValue size. The cursor lives in this
                                // deviceSettings entry, not in native memory.
                                var keyValue =
                                    (ListKeyValue)
                                        Marshal.PtrToStructure(deviceSettings[i].SettingInfo.ListKeyValues,
                                            typeof (ListKeyValue));
                                // The IntPtr is cast to long in a 64-bit process and to int in a
                                // 32-bit one, matching the pointer width. An explicit
                                // IntPtr-to-int cast throws OverflowException in a 64-bit process
                                // when the address does not fit in 32 bits. For example, if
                                // ListKeyValue marshals to 24 bytes, an entry at 0x1000 moves the
                                // cursor to 0x1018.
                                if (Environment.Is64BitProcess)
                                    deviceSettings[i].SettingInfo.ListKeyValues = new IntPtr((long) deviceSettings[i].SettingInfo.ListKeyValues + keyValueOffset);
                                else
                                    deviceSettings[i].SettingInfo.ListKeyValues = new IntPtr((int)deviceSettings[i].SettingInfo.ListKeyValues + keyValueOffset);

                                indivSettingValue.Key = keyValue.Key;
                                // A zero Value pointer leaves Value unassigned instead of being
                                // decoded.
                                if(keyValue.Value != IntPtr.Zero)
                                    indivSettingValue.Value = Helpers.Utf8ToUtf16String(keyValue.Value);
                                indivSettingValue.DependentCount = keyValue.DependentCount;
                                // Dependencies are read only when the pointer is non-zero, and the
                                // loop runs DependentCount times; a count of zero gives an empty
                                // list.
                                if ( keyValue.DependencySeting != IntPtr.Zero)
                                {
                                    indivSettingValue.DependencySettings = new List<IDependencySetting>();
                                    for (var depCount = 0; depCount < indivSettingValue.DependentCount; depCount++)
                                    {
                                        
                                        var dependentSetting = new DependencySetting();
                                        var deviceDependencySetting = (DependencySettingss)Marshal.PtrToStructure(keyValue.DependencySeting,typeof(DependencySettingss));
                                        // keyValue is a local copy made by PtrToStructure, so
                                        // moving its DependencySeting pointer leaves the native
                                        // list unchanged. The IntPtr + int operator used here
                                        // works at either pointer width, unlike the explicit casts
                                        // used elsewhere.
                                        keyValue.DependencySeting += dependentOffset;
                                        dependentSetting.EnableFlag = deviceDependencySetting.EnableFlag;
                                        dependentSetting.Guid = deviceDependencySetting.Guid;
                                        indivSettingValue.DependencySettings.Add(dependentSetting);
                                    }
                                }
                                outSetting.SettingValues.Add(indivSettingValue);
                            }
                        }

                        // A zero CurrentValue pointer leaves outSetting.CurrentValue unset. For
                        // Byte, one byte is copied and written as a decimal string, so a byte of 7
                        // becomes "7". For String, the UTF-8 text is decoded. For any other data
                        // type neither branch runs, and the unassigned
                        // deviceSettings[i].CurrentValue is copied.
                        if (deviceSettings[i].SettingInfo.CurrentValue != IntPtr.Zero)
                        {
                            if (deviceSettings[i].SettingInfo.SettingDataType == DataType.Byte)
                            {
                                var temp = new byte[1];
                                Marshal.Copy(deviceSettings[i].SettingInfo.CurrentValue, temp, 0, 1);
                                deviceSettings[i].CurrentValue = Convert.ToString(temp[0]);
                            }
                            else if (deviceSettings[i].SettingInfo.SettingDataType == DataType.String)
                            {
                                deviceSettings[i].CurrentValue = Helpers.Utf8ToUtf16String(deviceSettings[i].SettingInfo.CurrentValue);
                            }

                            outSetting.CurrentValue = deviceSettings[i].CurrentValue;
                        }

                        // The ValidationRules pointer is dereferenced only when
                        // IsValidationSupport is set, and its four fields are copied into a
                        // managed Validations object.
                        if (deviceSettings[i].SettingInfo.IsValidationSupport)
                        {
                            var validationRule =
                                (ValidationRule)
                                    Marshal.PtrToStructure(deviceSettings[i].SettingInfo.ValidationRules, typeof (ValidationRule));
                            deviceSettings[i].ValidationRule = validationRule;
                            outSetting.ValidationRules = new Validations
                            {
                                MinLength = validationRule.MinLength,
                                MaxLength = validationRule.MaxLength,
                                RegexExp = validationRule.RegexExp,
                                ErrorMessage = validationRule.ErrorMessage
                            };
                        }

                        // Moves to the next SettingInfo only after every read of the current one,
                        // because the read at the top of the loop uses this cursor.
                        if (Environment.Is64BitProcess)
                            currentDeviceSettings.SettingInfos = new IntPtr((long)currentDeviceSettings.SettingInfos + offset);
                        else
                            currentDeviceSettings.SettingInfos = new IntPtr((int)currentDeviceSettings.SettingInfos + offset);
                        settings.Add(outSetting);
                    }
                }
            }
            catch (Exception e)
            {
                settings = null;
                // The new exception carries only the original message text, not the inner
                // exception or its stack trace. The finally block still frees the native buffer
                // before the exception leaves.
                throw new Exception("Exception while reading settings from device: " + e.Message);
            }
            finally
            {
                // Runs on success and on failure. It receives the start address from the native
                // getter, or IntPtr.Zero when the getter returned nothing or threw.
                Helpers.NativeProvider.FreeDeviceSettings(pDeviceSettings);
            }
            return settings;
        }

        /// <summary>
        /// Packs each setting's Guid, data type, visibility and current value into a contiguous
        /// SettingInfo array in HGlobal memory, points a DeviceSettingss header at it, and returns
        /// the status from SetSettings. List order sets buffer order: setting n lands at n times
        /// the SettingInfo size. A null settings list throws at settings.Count, before the try, so
        /// that exception is not wrapped.
        /// </summary>
        internal static DeviceStatus UpdateSettingsToDevice(ushort deviceId, List<ISetting> settings)
        {
            var returnValue = DeviceStatus.NoInformation;
            var deviceSettings = new DeviceSettingss();
            var settingsInfoOffset = Marshal.SizeOf(typeof (SettingInfo));
            // One header plus settings.Count SettingInfo slots. With an empty list the array
            // buffer has size zero and SettingCount is sent as 0.
            var pDeviceSettingsBuffer = Marshal.AllocHGlobal(Marshal.SizeOf(typeof (DeviceSettingss)));
            // Managed mirror of what is written to the buffer, kept so the finally block can free
            // every CurrentValue pointer in it. Slots the loop has not reached keep IntPtr.Zero,
            // which FreeHGlobal ignores.
            var updatedSettings = new SettingInfo[settings.Count];
            var updatedSettingsBuffer = Marshal.AllocHGlobal(Marshal.SizeOf(typeof (SettingInfo)) * settings.Count);
            var index = 0;
            try
            {
                foreach (var setting in settings)
                {
                    updatedSettings[index] = new SettingInfo();
                    updatedSettings[index].Guid = setting.Guid;
                    updatedSettings[index].SettingDataType = setting.SettingDataType;
                    updatedSettings[index].SettingVisibility = setting.SettingVisibility;

                    // A null CurrentValue is replaced with an empty string on the caller's own
                    // object, so the caller sees this change after the call. An empty Byte value
                    // is written as 0.
                    if (setting.CurrentValue == null)
                        setting.CurrentValue = string.Empty;

                    // Byte values go out as a buffer holding an Int32. Marshal.SizeOf of the boxed
                    // int length is 4 whatever the string holds, and WriteInt32 fills exactly
                    // those 4 bytes. A non-empty string is parsed with Convert.ToInt16, and the
                    // result is widened to Int32 for the write.
                    if (setting.SettingDataType == DataType.Byte)
                    {
                        updatedSettings[index].CurrentValue =
                            Marshal.AllocHGlobal(Marshal.SizeOf(setting.CurrentValue.Length));
                        Marshal.WriteInt32(updatedSettings[index].CurrentValue,
                            setting.CurrentValue.Length == 0 ? 0 : Convert.ToInt16(setting.CurrentValue + '\0'));
                    }
                    else
                    {
                        // Other types are sent as a NUL-terminated UTF-8 copy from
                        // Helpers.Utf16ToUtf8String. FreeSettingsCurrentValue later releases that
                        // pointer with FreeHGlobal, the same as the byte buffers.
                        updatedSettings[index].CurrentValue =
                            Helpers.Utf16ToUtf8String(setting.CurrentValue + '\0');
                    }

                    // fDeleteOld is false because each slot is freshly allocated memory with no
                    // earlier structure in it to release.
                    Marshal.StructureToPtr(updatedSettings[index], updatedSettingsBuffer + (index*settingsInfoOffset),
                        false);
                    index++;
                }

                //Hook completed buffer to main settings structure
                deviceSettings.SettingCount = (uint) settings.Count;
                deviceSettings.SettingInfos = updatedSettingsBuffer;

                //Write to native structure
                Marshal.StructureToPtr(deviceSettings, pDeviceSettingsBuffer, false);
                // SetSettings reads the header, and through it the array and every value buffer,
                // during the call; these are freed only after it returns.
                returnValue = Helpers.NativeProvider.SetSettings(deviceId, pDeviceSettingsBuffer);
            }
            catch (Exception e)
            {
                throw new Exception("Exception while applying settings to the device: " + e.Message);
            }
            finally
            {
                // The per-setting value buffers are released first, while updatedSettings still
                // lists them, then the array and the header. The same frees run when marshalling
                // or the native call throws.
                FreeSettingsCurrentValue(updatedSettings);
                Marshal.FreeHGlobal(updatedSettingsBuffer);
                Marshal.FreeHGlobal(pDeviceSettingsBuffer);
            }
            return returnValue;
        }


        /// <summary>
        /// Reads the buttons whose events can be taken over. A ButtonTakeOverEvent header gives a
        /// count and a pointer to ButtonTakeOverEventInfo entries. Each entry has a key, a display
        /// value and an optional array of ButtonTakeOverEventType key/value pairs, which become the
        /// Actions dictionary; Name comes from ButtonTypeValue and Id from ButtonTypeKey.
        /// </summary>
        internal static List<IConfigurableButton> ReadRemoteMmiSettings(ushort deviceId)
        {
            var take = new List<IConfigurableButton>();
            var pGetTakeOverList = IntPtr.Zero;
            try
            {
                pGetTakeOverList = Helpers.NativeProvider.GetSupportedButtonEvents(deviceId);

                if (pGetTakeOverList != IntPtr.Zero)
                {
                    var takeOverEvents = (ButtonTakeOverEvent)Marshal.PtrToStructure(pGetTakeOverList, typeof (ButtonTakeOverEvent));
                    var condition = new ButtonTakeOverEventInfo[takeOverEvents.ButtonEventCount];
                    var typeOffset = Marshal.SizeOf(typeof (ButtonTakeOverEventInfo));
                    var eventTypeOffset = Marshal.SizeOf(typeof (ButtonTakeOverEventType));

                    for (var i = 0; i < takeOverEvents.ButtonEventCount; i++)
                    {
                        var settings = new ConfigurableButton();
                        // Reads the entry under the header's cursor, which advances by one
                        // ButtonTakeOverEventInfo size at the end of each pass.
                        condition[i] = (ButtonTakeOverEventInfo)Marshal.PtrToStructure(takeOverEvents.buttonTakeOverEventInfo, typeof (ButtonTakeOverEventInfo));
                        settings.Name = condition[i].ButtonTypeValue;
                        settings.Id = condition[i].ButtonTypeKey;

                        // A zero event-type pointer leaves Actions unassigned here. Otherwise
                        // ButtonEventTypeSize entries are read at a stride of one
                        // ButtonTakeOverEventType.
                        if (condition[i].buttonTakeOverEventType != IntPtr.Zero)
                        {
                            settings.Actions = new Dictionary<int, string>();
                            var eventType = new ButtonTakeOverEventType[condition[i].ButtonEventTypeSize];
                            for (var count = 0; count < condition[i].ButtonEventTypeSize; count++)
                            {
                                eventType[count] = (ButtonTakeOverEventType)Marshal.PtrToStructure(condition[i].buttonTakeOverEventType, typeof (ButtonTakeOverEventType));
                                // Dictionary.Add throws on a repeated key. The catch below turns
                                // that into the wrapped exception, so one duplicate action key
                                // fails the whole read.
                                settings.Actions.Add(eventType[count].Key, eventType[count].Value);
                                if (Environment.Is64BitProcess)
                                    condition[i].buttonTakeOverEventType = new IntPtr((long) condition[i].buttonTakeOverEventType + eventTypeOffset);
                                else
                                    condition[i].buttonTakeOverEventType = new IntPtr((int)condition[i].buttonTakeOverEventType + eventTypeOffset);
                            }
                        }
                        take.Add(settings);
                        if (Environment.Is64BitProcess)
                            takeOverEvents.buttonTakeOverEventInfo = new IntPtr((long)takeOverEvents.buttonTakeOverEventInfo + typeOffset);
                        else
                            takeOverEvents.buttonTakeOverEventInfo = new IntPtr((int)takeOverEvents.buttonTakeOverEventInfo + typeOffset);
                    }
                }
            }
            catch (Exception e)
            {
                take = null;
                throw new Exception("Exception while Read Remote MMI Settings: " + e.Message);
            }
            finally
            {
                // The native list is returned to the provider whether or not reading succeeded,
                // including when the pointer is still IntPtr.Zero.
                Helpers.NativeProvider.FreeButtonEvents(pGetTakeOverList);
            }
            return take;
        }

        /// <summary>
        /// Builds the same three-level structure that ReadRemoteMmiSettings reads, but from the
        /// caller's buttons. It passes the structure to GetButtonFocus when isUpdateButtonFocus is
        /// true, or to ReleaseButtonFocus when it is false. With a null or empty list nothing is
        /// allocated and the native call gets IntPtr.Zero.
        /// </summary>
        internal static DeviceStatus UpdateOrClearButtonFocus(ushort deviceId, bool isUpdateButtonFocus, List<IConfigurableButton> configurableButtons)
        {
            var returnValue = DeviceStatus.DeviceUnknown;
            var takeOver = new ButtonTakeOverEvent();
            var pTakeOverEvents = IntPtr.Zero;
            var pBuffer = IntPtr.Zero;
            try
            {
                if (configurableButtons != null && configurableButtons.Any())
                {
                    pTakeOverEvents = Marshal.AllocHGlobal(Marshal.SizeOf(typeof (ButtonTakeOverEvent)));
                    var takeOverOffset = Marshal.SizeOf(typeof (ButtonTakeOverEvent));
                    // condition holds the managed values, so fields can be set on each element
                    // before it is copied into pBuffer at i times the entry size.
                    var condition = new ButtonTakeOverEventInfo[configurableButtons.Count];
                    pBuffer = Marshal.AllocHGlobal(Marshal.SizeOf(typeof (ButtonTakeOverEventInfo)) * configurableButtons.Count);
                    var outputOffset = Marshal.SizeOf(typeof (ButtonTakeOverEventInfo));

                    for (var i = 0; i < configurableButtons.Count; i++)
                    {
                        condition[i].ButtonTypeKey = (ushort) configurableButtons[i].Id;
                        if (configurableButtons[i].Actions != null && configurableButtons[i].Actions.Count > 0)
                        {
                            // Every action of the button is marshalled, one ButtonTakeOverEventType
                            // each, so ButtonEventTypeSize matches what the native side reads.
                            condition[i].ButtonEventTypeSize = configurableButtons[i].Actions.Count;
                            var typeOffset = Marshal.SizeOf(typeof (ButtonTakeOverEventType));
                            condition[i].buttonTakeOverEventType = Marshal.AllocHGlobal(typeOffset * condition[i].ButtonEventTypeSize);
                            for (var j = 0; j < condition[i].ButtonEventTypeSize; j++)
                            {
                                // Only each action's Key is written; the dictionary's string
                                // values are not marshalled. ElementAt(j) takes the keys in the
                                // dictionary's enumeration order.
                                var ptype = new ButtonTakeOverEventType
                                {
                                    Key = (ushort) configurableButtons[i].Actions.ElementAt(j).Key
                                };
                                Marshal.StructureToPtr(ptype, condition[i].buttonTakeOverEventType + (j*typeOffset), false);
                            }
                        }
                        // A button without actions keeps the default element values, a
                        // ButtonEventTypeSize of 0 and a zero event-type pointer, when it is
                        // written.
                        Marshal.StructureToPtr(condition[i], pBuffer + (i*outputOffset), false);
                    }
                    // ButtonEventCount is the full list length, and every button's
                    // ButtonTakeOverEventInfo slot is written, with or without actions.
                    takeOver.ButtonEventCount = configurableButtons.Count;
                    takeOver.buttonTakeOverEventInfo = pBuffer;
                    Marshal.StructureToPtr(takeOver, pTakeOverEvents, false);
                }

                // Runs even for a null or empty list, so requesting or releasing focus with no
                // buttons still reaches the native layer, with a zero pointer.
                returnValue = isUpdateButtonFocus
                    ? Helpers.NativeProvider.GetButtonFocus(deviceId, pTakeOverEvents)
                    : Helpers.NativeProvider.ReleaseButtonFocus(deviceId, pTakeOverEvents);
            }
            catch (Exception e)
            {
                throw new Exception("Exception while Update / Clear ButtonFocus: " + e.Message);
            }
            finally
            {
                // Frees the entry array and the header. FreeHGlobal does nothing for IntPtr.Zero,
                // so the empty-list path needs no separate check.
                Marshal.FreeHGlobal(pBuffer);
                Marshal.FreeHGlobal(pTakeOverEvents);
            }
            return returnValue;
        }

        /// <summary>
        /// Returns the devices paired with the given device as BluetoothDevice objects, each built
        /// from a MacAddress made from DeviceBTAddr, plus the name and the connection flag. Any
        /// failure while reading an entry discards the whole list and surfaces as a wrapped
        /// exception, unlike GetAllDevicesInPairingMode, which skips entries that fail.
        /// </summary>
        internal static List<IBluetoothDevice> GetPairingList(ushort deviceId)
        {
            var outputList = new List<IBluetoothDevice>();
            var listBuffer = IntPtr.Zero;
            try
            {
                listBuffer = Helpers.NativeProvider.GetPairingList(deviceId);
                if (listBuffer != IntPtr.Zero)
                {
                    var pairingList = (FenlarioPairingList) Marshal.PtrToStructure(listBuffer, typeof (FenlarioPairingList));
                    var pairedDevices = new FenlarioPairedDevice[pairingList.PairedDeviceCount];
                    var deviceInfoOffset = Marshal.SizeOf(typeof (FenlarioPairedDevice));
                    for (var i = 0; i < Convert.ToInt32(pairingList.PairedDeviceCount); i++)
                    {
                        // The entry is read before the cursor moves, so entry i comes from the
                        // start address plus i times the FenlarioPairedDevice size.
                        pairedDevices[i] = (FenlarioPairedDevice) Marshal.PtrToStructure(pairingList.PairedDeviceInfo, typeof (FenlarioPairedDevice));
                        if (Environment.Is64BitProcess)
                            pairingList.PairedDeviceInfo = new IntPtr((long) pairingList.PairedDeviceInfo + deviceInfoOffset);
                        else
                            pairingList.PairedDeviceInfo = new IntPtr((int)pairingList.PairedDeviceInfo + deviceInfoOffset);
                        outputList.Add(new BluetoothDevice
                        {
                            BluetoothAddress = new MacAddress(pairedDevices[i].DeviceBTAddr),
                            Name = pairedDevices[i].DeviceName,
                            IsConnected = pairedDevices[i].IsConnected
                        });
                    }
                }
            }
            catch (Exception e)
            {
                outputList = null;
                throw new Exception("Exception while Read Pairing List: " + e.Message);
            }
            finally
            {
                Helpers.NativeProvider.FreePairingList(listBuffer);
            }
            return outputList;
        }


        /// <summary>
        /// Retrieves the list of all bluetooth devices in pairing mode.
        /// </summary>
        /// <param name="deviceId">The device identifier.</param>
        /// <returns></returns>
        internal static List<IBluetoothDevice> GetAllDevicesInPairingMode(ushort deviceId)
        {
            var outputList = new List<IBluetoothDevice>();
            // Uses the same FenlarioPairingList layout as GetPairingList but with no outer try. A
            // failure while reading the header or marshalling an entry reaches the caller
            // unwrapped.
            var listBuffer = Helpers.NativeProvider.GetSearchDeviceList(deviceId);

            if (listBuffer != IntPtr.Zero)
            {
                var pairingList = (FenlarioPairingList) Marshal.PtrToStructure(listBuffer, typeof (FenlarioPairingList));
                var pairedDevices = new FenlarioPairedDevice[pairingList.PairedDeviceCount];
                var deviceInfoOffset = Marshal.SizeOf(typeof (FenlarioPairedDevice));
                for (var i = 0; i < pairingList.PairedDeviceCount; i++)
                {
                    pairedDevices[i] = (FenlarioPairedDevice) Marshal.PtrToStructure(pairingList.PairedDeviceInfo, typeof (FenlarioPairedDevice));
                    // Only building the BluetoothDevice is guarded. An entry that fails there is
                    // left out and the loop goes on, because the cursor advance below sits outside
                    // the try.
                    try
                    {
                        outputList.Add(new BluetoothDevice
                        {
                            BluetoothAddress = new MacAddress(pairedDevices[i].DeviceBTAddr),
                            Name = pairedDevices[i].DeviceName,
                            IsConnected = pairedDevices[i].IsConnected
                        });
                    }
                    catch
                    {
                    }
                    if (Environment.Is64BitProcess)
                        pairingList.PairedDeviceInfo = new IntPtr((long) pairingList.PairedDeviceInfo + deviceInfoOffset);
                    else
                        pairingList.PairedDeviceInfo = new IntPtr((int)pairingList.PairedDeviceInfo + deviceInfoOffset);
                }
            }
            return outputList;
        }

        /// <summary>
        /// Gets the latest firmware.
        /// </summary>
        /// <param name="deviceId">The device identifier.</param>
        /// <param name="authorizationKey">The authorization key.</param>
        /// <returns></returns>
        internal static IFirmware GetLatestFirmware(ushort deviceId, string authorizationKey)
        {
            // A Firmware object is returned even when the native call gives nothing; in that case
            // all its fields keep their defaults.
            var versionInfo = new Firmware();
            var firmWareBuffer = Helpers.NativeProvider.GetLatestFirmwareInformation(deviceId, authorizationKey);
            if (firmWareBuffer != IntPtr.Zero)
            {
                var firmWare = (FirmwareInformation) Marshal.PtrToStructure(firmWareBuffer, typeof (FirmwareInformation));
                try
                {
                    // The fields are filled in order inside one try, so a version string that
                    // System.Version cannot parse leaves Version and every later field unset, with
                    // no error reported. "1.4.2" parses to major 1, minor 4, build 2, while a
                    // single component such as "5" throws.
                    versionInfo.Version = new Version(Marshal.PtrToStringAnsi(firmWare.Version));

                    versionInfo.Stage = Marshal.PtrToStringAnsi(firmWare.Stage);
                    versionInfo.Size = Marshal.PtrToStringAnsi(firmWare.FileSize);
                    versionInfo.ReleaseDate = Marshal.PtrToStringAnsi(firmWare.ReleaseDate);
                    // ReleaseNotes is decoded as UTF-16 with PtrToStringUni, while the other four
                    // strings are read as ANSI.
                    versionInfo.ReleaseNotes = Marshal.PtrToStringUni(firmWare.ReleaseNotes);
                }
                catch
                {
                }
            }
            // Called also when firmWareBuffer is IntPtr.Zero.
            Helpers.NativeProvider.FreeFirmwareInfo(firmWareBuffer);
            return versionInfo;
        }

        /// <summary>
        /// Gets all firmware.
        /// </summary>
        /// <param name="deviceId">The device identifier.</param>
        /// <param name="authorizationKey">The authorization key.</param>
        /// <returns></returns>
        internal static List<IFirmware> GetAllFirmwares(ushort deviceId, string authorizationKey)
        {
            // Reads a FirmwareList of Count FirmwareInformation entries at a stride of one
            // FirmwareInformation size and converts each as GetLatestFirmware does. An entry whose
            // fields fail to convert is dropped entirely, since Add is the last step of its try. A
            // zero FirmwareInfo pointer yields an empty list.
            var firmware = new List<IFirmware>();
            var temp = Helpers.NativeProvider.GetAllFirmwareInformation(deviceId, authorizationKey);
            if (temp != IntPtr.Zero)
            {
                var firmwarelist = (FirmwareList) Marshal.PtrToStructure(temp, typeof (FirmwareList));
                if (firmwarelist.FirmwareInfo != IntPtr.Zero)
                {
                    var offset = Marshal.SizeOf(typeof (FirmwareInformation));
                    var firmwareinfo = new FirmwareInformation[firmwarelist.Count];
                    for (var i = 0; i < firmwarelist.Count; i++)
                    {
                        try
                        {
                            firmwareinfo[i] = (FirmwareInformation) Marshal.PtrToStructure(firmwarelist.FirmwareInfo,typeof (FirmwareInformation));
                            IFirmware versionInfo = new Firmware();
                            versionInfo.Version = new Version(Marshal.PtrToStringAnsi(firmwareinfo[i].Version));
                            versionInfo.Stage = Marshal.PtrToStringAnsi(firmwareinfo[i].Stage);
                            versionInfo.Size = Marshal.PtrToStringAnsi(firmwareinfo[i].FileSize);
                            versionInfo.ReleaseDate = Marshal.PtrToStringAnsi(firmwareinfo[i].ReleaseDate);
                            versionInfo.ReleaseNotes = Marshal.PtrToStringUni(firmwareinfo[i].ReleaseNotes);
                            firmware.Add(versionInfo);
                        }
                        catch
                        {
                        }
                        // The advance sits outside the try so an entry that fails to parse still
                        // moves the cursor to the next one.
                        if (Environment.Is64BitProcess)
                            firmwarelist.FirmwareInfo = new IntPtr((long) firmwarelist.FirmwareInfo + offset);
                        else
                            firmwarelist.FirmwareInfo = new IntPtr((int)firmwarelist.FirmwareInfo + offset);
                    }
                }
            }
            // The list is handed back through its start pointer temp; firmwarelist only holds an
            // advanced copy of the array pointer.
            Helpers.NativeProvider.FreeFirmwareInfoList(temp);
            return firmware;
        }

        /// <summary>
        /// Gets the failed setting names.
        /// </summary>
        /// <param name="deviceId">The device identifier.</param>
        /// <returns></returns>
        internal static List<IFailedSetting> GetFailedSettingNames(ushort deviceId)
        {
            var settingNames = new List<IFailedSetting>();
            var failedSettings = Helpers.NativeProvider.GetFailedSettingNames(deviceId);
            if (failedSettings != IntPtr.Zero)
            {
                var settings = (FailedSettings) Marshal.PtrToStructure(failedSettings, typeof (FailedSettings));
                // Names points to an array of string pointers, so the stride is the pointer size:
                // 8 bytes in a 64-bit process, 4 in a 32-bit one. Each pass reads the slot's
                // pointer with ReadIntPtr, then decodes the ANSI string it points to.
                var offset = Marshal.SizeOf(typeof (IntPtr));
                for (var i = 0; i < settings.Count; i++)
                {
                    var intptr = Marshal.ReadIntPtr(settings.Names);
                    try
                    {
                        // A name that fails to decode is skipped, and the cursor still advances.
                        settingNames.Add(new FailedSetting {Name = Marshal.PtrToStringAnsi(intptr)});
                    }
                    catch
                    {
                    }
                    if (Environment.Is64BitProcess)
                        settings.Names = new IntPtr((long) settings.Names + offset);
                    else
                        settings.Names = new IntPtr((int)settings.Names + offset);
                }
            }
            Helpers.NativeProvider.FreeFailedSettings(failedSettings);
            // ToList returns a new list with the same elements.
            return settingNames.ToList();
        }

        /// <summary>
        /// Frees every CurrentValue in the array with FreeHGlobal, so each pointer has to be
        /// HGlobal memory or IntPtr.Zero. UpdateSettingsToDevice calls this from its finally block
        /// for every slot, filled or not.
        /// </summary>
        internal static void FreeSettingsCurrentValue(SettingInfo[] settingsInfo)
        {
            foreach (var setting in settingsInfo)
                Marshal.FreeHGlobal(setting.CurrentValue);
        }

        /// <summary>
        /// Gets the multi ESN.
        /// </summary>
        /// <param name="deviceId">The device identifier.</param>
        /// <returns></returns>
        internal static List<IElectronicSerialNumber> GetMultiESN(ushort deviceId)
        {
            // Reads a MapIntString holding length MapEntryIntString entries and turns each
            // key/value pair into an ElectronicSerialNumber. A zero map pointer gives an empty
            // list.
            var esnList = new List<IElectronicSerialNumber>();
            var mapintstring = Helpers.NativeProvider.GetMultiESN(deviceId);
            if (mapintstring != IntPtr.Zero)
            {
                var map = (MapIntString) Marshal.PtrToStructure(mapintstring, typeof (MapIntString));
                var mapentry = Marshal.SizeOf(typeof (MapEntryIntString));
                for (var i = 0; i < map.length; i++)
                {
                    var mapEntryIntString = (MapEntryIntString)Marshal.PtrToStructure(map.entries, typeof(MapEntryIntString));
                    esnList.Add(new ElectronicSerialNumber { Key = mapEntryIntString.key, Value= mapEntryIntString.value });
                    if (Environment.Is64BitProcess)
                        map.entries = new IntPtr((long)map.entries + mapentry);
                    else
                        map.entries = new IntPtr((int)map.entries + mapentry);
                }
            }
            // FreeMap receives the header pointer, not the advanced entries cursor, and is called
            // also when that pointer is IntPtr.Zero.
            Helpers.NativeProvider.FreeMap(mapintstring);
            return esnList;
        }
            
        /// <summary>
        /// bands is passed by reference to the native call, and the loop uses the value it holds
        /// afterwards as the number of EqualizerBands entries in gainbands. Entries are read only
        /// when the status is ReturnOk; otherwise the list stays empty and the status goes to
        /// Helpers.CheckDeviceStatusForExceptions.
        /// </summary>
        internal static List<IEqualizerBand> GetEqualizerParameters(ushort deviceId, ref int bands)
        {
            var gainbands = IntPtr.Zero;
            var eqbands = new List<IEqualizerBand>();
            var tempStatus = Helpers.NativeProvider.GetEqualizerParameters(deviceId,out gainbands, ref bands);
            if (tempStatus == DeviceStatus.ReturnOk)
            {
                var eqSize = Marshal.SizeOf(typeof (EqualizerBands));
                // A separate cursor keeps gainbands at the array start, which is the address
                // FreeHGlobal needs.
                var gainCursor = gainbands;
                for (var i = 0; i < bands; i++)
                {
                    var equalizerBands = (EqualizerBands) Marshal.PtrToStructure(gainCursor, typeof (EqualizerBands));
                    eqbands.Add(new EqualizerBand
                    {
                        CenterFrequency=equalizerBands.centerFrequency,
                        CurrentGain=equalizerBands.currentGain,
                        MaxGain = equalizerBands.maxGain
                    });
                    if (Environment.Is64BitProcess)
                        gainCursor = new IntPtr((long)gainCursor + eqSize);
                    else
                        gainCursor = new IntPtr((int)gainCursor + eqSize);
                }
            }
            // Freed before the status check, so the buffer is released whether or not that check
            // throws.
            Marshal.FreeHGlobal(gainbands);
            Helpers.CheckDeviceStatusForExceptions(tempStatus);
            return eqbands;
        }

        /// <summary>
        /// Copies maxGain into an unmanaged float buffer of maxGain.Length times the size of a
        /// float; for example, 5 gains take 20 bytes. bands is passed as given and is not compared
        /// with the array length. The buffer is freed after the native call returns.
        /// </summary>
        internal static DeviceStatus SetEqualizerParameters(ushort deviceId, float[] maxGain, int bands)
        {
            var gainbands = Marshal.AllocHGlobal((maxGain.Length) * Marshal.SizeOf(typeof(float)));
            Marshal.Copy(maxGain, 0, gainbands, maxGain.Length);
            var returnValue = Helpers.NativeProvider.SetEqualizerParameters(deviceId, gainbands, bands);
            Marshal.FreeHGlobal(gainbands);
            return returnValue;
        }

        /// <summary>
        /// Reads count RemoteMmiDefinition entries. Each definition's input, priority and LED
        /// sequence bit masks become dictionaries keyed by the flag's numeric value with the enum
        /// name as text, and the set colour outputs become a list. Every exception is swallowed, so
        /// a failure part-way returns the entries read so far, and the native status is then
        /// checked by Helpers.CheckDeviceStatusForExceptions.
        /// </summary>
        internal static List<IRemoteMmiv2Configuration> ReadRemoteMmiV2Settings(ushort deviceId)
        {
            var outputStatus = DeviceStatus.DeviceUnknown;
            var remoteMmiTypes = IntPtr.Zero;
            var settings = new List<IRemoteMmiv2Configuration>();
            try
            {
                int count;
                outputStatus = Helpers.NativeProvider.GetRemoteMmiv2Types(deviceId, out remoteMmiTypes, out count);
                // remoteMmiDefinition is the moving cursor; remoteMmiTypes keeps the start address
                // for FreeRemoteMmiTypes.
                var remoteMmiDefinition = remoteMmiTypes;
                // The array is walked only when the pointer is non-zero and the status is
                // ReturnOk.
                if (remoteMmiTypes != IntPtr.Zero && outputStatus == DeviceStatus.ReturnOk)
                {
                    var remoteMmiDefinitionSize = Marshal.SizeOf(typeof (RemoteMmiDefinition));
                    for (var i = 0; i < count; i++)
                    {
                        var outputSetting = new RemoteMmiv2Configuration();
                        var definition =
                            (RemoteMmiDefinition) Marshal.PtrToStructure(remoteMmiDefinition,
                                typeof (RemoteMmiDefinition));
                        // Type is stored twice: as its integer value and as its enum name.
                        outputSetting.Type = Convert.ToInt32(definition.Type);
                        outputSetting.Name = definition.Type.ToString();

                        // RemoteMmiInputs
                        outputSetting.RemoteMmiInputs = new Dictionary<int, string>();
                        // NONE is added only when the mask equals it exactly. Each other flag is
                        // added when all its bits are present, so one mask can give several
                        // entries: a mask with UP and TAP set adds both, each keyed by its enum
                        // value.
                        if (definition.InputMask== RemoteMmiInput.MMI_ACTION_NONE)
                            outputSetting.RemoteMmiInputs.Add(Convert.ToInt32(RemoteMmiInput.MMI_ACTION_NONE), RemoteMmiInput.MMI_ACTION_NONE.ToString());
                        if ((definition.InputMask & RemoteMmiInput.MMI_ACTION_UP) == RemoteMmiInput.MMI_ACTION_UP)
                            outputSetting.RemoteMmiInputs.Add(Convert.ToInt32(RemoteMmiInput.MMI_ACTION_UP), RemoteMmiInput.MMI_ACTION_UP.ToString());
                        if ((definition.InputMask & RemoteMmiInput.MMI_ACTION_DOWN) == RemoteMmiInput.MMI_ACTION_DOWN)
                            outputSetting.RemoteMmiInputs.Add(Convert.ToInt32(RemoteMmiInput.MMI_ACTION_DOWN), RemoteMmiInput.MMI_ACTION_DOWN.ToString());
                        if ((definition.InputMask & RemoteMmiInput.MMI_ACTION_TAP) == RemoteMmiInput.MMI_ACTION_TAP)
                            outputSetting.RemoteMmiInputs.Add(Convert.ToInt32(RemoteMmiInput.MMI_ACTION_TAP), RemoteMmiInput.MMI_ACTION_TAP.ToString());
                        if ((definition.InputMask & RemoteMmiInput.MMI_ACTION_DOUBLE_TAP) ==RemoteMmiInput.MMI_ACTION_DOUBLE_TAP)
                            outputSetting.RemoteMmiInputs.Add(Convert.ToInt32(RemoteMmiInput.MMI_ACTION_DOUBLE_TAP), RemoteMmiInput.MMI_ACTION_DOUBLE_TAP.ToString());
                        if ((definition.InputMask & RemoteMmiInput.MMI_ACTION_PRESS) == RemoteMmiInput.MMI_ACTION_PRESS)
                            outputSetting.RemoteMmiInputs.Add(Convert.ToInt32(RemoteMmiInput.MMI_ACTION_PRESS), RemoteMmiInput.MMI_ACTION_PRESS.ToString());
                        if ((definition.InputMask & RemoteMmiInput.MMI_ACTION_LONG_PRESS) ==RemoteMmiInput.MMI_ACTION_LONG_PRESS)
                            outputSetting.RemoteMmiInputs.Add(Convert.ToInt32(RemoteMmiInput.MMI_ACTION_LONG_PRESS), RemoteMmiInput.MMI_ACTION_LONG_PRESS.ToString());
                        if ((definition.InputMask & RemoteMmiInput.MMI_ACTION_X_LONG_PRESS) == RemoteMmiInput.MMI_ACTION_X_LONG_PRESS)
                            outputSetting.RemoteMmiInputs.Add(Convert.ToInt32(RemoteMmiInput.MMI_ACTION_X_LONG_PRESS), RemoteMmiInput.MMI_ACTION_X_LONG_PRESS.ToString());

                        // RemoteMmiPriority
                        outputSetting.RemoteMmiPriority= new Dictionary<int,string>();
                        // Priority follows the same rule as the inputs: an exact match for NONE,
                        // and a bit test for LOW and HIGH.
                        if (definition.PriorityMask == RemoteMmiPriority.MMI_PRIORITY_NONE)
                            outputSetting.RemoteMmiPriority.Add(Convert.ToInt32(RemoteMmiPriority.MMI_PRIORITY_NONE), RemoteMmiPriority.MMI_PRIORITY_NONE.ToString());
                        if ((definition.PriorityMask & RemoteMmiPriority.MMI_PRIORITY_LOW) == RemoteMmiPriority.MMI_PRIORITY_LOW)
                            outputSetting.RemoteMmiPriority.Add(Convert.ToInt32(RemoteMmiPriority.MMI_PRIORITY_LOW), RemoteMmiPriority.MMI_PRIORITY_LOW.ToString());
                        if ((definition.PriorityMask & RemoteMmiPriority.MMI_PRIORITY_HIGH) == RemoteMmiPriority.MMI_PRIORITY_HIGH)
                            outputSetting.RemoteMmiPriority.Add(Convert.ToInt32(RemoteMmiPriority.MMI_PRIORITY_HIGH), RemoteMmiPriority.MMI_PRIORITY_HIGH.ToString());

                        // RemoteMmiSequence
                        outputSetting.RemoteMmiSequence = new Dictionary<int,string>();
                        // The sequence flags, OFF included, are all bit-tested; there is no
                        // exact-match case here.
                        if ((definition.SequenceMask & RemoteMmiSequence.MMI_LED_SEQUENCE_OFF) ==RemoteMmiSequence.MMI_LED_SEQUENCE_OFF)
                            outputSetting.RemoteMmiSequence.Add(Convert.ToInt32(RemoteMmiSequence.MMI_LED_SEQUENCE_OFF), RemoteMmiSequence.MMI_LED_SEQUENCE_OFF.ToString());
                        if ((definition.SequenceMask & RemoteMmiSequence.MMI_LED_SEQUENCE_ON) ==RemoteMmiSequence.MMI_LED_SEQUENCE_ON)
                            outputSetting.RemoteMmiSequence.Add(Convert.ToInt32(RemoteMmiSequence.MMI_LED_SEQUENCE_ON), RemoteMmiSequence.MMI_LED_SEQUENCE_ON.ToString());
                        if ((definition.SequenceMask & RemoteMmiSequence.MMI_LED_SEQUENCE_SLOW) == RemoteMmiSequence.MMI_LED_SEQUENCE_SLOW)
                            outputSetting.RemoteMmiSequence.Add(Convert.ToInt32(RemoteMmiSequence.MMI_LED_SEQUENCE_SLOW), RemoteMmiSequence.MMI_LED_SEQUENCE_SLOW.ToString());
                        if ((definition.SequenceMask & RemoteMmiSequence.MMI_LED_SEQUENCE_FAST) == RemoteMmiSequence.MMI_LED_SEQUENCE_FAST)
                            outputSetting.RemoteMmiSequence.Add(Convert.ToInt32(RemoteMmiSequence.MMI_LED_SEQUENCE_FAST), RemoteMmiSequence.MMI_LED_SEQUENCE_FAST.ToString());

                        // RemoteMmiOutputs
                        outputSetting.RemoteMmiOutputs = new List<string>();
                        // Output colours are separate booleans, added in the fixed order red,
                        // blue, green.
                        if(definition.Output.Red)
                            outputSetting.RemoteMmiOutputs.Add("red");
                        if(definition.Output.Blue)
                            outputSetting.RemoteMmiOutputs.Add("blue");
                        if(definition.Output.Green)
                            outputSetting.RemoteMmiOutputs.Add("green");

                        settings.Add(outputSetting);
                        if (Environment.Is64BitProcess)
                            remoteMmiDefinition = new IntPtr((long) remoteMmiDefinition + remoteMmiDefinitionSize);
                        else
                            remoteMmiDefinition = new IntPtr((int)remoteMmiDefinition + remoteMmiDefinitionSize);
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // Releases the native array on every path, including after a swallowed exception.
                Helpers.NativeProvider.FreeRemoteMmiTypes(remoteMmiTypes);
            }
            // Runs after the free, so the native memory is released before this check can throw.
            // If an exception was thrown before GetRemoteMmiv2Types returned, outputStatus is
            // still DeviceUnknown when it is checked.
            Helpers.CheckDeviceStatusForExceptions(outputStatus);
            return settings;
        }
    }
}
