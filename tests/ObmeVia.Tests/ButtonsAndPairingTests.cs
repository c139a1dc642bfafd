/*
 * xUnit tests that open a fresh Session for each test and check Bluetooth pairing, configurable
 * buttons and remote MMI focus on the headset. After each call, the test reads state back through
 * the device. Inputs injected with StandIn are observed through events on session.Service, so each
 * handler is attached before the injection it must catch. Names, addresses and ids in the
 * expectations are the values the session's headset reports when it starts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace ObmeVia.Tests
{
    public class ButtonsAndPairingTests
    {
        /// <summary>
        /// Renders the paired list as names in device order and appends "*" to the connected one,
        /// so a single array comparison checks both the order and which device holds the link. For
        /// example, with Laptop connected the result is "Office Phone", "Laptop*", "Tablet".
        /// </summary>
        private static string[] Paired(IDevice device) =>
            device.GetPairedDevice().Select(d => d.Name + (d.IsConnected ? "*" : "")).ToArray();

        [Fact]
        public void J13_BluetoothPairing()
        {
            // Each test opens its own Session inside using, so the session is disposed when the
            // block ends, even after a failed assertion.
            using (var session = new Session())
            {
                var headset = session.Headset;
                Assert.True(headset.IsPairingListSupported);
                var paired = headset.GetPairedDevice();
                Assert.Equal(new[] { "Office Phone*", "Laptop", "Tablet" }, Paired(headset));
                Assert.Equal("00:1A:7D:DA:71:02", paired[1].BluetoothAddress.ToString());
                Assert.Equal("Office Phone", headset.GetConnectedDeviceName);
                // Two reads are joined and their distinct addresses counted. Six entries collapse
                // to 3 only if the second GetPairedDevice call returns the same three addresses as
                // the first.
                Assert.Equal(3, paired.Concat(headset.GetPairedDevice()).Select(d => d.BluetoothAddress).Distinct().Count());

                // Connecting by address moves the "*" from the first entry to the second, so only
                // one paired device is connected at a time.
                headset.ConnectPairedDevice(paired[1].BluetoothAddress);
                Assert.Equal(new[] { "Office Phone", "Laptop*", "Tablet" }, Paired(headset));
                headset.DisconnectPairedDevice(paired[1].BluetoothAddress);
                Assert.Equal(new[] { "Office Phone", "Laptop", "Tablet" }, Paired(headset));
                // Once no device holds the link, the connected name is null rather than an empty
                // string.
                Assert.Null(headset.GetConnectedDeviceName);
                // ClearPairedDevice removes only that entry. ConnectDevice without an address then
                // reconnects Office Phone.
                headset.ClearPairedDevice(paired[2].BluetoothAddress);
                Assert.Equal(new[] { "Office Phone", "Laptop" }, Paired(headset));
                headset.ConnectDevice();
                Assert.Equal(new[] { "Office Phone*", "Laptop" }, Paired(headset));
                headset.DisconnectDevice();
                Assert.Equal(new[] { "Office Phone", "Laptop" }, Paired(headset));

                // The handler is attached before StartPairing so the search events are captured.
                // The search raises a result list and then a completion, in that order.
                var lists = new List<BluetoothPairingListEventArgs>();
                session.Service.BluetoothPairingList += (s, e) => lists.Add(e);
                headset.StartPairing();
                headset.SearchForDevicesInPairingMode();
                Assert.Equal(new[] { DeviceSearchStatus.SearchResult, DeviceSearchStatus.SearchComplete }, lists.Select(l => l.SearchStatus).ToArray());
                Assert.Equal(new[] { "Conference Phone", "Smartwatch" }, lists[0].AvailableDevices.Select(d => d.Name));
                Assert.Equal(1, lists[0].DeviceId);
                var found = headset.GetAllDevicesInPairingMode();
                // GetAllDevicesInPairingMode must report the same addresses, in the same order, as
                // the first search result event.
                Assert.Equal(lists[0].AvailableDevices.Select(d => d.BluetoothAddress), found.Select(d => d.BluetoothAddress));
                // Connecting found[1], which is Smartwatch, appends it to the paired list as the
                // connected entry.
                headset.ConnectDevice(found[1].BluetoothAddress);
                headset.StopPairing();
                Assert.Equal(new[] { "Office Phone", "Laptop", "Smartwatch*" }, Paired(headset));

                headset.SetAutoPairing(true);
                Assert.True(headset.IsAutoPairing);
                headset.DisconnectDevice();
                // ClearPairing empties the whole list, unlike ClearPairedDevice. Pairing calls on
                // the camera throw.
                headset.ClearPairing();
                Assert.Empty(headset.GetPairedDevice());
                Assert.Throws<Exception>(() => session.Camera.StartPairing());
            }
        }

        [Fact]
        public void NullMacAddress_IsDeviceUnknown()
        {
            using (var session = new Session())
            {
                var headset = session.Headset;
                // A null address fails with status DeviceUnknown, which appears in the exception
                // message. None of the three calls change the list, which still holds three
                // entries.
                Assert.Equal("Exception : DeviceUnknown", Assert.Throws<Exception>(() => headset.ConnectPairedDevice(null)).Message);
                Assert.Throws<Exception>(() => headset.ClearPairedDevice(null));
                Assert.Throws<Exception>(() => headset.ConnectDevice(null));
                Assert.Equal(3, headset.GetPairedDevice().Count);
            }
        }

        [Fact]
        public void J14_ConfigurableButtons()
        {
            using (var session = new Session())
            {
                var headset = session.Headset;
                Assert.True(headset.IsButtonConfigurationSupported);
                var buttons = headset.GetConfigurableButtons();
                Assert.Equal(new[] { "1 Hook", "2 Mute", "3 Volume up" }, buttons.Select(b => b.Id + " " + b.Name));
                // Actions map an action key to a name. Hook has keys 1 and 2.
                Assert.Equal(new[] { "1 Tap", "2 Double tap" }, buttons[0].Actions.Select(a => a.Key + " " + a.Value));

                var inputs = new List<ButtonConfigurationEventArgs>();
                session.Service.ButtonConfigurationInput += (s, e) => inputs.Add(e);
                var hook = buttons[0];
                // Only Hook is passed, so only its presses produce events. PressButton returns
                // true for button 1 with either action key and false for button 2.
                headset.SetConfigurableButtons(new List<IConfigurableButton> { hook });
                Assert.True(StandIn.PressButton(StandIn.Headset, 1, 2));
                Assert.True(StandIn.PressButton(StandIn.Headset, 1, 1));
                Assert.False(StandIn.PressButton(StandIn.Headset, 2, 1));
                // The two events keep the press order (action keys 2 then 1) and both carry button
                // key 1.
                Assert.Equal(2, inputs.Count);
                Assert.Equal(1, inputs[0].DeviceId);
                Assert.Equal(1, inputs[0].ButtonTypekey);
                Assert.Equal(new[] { 2, 1 }, inputs.Select(i => i.ButtonEventTypeKey));

                // Resetting Hook with an empty Actions map stops its events. Both earlier presses
                // now return false, and the count stays at 2.
                hook.Actions = new Dictionary<int, string>();
                Assert.Equal(DeviceStatus.ReturnOk, headset.ResetConfigurableButtons(new List<IConfigurableButton> { hook }));
                Assert.False(StandIn.PressButton(StandIn.Headset, 1, 2));
                Assert.False(StandIn.PressButton(StandIn.Headset, 1, 1));
                Assert.Equal(2, inputs.Count);
            }
        }

        [Fact]
        public void J15_RemoteMmiV2()
        {
            using (var session = new Session())
            {
                var headset = session.Headset;
                var mfb = headset.GetRemoteMmiv2Configurations().First();
                Assert.Equal("MMI_TYPE_MFB", mfb.Name);
                // Inputs, priorities and sequences come back as maps whose values are enum names.
                // Outputs list the LED colours, so the second type supports red only.
                Assert.Equal(new[] { "MMI_ACTION_TAP", "MMI_ACTION_DOUBLE_TAP", "MMI_ACTION_LONG_PRESS" }, mfb.RemoteMmiInputs.Values);
                Assert.Equal(new[] { "MMI_PRIORITY_LOW", "MMI_PRIORITY_HIGH" }, mfb.RemoteMmiPriority.Values);
                Assert.Equal(4, mfb.RemoteMmiSequence.Count);
                Assert.Equal(new[] { "red", "blue", "green" }, mfb.RemoteMmiOutputs);
                Assert.Equal(new[] { "red" }, headset.GetRemoteMmiv2Configurations()[1].RemoteMmiOutputs);

                var inputs = new List<RemoteMmiv2EventArgs>();
                session.Service.RemoteMmiv2Input += (s, e) => inputs.Add(e);
                Assert.False(headset.IsRemoteMmiv2InFocus(RemoteMmiType.MMI_TYPE_MFB));
                // Focus is taken for tap and double tap at high priority. A long press is not in
                // that list, so it is not reported even while the type is in focus.
                headset.GetRemoteMmiv2Focus(RemoteMmiType.MMI_TYPE_MFB, new List<RemoteMmiInput> { RemoteMmiInput.MMI_ACTION_TAP, RemoteMmiInput.MMI_ACTION_DOUBLE_TAP }, RemoteMmiPriority.MMI_PRIORITY_HIGH);
                Assert.True(headset.IsRemoteMmiv2InFocus(RemoteMmiType.MMI_TYPE_MFB));
                headset.SetRemoteMmiv2Action(RemoteMmiType.MMI_TYPE_MFB, new RemoteMmiActionOutputInfo { Red = 255, Green = 0, Blue = 10, Sequence = RemoteMmiSequence.MMI_LED_SEQUENCE_SLOW });
                // The inspected string lists red, green, blue and then the sequence, so the last
                // field, 4, is the sequence that was set.
                Assert.Equal("255,0,10,4", StandIn.Inspect(StandIn.Headset, "mmi"));

                Assert.True(StandIn.PressRemoteMmi(StandIn.Headset, RemoteMmiType.MMI_TYPE_MFB, RemoteMmiInput.MMI_ACTION_DOUBLE_TAP));
                Assert.False(StandIn.PressRemoteMmi(StandIn.Headset, RemoteMmiType.MMI_TYPE_MFB, RemoteMmiInput.MMI_ACTION_LONG_PRESS));
                var input = inputs.Single();
                Assert.Equal(1, input.DeviceId);
                Assert.Equal(RemoteMmiType.MMI_TYPE_MFB, input.Type);
                Assert.Equal(RemoteMmiInput.MMI_ACTION_DOUBLE_TAP, input.Action);

                // After release the same type's tap no longer reaches the event. Asking about
                // MMI_TYPE_ANC throws.
                headset.ReleaseRemoteMmiv2Focus(RemoteMmiType.MMI_TYPE_MFB);
                Assert.False(headset.IsRemoteMmiv2InFocus(RemoteMmiType.MMI_TYPE_MFB));
                Assert.False(StandIn.PressRemoteMmi(StandIn.Headset, RemoteMmiType.MMI_TYPE_MFB, RemoteMmiInput.MMI_ACTION_TAP));
                Assert.Single(inputs);
                Assert.Throws<Exception>(() => headset.IsRemoteMmiv2InFocus(RemoteMmiType.MMI_TYPE_ANC));
            }
        }
    }
}
