/*
 * Checks the cluster summary, the datacenter summary and the CPU and memory resource allocation
 * views against one StandInSession, which xUnit's class fixture shares across every test of the
 * class. Each test looks an inventory object up by its managed object id, gives a view the
 * session's context for it, then finds the view's labels or list by control name or type. Most
 * values arrive after the context is set, so tests poll with StandInSession.WaitFor rather than
 * reading at once. Tests that create clusters or reconfigure a machine change that shared session,
 * not a fresh one.
 */
using System.Linq;
using System.Windows.Forms;
using Vmomi;
using VpxClient.Cluster;
using VpxClient.Tests.StandIn;
using Xunit;

namespace VpxClient.Tests.Cluster
{
    /// <summary>
    /// The cluster's summary tab against the server stand-in: Cluster-01 has two hosts that run
    /// four machines between them, and two datastores, none in a storage pod.
    /// </summary>
    public class ClusterSummaryTests : IClassFixture<StandInSession>
    {
        /// <summary>
        /// The fixture instance xUnit builds once for the class and disposes after its last test;
        /// the class itself never disposes it.
        /// </summary>
        readonly StandInSession _session;

        public ClusterSummaryTests(StandInSession session)
        {
            _session = session;
        }

        [Fact]
        public void TheSummaryCountsTheClustersHostsMachinesAndStoragePods()
        {
            // domain-c7 is Cluster-01: two hosts, four machines, no storage pod.
            var cluster = (ClusterComputeResource)_session.Client.Service.ManagedObjects["ClusterComputeResource:domain-c7"];
            using (ClusterSummary summary = new ClusterSummary())
            {
                // The labels are filled only once the context is set and its data comes back, so
                // they are polled below, not read here.
                summary.VimContext = _session.ContextOf(cluster);
                // Find searches nested panels as well; Single fails the test if the label is
                // missing or appears twice.
                Control hosts = summary.Controls.Find("mNumberOfHostsLabel", true).Single();
                Control vms = summary.Controls.Find("mNumberOfVMsLabel", true).Single();
                Control pods = summary.Controls.Find("mNumberOfStoragePodsLabel", true).Single();
                // All three labels must hold their counts in the same poll.
                StandInSession.WaitFor(() => hosts.Text == "2" && vms.Text == "4" && pods.Text == "0");
            }
        }

        [Fact]
        public void ANewClusterWithoutDatastoresShowsItsHaState()
        {
            var hostFolder = (Folder)_session.Client.Service.ManagedObjects["Folder:group-h4"];
            var spec = Vmomi.Cluster.ConfigSpecEx.NewInstance();
            spec.DasConfig = Vmomi.Cluster.DasConfigInfo.NewInstance();
            spec.DasConfig.Enabled = true;
            // Cluster-Z5 gets HA on and no hosts, so it has no datastores; its summary must still
            // reach On and two zero counts.
            ClusterComputeResource cluster = hostFolder.CreateClusterEx("Cluster-Z5", spec);
            using (ClusterSummary summary = new ClusterSummary())
            {
                summary.VimContext = _session.ContextOf(cluster);
                Control ha = summary.Controls.Find("mDASEnabledLabel", true).Single();
                Control datastores = summary.Controls.Find("mTotalDatastoresLabel", true).Single();
                Control pods = summary.Controls.Find("mNumberOfStoragePodsLabel", true).Single();
                StandInSession.WaitFor(() => ha.Text == "On" && datastores.Text == "0" && pods.Text == "0");
            }
        }

        [Fact]
        public void TheDatacenterSummaryListsItsCommandsWithoutANavigationView()
        {
            var datacenter = (Datacenter)_session.Client.Service.ManagedObjects["Datacenter:datacenter-2"];
            using (DatacenterSummaryView summary = new DatacenterSummaryView())
            {
                summary.VimContext = _session.ContextOf(datacenter);
                var commands = (EvteTo.CustomControls.CommandList)summary.Controls.Find("mCommandList", true).Single();
                // The last entry of the command list must be visible although this summary stands
                // alone, with no main window or navigation view around it.
                Assert.True(commands.Items[commands.Items.Count - 1].Visible);
            }
        }

        [Fact]
        public void TheResourceAllocationListStartsJustBelowItsViewButtons()
        {
            using (ResourceAllocationView allocation = new ResourceAllocationView())
            {
                // The lowest edge of any view button; the top padding must lie from there to 8
                // pixels below, so the list neither covers the buttons nor leaves a wide gap.
                int bottom = allocation.Buttons.Max(button => button.Bottom);
                Assert.InRange(allocation.DockPadding.Top, bottom, bottom + 8);
            }
        }

        [Fact]
        public void TheCpuSharesOfTheRootPoolsChildrenAddUpWithoutTheRootPool()
        {
            var root = (ResourcePool)_session.Client.Service.ManagedObjects["ResourcePool:resgroup-8"];
            using (CPUView cpu = new CPUView())
            {
                cpu.VimContext = _session.ContextOf(root);
                ResourceAllocationList list = cpu.Controls.OfType<ResourceAllocationList>().Single();
                // Waits for at least four child rows before summing; a partly filled list would
                // give a low total.
                StandInSession.WaitFor(() => list.Items.Count >= 4);
                // The root pool itself, named Resources, is not a row; only its children are.
                Assert.DoesNotContain("Resources", list.Items.Cast<ListViewItem>().Select(item => item.Text));
                // Column 5 holds each row's share as a whole number, each rounded alone, so the
                // total may fall short of 100: three equal shares shown as 33 add to 99.
                Assert.InRange(list.Items.Cast<ListViewItem>().Sum(item => int.Parse(item.SubItems[5].Text)), 97, 100);
            }
        }

        [Fact]
        public void TheResourceAllocationListShowsAMachinesCpuLimitAndStaticEntitlement()
        {
            var root = (ResourcePool)_session.Client.Service.ManagedObjects["ResourcePool:resgroup-8"];
            var web = (VirtualMachine)_session.Client.Service.ManagedObjects["VirtualMachine:vm-21"];
            Vmomi.Vm.ConfigSpec spec = Vmomi.Vm.ConfigSpec.NewInstance();
            spec.CpuAllocation = ResourceAllocationInfo.NewInstance();
            spec.CpuAllocation.Limit = 1000;
            // The CPU limit of 1000 is set on web-01 and its task must succeed before the view is
            // opened.
            Assert.Equal(TaskInfo.State.success, web.Reconfigure(spec).GetInfo().State_);
            using (CPUView cpu = new CPUView())
            {
                cpu.VimContext = _session.ContextOf(root);
                ResourceAllocationList list = cpu.Controls.OfType<ResourceAllocationList>().Single();
                // The list's own cells, as it draws them: the limit (Max) and the static entitlement.
                System.Func<int, string> shown = col => list.Items.Cast<ListViewItem>().Where(item => item.Text == "web-01")
                    .Select(item => ((EvteTo.CustomControls.TextObject)list.GetObject(item.SubItems[col])).Text).SingleOrDefault();
                // Column 2 is the limit (Max); column 6, the static entitlement, is checked only
                // after it.
                StandInSession.WaitFor(() => shown(2) == "1000");
                Assert.Equal("0", shown(6));
            }
        }

        [Fact]
        public void TheStaticEntitlementColumnComesBackInALoadBalancedCluster()
        {
            // The CPU and memory views show the standalone host's pool, where the column is hidden,
            // then the root pool of a cluster with DRS on.
            var hostFolder = (Folder)_session.Client.Service.ManagedObjects["Folder:group-h4"];
            var spec = Vmomi.Cluster.ConfigSpecEx.NewInstance();
            spec.DrsConfig = Vmomi.Cluster.DrsConfigInfo.NewInstance();
            spec.DrsConfig.Enabled = true;
            ClusterComputeResource cluster = hostFolder.CreateClusterEx("Cluster-Z7", spec);
            ResourcePool clusterRoot = cluster.GetResourcePool();
            var standaloneRoot = (ResourcePool)_session.Client.Service.ManagedObjects["ResourcePool:resgroup-9"];
            // The new cluster's root pool counts as in a DRS cluster only once that reaches the
            // client, so the views wait for it first.
            StandInSession.WaitFor(() => VpxClientCommon.Util.InventoryCommon.IsInDrsCluster(clusterRoot));
            using (CPUView cpu = new CPUView())
            using (MemoryView memory = new MemoryView())
            {
                foreach (VpxClientCommon.ViewData view in new VpxClientCommon.ViewData[] { cpu, memory })
                {
                    ResourceAllocationList list = view.Controls.OfType<ResourceAllocationList>().Single();
                    // The same list instance is reused; ViewActivated follows each context change,
                    // and column 6 is checked after it, hidden for the standalone host's pool and
                    // shown again for the cluster's.
                    view.VimContext = _session.ContextOf(standaloneRoot);
                    view.ViewActivated();
                    Assert.True(list.ColumnHidden(6));
                    view.VimContext = _session.ContextOf(clusterRoot);
                    view.ViewActivated();
                    Assert.False(list.ColumnHidden(6));
                }
            }
        }
    }
}
