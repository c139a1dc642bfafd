/*
 * Tests firmware update, file upload, logging and product registration through a Session whose
 * headset has id 1 and camera id 2. Each test opens its own Session, subscribes to service events
 * before it triggers the device call, and then compares the collected event arguments and return
 * codes. StandIn.DeviceLog pushes device-side log lines, and StandIn.Inspect reads back what the
 * native library stored, so assertions can check both ends of a call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace ObmeVia.Tests
{
    public class FirmwareAndLoggingTests
    {
        [Fact]
        public void J16_FirmwareUpdate()
        {
            using (var session = new Session())
            {
                var headset = session.Headset;
                // Only the headset offers newer firmware; the camera answers false for the same
                // key.
                Assert.True(headset.IsFirmwareAvailableForUpdate("key"));
                Assert.False(session.Camera.IsFirmwareAvailableForUpdate("key"));
                var latest = headset.GetLatestFirmware("key");
                Assert.Equal(new Version(3, 2, 0), latest.Version);
                Assert.Equal("Production", latest.Stage);
                Assert.Equal("1.2 MB", latest.Size);
                Assert.Equal("2026-10-01", latest.ReleaseDate);
                Assert.Equal("Release 3.2.0: stability improvements", latest.ReleaseNotes);
                // All known firmwares are listed in ascending version order, with the installed
                // 3.1.2 first and the newer 3.2.0 last.
                Assert.Equal(new[] { "3.1.2", "3.2.0" }, headset.GetAllFirmwares("key").Select(f => f.Version.ToString()));
                Assert.False(headset.IsFirmwareLockEnabled);

                var progress = new List<FirmwareUpdateProgressEventArgs>();
                // The handler is attached before the download so that the Initiating event is not
                // missed.
                session.Service.FirmwareUpdateProgressInput += (s, e) => progress.Add(e);
                // The call reports ReturnAsync, yet the assertion right after it expects all three
                // progress events already delivered, with percentages 0, 50 and 100.
                Assert.Equal(DeviceStatus.ReturnAsync, headset.DownloadFirmware("3.2.0", "key"));
                Assert.Equal(new[] { "Download Initiating 0", "Download InProgress 50", "Download Completed 100" },
                    progress.Select(p => p.Type + " " + p.Status + " " + p.Percentage));
                // The path of the downloaded 3.2.0 image is looked up by version and must name an
                // existing file before it can be passed to UpdateDevice.
                var path = headset.GetFirmwareFilePath("3.2.0");
                Assert.True(File.Exists(path));

                // The list is cleared so that the next assertion sees only the three update events
                // and none of the download events.
                progress.Clear();
                Assert.Equal(DeviceStatus.ReturnOk, headset.UpdateDevice(path));
                Assert.Equal(new[] { "Update Initiating", "Update InProgress", "Update Completed" }, progress.Select(p => p.Type + " " + p.Status));
                Assert.Equal("Update completed", progress.Last().Message);
                // DeviceId 1 ties the completion event to the headset.
                Assert.Equal(1, progress.Last().DeviceId);
                Assert.Equal("3.2.0", headset.FirmwareVersion);
                // After the update the installed version equals the latest one, so no newer
                // firmware is offered any more.
                Assert.False(headset.IsFirmwareAvailableForUpdate("key"));
                Assert.Equal(DeviceStatus.ReturnOk, headset.CancelUpdate());
                Assert.Equal(DeviceStatus.ReturnOk, headset.DownloadFirmwareUpdater("key"));
                // The downloaded image is removed so that repeated runs do not leave files behind.
                File.Delete(path);
            }
        }

        [Fact]
        public void UpdateOfAMissingFile_ReturnsFileNotAccessible()
        {
            using (var session = new Session())
            {
                // A random GUID file name in the temp folder makes sure that no such file exists.
                var missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".bin");
                // A missing file gives a FileNotAccessible return code instead of an exception,
                // unlike the upload calls in J17.
                Assert.Equal(DeviceStatus.FileNotAccessible, session.Headset.UpdateDevice(missing));
                Assert.Null(session.Headset.GetFirmwareFilePath("9.9.9"));
                // The failed update leaves the installed firmware version unchanged.
                Assert.Equal("3.1.2", session.Headset.FirmwareVersion);
            }
        }

        [Fact]
        public void J17_RingtoneAndImageUpload()
        {
            using (var session = new Session())
            {
                var headset = session.Headset;
                Assert.True(headset.IsUploadRingtoneSupported);
                Assert.False(headset.IsUploadImageSupported);
                Assert.True(session.Camera.IsUploadImageSupported);
                // The returned format describes what an uploaded ringtone must be: uncompressed
                // WAV, mono, 16-bit, 16000 Hz.
                var format = headset.GetAudioFileParametersForUpload();
                Assert.Equal(AUDIO_FILE_FORMAT.AUDIO_FILE_FORMAT_WAV_UNCOMPRESSED, format.AudioFileType);
                Assert.Equal(1, format.NumberOfChannels);
                Assert.Equal(16, format.BitsPerSample);
                Assert.Equal(16000, format.SampleRate);

                var file = Path.GetTempFileName();
                // A 5000-byte file of zeros is enough, because the reported byte count in the
                // final message is checked and the audio content is not.
                File.WriteAllBytes(file, new byte[5000]);
                var progress = new List<FileUploadProgressEventArgs>();
                session.Service.FileUploadProgressInput += (s, e) => progress.Add(e);
                Assert.Equal(DeviceStatus.ReturnOk, headset.UploadWavRingtone(file));
                Assert.Equal(new[] { "InProgress 0", "Completed 100" }, progress.Select(p => p.Status + " " + p.Percentage));
                Assert.Equal("5000 bytes uploaded", progress.Last().Message);
                Assert.Equal(DeviceStatus.ReturnOk, headset.UploadRingtone(file));
                // Count 4 is two events from UploadWavRingtone plus two from UploadRingtone,
                // because the list is not cleared between the calls.
                Assert.Equal(4, progress.Count);
                Assert.Equal(DeviceStatus.ReturnOk, session.Camera.UploadImage(file));
                // The camera upload's last event carries DeviceId 2.
                Assert.Equal(2, progress.Last().DeviceId);
                File.Delete(file);
                // Once the file is deleted, the ringtone upload throws an Exception whose message
                // names FileNotAccessible, instead of returning a status.
                Assert.Equal("Exception : FileNotAccessible", Assert.Throws<Exception>(() => headset.UploadWavRingtone(file)).Message);
            }
        }

        [Fact]
        public void J18_Logging()
        {
            using (var session = new Session())
            {
                var lines = new List<string>();
                session.Service.LoggingInput += (s, e) => lines.Add(e.Data);
                session.Headset.SetHookState(true);
                // Logging is off by default, so the first hook change produces no line.
                Assert.Empty(lines);
                session.Service.LoggingConfiguration(Logging.Local, true);
                session.Headset.SetHookState(false);
                // With local logging on, the off-hook change produces exactly one line that names
                // the hook state and the device id 1.
                Assert.Equal("offHook 0 on device 1", lines.Single());
                session.Service.LoggingConfiguration(Logging.Local, false);
                session.Headset.SetHookState(true);
                // After logging is switched off again, the further hook change adds nothing.
                Assert.Single(lines);

                var deviceLines = new List<DeviceLoggingEventArgs>();
                session.Service.DeviceLoggingInput += (s, e) => deviceLines.Add(e);
                // A device log line sent before device logging is enabled is dropped.
                StandIn.DeviceLog(StandIn.Headset, "ignored");
                session.Headset.DeviceLoggingConfiguration(true);
                Assert.True(session.Headset.IsDeviceLogEnabled);
                // The line contains non-ASCII characters, and the assertion that follows checks
                // that they arrive unchanged.
                StandIn.DeviceLog(StandIn.Headset, "LOG: température 21°C");
                Assert.Equal("LOG: température 21°C", deviceLines.Single().Data);
                Assert.Equal(1, deviceLines.Single().DeviceId);
                session.Headset.DeviceLoggingConfiguration(false);
                // After device logging is disabled, further device lines are dropped again, which
                // leaves the single earlier line.
                StandIn.DeviceLog(StandIn.Headset, "ignored");
                Assert.Single(deviceLines);
            }
        }

        [Fact]
        public void J19_RegistrationAndLinks()
        {
            using (var session = new Session())
            {
                var headset = session.Headset;
                var info = new ProductRegistrationInfo
                {
                    FirstName = "Ada", LastName = "Lovelace", Email = "ada@example.com", Country = "GB", AppVersion = "2.1",
                    OsName = "Linux", OsVersion = "6.1", Locale = "en-GB", MarketingConsent = true
                };
                Assert.Equal(DeviceStatus.ReturnOk, headset.ProductRegistration(info));
                // The stored registration joins the fields with semicolons in the order they are
                // set above, with MarketingConsent true written as 1.
                Assert.Equal("Ada;Lovelace;ada@example.com;GB;2.1;Linux;6.1;en-GB;1", StandIn.Inspect(StandIn.Headset, "registration"));

                // The device URL escapes the space in the app name as %20 and appends the product
                // id in four-digit lowercase hex (0x0A12 gives 0a12) and the installed firmware.
                Assert.Equal("https://survey.invalid/nps?app=My%20App&appVersion=2.1&product=0a12&firmware=3.1.2", headset.GetNpsUrl("My App", "2.1"));
                // The service-level URL carries only the app name and version, without device
                // parameters.
                Assert.Equal("https://survey.invalid/nps?app=My%20App&appVersion=2.1", session.Service.GetNpsUrlForApplication("My App", "2.1"));
                Assert.Equal("File not accessible", session.Service.GetReturnCodeMessage(DeviceStatus.FileNotAccessible));
                var texts = Enum.GetValues(typeof(DeviceStatus)).Cast<DeviceStatus>().Select(session.Service.GetReturnCodeMessage).ToList();
                // Every DeviceStatus value maps to its own message text, so equal counts mean that
                // no two codes share a text.
                Assert.Equal(texts.Count, texts.Distinct().Count());
            }
        }

        [Fact]
        public void ProductRegistration_OfNothing_IsDeviceUnknown()
        {
            using (var session = new Session())
            {
                // A null info object answers DeviceUnknown rather than throwing.
                Assert.Equal(DeviceStatus.DeviceUnknown, session.Headset.ProductRegistration(null));
                // A record with only a first name fails validation with ReturnParameterFail.
                Assert.Equal(DeviceStatus.ReturnParameterFail, session.Headset.ProductRegistration(new ProductRegistrationInfo { FirstName = "Ada" }));
                // Neither rejected call stores anything, so the registration read back is empty.
                Assert.Equal("", StandIn.Inspect(StandIn.Headset, "registration"));
            }
        }
    }
}
