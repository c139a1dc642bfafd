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
                Assert.Equal("client-42", StandIn.Inspect(0, "appid"));
                Assert.Equal("1.0.0-standin", session.Service.SdkVersion);

                session.Service.DeviceAdded += (s, e) => added.Add(e.Device);
                session.Service.DeviceRemoved += (s, e) => removed.Add(e.Device);
                Assert.True(StandIn.Plug(StandIn.Camera, false));
                Assert.Equal(2, removed.Single().DeviceId);
                Assert.Equal(new[] { 1 }, session.Service.AvailableDevices.Select(d => d.DeviceId));
                Assert.True(StandIn.Plug(StandIn.Camera, true));
                Assert.Equal(2, added.Single().DeviceId);

                added.Clear();
                removed.Clear();
                session.Service.Reconnect();
                Assert.Equal(new[] { 1, 2 }, removed.Select(d => d.DeviceId).OrderBy(i => i));
                Assert.Equal(new[] { 1, 2 }, added.Select(d => d.DeviceId).OrderBy(i => i));
                Assert.Equal(2, session.Service.AvailableDevices.Count);
            }
            added.Clear();
            StandIn.Plug(StandIn.Camera, false);
            StandIn.Plug(StandIn.Camera, true);
            Assert.Empty(added);
        }
    }
}
