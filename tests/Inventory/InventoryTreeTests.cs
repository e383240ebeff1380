/*
 * Builds the navigation tree over the shared session's inventory and turns it into slash-joined
 * paths of node texts, so the tests can check where objects sit in the Physical, Virtual,
 * Datastores and Networks styles. Tree makes a fresh NavView for each call with datacenter and
 * machine nodes shown. Holds then looks for each name anywhere below a given prefix. The
 * StandInSession fixture is shared by every test in the class, so all of them read the same
 * inventory. The other tests drive a NavView directly to check three things: which object a
 * selection maps to, expansion after a rebuild, and which objects a drop reports.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VpxClient.Tests.StandIn;
using VpxClientCommon;
using Xunit;

namespace VpxClient.Tests.Inventory
{
    /// <summary>
    /// The main window's inventory tree after login: the navigation view set up as the inventory
    /// view sets it up, given the logged-in connection's inventory, in each of its tree styles.
    /// A compute resource's node stands for its root pool (a drop on a cluster goes into it) and
    /// a standalone host's for the host (ContainedHostIfNonClusterCompRes).
    /// </summary>
    public class InventoryTreeTests : IClassFixture<StandInSession>
    {
        readonly StandInSession _session;

        public InventoryTreeTests(StandInSession session)
        {
            _session = session;
        }

        /// <summary>
        /// Walks depth-first with each parent before its children. A node adds its own path, and
        /// its children then get that path plus a slash as their prefix. For a root "Datacenters"
        /// with a child "Lab", the list gets "Datacenters" and then "Datacenters/Lab".
        /// </summary>
        static void Paths(TreeNodeCollection nodes, string prefix, List<string> into)
        {
            foreach (TreeNode node in nodes)
            {
                into.Add(prefix + node.Text);
                Paths(node.Nodes, prefix + node.Text + "/", into);
            }
        }

        /// <summary>
        /// Builds a short-lived view in the given style and returns its paths in tree order. The
        /// view is disposed before the list is used, so only the strings outlive the call. Setting
        /// ShowDCNodes and ShowVMNodes gives datacenters and machines nodes of their own.
        /// </summary>
        List<string> Tree(TreeStyles style)
        {
            using (NavView nav = new NavView())
            {
                nav.Behavior = Options.ShowDCNodes | Options.ShowVMNodes;
                nav.TreeStyle = style;
                nav.AddInventory(_session.Client.Service.Inventory);
                List<string> paths = new List<string>();
                Paths(nav.NavTree.Nodes, "", paths);
                return paths;
            }
        }

        /// <summary>
        /// A name passes if some path starts with the prefix plus a slash and ends with a slash
        /// plus the name, at any depth. So "Datacenters/Lab" with "host-01.lab.test" also matches
        /// ".../Cluster-01/host-01.lab.test". Requiring the slash before the name keeps "Network"
        /// from matching "VM Network". A failure message prints the whole tree.
        /// </summary>
        static void Holds(List<string> tree, string under, params string[] names)
        {
            foreach (string name in names)
            {
                Assert.True(tree.Any(path => path.StartsWith(under + "/") && path.EndsWith("/" + name)),
                    name + " is not under " + under + " in:\n" + string.Join("\n", tree));
            }
        }

        [Fact]
        public void TheTreeHoldsTheStandInsObjectsInEachView()
        {
            List<string> hosts = Tree(TreeStyles.Physical);
            // The Physical tree's first path is its root node, which every other path checked here
            // starts with.
            Assert.Equal("Datacenters", hosts[0]);
            Holds(hosts, "Datacenters/Lab", "Cluster-01", "host-03.lab.test");
            // Holds does not tell a direct child from a deeper one, so this only places these
            // names somewhere under the cluster.
            Holds(hosts, "Datacenters/Lab/Cluster-01", "host-01.lab.test", "host-02.lab.test", "Production", "App-01");

            // In the Virtual style, machines and templates only have to appear somewhere under the
            // datacenter; any folders between are not checked.
            Holds(Tree(TreeStyles.Virtual), "Datacenters/Lab",
                "web-01", "db-01", "build-01", "test-01", "linux-template", "app-db-01");
            Holds(Tree(TreeStyles.Datastores), "Datacenters/Lab", "datastore1", "shared-nfs");
            Holds(Tree(TreeStyles.Networks), "Datacenters/Lab", "VM Network", "Storage Network", "dSwitch-01", "dPortGroup-01");
        }

        [Fact]
        public void AComputeResourceStandsForItsRootPoolAndAStandaloneHostAndASwitchHoldsItsPortGroups()
        {
            List<string> hosts = Tree(TreeStyles.Physical);
            // These exact paths pin direct children: the pool and a machine sit right under the
            // cluster's node, and test-01 sits right under the standalone host's node.
            Assert.Contains("Datacenters/Lab/Cluster-01/Production", hosts);
            Assert.Contains("Datacenters/Lab/Cluster-01/web-01", hosts);
            Assert.Contains("Datacenters/Lab/host-03.lab.test/test-01", hosts);
            // A path ending in Resources would mean the root pool got a node of its own. The
            // host's name nested under itself would mean the standalone compute resource and its
            // host each got a node.
            Assert.DoesNotContain(hosts, path => path.EndsWith("/Resources") || path.EndsWith("host-03.lab.test/host-03.lab.test"));
            Assert.Contains("Datacenters/Lab/dSwitch-01/dPortGroup-01", Tree(TreeStyles.Networks));

            // Showing the standalone host (as a list's double click does) selects its node.
            using (NavView nav = new NavView())
            {
                nav.TreeStyle = TreeStyles.Physical;
                nav.AddInventory(_session.Client.Service.Inventory);
                // The HostSystem is set, and SelectedObject then gives back the ComputeResource
                // whose node stands for it, not the host itself.
                nav.SelectedObject = _session.Client.Service.ManagedObjects["HostSystem:host-41"];
                Assert.Same(_session.Client.Service.ManagedObjects["ComputeResource:domain-s10"], nav.SelectedObject);
            }
        }

        [Fact]
        public void APoolsNodeHoldsItsMachinesAsAPoolsSummaryCountsThem()
        {
            VmomiSupport.Service service = _session.Client.Service;
            Assert.True(VpxClient.Common.Util.Helper.HasEntityOfType(
                service.Inventory.GetNode(service.ManagedObjects["ResourcePool:resgroup-20"]), typeof(Vmomi.VirtualMachine)));
        }

        [Fact]
        public void TheTreeBuiltAgainOnAnInventoryChangeKeepsItsExpandedNodes()
        {
            using (NavView nav = new NavView())
            {
                nav.Behavior = Options.ShowDCNodes | Options.ShowVMNodes;
                nav.TreeStyle = TreeStyles.Physical;
                nav.AddInventory(_session.Client.Service.Inventory);
                // Nodes[0] is the root and its first child is the Lab datacenter; ExpandAll opens
                // every node below it before the rebuild.
                TreeNode lab = nav.NavTree.Nodes[0].Nodes[0];
                lab.ExpandAll();
                nav.RefreshTree();
                // Lab is fetched again rather than reused, so the check reads the rebuilt tree.
                // Lab and every child that has children must be expanded.
                lab = nav.NavTree.Nodes[0].Nodes[0];
                Assert.True(lab.IsExpanded && lab.Nodes.Cast<TreeNode>().All(n => n.Nodes.Count == 0 || n.IsExpanded));
            }
        }

        [Fact]
        public void AListsRowsDroppedOnANodeAreWhatTheDropMoves()
        {
            // web-01 and db-01 dragged from a Virtual Machines tab onto Production, after a drag
            // of build-01 in the tree.
            VmomiSupport.Service service = _session.Client.Service;
            // Rows are the list's selection carried in the drag data. vm-23 goes into DragObjects
            // beforehand as a leftover tree drag, and the drop must report the rows, not the
            // leftover.
            object[] rows = { service.ManagedObjects["VirtualMachine:vm-21"], service.ManagedObjects["VirtualMachine:vm-22"] };
            // The view fills a shown form, so nodes are laid out and Bounds gives a real screen
            // point to drop on.
            using (Form form = new Form { Size = new System.Drawing.Size(400, 600) })
            using (NavView nav = new NavView { Dock = DockStyle.Fill })
            {
                nav.Behavior = Options.ShowDCNodes | Options.ShowVMNodes;
                nav.TreeStyle = TreeStyles.Physical;
                form.Controls.Add(nav);
                nav.AddInventory(service.Inventory);
                form.Show();
                nav.NavTree.ExpandAll();
                // Walks root, Lab, Cluster-01, then finds Production by its text among the
                // cluster's children.
                TreeNode pool = nav.NavTree.Nodes[0].Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "Production");
                nav.NavTree.DragObjects.Add(service.ManagedObjects["VirtualMachine:vm-23"]);
                object[] dropped = null;
                // The handler copies DragObjects at drop time. If OnDrop never fires, dropped
                // stays null and the Equal below fails.
                nav.OnDrop += (view, dragged, target) => dropped = view.NavTree.DragObjects.ToArray();

                // Picks two pixels inside the pool node's top-left corner and converts the point
                // to screen coordinates, since DragEventArgs carries screen points.
                System.Drawing.Point at = nav.NavTree.PointToScreen(new System.Drawing.Point(pool.Bounds.X + 2, pool.Bounds.Y + 2));
                // OnDragDrop is protected on Control, so reflection reaches it and the tree's drop
                // handling runs without a real mouse drag. Key state 0 means no modifier keys are
                // held.
                typeof(Control).GetMethod("OnDragDrop", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(nav.NavTree, new object[] { new DragEventArgs(new DragEventData(rows), 0, at.X, at.Y, DragDropEffects.Move, DragDropEffects.Move) });
                Assert.Equal(rows, dropped);
            }
        }
    }
}
