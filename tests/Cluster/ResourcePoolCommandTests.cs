using Vmomi;
using VpxClient.Common.Util;
using VpxClient.Tests.StandIn;
using Xunit;

namespace VpxClient.Tests.Cluster
{
    /// <summary>
    /// The pool context menu's New Resource Pool against the server stand-in: Production, a pool
    /// of Cluster-01 whose hosts are connected, offers it (the menu asks the helper for the pool's
    /// host, which for a cluster is its first).
    /// </summary>
    public class ResourcePoolCommandTests : IClassFixture<StandInSession>
    {
        readonly StandInSession _session;

        public ResourcePoolCommandTests(StandInSession session)
        {
            _session = session;
        }

        [Fact]
        public void AClustersPoolOffersNewResourcePool()
        {
            var production = (ResourcePool)_session.Client.Service.ManagedObjects["ResourcePool:resgroup-20"];
            Assert.True(Helper.ShowNewResPoolCommandInResPool(production));
        }
    }
}
