using System.Linq;
using EvteTo.CustomControls;
using System.Windows.Forms;
using Vmomi;
using VpxClient.DVS;
using VpxClient.DVS.DVSWizard;
using VpxClient.Tests.StandIn;
using VpxClientCommon.WizardFramework;
using Xunit;
using static VpxClient.Tests.Wizards.WizardTests;

namespace VpxClient.Tests.Cluster
{
    /// <summary>
    /// The distributed switch of the server stand-in, dSwitch-01 (dvs-15): host-01 and host-02 are
    /// its members, its port group has 128 ports of which db-01 uses one (and each member has an
    /// uplink port for each of its two uplinks), and it mirrors ports and shares its uplinks among
    /// kinds of traffic, as the server's own switch does.
    /// </summary>
    public class SwitchTests : IClassFixture<StandInSession>
    {
        /// <summary>
        /// One session for the whole class, handed in by the fixture, so every test reads the same
        /// switch, hosts and machines.
        /// </summary>
        readonly StandInSession _session;

        public SwitchTests(StandInSession session)
        {
            _session = session;
        }

        /// <summary>
        /// Looks the switch up by its managed type and its id, dvs-15, and casts it to the client's
        /// switch object that the views and wizards take.
        /// </summary>
        DistributedVirtualSwitch Switch()
        {
            return (DistributedVirtualSwitch)_session.Client.Service.ManagedObjects[typeof(Vmomi.Dvs.EvtetoDistributedVirtualSwitch), "dvs-15"];
        }

        [Fact]
        public void ThePortsTabListsTheSwitchsPorts()
        {
            using (var view = new PortsView())
            {
                view.VimContext = _session.ContextOf(Switch());
                // The search takes in nested controls, and Single throws if the list is missing or
                // there are two of that name.
                var list = (ListView)view.Controls.Find("mPortListViewex", true).Single();
                // 128 port group ports plus 4 uplink ports (2 members times 2 uplinks) make 132
                // rows; the wait also needs db-01 in some cell, since its row can come in after
                // the count is reached.
                StandInSession.WaitFor(() => list.Items.Count == 128 + 4
                    && list.Items.Cast<ListViewItem>().Any(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(s => s.Text == "db-01")));
            }
        }

        [Fact]
        public void TheNewSwitchWizardOffersTheDatacentersHosts()
        {
            // group-n6 is the datacenter's network folder, the place a new switch is created in.
            var network = (Folder)_session.Client.Service.ManagedObjects["Folder:group-n6"];
            using (var wizard = new DVSWizard(OperationType.CreateDVS))
            {
                // As the network folder's New Distributed Switch command opens it.
                wizard.VimContext = new EvteTo.Vim.Ui.Framework.VimContextImpl { Service = _session.Client.Service };
                // The datacenter is found from the folder through the inventory, as the wizard
                // lists that datacenter's hosts.
                wizard.ManagedEntity = _session.Client.Service.Inventory.DatacenterFor[network];
                wizard.TargetFolder = network;
                string[] hosts = null;
                Run(wizard, w =>
                {
                    // Next on each page once it offers it (the version page once the server's
                    // switch versions are read) and its next page shows, up to the hosts page.
                    for (int i = 0; i < 3 && !(Shown(w) is SelectHostsPage); i++)
                    {
                        // The page is taken before the click so the wait below can tell when the
                        // next page has replaced it; the loop stops after three pages so it can't
                        // run forever.
                        TocWzPage before = Shown(w);
                        StandInSession.WaitFor(() => w.NextEnabled);
                        Click(w, "btnNext");
                        StandInSession.WaitFor(() => Shown(w) != before);
                    }
                    TocWzPage page = Shown(w);
                    var list = Find<HostTreeList>(page, "mHostTreeList");
                    // The assignment inside the wait keeps the last list read for the asserts
                    // after Run; host-03 is the last host to come in, so the wait ends once the
                    // list is full.
                    StandInSession.WaitFor(() => (hosts = list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray())
                        .Contains("host-03.lab.test"));
                    // Each host has a check box to choose it by.
                    var host = list.Items.Cast<ListViewItem>().First(i => i.Text == "host-01.lab.test");
                    // The first sub-item's cell object carries the check box, so this is the cell
                    // the user clicks to choose the host.
                    Assert.True(((EvteTo.CustomControls.TextObject)list.GetObject(host.SubItems[0])).CheckboxVisible);
                    Click(w, "BtnCancel");
                });
                // Checked outside Run, on the names kept by the last poll, once the wizard is
                // gone.
                Assert.Contains("host-01.lab.test", hosts);
                Assert.Contains("host-02.lab.test", hosts);
            }
        }

        [Fact]
        public void AddingAHostToTheSwitchOffersTheHostThatIsNoMember()
        {
            using (var wizard = new DVSWizard(OperationType.AddHostToDVS))
            {
                // As the switch's Add Host command opens it.
                wizard.VimContext = new EvteTo.Vim.Ui.Framework.VimContextImpl { Service = _session.Client.Service };
                // Opening on the switch itself, not a folder, sets the wizard to the switch's
                // datacenter and members.
                wizard.ManagedEntity = Switch();
                string[] hosts = null;
                Run(wizard, w =>
                {
                    // The hosts page is the first page of this wizard, so no Next is needed.
                    var list = Find<HostTreeList>(Shown(w), "mHostTreeList");
                    // host-03 is the one host that isn't a member of dvs-15; the wait ends only
                    // once it is offered.
                    StandInSession.WaitFor(() => (hosts = list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray())
                        .Contains("host-03.lab.test"));
                    Click(w, "BtnCancel");
                });
            }
        }

        [Fact]
        public void TheSwitchOffersPortMirroringAndResourceAllocation()
        {
            using (var form = new FormEditDVS(Switch()))
            {
                // Only the tab control's direct children are looked at, so the mirroring tab must
                // be one of its own pages.
                Assert.Contains("mTabDVMirror", form.Controls.Find("mTabControl", true).Single().Controls.Cast<Control>().Select(c => c.Name));
            }
            var node = (VmomiSupport.DVSNode)_session.Client.Service.Inventory.GetNode(Switch());
            // Resource allocation is judged from the capability on the switch's inventory node,
            // not from the form.
            Assert.True(VpxClient.DVS.ResourceManagement.Util.IsNetworkResourceManagemementSupported(node.Capability));
        }

        [Fact]
        public void ThePortGroupsToManageShowFailbackOnWhereTheRollingOrderIsOff()
        {
            string failback = null;
            using (var wizard = new VpxClient.DVS.DVPortGroupManageWizard.ManagePortGroupWizard())
            {
                // As the switch's Manage Port Groups command opens it.
                wizard.VimContext = new EvteTo.Vim.Ui.Framework.VimContextImpl { Service = _session.Client.Service };
                wizard.ManagedEntity = Switch();
                Run(wizard, w =>
                {
                    // The teaming category chosen (once the switch is read), then the port groups
                    // to change: dPortGroup-01, whose rolling order is off.
                    VpxClient.DVS.DVPortGroupManageWizard.PolicyCategorySelector teaming = null;
                    // Waits for the panel to hold the selector titled with the teaming title, as
                    // the categories appear only once the switch is read; the assignment inside
                    // the wait hands the selector to the next line.
                    StandInSession.WaitFor(() => (teaming = Shown(w).Controls.Find("mPolicySelectorPanel", true).Single().Controls
                        .OfType<VpxClient.DVS.DVPortGroupManageWizard.PolicyCategorySelector>()
                        .FirstOrDefault(c => c.Title == VpxClient.DVS.DVPortGroupCommon.PortPolicyCatalog.TeamingTitle)) != null);
                    // Checking the category is what lets Next go on to the port group list.
                    Find<CheckBox>(teaming, "mPolicySelectorChkBox").Checked = true;
                    StandInSession.WaitFor(() => w.NextEnabled);
                    Click(w, "btnNext");
                    TocWzPage page = Shown(w);
                    var list = Find<ListViewEx>(page, "mPortGroupsList");
                    // The failback column is private to the page, so it is read by reflection; its
                    // Index is also the sub-item index in each row.
                    var column = (ColumnHeader)page.GetType().GetField("mColumnTFFallback",
                        System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(page);
                    // The switch has one port group, so one row is the full list.
                    StandInSession.WaitFor(() => list.Items.Count == 1);
                    failback = list.Items[0].SubItems[column.Index].Text;
                    Click(w, "BtnCancel");
                });
            }
            // A port group with failback on shows the table's localized yes text in that column.
            Assert.Equal(VpxClient.Common.Localization.Resource.GetString("BWz.Tables.CompliantYes"), failback);
        }

        [Fact]
        public void ThePrivateVlanTabOpensOnTheFirstPrimaryWithItsSecondaries()
        {
            var config = new Vmomi.Dvs.EvtetoDistributedVirtualSwitch.ConfigInfo();
            config.PvlanConfig = new Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntryArray();
            // Three pairs: 100 and 200 are primaries (each paired with itself), and 101 is a
            // secondary of 100.
            foreach (int[] ids in new[] { new[] { 100, 100 }, new[] { 100, 101 }, new[] { 200, 200 } })
            {
                var entry = Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry.NewInstance();
                entry.PrimaryVlanId = ids[0];
                entry.SecondaryVlanId = ids[1];
                // A primary's own entry is promiscuous, so equal ids mark it; a different
                // secondary id is isolated.
                entry.PvlanType = ids[0] == ids[1] ? "promiscuous" : "isolated";
                config.PvlanConfig.Append(entry);
            }
            using (var form = new Form())
            {
                // The tab is set up when it is first shown, as Edit Settings does.
                var control = new PvlanControl();
                form.Controls.Add(control);
                // The form is shown before Init, so the control has its handles when it fills its
                // lists.
                form.Show();
                control.Init(form, null, config, null);
                var primaries = (ListView)control.Controls.Find("mListPrimaryPvlanIds", true).Single();
                var secondaries = (ListView)control.Controls.Find("mListSecondaries", true).Single();
                // Primary 100, the first, is selected without a click.
                Assert.Equal("100", primaries.SelectedItems.Cast<ListViewItem>().Single().Text);
                // Only 100's entries are listed (100 and 101, not 200), with the placeholder row
                // NewItem last.
                Assert.Equal(new[] { "100", "101", "NewItem" }, secondaries.Items.Cast<ListViewItem>().Select(i => i.Text));
            }
        }

        [Fact]
        public void APrivateVlanAddedInItsPlaceholderRowCanBeRemoved()
        {
            using (var form = new Form())
            {
                var control = new PvlanControl();
                form.Controls.Add(control);
                form.Show();
                // With no configuration each list holds only its placeholder row, the row a new id
                // is typed into.
                control.Init(form, null, null, null);
                var primaries = (ListViewEx)control.Controls.Find("mListPrimaryPvlanIds", true).Single();
                var secondaries = (ListViewEx)control.Controls.Find("mListSecondaries", true).Single();
                // Types an id into the list's last row, the placeholder, and says whether the
                // matching remove button is then enabled.
                bool AddedCanBeRemoved(ListViewEx list, string id, string remove)
                {
                    // The placeholder row selected and its ID typed in, as a click on it does.
                    list.Items[list.Items.Count - 1].Selected = true;
                    // Opens the in-place editor on the last row's first column.
                    list.CreateTextBox(list.Items.Count - 1, 0);
                    list.EditControl.Text = id;
                    // True commits the typed text rather than dropping it.
                    list.EndEditing(true);
                    return control.Controls.Find(remove, true).Single().Enabled;
                }

                // A new primary is added first, so the secondary added next belongs to it.
                Assert.True(AddedCanBeRemoved(primaries, "100", "mButtonRemovePrimary"));
                Assert.True(AddedCanBeRemoved(secondaries, "101", "mButtonRemoveSecondary"));
                // The secondary just added stays selected, which is why its remove button is live.
                Assert.Equal("101", secondaries.SelectedItems.Cast<ListViewItem>().Single().Text);
            }
        }
    }
}
