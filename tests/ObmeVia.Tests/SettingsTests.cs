/*
 * Tests device settings, equalizer, clock, modes and HID commands on the headset of a fresh
 * Session. The three GUID constants select single settings by id, and Value reads a setting's
 * current value back from a new GetSettings call, so assertions see what the device holds rather
 * than the caller's objects. SetSettings is checked as all-or-nothing: a batch with any invalid
 * entry fills GetFailedSettings and leaves every stored value unchanged. Several tests read back
 * through StandIn.Inspect or through Session properties what the calls changed on the device.
 */
using System;
using System.Linq;
using Xunit;

namespace ObmeVia.Tests
{
    public class SettingsTests
    {
        private const string Sidetone = "5c1e9a40-0001-4b6e-8d2f-3a1b7c9d0e01";
        private const string Ringtone = "5c1e9a40-0002-4b6e-8d2f-3a1b7c9d0e02";
        private const string DeviceName = "5c1e9a40-0003-4b6e-8d2f-3a1b7c9d0e03";

        /// <summary>
        /// Single throws if the GUID is missing or appears more than once, which fails the calling
        /// test.
        /// </summary>
        private static string Value(IDevice device, string guid) => device.GetSettings().Single(s => s.Guid == guid).CurrentValue;

        [Fact]
        public void J9_DeviceSettings()
        {
            using (var session = new Session())
            {
                var headset = session.Headset;
                var settings = headset.GetSettings();
                Assert.Equal(new[] { "Sidetone", "Ringtone", "Device name" }, settings.Select(s => s.SettingName));
                var ringtone = settings[1];
                Assert.Equal(ControlType.ComboBox, ringtone.ControlType);
                // Of the three settings, only Ringtone is flagged as a PC setting.
                Assert.Equal(new[] { false, true, false }, settings.Select(s => s.IsPcSetting));
                Assert.Equal(new[] { "0 Off", "1 Tone 1", "2 Tone 2" }, ringtone.SettingValues.Select(v => v.Key + " " + v.Value));
                // Choosing ringtone key 0 has one dependency, which disables the Sidetone setting;
                // key 2 has one dependency that enables its target.
                var dependency = ringtone.SettingValues[0].DependencySettings.Single();
                Assert.Equal(Sidetone, dependency.Guid);
                Assert.False(dependency.EnableFlag);
                Assert.True(ringtone.SettingValues[2].DependencySettings.Single().EnableFlag);
                var name = settings[2];
                Assert.Equal(DataType.String, name.SettingDataType);
                Assert.Equal(16, name.ValidationRules.MaxLength);
                Assert.Equal("^[A-Za-z0-9 ]*$", name.ValidationRules.RegexExp);
                // These are the factory values, which the FactoryReset at the end must restore.
                Assert.Equal(new[] { "1", "1", "My Headset" }, settings.Select(s => s.CurrentValue));
                Assert.False(headset.IsSettingProtectionEnabled);

                settings[0].CurrentValue = "0";
                settings[1].CurrentValue = "2";
                settings[2].CurrentValue = "Desk 4";
                // The objects returned by GetSettings are edited in place and sent back whole; the
                // name "Desk 4" is 6 characters and matches the letters, digits and spaces
                // pattern.
                Assert.Equal(DeviceStatus.ReturnOk, headset.SetSettings(settings));
                Assert.Equal(new[] { "0", "2", "Desk 4" }, headset.GetSettings().Select(s => s.CurrentValue));
                Assert.Empty(headset.GetFailedSettings());

                // Key 7 is not among the ringtone's keys 0 to 2, and the new name has 26
                // characters, over the MaxLength of 16.
                settings[1].CurrentValue = "7";
                settings[2].CurrentValue = "A name far too long for it";
                Assert.Equal(DeviceStatus.ReturnParameterFail, headset.SetSettings(settings));
                // Only the two invalid entries are listed; Sidetone, still "0", is valid and not
                // reported.
                Assert.Equal(new[] { "Ringtone", "Device name" }, headset.GetFailedSettings().Select(f => f.Name));
                // Because one invalid entry rejects the whole batch, the stored values are still
                // those of the earlier successful call.
                Assert.Equal(new[] { "0", "2", "Desk 4" }, headset.GetSettings().Select(s => s.CurrentValue));

                Assert.True(headset.IsFactoryResetSupported);
                headset.FactoryReset();
                // FactoryReset restores the three default values.
                Assert.Equal(new[] { "1", "1", "My Headset" }, headset.GetSettings().Select(s => s.CurrentValue));
            }
        }

        [Fact]
        public void GetSettingDetails_ReadsTheOneSetting()
        {
            using (var session = new Session())
            {
                // Fetching one setting by GUID returns a list with that single entry.
                var details = session.Headset.GetSettingDetails(Ringtone);
                Assert.Equal("Ringtone", details.Single().SettingName);
                // A successful lookup leaves the device's ErrorStatus at NoError.
                Assert.Equal(ErrorStatus.NoError, session.Headset.ErrorStatus);
            }
        }

        [Fact]
        public void NullCurrentValue_IsSentAsEmpty()
        {
            using (var session = new Session())
            {
                var name = session.Headset.GetSettingDetails(DeviceName);
                name[0].CurrentValue = null;
                Assert.Equal(DeviceStatus.ReturnParameterFail, session.Headset.SetSettings(name));
                // SetSettings replaces the null value with an empty string in the caller's own
                // object, as this assertion shows.
                Assert.Equal(string.Empty, name[0].CurrentValue);
                Assert.Equal("Device name", session.Headset.GetFailedSettings().Single().Name);
                // The empty device name is refused, so the stored name keeps its default.
                Assert.Equal("My Headset", Value(session.Headset, DeviceName));

                var sidetone = session.Headset.GetSettingDetails(Sidetone);
                sidetone[0].CurrentValue = null;
                Assert.Equal(DeviceStatus.ReturnOk, session.Headset.SetSettings(sidetone));
                // An empty Sidetone value is accepted, and the device then reports it as "0".
                Assert.Equal("0", Value(session.Headset, Sidetone));
            }
        }

        [Fact]
        public void J10_Equalizer()
        {
            using (var session = new Session())
            {
                var headset = session.Headset;
                Assert.True(headset.IsEqualizerSupported);
                headset.EnableEqualizer(true);
                Assert.True(headset.IsEqualizerEnabled);
                // Five gains are passed, together with the count 5.
                headset.SetEqualizerParameters(new[] { 3f, -2f, 0f, 1.5f, 6f }, 5);
                int count = 10;
                // count goes in as the caller's capacity (10) and comes back as the number of
                // bands actually returned (5).
                var bands = headset.GetEqualizerParameters(ref count);
                Assert.Equal(5, count);
                Assert.Equal(new[] { 125, 500, 1000, 4000, 8000 }, bands.Select(b => b.CenterFrequency));
                Assert.Equal(new[] { 3f, -2f, 0f, 1.5f, 6f }, bands.Select(b => b.CurrentGain));
                Assert.All(bands, b => Assert.Equal(12f, b.MaxGain));
                count = 2;
                // A capacity of 2 limits the result to the first two bands.
                Assert.Equal(2, headset.GetEqualizerParameters(ref count).Count);
            }
        }

        [Fact]
        public void J11_DateAndTime()
        {
            using (var session = new Session())
            {
                var headset = session.Headset;
                Assert.True(headset.IsSetDateTimeSupported);
                var time = new DateTime(2026, 12, 14, 9, 30, 15);
                headset.SetDateTime(time);
                // A time set with SetDateTime is read back unchanged through GetTimestamp.
                Assert.Equal(time, headset.GetTimestamp());
                var stamp = new DateTime(2040, 10, 1, 6, 45, 30, DateTimeKind.Utc);
                headset.SetTimestamp(stamp);
                Assert.Equal(stamp, headset.GetTimestamp());
            }
        }

        [Fact]
        public void J12_DeviceModesAndCommands()
        {
            // The detection flag is set on the factory before the service is created; without it,
            // the call near the end of this test returns the detection-disabled status, as the
            // next test shows.
            using (var session = new Session(f => f.DetectNonFenlarioDevice = true))
            {
                var headset = session.Headset;
                headset.SetWizardMode(WizardMode.LimitedWizardMode);
                Assert.Equal(WizardMode.LimitedWizardMode, headset.GetWizardMode());
                Assert.Equal(SecureConnectionMode.SecureConnectionSecure, headset.GetSecureConnectionMode());
                Assert.True(headset.IsGnHidStdHidSupported);
                headset.SetHidWorkingState(HidState.STD_HID);
                Assert.Equal(HidState.STD_HID, headset.GetHidWorkingState());

                headset.WriteHIDCommand(0x0B, 0x20, true);
                headset.RequestNoHangupToneNextTime();
                headset.PlayRingtone(5, 1);
                headset.RebootDevice();
                // Each of the four commands above is counted once by the native side.
                Assert.Equal("hid=1;ringtones=1;reboots=1;noHangupTone=1", StandIn.Inspect(StandIn.Headset, "commands"));
                // The camera refuses to play a ringtone by throwing.
                Assert.Throws<Exception>(() => session.Camera.PlayRingtone(5, 1));

                Assert.False(headset.IsLocked);
                // Lock returns true only when it changes the state; a second Lock on an already
                // locked device returns false.
                Assert.True(headset.Lock());
                Assert.True(headset.IsLocked);
                Assert.False(headset.Lock());
                Assert.True(headset.Unlock());
                Assert.False(headset.IsLocked);

                Assert.Equal(DeviceStatus.ReturnOk, session.Service.SetHIDEventsFromNonFenlarioDevices(true));
                Assert.True(session.Service.IsHIDEventsFromNonFenlarioDevicesEnabled);
                session.Service.SetStdHIDEventsFromFenlarioDevices(false);
                Assert.False(session.Service.IsStdHIDEventsFromFenlarioDevicesEnabled);
            }
        }

        [Fact]
        public void HidEventsFromNonFenlarioDevices_NeedDetection()
        {
            using (var session = new Session())
            {
                Assert.Equal(DeviceStatus.Non_Fenlario_Device_Detection_disabled, session.Service.SetHIDEventsFromNonFenlarioDevices(true));
                Assert.False(session.Service.IsHIDEventsFromNonFenlarioDevicesEnabled);
            }
        }
    }
}
