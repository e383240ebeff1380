using System.Collections;
using Vmomi;
using VmomiSupport;
using VpxClient.Tests.StandIn;
using Xunit;

namespace VpxClient.Tests.Host
{
    /// <summary>
    /// A host's context menu Disconnect (UiCommands.HostSystem.DisconnectMulti with the selection)
    /// against the server stand-in: host-03 (host-41) stands alone, outside any HA cluster, so no
    /// warning is asked.
    /// </summary>
    public class HostConnectionTests : IClassFixture<StandInSession>
    {
        readonly StandInSession _session;

        public HostConnectionTests(StandInSession session)
        {
            _session = session;
        }

        [Fact]
        public void DisconnectDisconnectsTheHost()
        {
            var host = (HostSystem)_session.Client.Service.ManagedObjects["HostSystem:host-41"];
            var node = (HostSystemNode)_session.Client.Service.Inventory.GetNode(host);
            Assert.Equal(HostSystem.ConnectionState.connected, node.ConnectionState);

            VpxClient.Common.UiCommands.HostSystem.DisconnectMulti(new ArrayList { host });

            StandInSession.WaitFor(() => node.ConnectionState == HostSystem.ConnectionState.disconnected);
        }
    }
}
