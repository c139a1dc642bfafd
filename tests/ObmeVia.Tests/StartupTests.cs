/*
 * Tests service startup, device discovery, device identity, features, constants, catalogue
 * configuration and the integration client interface. Most tests open a Session, which waits for
 * the first scan, and then check what the service and StandIn.Inspect report. Device id 0 is
 * passed to Inspect for values that belong to the service as a whole, such as app id,
 * configuration and client state. The integration tests create their own service directly from a
 * ServiceFactory and must disconnect the client in a finally block, because the client state read
 * through Inspect(0, "client") persists across tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace ObmeVia.Tests
{
    public class StartupTests
    {
        [Fact]
        public void J26_ConnectClient_WithEmptyId_IsRefused()
        {
            var integration = new ServiceFactory().CreateIntegrationService();
            // An empty client GUID is rejected with ArgumentException before any connection is
            // made.
            Assert.Throws<ArgumentException>(() => integration.ConnectClient(Guid.Empty, "app", new Version(1, 0)));
        }

        [Fact]
        public void J1_StartAndFindDevices()
        {
            var added = new List<IDevice>();
            var removed = new List<IDevice>();
            using (var session = new Session(f => f.SetClientId("client-42")))
            {
                Assert.Equal(new[] { 1, 2 }, session.Service.AvailableDevices.Select(d => d.DeviceId).OrderBy(i => i));
                // The client id set on the factory reaches the native library and is read back
                // under "appid".
                Assert.Equal("client-42", StandIn.Inspect(0, "appid"));
                Assert.Equal("1.0.0-standin", session.Service.SdkVersion);

                session.Service.DeviceAdded += (s, e) => added.Add(e.Device);
                session.Service.DeviceRemoved += (s, e) => removed.Add(e.Device);
                // Unplugging raises DeviceRemoved before Plug returns, since the removed list is
                // checked immediately after the call.
                Assert.True(StandIn.Plug(StandIn.Camera, false));
                Assert.Equal(2, removed.Single().DeviceId);
                Assert.Equal(new[] { 1 }, session.Service.AvailableDevices.Select(d => d.DeviceId));
                Assert.True(StandIn.Plug(StandIn.Camera, true));
                Assert.Equal(2, added.Single().DeviceId);

                added.Clear();
                removed.Clear();
                // Reconnect drops both devices and finds them again, so each id appears once in
                // removed and once in added.
                session.Service.Reconnect();
                Assert.Equal(new[] { 1, 2 }, removed.Select(d => d.DeviceId).OrderBy(i => i));
                Assert.Equal(new[] { 1, 2 }, added.Select(d => d.DeviceId).OrderBy(i => i));
                Assert.Equal(2, session.Service.AvailableDevices.Count);
            }
            // The Session has been disposed at this point, so replugging the camera must raise no
            // DeviceAdded event to the handler that is still attached.
            added.Clear();
            StandIn.Plug(StandIn.Camera, false);
            StandIn.Plug(StandIn.Camera, true);
            Assert.Empty(added);
        }
    
        [Fact]
        public void J2_DeviceIdentity()
        {
            using (var session = new Session())
            {
                var headset = session.Headset;
                Assert.Equal("Fenlario Wireless Headset", headset.Name);
                Assert.Equal(0x0A12, headset.ProductId);
                Assert.Equal("MS", headset.VariantType);
                Assert.Equal("HS70A1B2C3D4", headset.ElectronicSerialNumber);
                Assert.Equal("3.1.2", headset.FirmwareVersion);
                Assert.Equal("/dev/hidraw1", headset.UsbDevicePath);
                // Only the prefix is checked; it carries the product id 0A12 that matches the
                // ProductId asserted above.
                Assert.StartsWith("USB\\VID_F1E0&PID_0A12", headset.ParentInstanceId);
                Assert.True(headset.IsDongleDevice);
                Assert.Equal("Fenlario Link Dongle", headset.DongleName);
                Assert.Equal(ErrorStatus.NoError, headset.ErrorStatus);
                Assert.Equal("No error", headset.GetErrorMessage());
                Assert.Equal("/usr/share/fenlario/images/0a12.png", headset.GetDeviceImagePath());
                Assert.Equal("/usr/share/fenlario/images/0a12_thumb.png", headset.GetDeviceImageThumbnailPath());
                Assert.Equal("1.4", headset.GetLocalManifestVersion());
                // The keys 1 and 2 pair the headset serial with the dongle serial.
                Assert.Equal(new[] { "1=HS70A1B2C3D4", "2=DG70E5F6A7B8" }, headset.GetMultiESN().Select(e => e.Key + "=" + e.Value));
                Assert.Equal(1033, headset.GetCurrentLanguageCode);
                Assert.Equal(UsbConnectionSpeed.UsbHighSpeed, headset.GetUSBState());
                Assert.True(headset.IsCertifiedForSkypeForBusiness);

                var camera = session.Camera;
                Assert.Equal("Fenlario Room Camera", camera.Name);
                Assert.Equal("CAM0D4E5F6A7", camera.ElectronicSerialNumber);
                Assert.Equal("1.8.0", camera.FirmwareVersion);
                Assert.False(camera.IsDongleDevice);
                // The camera reports an error status out of the box, and GetErrorMessage gives its
                // text.
                Assert.Equal(ErrorStatus.FileNotAvailable, camera.ErrorStatus);
                Assert.Equal("File not available", camera.GetErrorMessage());
                Assert.Equal(UsbConnectionSpeed.UsbSuperSpeed, camera.GetUSBState());
                Assert.False(camera.IsCertifiedForSkypeForBusiness);
            }
        }

        [Fact]
        public void UnpluggedDevice_AnswersDeviceUnknown()
        {
            using (var session = new Session())
            {
                var camera = session.Camera;
                StandIn.Plug(StandIn.Camera, false);
                // After unplugging, properties fall back to an empty string or null, while a
                // method such as GetZoom throws with the DeviceUnknown code in its message.
                Assert.Equal(string.Empty, camera.FirmwareVersion);
                Assert.Null(camera.GetDeviceImagePath());
                var error = Assert.Throws<Exception>(() => camera.GetZoom());
                Assert.Equal("Exception : DeviceUnknown", error.Message);
            }
        }

        [Fact]
        public void J3_SupportedFeaturesAndEvents()
        {
            using (var session = new Session())
            {
                var headset = session.Headset;
                Assert.Contains(DeviceFeature.BusyLight, headset.GetSupportedFeatures());
                Assert.True(headset.IsFeatureSupported(DeviceFeature.RemoteMMIv2));
                Assert.False(session.Camera.IsFeatureSupported(DeviceFeature.BusyLight));
                Assert.Contains(DeviceFeature.Whiteboard, session.Camera.GetSupportedFeatures());

                // 0x0F means four supported event bits; the mask 0x05 subscribes to bits 0 and 2
                // and is read back in decimal as "5".
                Assert.Equal(0x0F, headset.GetSupportedDeviceEvents());
                Assert.Equal(DeviceStatus.ReturnOk, headset.SetSubscribedDeviceEvents(0x05));
                Assert.Equal("5", StandIn.Inspect(StandIn.Headset, "events"));
                // A mask outside the supported events is refused and the one set stays.
                Assert.Throws<Exception>(() => session.Camera.SetSubscribedDeviceEvents(0x10));
            }
        }

        [Fact]
        public void J4_ConstantsNamedAssetAndPanics()
        {
            using (var session = new Session())
            {
                var headset = session.Headset;
                // The constants object is disposable, so the using block releases it after the
                // last read.
                using (var constants = headset.GetConstants())
                {
                    var type = constants.GetConst("deviceType");
                    Assert.True(type.IsString());
                    Assert.Equal("headset", type.AsString());
                    Assert.True(constants.GetConst("maxVolume").IsInt());
                    Assert.Equal(10, constants.GetConst("maxVolume").AsInt());
                    Assert.True(constants.GetConst("hasBusylight").AsBool());
                    var audio = constants.GetConst("audio");
                    Assert.True(audio.IsStruct());
                    Assert.Equal(16000, audio.GetField("sampleRate").AsInt());
                    var buttons = constants.GetConst("buttons");
                    Assert.True(buttons.IsList());
                    // List elements are addressed by a string index.
                    Assert.Equal("mute", buttons.ListElement("1").AsString());
                    Assert.Null(constants.GetConst("missing"));
                    Assert.Equal("", constants.GetConst("missing").AsString());
                    Assert.False(audio.GetField("missing").IsInt());
                }

                var asset = headset.GetNamedAsset("product_image");
                Assert.Equal("Fenlario Wireless Headset", asset.AssetMetaData["product"]);
                Assert.Equal("image/png", asset.AssetElement["file:///usr/share/fenlario/images/0a12.png"]);
                // The asset holds two elements, and one of them is the product image file URI with
                // its MIME type.
                Assert.Equal(2, asset.AssetElement.Count);
                // An unknown asset name throws with the NoInformation code in its message instead
                // of returning null.
                Assert.Equal("Exception : NoInformation", Assert.Throws<Exception>(() => headset.GetNamedAsset("nothing")).Message);

                var panics = headset.GetPanics();
                Assert.Equal(2, panics.Count);
                // Each panic is returned as a byte array; the second one has 16 bytes.
                Assert.Equal(16, panics[1].Length);
                Assert.Equal(0x30, panics[1][0]);
            }
        }

        [Fact]
        public void J20_DeviceCatalogue()
        {
            // GetTempFileName creates an empty file, so the preload path exists until the test
            // deletes it.
            var zip = System.IO.Path.GetTempFileName();
            var updated = new System.Collections.Concurrent.ConcurrentBag<int>();
            // The count of 4 is two devices times two handlers, each of which signals once per
            // device update.
            var bothUpdated = new System.Threading.CountdownEvent(4);
            var catalogue = new DeviceCatalogue { PreloadZipFile = zip, RefreshAtConnect = true, RefreshScope = 3, DelayInSecondsBeforeStartingRefresh = 7 };
            // A ConcurrentBag is used because the update events may arrive on other threads.
            catalogue.OnDeviceDataUpdated += (s, e) => { updated.Add(e.DeviceId); bothUpdated.Signal(); };
            catalogue.OnDeviceDataUpdated += (s, e) => bothUpdated.Signal();
            var config = new ConfigurationParams
            {
                DeviceCatalogue = catalogue,
                CloudConfig = new CloudConfig { BaseUrlCapabilities = "https://capabilities.invalid", BaseUrlFirmware = "https://firmware.invalid", Proxy = "" }
            };
            using (var session = new Session(f => f.SetConfigurationParameters(config)))
            {
                Assert.True(bothUpdated.Wait(TimeSpan.FromSeconds(5)));
                Assert.Equal(new[] { 1, 2 }, updated.OrderBy(i => i));
                // The configuration read back shows the flags as 1 or 0, such as RefreshAtConnect
                // set to 1 and the unset RefreshAtStartup at 0, together with the scope, the delay
                // and the cloud URLs.
                Assert.Equal("catalogue=1;zip=" + zip + ";delay=7;refreshAtConnect=1;refreshAtStartup=0;scope=3;fetch=0;"
                    + "cloud=1;block=0;capabilities=https://capabilities.invalid;firmware=https://firmware.invalid;proxy=", StandIn.Inspect(0, "config"));

                Assert.True(session.Service.PreloadDeviceInfo(zip));
                Assert.Equal(DeviceStatus.ReturnOk, session.Service.PreloadAttachedDeviceInfo(StandIn.Headset, zip));
                // Deleting the file makes both preload calls fail afterwards: the service-level
                // one with false and the per-device one with FileNotAccessible.
                System.IO.File.Delete(zip);
                Assert.False(session.Service.PreloadDeviceInfo(zip));
                Assert.Equal(DeviceStatus.FileNotAccessible, session.Service.PreloadAttachedDeviceInfo(StandIn.Headset, zip));
            }
        }

        [Fact]
        public void NoConfiguration_ReachesTheLibraryAsNoBlock()
        {
            using (new Session())
            {
                // Without configuration parameters, the native library reports no catalogue and no
                // cloud block.
                Assert.StartsWith("catalogue=0;", StandIn.Inspect(0, "config"));
                Assert.Contains(";cloud=0;", StandIn.Inspect(0, "config"));
            }
        }

        [Fact]
        public void J26_SoftphoneIntegration()
        {
            // The integration service works without a Session, and its client state is global to
            // the native library.
            var integration = new ServiceFactory().CreateIntegrationService();
            var id = Guid.NewGuid();
            Assert.True(integration.ConnectClient(id, "Softphone", new Version(2, 1)));
            try
            {
                Assert.True(integration.IsInFocus);
                // The client record reads back as id, name and flags for connected and ready.
                Assert.Equal(id + ";Softphone;connected=1;ready=1", StandIn.Inspect(0, "client"));
                // IsInFocus follows ClientState: not-ready clears it and ready sets it again.
                integration.ClientState = ClientStateId.NotReadyForTelephony;
                Assert.False(integration.IsInFocus);
                integration.ClientState = ClientStateId.ReadyForTelephony;
                Assert.True(integration.IsInFocus);
                // Connecting the same id a second time while it is connected throws
                // InvalidOperationException.
                Assert.Throws<InvalidOperationException>(() => integration.ConnectClient(id, "Softphone", new Version(2, 1)));
                // Setting the audio or call-control device names is unsupported, and each setter
                // throws.
                Assert.Equal("Functionality not supported by device.", Assert.Throws<Exception>(() => integration.AudioInputDeviceName = "Mic").Message);
                Assert.Throws<Exception>(() => integration.AudioOutputDeviceName = "Speaker");
                Assert.Throws<Exception>(() => integration.CallControlDeviceName = "Headset");
                Assert.Throws<ArgumentException>(() => integration.ConnectClient(Guid.NewGuid(), "", new Version(1, 0)));
                // A null version is reported with ParamName "ClientVersion".
                Assert.Equal("ClientVersion", Assert.Throws<ArgumentNullException>(() => integration.ConnectClient(Guid.NewGuid(), "Softphone", null)).ParamName);
            }
            finally
            {
                // Disconnecting in finally resets the shared client state even when an assertion
                // above fails.
                integration.DisconnectClient(id);
            }
            Assert.False(integration.IsInFocus);
            // After disconnecting, the client record shows both flags cleared and IsInFocus is
            // false.
            Assert.Contains("connected=0;ready=0", StandIn.Inspect(0, "client"));
        }
}
}
