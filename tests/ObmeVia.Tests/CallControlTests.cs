/*
 * xUnit tests of call control, busylight, button and state input, and battery status on the
 * headset, plus the failures a command gives on a device or feature that lacks it. State set
 * through the device API is checked through the device properties and through StandIn.Inspect. The
 * "call" string from Inspect lists offHook, ringer, mute, hold and online as 1 or 0. Inputs
 * injected through StandIn raise events on session.Service or on the device, and they also update
 * the device's own state properties.
 */
using System;
using System.Linq;
using Xunit;

namespace ObmeVia.Tests
{
    public class CallControlTests
    {
        /// <summary>
        /// This is the exact message every unsupported call must throw, and the tests compare it
        /// verbatim.
        /// </summary>
        private const string NotSupported = "Functionality not supported by device.";

        [Fact]
        public void J5_CallControl()
        {
            using (var session = new Session())
            {
                var headset = session.Headset;
                Assert.True(headset.IsHookStateSupported && headset.IsInBandRingerSupported && headset.IsMicrophoneMuteSupported
                    && headset.IsCallOnHoldSupported && headset.IsAudioLinkSupported);
                headset.SetHookState(true);
                headset.SetRinger(true);
                headset.SetMicrophoneMuted(true);
                headset.SetCallOnHold(true);
                headset.SetAudioLinkState(true);
                // Each setter maps to one field of the inspected string, in the order offHook,
                // ringer, mute, hold, online.
                Assert.Equal("offHook=1;ringer=1;mute=1;hold=1;online=1", StandIn.Inspect(StandIn.Headset, "call"));
                Assert.True(headset.IsOffHook && headset.IsRinging && headset.IsMicrophoneMuted && headset.IsOnHold && headset.IsAudioLinkOpen);
                headset.SetRinger(false);
                headset.SetCallOnHold(false);
                // Clearing ringer and hold changes only those two fields, and the other three stay
                // 1.
                Assert.Equal("offHook=1;ringer=0;mute=1;hold=0;online=1", StandIn.Inspect(StandIn.Headset, "call"));
                Assert.False(headset.IsRinging || headset.IsOnHold);

                // This headset lacks each of these overloads and features. Every call must throw
                // with the NotSupported message, including the UseInBandRinger property setter.
                Action[] notSupported =
                {
                    () => headset.SetRinger(true, "+4512345678"),
                    () => headset.SetRinger(true, true),
                    () => headset.SetCallerId("+4512345678"),
                    () => headset.SetMessageWaiting(true),
                    () => headset.SetCommunicationLinkState(true),
                    () => headset.GetPhoneNumber(PhoneNumberId.OfficePhoneNumber),
                    () => headset.SelectProprietaryHidTelephonyInterface(),
                    () => headset.UseInBandRinger = true,
                };
                foreach (var call in notSupported)
                {
                    Assert.Equal(NotSupported, Assert.Throws<Exception>(call).Message);
                }
            }
        }

        [Fact]
        public void CommandToADeviceWithoutIt_IsNotSupported()
        {
            using (var session = new Session())
            {
                var camera = session.Camera;
                // On the camera the capability flag is false and the command throws with the same
                // message. GetBatteryStatus also throws rather than returning an empty status.
                Assert.False(camera.IsHookStateSupported);
                Assert.Equal(NotSupported, Assert.Throws<Exception>(() => camera.SetHookState(true)).Message);
                Assert.Equal(NotSupported, Assert.Throws<Exception>(() => camera.GetBatteryStatus()).Message);
                Assert.False(camera.IsBatteryStatusSupported);
            }
        }

        [Fact]
        public void J6_Busylight()
        {
            using (var session = new Session())
            {
                var headset = session.Headset;
                Assert.True(headset.IsSetBusylightSupported);
                headset.SetBusylightState(true);
                Assert.True(headset.IsBusylightOn);
                headset.SetBusylightState(false);
                Assert.False(headset.IsBusylightOn);

                TranslatedButtonInputEventArgs input = null;
                session.Service.TranslatedButtonInput += (s, e) => input = e;
                // A busylight input arrives as a translated button event with ButtonId.BusyLight
                // and also turns IsBusylightOn on.
                StandIn.Busylight(StandIn.Headset, true);
                Assert.Equal(ButtonId.BusyLight, input.ButtonId);
                Assert.Equal(1, input.DeviceId);
                Assert.True(input.Value);
                Assert.True(headset.IsBusylightOn);
            }
        }

        [Fact]
        public void SetBusylightState_OnADeviceWithoutBusylight_DoesNotThrow()
        {
            using (var session = new Session())
            {
                Assert.False(session.Camera.IsSetBusylightSupported);
                // Unlike the other unsupported commands, SetBusylightState on the camera returns
                // without throwing and leaves the light off.
                session.Camera.SetBusylightState(true);
                Assert.False(session.Camera.IsBusylightOn);
            }
        }

        [Fact]
        public void J7_ButtonAndStateInput()
        {
            using (var session = new Session())
            {
                var headset = session.Headset;
                TranslatedButtonInputEventArgs translated = null;
                RawButtonInputEventArgs raw = null;
                StateChangeEventArgs state = null;
                session.Service.TranslatedButtonInput += (s, e) => translated = e;
                session.Service.RawButtonInput += (s, e) => raw = e;
                headset.StateChanged += (s, e) => state = e;

                // A translated OffHook input updates IsOffHook but raises no StateChanged. Only
                // state-type inputs such as HeadsetQdConnected and LineBusy below raise it.
                StandIn.TranslatedInput(StandIn.Headset, ButtonId.OffHook, true);
                Assert.Equal(1, translated.DeviceId);
                Assert.Equal(ButtonId.OffHook, translated.ButtonId);
                Assert.True(translated.Value);
                Assert.True(headset.IsOffHook);
                Assert.Null(state);

                StandIn.TranslatedInput(StandIn.Headset, ButtonId.Mute, true);
                Assert.True(headset.IsMicrophoneMuted);
                StandIn.TranslatedInput(StandIn.Headset, ButtonId.OffHook, false);
                Assert.False(headset.IsOffHook);

                StandIn.TranslatedInput(StandIn.Headset, ButtonId.HeadsetQdConnected, true);
                Assert.True(headset.IsHeadsetQdConnected);
                Assert.Equal(StateId.HeadsetQDConnected, state.State);
                Assert.True(state.Value);
                StandIn.TranslatedInput(StandIn.Headset, ButtonId.LineBusy, true);
                Assert.True(headset.IsLineBusy);
                Assert.Equal(StateId.LineBusy, state.State);

                // A raw input passes its usage page and usage through unchanged, here 0x0B and
                // 0x20, along with the device id and value.
                StandIn.RawInput(StandIn.Headset, 0x0B, 0x20, true);
                Assert.Equal(1, raw.DeviceId);
                Assert.Equal(0x0B, raw.UsagePage);
                Assert.Equal(0x20, raw.Usage);
                Assert.True(raw.Value);
            }
        }

        [Fact]
        public void J8_Battery()
        {
            using (var session = new Session())
            {
                var headset = session.Headset;
                Assert.True(headset.IsBatteryStatusSupported);
                var battery = headset.GetBatteryStatus();
                Assert.Equal(80, battery.LevelInPercent);
                Assert.False(battery.Charging);
                Assert.False(battery.BatteryLow);
                Assert.Equal(BatteryComponent.COMBINED, battery.Component);
                // Besides the combined level, the status lists extra units: left at 75 and right
                // at 70.
                Assert.Equal(new[] { "LEFT 75", "RIGHT 70" }, battery.ExtraUnits.Select(u => u.Component + " " + u.LevelInPercent));

                BatteryStatusUpdateEventArgs update = null;
                session.Service.BatteryStatusUpdateInput += (s, e) => update = e;
                // Injecting level 10 with charging raises an update that reports BatteryLow true
                // and still carries both extra units. A later GetBatteryStatus returns the new
                // level.
                StandIn.Battery(StandIn.Headset, 10, true);
                Assert.Equal(1, update.DeviceId);
                Assert.Equal(10, update.LevelInPercent);
                Assert.True(update.Charging);
                Assert.True(update.BatteryLow);
                Assert.Equal(2, update.ExtraUnits.Count);
                Assert.Equal(10, headset.GetBatteryStatus().LevelInPercent);
            }
        }
    }
}
