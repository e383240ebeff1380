/*
 * These tests drive the client's main window against a StandInSession's service. The constructor
 * installs a Windows Forms synchronization context, initializes Globals.Vmomi with the session's
 * service, builds and shows Form1, gives it a context, and opens the virtual machines inventory
 * that most tests then navigate. Because views fill in after navigation, tests poll with
 * StandInSession.WaitFor or pump messages with Application.DoEvents before asserting. xUnit builds
 * a new instance per test, so each test gets a fresh window, and Dispose clears the globals the
 * constructor set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Common;
using VpxClient.Toolbars;
using VpxClient.Tests.StandIn;
using Xunit;
using static VpxClient.Tests.Wizards.WizardTests;

namespace VpxClient.Tests.Inventory
{
    /// <summary>
    /// The main window as the UI builds it once logged in to the server stand-in (BuildForm1, then
    /// the session's context), with the hosts and clusters inventory opened from the home page,
    /// and the views and wizards it opens: the events' details, File > Export > System Logs.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// The session's service backs every entity lookup and the window's context. Dispose
        /// releases it only after the window that uses it.
        /// </summary>
        readonly StandInSession _session = new StandInSession();
        /// <summary>
        /// This is captured before the constructor replaces the current context, so Dispose can
        /// restore the thread's earlier context.
        /// </summary>
        readonly System.Threading.SynchronizationContext _previous = System.Threading.SynchronizationContext.Current;
        readonly Form1 _main;
        readonly InventoryView _inventory;

        public MainWindowTests()
        {
            // As the program runs it: on the UI thread, whose context runs the views' updates in order.
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            _main = new Form1();
            // Globals.Vmomi is process-wide state, and Dispose resets it so the next test's
            // Initialize starts from scratch.
            Globals.Vmomi.Initialize(_session.Client.Service);
            _main.DllPath = typeof(UI).Assembly.Location;
            _main.BuildForm1();
            _main.VimContext = new VimContextImpl() { Service = _session.Client.Service, Data = new DynamicPropertySetImpl() };
            _main.Show();
            // SetActiveView returns the view it activates. Most tests keep using this one
            // instance, so they read its tabs through _inventory.
            _inventory = (InventoryView)_main.SetActiveView(ViewID.VI_MAIN_INVENTORY_VMONLY);
        }

        /// <summary>
        /// Keys take the form "Type:id", as in "VirtualMachine:vm-23". Tests compare against a
        /// second lookup with Assert.Same, so they rely on one object per key.
        /// </summary>
        QuabeVia.ManagedObject Entity(string id)
        {
            return _session.Client.Service.ManagedObjects[id];
        }

        [Fact]
        public void AVirtualMachinesToolbarStaysWhenItsViewShowsAnotherTab()
        {
            _main.NavigateTo(Entity("VirtualMachine:vm-23"));
            InventoryToolbarContainer toolbars = _inventory.Controls.OfType<InventoryToolbarContainer>().Single();
            // The toolbar is added after navigation rather than during it, so the test waits for a
            // VirtualMachineToolbar to appear before clicking.
            StandInSession.WaitFor(() => toolbars.Controls.OfType<VirtualMachineToolbar>().Any());

            // A click on the Summary tab: the focus leaves the tree, the tab's view is shown.
            VpxClientCommon.ViewData tabs = (VpxClientCommon.ViewData)_inventory.PropView.ContainedView;
            ButtonEx summary = tabs.GetButton(ViewID.VirtualMachine_Summary);
            // Select takes focus away from the tree before the click, as a mouse press would.
            // DoEvents then lets any update queued by the focus change or the click run before the
            // toolbars are counted.
            summary.Select();
            tabs.ButtonClicked(summary);
            Application.DoEvents();
            Assert.NotEmpty(toolbars.Controls.OfType<VirtualMachineToolbar>());
        }

        [Fact]
        public void ADatacentersSummaryShowsItsGeneralPanelWithItsCounts()
        {
            _main.NavigateTo(Entity("Datacenter:datacenter-2"));
            VpxClientCommon.ViewData tabs = (VpxClientCommon.ViewData)_inventory.PropView.ContainedView;
            tabs.ButtonClicked(tabs.GetButton(ViewID.SUMMARY));
            SlidePanel general = Find<SlidePanel>(tabs, "mSlidePanelGeneral");
            Label hosts = Find<Label>(tabs, "mLabelHosts");
            // The wait itself is the check: it ends only once the general panel has stopped
            // loading and the hosts label reads "3".
            StandInSession.WaitFor(() => !general.Loading && hosts.Text == "3");
        }

        [Fact]
        public void TheFileMenuOffersANewClusterForADatacenterButNotForAVirtualMachine()
        {
            ToolStripMenuItem file = (ToolStripMenuItem)_main.MainMenuStrip.Items["miFile"];
            ToolStripMenuItem fileNew = (ToolStripMenuItem)file.DropDownItems["miFileNew"];
            ToolStripItem newCluster = fileNew.DropDownItems["miFileNewCluster"];

            _main.NavigateTo(Entity("Datacenter:datacenter-2"));
            // Each navigation is followed by opening and closing the File menu before Enabled is
            // read, so the item's state is taken after the menu has opened for the current
            // selection.
            file.ShowDropDown();
            file.HideDropDown();
            Assert.True(newCluster.Enabled);

            _main.NavigateTo(Entity("VirtualMachine:vm-23"));
            file.ShowDropDown();
            file.HideDropDown();
            Assert.False(newCluster.Enabled);
        }

        [Fact]
        public void ADatacenterHasItsDatastoresTabInTheDatastoresViewAndItsNetworksTabInNetworking()
        {
            foreach (var view in new[] { ViewID.VI_MAIN_INVENTORY_VMONLY, ViewID.VI_MAIN_INVENTORY_DATASTORESONLY, ViewID.VI_MAIN_INVENTORY_NETWORKSONLY })
            {
                _main.SetActiveView(view);
                _main.NavigateTo(Entity("Datacenter:datacenter-2"));
                // The tabs are read through MainView on each pass rather than from _inventory, so
                // they belong to whichever inventory was just activated.
                VpxClientCommon.ViewData tabs = (VpxClientCommon.ViewData)_main.MainView.InventoryView.PropView.ContainedView;
                // Expected pairs are (Datastores visible, Networks visible): VMONLY gives (false,
                // false), DATASTORESONLY gives (true, false) and NETWORKSONLY gives (false, true).
                Assert.Equal(new[] { view == ViewID.VI_MAIN_INVENTORY_DATASTORESONLY, view == ViewID.VI_MAIN_INVENTORY_NETWORKSONLY },
                    new[] { tabs.GetButton(ViewID.DATASTORES).Visible, tabs.GetButton(ViewID.NETWORKS).Visible });
            }
        }

        [Fact]
        public void AHostShownFromTheVirtualMachinesTreeOpensInTheHostsTree()
        {
            // As a search result or a permission's entity is shown.
            _main.SetActiveView(ViewID.VI_MAIN_INVENTORY_VMTEMPLATEONLY);
            _main.NavigateTo(Entity("HostSystem:host-31"));
            // A host has no place in the VM-and-template tree, so navigating to it must switch to
            // the VMONLY inventory and select it there.
            Assert.Equal(ViewID.VI_MAIN_INVENTORY_VMONLY, _main.MainView.InventoryView.InventoryViewType);
            Assert.Same(Entity("HostSystem:host-31"), _main.MainView.InventoryView.NavView.SelectedObject);
        }

        [Fact]
        public void BackToAClusterShowsTheTabItWasLeftOn()
        {
            _main.NavigateTo(Entity("ClusterComputeResource:domain-c7"));
            VpxClientCommon.ViewData tabs = (VpxClientCommon.ViewData)_inventory.PropView.ContainedView;
            // The DRS group tab is chosen before leaving, so after going back the test checks that
            // this tab, not a default one, is the visible one.
            tabs.ButtonClicked(tabs.GetButton(ViewID.DRSGroup));
            _main.NavigateTo(Entity("HostSystem:host-32"));

            VpxClient.Home.ClientHistory.TheHistory.NavigateBack();
            // DoEvents lets the history's navigation finish before the selection is read.
            Application.DoEvents();
            Assert.Same(Entity("ClusterComputeResource:domain-c7"), _inventory.NavView.SelectedObject);
            Assert.True(tabs.GetActiveView().Visible);
        }

        [Fact]
        public void AMachinesSummaryScrollsWhenShownAfterAnotherMachinesSummaryWasScrolledDown()
        {
            _main.NavigateTo(Entity("VirtualMachine:vm-22"));
            VpxClientCommon.ViewData tabs = (VpxClientCommon.ViewData)_inventory.PropView.ContainedView;
            tabs.ButtonClicked(tabs.GetButton(ViewID.VirtualMachine_Summary));
            ScrollableControl summary = tabs.GetActiveView();
            // The target is twice the view's height, far past the end, so the view ends up
            // scrolled to its bottom.
            summary.AutoScrollPosition = new Point(0, summary.Height * 2);

            // A machine not shown before opens on its first tab, which hides the Summary.
            _main.NavigateTo(Entity("VirtualMachine:vm-23"));
            tabs.ButtonClicked(tabs.GetButton(ViewID.VirtualMachine_Summary));
            Application.DoEvents();
            // The same summary control is checked after the second machine fills it, so a scroll
            // state carried over from vm-22 would show here.
            Assert.True(summary.VerticalScroll.Visible);
        }

        [Fact]
        public void AnObjectsNameStandsAboveItsTabs()
        {
            _main.NavigateTo(Entity("ClusterComputeResource:domain-c7"));
            VpxClientCommon.ViewData tabs = (VpxClientCommon.ViewData)_inventory.PropView.ContainedView;
            Control header = tabs.Controls.Find("mHeaderLabel", false).Single();
            Assert.Equal("Cluster-01", header.Text);
            // The range from 1 to the Summary button's top requires the header to end below the
            // view's top edge and above the tab buttons.
            Assert.InRange(header.Bottom, 1, tabs.GetButton(ViewID.Summary).Top);
        }

        static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            // This flattens the tree depth first, each node before its descendants. For example, A
            // with children B (holding C) and D gives A, B, C, D; an empty collection gives
            // nothing.
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));
        }

        [Fact]
        public void ExportSystemLogsTakesTheHostsCheckedOnItsSourcePage()
        {
            QuabeVia.ManagedObject host = Entity("HostSystem:host-31");
            using (var wizard = new VpxClient.Admin.SystemLogs.ExportSystemLogsWizard(_session.Client.Service))
            {
                Run(wizard, w =>
                {
                    // A click on the box of host-01, in Cluster-01.
                    var tree = Find<VpxClient.Maps.CheckboxNavView>(Shown(w), "mCheckboxNavView").NavTree;
                    // The lookup is a function because the tree fills in later. Each call searches
                    // again and matches nodes to the host by reference.
                    Func<TreeNode> node = () => Nodes(tree.Nodes).FirstOrDefault(n => VpxClientCommon.NavViewUtils.ToManagedObject(n) == host);
                    StandInSession.WaitFor(() => node() != null);
                    tree.SetNodeCheckedState(node(), true);
                    Click(w, "btnNext");
                    Click(w, "BtnCancel");
                });
                // After the wizard is cancelled, SourceEntities must hold exactly the one host
                // checked on the source page.
                Assert.Equal(new[] { host }, wizard.SourceEntities.Cast<QuabeVia.ManagedObject>());
            }
        }

        [Fact]
        public void AHostSummaryLeavesNoTaskCollectorOnTheServer()
        {
            // Collectors of the stand-in's own before and after the summary: any made between
            // them is the summary's, and it must be gone.
            Vmomi.TaskManager tasks = _session.Client.Service.ServiceInstanceContent.TaskManager;
            // Each probe creates a collector, removes it at once and returns the number after the
            // id's last '-'. For example, an id ending "-17" gives 17.
            Func<int> next = () =>
            {
                Vmomi.TaskHistoryCollector c = tasks.CreateCollector(new Vmomi.TaskFilterSpec());
                c.Remove();
                return int.Parse(c.Id.Substring(c.Id.LastIndexOf('-') + 1));
            };
            int before = next();
            // A GUID name keeps runs apart, and the file is deleted once it exists so no report is
            // left behind.
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".html");
            new HostSummaryFile(file, "html", (Vmomi.HostSystem)Entity("HostSystem:host-31"));
            StandInSession.WaitFor(() => System.IO.File.Exists(file));
            System.IO.File.Delete(file);
            int after = next();
            // With before 5 and after 8, ids 6 and 7 were made by the summary. At least one such
            // id is required, and each must throw on ReadNext because its collector was removed.
            Assert.True(after > before + 1);
            for (int id = before + 1; id < after; id++)
            {
                var made = (Vmomi.TaskHistoryCollector)_session.Client.Service.ManagedObjects["TaskHistoryCollector:task-collector-" + id];
                Assert.ThrowsAny<Exception>(() => made.ReadNext(1));
            }
        }

        [Fact]
        public void HomeMapsShowsItsInventoryTreeBesideTheMap()
        {
            var maps = (VpxClient.Maps.MapsPropView)_main.SetActiveView(ViewID.Maps);
            Application.DoEvents();
            TreeNode root = maps.NavView.NavTree.Nodes[0];
            // The node's bounds are in the tree's client coordinates. They are mapped through the
            // screen into the maps view's coordinates, the same space as the map's Bounds, since
            // the map is a direct child.
            Rectangle node = maps.RectangleToClient(maps.NavView.NavTree.RectangleToScreen(root.Bounds));
            Control map = maps.Controls.Find("mGraphManager", false).Single();
            Assert.False(map.Bounds.IntersectsWith(node), "the map at " + map.Bounds + " covers the tree's node at " + node);
        }

        [Fact]
        public void AnEventsDetailsShowItsTypeUserTimeAndTarget()
        {
            // A plain form hosts the view so that it gets a handle and is shown. The using blocks
            // dispose both view and form.
            using (var form = new Form())
            using (var view = new EventView())
            {
                form.Controls.Add(view);
                form.Show();
                view.VimContext = _session.ContextOf(Entity("Datacenter:datacenter-2"));
                // Creating a folder under group-v3 produces the event the list then shows.
                VpxClient.Common.UiCommands.Folder.CreateFolder((Vmomi.Folder)Entity("Folder:group-v3"));
                StandInSession.WaitFor(() => view.EventList.Items.Count > 0);
                ListViewItem item = view.EventList.Items[0];
                item.Selected = true;
                // The labels must repeat the item's type and time columns, with user "admin" and
                // target "Lab".
                Assert.Equal(new[] { item.SubItems[1].Text, "admin", item.SubItems[2].Text, "Lab" },
                    new[] { "_lblEventType", "_lblEventUser", "_lblEventTime", "_lblEventTarget" }.Select(n => Find<Label>(view, n).Text));
            }
        }

        [Fact]
        public void AnEventsTargetLinkOpensAfterAnEventOfARemovedMachineWasShown()
        {
            using (var form = new Form())
            using (var view = new EventView())
            {
                form.Controls.Add(view);
                form.Show();
                view.VimContext = _session.ContextOf(Entity("Datacenter:datacenter-2"));
                // An event about build-01 (powered off, so it can be removed) and one about the datacenter Lab.
                var build = (Vmomi.VirtualMachine)Entity("VirtualMachine:vm-23");
                build.Rename("build-02");
                VpxClient.Common.UiCommands.Folder.CreateFolder((Vmomi.Folder)Entity("Folder:group-v3"));
                // This finds the first listed event whose Target column link text equals the given
                // key, or null if there is none.
                System.Func<string, ListViewItem> about = target => view.EventList.Items.Cast<ListViewItem>()
                    .FirstOrDefault(i => view.EventList.GetColumnLinkLabelText(i, (int)EventList.EventColumnIndex.Target) == target);
                StandInSession.WaitFor(() => about("VirtualMachine:vm-23") != null && about("Datacenter:datacenter-2") != null);
                ListViewItem renamed = about("VirtualMachine:vm-23");
                ListViewItem lab = about("Datacenter:datacenter-2");
                // The machine is removed after its event was listed.
                build.Destroy();
                StandInSession.WaitFor(() => !_session.Client.Service.Inventory.Topology.Exists(build));
                LinkLabelEx link = Find<LinkLabelEx>(view, "_lblEventTarget");
                renamed.Selected = true;
                Assert.False(link.Enabled);
                // Deselecting first means only one item is selected when the Lab event is chosen.
                // The link must then be enabled again with text "Lab", so the disabled state left
                // by the removed target does not carry over.
                renamed.Selected = false;
                lab.Selected = true;
                Assert.Equal("Lab", link.Text);
                Assert.True(link.Enabled);
            }
        }

        [Fact]
        public void AMachinesEventsShowTheirHeaderTheFirstTime()
        {
            _main.NavigateTo(Entity("VirtualMachine:vm-21"));
            VpxClientCommon.ViewData tabs = (VpxClientCommon.ViewData)_inventory.PropView.ContainedView;
            tabs.ButtonClicked(tabs.GetButton(ViewID.VM_Tasks));
            // A DoEvents after each tab click lets the Tasks & Events view and then its event view
            // be created before they are looked up.
            Application.DoEvents();
            TasksEventsView tasksEvents = tabs.Controls.OfType<TasksEventsView>().Single();
            tasksEvents.ButtonClicked(tasksEvents.GetButton(ViewID.Event));
            Application.DoEvents();
            Assert.True(VM.SummaryViewTests.HeaderAboveRows(tasksEvents.Controls.OfType<EventView>().Single().EventList));
        }

        public void Dispose()
        {
            // The window goes first, then the globals that point at it or at the session, then the
            // session, and finally the test thread's earlier synchronization context.
            _main.Dispose();
            Globals.TheApp = null;
            Globals.TheNavView = null;
            Globals.Vmomi.Reset();
            _session.Dispose();
            System.Threading.SynchronizationContext.SetSynchronizationContext(_previous);
        }
    }
}
