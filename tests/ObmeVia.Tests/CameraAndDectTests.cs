/*
 * xUnit tests of the camera's pan, tilt and zoom, picture controls, video modes, streaming and
 * room sensors, and of the headset's DECT pairing, earbud, hear-through and link-quality events.
 * Presets are tested by storing values, changing them, then applying the slot to see the stored
 * values return. Earbud and link-quality events are awaited through Waiter objects. Other events
 * are read right after the StandIn call that raises them. In every event checked, device id 1 is
 * the headset and 2 is the camera.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Xunit;

namespace ObmeVia.Tests
{
    public class CameraAndDectTests
    {
        [Fact]
        public void J21_CameraPictureControl()
        {
            using (var session = new Session())
            {
                var camera = session.Camera;
                // Pan runs from -100 to 100 and tilt reaches 50. Zoom runs from 100 to 500 in
                // steps of 10.
                var limits = camera.GetPanTiltLimits();
                Assert.Equal(-100, limits.PanLimits.Min);
                Assert.Equal(100, limits.PanLimits.Max);
                Assert.Equal(50, limits.TiltLimits.Max);
                var zoomLimits = camera.GetZoomLimits();
                Assert.Equal(new ushort[] { 100, 500, 10 }, new[] { zoomLimits.Min, zoomLimits.Max, zoomLimits.StepSize });

                camera.SetPanTilt(30, -10);
                camera.SetZoom(250);
                // The preset captures pan 30, tilt -10 and zoom 250. After moving to -60, 20 and
                // 400, applying the slot restores all three.
                camera.StorePTZPreset(PTZPresetSlot.PTZPreset1);
                camera.SetPanTilt(-60, 20);
                camera.SetZoom(400);
                Assert.Equal(-60, camera.GetPanTilt().Pan);
                camera.ApplyPTZPreset(PTZPresetSlot.PTZPreset1);
                Assert.Equal(new[] { 30, -10, 250 }, new[] { camera.GetPanTilt().Pan, camera.GetPanTilt().Tilt, camera.GetZoom() });
                // ResetPanTiltZoom puts pan and tilt at 0 and zoom at its minimum of 100.
                camera.ResetPanTiltZoom();
                Assert.Equal(new[] { 0, 0, 100 }, new[] { camera.GetPanTilt().Pan, camera.GetPanTilt().Tilt, camera.GetZoom() });

                camera.SetContrastLevel(70);
                camera.SetSharpnessLevel(30);
                camera.SetBrightnessLevel(60);
                camera.SetSaturationLevel(40);
                camera.SetWhiteBalance(new WhiteBalanceType { WhiteBalance = 5000, Auto = AutoWhiteBalance.UseWBTempValue });
                // The colour preset stores contrast, sharpness, brightness, saturation and white
                // balance together. Only contrast and white balance are changed before it is
                // applied, yet all five are checked afterwards.
                camera.StoreColorControlPreset(ColorControlPresetSlot.ColorControlPreset1);
                camera.SetContrastLevel(10);
                camera.SetWhiteBalance(new WhiteBalanceType { WhiteBalance = 3000, Auto = AutoWhiteBalance.AutoAdjustment });
                camera.ApplyColorControlPreset(ColorControlPresetSlot.ColorControlPreset1);
                Assert.Equal(new[] { 70, 30, 60, 40 }, new[] { camera.GetContrastLevel(), camera.GetSharpnessLevel(), camera.GetBrightnessLevel(), camera.GetSaturationLevel() });
                Assert.Equal(new WhiteBalanceType { WhiteBalance = 5000, Auto = AutoWhiteBalance.UseWBTempValue }, camera.GetWhiteBalance());
                // ResetImageQualityControls puts all four levels at 50 and white balance back to
                // automatic adjustment.
                camera.ResetImageQualityControls();
                Assert.Equal(new[] { 50, 50, 50, 50 }, new[] { camera.GetContrastLevel(), camera.GetSharpnessLevel(), camera.GetBrightnessLevel(), camera.GetSaturationLevel() });
                Assert.Equal(AutoWhiteBalance.AutoAdjustment, camera.GetWhiteBalance().Auto);

                camera.SetVideoMode(VideoMode.ActiveSpeaker);
                Assert.Equal(VideoMode.ActiveSpeaker, camera.GetVideoMode());
                // Each call steps the mode forward, from ActiveSpeaker to FullScreen and then to
                // IntelligentZoom.
                camera.NextIntelligentZoomMode();
                Assert.Equal(VideoMode.FullScreen, camera.GetVideoMode());
                camera.NextIntelligentZoomMode();
                Assert.Equal(VideoMode.IntelligentZoom, camera.GetVideoMode());
                camera.SetIntelligentZoomLatency(IntelligentZoomLatency.Long);
                Assert.Equal((int)IntelligentZoomLatency.Long, camera.GetIntelligentZoomLatency());
                // Latency takes either the enum, which reads back as its int value 2 for Long, or
                // a raw number such as 750, which reads back as set.
                camera.SetIntelligentZoomLatency(750);
                Assert.Equal(750, camera.GetIntelligentZoomLatency());
                camera.SetPictureInPicture(true);
                Assert.True(camera.GetPictureInPicture());

                var board = new WhiteboardPosition { LowerLeftCornerX = 10, LowerLeftCornerY = 700, LowerRightCornerX = 1200, LowerRightCornerY = 710, UpperRightCornerX = 1190, UpperRightCornerY = 40, UpperLeftCornerX = 20, UpperLeftCornerY = 35 };
                camera.SetWhiteboardPosition(1, board);
                var read = camera.GetWhiteboardPosition(1);
                // All eight corner values are compared as ints in the order lower-left,
                // lower-right, upper-right, upper-left, x before y. Slot 2 was never set and reads
                // 0 for its upper-left x.
                Assert.Equal(new[] { 10, 700, 1200, 710, 1190, 40, 20, 35 }, new[] { read.LowerLeftCornerX, read.LowerLeftCornerY, read.LowerRightCornerX, read.LowerRightCornerY, read.UpperRightCornerX, read.UpperRightCornerY, read.UpperLeftCornerX, read.UpperLeftCornerY }.Select(v => (int)v));
                Assert.Equal(0, camera.GetWhiteboardPosition(2).UpperLeftCornerX);
                // Zoom calls on the headset throw.
                Assert.Throws<Exception>(() => session.Headset.GetZoom());
            }
        }

        [Fact]
        public void ZoomOutsideTheLimits_ThrowsWithTheStatus()
        {
            using (var session = new Session())
            {
                // A zoom of 600 is above the maximum of 500 and fails with ReturnParameterFail in
                // the message. Pan 101 is past the limit of 100 and also throws. Zoom stays at its
                // starting 100.
                Assert.Equal("Exception : ReturnParameterFail", Assert.Throws<Exception>(() => session.Camera.SetZoom(600)).Message);
                Assert.Throws<Exception>(() => session.Camera.SetPanTilt(101, 0));
                Assert.Equal(100, session.Camera.GetZoom());
            }
        }

        [Fact]
        public void J22_CameraStreaming()
        {
            using (var session = new Session())
            {
                var camera = session.Camera;
                Assert.False(camera.IsCameraStreaming());
                var changes = new List<CameraStreamingStatusEventArgs>();
                session.Service.CameraStreamingStatusChanged += (s, e) => changes.Add(e);
                // StandIn.CameraStreaming sets the video and audio flags. The status event reports
                // only overall streaming, true then false, always for device 2.
                StandIn.CameraStreaming(StandIn.Camera, true, true);
                Assert.True(camera.IsCameraStreaming());
                Assert.Equal(new StreamsActive { Video = true, Audio = true }, camera.IsVideoDeviceStreaming());
                StandIn.CameraStreaming(StandIn.Camera, false, false);
                Assert.Equal(new[] { true, false }, changes.Select(c => c.status));
                Assert.All(changes, c => Assert.Equal(2, c.DeviceId));
                Assert.False(camera.IsCameraStreaming());
            }
        }

        [Fact]
        public void J23_MeetingRoomSensors()
        {
            using (var session = new Session())
            {
                var camera = session.Camera;
                camera.SetRoomCapacity(12);
                Assert.Equal(12, camera.GetRoomCapacity());
                camera.SetRoomCapacityNotificationEnabled(true);
                Assert.True(camera.GetRoomCapacityNotificationEnabled());
                StandIn.PeopleCount(StandIn.Camera, 7);
                Assert.Equal(7, camera.GetPeopleCount());
                // The report interval is a nullable short: null until set, 30 after setting, and
                // null again after setting null.
                Assert.Null(camera.GetPeopleCountReportInterval());
                camera.SetPeopleCountReportInterval(30);
                Assert.Equal((short)30, camera.GetPeopleCountReportInterval());
                camera.SetPeopleCountReportInterval(null);
                Assert.Null(camera.GetPeopleCountReportInterval());
                camera.SetNotificationStyle(NotificationStyle.Audio);
                Assert.Equal(NotificationStyle.Audio, camera.GetNotificationStyle());
                camera.SetNotificationUsage(NotificationUsage.Always);
                Assert.Equal(NotificationUsage.Always, camera.GetNotificationUsage());
                // Regions are checked as min-max pairs in the order the camera reports them.
                Assert.Equal(new[] { "0-100", "100-250", "250-400" }, camera.GetSensorRegions().Select(r => r.min + "-" + r.max));
            }
        }

        [Fact]
        public void J24_DectPairing()
        {
            using (var session = new Session())
            {
                var headset = session.Headset;
                // The pair key round-trips as an unsigned value.
                headset.SetDectPairKey(12345678);
                Assert.Equal(12345678u, headset.GetDectPairKey());
                var infos = new List<DectInformationEventArgs>();
                session.Service.DectInformationInput += (s, e) => infos.Add(e);
                // Events collected during the two pairing calls are read in order: a density
                // report first, then an error count.
                headset.DectPair(DectHeadset.Primary);
                headset.DectPairSecure();
                Assert.All(infos, i => Assert.Equal(1, i.DeviceId));
                var density = infos[0].DectInformation;
                Assert.Equal(DectInfoType.DectDensity, density.DectInfoType);
                Assert.Equal(678, density.DectInfoDensity.SumMeasuredRSSI);
                Assert.Equal(72, density.DectInfoDensity.MaximumReferenceRSSI);
                Assert.Equal(12, density.DectInfoDensity.NumberMeasuredSlots);
                // The density event also carries 8 bytes of raw data. In the error-count event the
                // density part is null and the error-count fields hold the values.
                Assert.Equal(8, density.RawData.Length);
                var errors = infos[1].DectInformation;
                Assert.Equal(DectInfoType.DectErrorCount, errors.DectInfoType);
                Assert.Null(errors.DectInfoDensity);
                Assert.Equal(new ushort[] { 1, 2, 4 }, new[] { errors.DectInfoErrorCount.SyncError, errors.DectInfoErrorCount.AErrors, errors.DectInfoErrorCount.HandoverCount });
                Assert.Throws<Exception>(() => session.Camera.DectPair(DectHeadset.Primary));
            }
        }

        [Fact]
        public void J25_EarbudsHearThroughAndLinkQuality()
        {
            using (var session = new Session())
            {
                var headset = session.Headset;
                Assert.True(headset.IsLeftEarbudStatusSupported);
                Assert.False(headset.GetLeftEarbudStatus);
                // Waiter blocks until a handler runs, so these events are awaited rather than read
                // straight after the injection. Both handlers attached here receive the same
                // event.
                var earbud = new Waiter<LeftEarbudStatusEventArgs>();
                var second = new Waiter<LeftEarbudStatusEventArgs>();
                int firstCalls = 0;
                EventHandler<LeftEarbudStatusEventArgs> first = (s, e) => { Interlocked.Increment(ref firstCalls); earbud.Set(e); };
                headset.LeftEarbudStatus += first;
                headset.LeftEarbudStatus += (s, e) => second.Set(e);
                StandIn.LeftEarbud(StandIn.Headset, true);
                Assert.Equal(1, earbud.Wait().DeviceId);
                Assert.True(earbud.Value.Value);
                Assert.True(second.Wait().Value);
                Assert.True(headset.GetLeftEarbudStatus);
                // After the first handler is removed, the next injection reaches the handler added
                // later. The pause gives any late delivery time to run before the check that the
                // removed handler ran only once.
                headset.LeftEarbudStatus -= first;
                var later = new Waiter<LeftEarbudStatusEventArgs>();
                headset.LeftEarbudStatus += (s, e) => later.Set(e);
                StandIn.LeftEarbud(StandIn.Headset, false);
                Assert.False(later.Wait().Value);
                Thread.Sleep(200);
                Assert.Equal(1, firstCalls);

                HearThroughSettingChangeHandlerEventArgs hearThrough = null;
                session.Service.HearThroughSettingChangeHandlerInput += (s, e) => hearThrough = e;
                // The hear-through event is read straight after the injection, with device id 1
                // and the enabled flag.
                StandIn.HearThrough(StandIn.Headset, true);
                Assert.Equal(1, hearThrough.DeviceId);
                Assert.True(hearThrough.Enabled);

                var quality = new Waiter<LinkQualityEventArgs>();
                var secondQuality = new Waiter<LinkQualityEventArgs>();
                EventHandler<LinkQualityEventArgs> handler = (s, e) => quality.Set(e);
                EventHandler<LinkQualityEventArgs> secondHandler = (s, e) => secondQuality.Set(e);
                headset.LinkQuality += handler;
                headset.LinkQuality += secondHandler;
                // LinkQuality returns true while handlers are attached, and both handlers receive
                // the value. Once both are removed, the same call returns false.
                Assert.True(StandIn.LinkQuality(StandIn.Headset, LinkQuality.High));
                Assert.Equal(LinkQuality.High, quality.Wait().LinkQuality);
                Assert.Equal(LinkQuality.High, secondQuality.Wait().LinkQuality);
                headset.LinkQuality -= handler;
                headset.LinkQuality -= secondHandler;
                Assert.False(StandIn.LinkQuality(StandIn.Headset, LinkQuality.Low));
            }
        }
    }
}
