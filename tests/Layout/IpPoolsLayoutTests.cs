using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Vmomi.VApp;
using VpxClient.Voe.IpPoolConfig;
using Xunit;

namespace VpxClient.Tests.Layout
{
    /// <summary>
    /// A datacenter's IP Pools tab: the details pane of the selected pool holds its IPv4, IPv6 and
    /// network blocks, stacked under each other, each where the pane shows it or scrolls to it, and
    /// their rows show their text.
    /// </summary>
    public class IpPoolsLayoutTests
    {
        [Fact]
        public void APoolsDetailsShowItsIpv4Ipv6AndNetworkBlocks()
        {
            IpPool pool = IpPool.NewInstance();
            pool.Name = "pool1";
            pool.Ipv4Config = IpPool.IpPoolConfigInfo.NewInstance();
            pool.Ipv6Config = IpPool.IpPoolConfigInfo.NewInstance();
            IpPool.Association association = IpPool.Association.NewInstance();
            association.NetworkName = "VM Network";
            pool.NetworkAssociation = new IpPool.AssociationArray();
            pool.NetworkAssociation.Append(association);
            using (IpPools view = new IpPools())
            {
                // As a selection in the pool list fills the pane.
                typeof(IpPools).GetMethod("PopulateDetails", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(view, new object[] { pool });
                Panel pane = (Panel)view.Controls.Find("mDetailsPanel", true).Single();
                foreach (string name in new[] { "mIpv4Details", "mIpv6Details", "mNetworkDetails" })
                {
                    Control block = pane.Controls[name];
                    Assert.True(pane.DisplayRectangle.Contains(block.Bounds),
                        name + " at " + block.Bounds + " lies outside the pane's " + pane.DisplayRectangle);
                }
                // A row holds a line of its text (Mono's label draws none that does not fit).
                Control network = pane.Controls["mNetworkDetails"].Controls.Cast<Control>().Single(c => c.Text == "VM Network");
                Assert.True(network.Height >= TextRenderer.MeasureText(network.Text, network.Font).Height,
                    "the network's row is " + network.Height + " high");
            }
        }
    }
}
