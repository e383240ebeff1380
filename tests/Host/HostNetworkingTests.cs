/*
 * Drives the host's switch dialogs and wizards in-process against a StandInSession and checks the
 * network configuration the session reports afterwards. xUnit builds a new instance for each test,
 * so the constructor opens a fresh session and Dispose ends it, and no test sees another's
 * changes. Each test first reshapes the host's switches or port groups through _networkSystem,
 * then opens a form that reads the network info anew, drives it through its controls (some reached
 * by reflection on private fields), and reads the info back to compare. Popup messages are
 * switched off around the runs that can raise them and switched back on in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security;
using System.Threading;
using System.Windows.Forms;
using EvteTo.CustomControls;
using EvteTo.Vim.Client;
using QuabeVia;
using Vmomi;
using VpxClient.HostConfig.EthernetVSwitches;
using VpxClient.HostConfig.EthernetVSwitches.AddAdapterWizard;
using VpxClient.Tests.StandIn;
using Xunit;
using static VpxClient.Tests.Wizards.WizardTests;

namespace VpxClient.Tests.Host
{
    /// <summary>
    /// The host's standard switches against the server stand-in (host-01 has vSwitch0 with vmnic0
    /// and the "VM Network" and "Management Network" port groups, vSwitch1 with vmnic1 and the
    /// "Storage Network" port group): the add network adapter dialog of a switch lists the other
    /// switches with their adapters and networks, and moves the adapter it is given, also off a
    /// switch with a simple bridge and no teaming order; the add adapter wizard of a switch adds
    /// every selected adapter to a port group's own teaming order, and changes no switch when it
    /// refuses to take the management adapter's sole uplink; the add virtual
    /// adapter wizard of its distributed switch sums up the new adapter's settings and turns on the HA
    /// traffic ticked for it; the networking
    /// page's distributed switch tab holds the proxy switches of the host shown, not the last one's,
    /// and scrolls to each of them.
    /// </summary>
    public class HostNetworkingTests : IDisposable
    {
        /// <summary>
        /// Owned by this instance and disposed in Dispose, so every test starts from the session's
        /// initial inventory.
        /// </summary>
        readonly StandInSession _session;
        readonly VimClient _client;
        /// <summary>
        /// The network system of the host keyed HostSystem:host-31, which every test here reshapes
        /// and reads back.
        /// </summary>
        readonly Vmomi.Host.NetworkSystem _networkSystem;

        public HostNetworkingTests()
        {
            _session = new StandInSession();
            _client = _session.Client;
            // The cast fails at once if the key names another kind of object, rather than later
            // inside a test.
            var host = (HostSystem)_client.Service.ManagedObjects["HostSystem:host-31"];
            _networkSystem = host.GetConfigManager().NetworkSystem;
        }

        /// <summary>
        /// Single throws when no switch or more than one switch carries the name, so a setup that
        /// loses or duplicates a switch fails here.
        /// </summary>
        Vmomi.Host.VirtualSwitch Switch(Vmomi.Host.NetworkInfo info, string name)
        {
            return info.Vswitch.Cast<Vmomi.Host.VirtualSwitch>().Single(s => s.Name == name);
        }

        /// <summary>
        /// Hands back the dialog for the named switch, initialised, with its adapter list read from
        /// the private field mAdapterList.
        /// </summary>
        FormAddNetworkAdapter OpenFor(string switchName, out ListViewEx adapters)
        {
            // Read fresh on every call, so changes a test made through _networkSystem before
            // opening the dialog are what the dialog sees.
            Vmomi.Host.NetworkInfo info = _networkSystem.GetNetworkInfo();
            var form = new FormAddNetworkAdapter(_networkSystem, info.Vswitch, Switch(info, switchName), info.Pnic);
            form.Init();
            // If the field is renamed, GetField returns null and the GetValue call throws, failing
            // every test that opens the dialog.
            adapters = (ListViewEx)typeof(FormAddNetworkAdapter)
                .GetField("mAdapterList", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
            return form;
        }

        /// <summary>
        /// Every cell's text of a row, the first column included, so a test can match a row by any
        /// column.
        /// </summary>
        static string[] Texts(ListViewItem item)
        {
            return item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }

        [Fact]
        public void TheDialogListsTheOtherSwitchesWithTheirAdaptersAndNetworks()
        {
            ListViewEx adapters;
            using (OpenFor("vSwitch1", out adapters))
            {
                // vmnic0 sits on vSwitch0, one of the other switches, so the vSwitch1 dialog must
                // list it exactly once.
                ListViewItem vmnic0 = adapters.Items.Cast<ListViewItem>().Single(i => Texts(i).Contains("vmnic0"));
                Assert.Contains("VM Network, Management Network", Texts(vmnic0));
                // The parent row groups the adapters of one switch and is tagged with that switch,
                // here the one vmnic0 sits on.
                Assert.Equal("vSwitch0", ((Vmomi.Host.VirtualSwitch)adapters.GetItemTag(adapters.GetParentItem(vmnic0))).Name);
                // vmnic1 already belongs to vSwitch1, the switch the dialog adds to, so it has no
                // row.
                Assert.DoesNotContain(adapters.Items.Cast<ListViewItem>(), i => Texts(i).Contains("vmnic1"));
            }
        }

        [Fact]
        public void OkMovesTheCheckedAdapterToTheSwitch()
        {
            ListViewEx adapters;
            using (FormAddNetworkAdapter form = OpenFor("vSwitch1", out adapters))
            {
                ListViewItem vmnic0 = adapters.Items.Cast<ListViewItem>().Single(i => Texts(i).Contains("vmnic0"));
                ((ImageObject)adapters.GetObject(vmnic0.SubItems[0])).ImageIndex = 1;
                // The form is shown before OK is pressed so that the button's click runs as it
                // would for a user.
                form.Show();
                form.AcceptButton.PerformClick();
            }

            // Read after the form is disposed, so the move has reached the host.
            Vmomi.Host.NetworkInfo info = _networkSystem.GetNetworkInfo();
            Assert.Equal(new[] { "vmnic0", "vmnic1" },
                Switch(info, "vSwitch1").Pnic.Cast<Vmomi.Host.PhysicalNic>().Select(p => p.Device).OrderBy(d => d));
            Assert.Empty(Switch(info, "vSwitch0").Pnic);
            // The teaming order, unlike the adapter set, is compared as is: the moved vmnic0 comes
            // after vSwitch1's existing vmnic1.
            Assert.Equal(new[] { "vmnic1", "vmnic0" },
                Switch(info, "vSwitch1").Spec.Policy.NicTeaming.NicOrder.ActiveNic.Cast<string>());
        }

        [Fact]
        public void OkMovesAnAdapterOffASwitchWithASimpleBridgeAndNoTeamingOrder()
        {
            Vmomi.Host.NetworkInfo info = _networkSystem.GetNetworkInfo();
            // The spec comes from the info snapshot and is changed in place before it is sent back
            // to the host.
            Vmomi.Host.VirtualSwitch.Specification spec = Switch(info, "vSwitch0").Spec;
            var bridge = Vmomi.Host.VirtualSwitch.SimpleBridge.NewInstance();
            bridge.NicDevice = "vmnic0";
            spec.Bridge = bridge;
            // With no teaming order left on vSwitch0, the dialog has to take vmnic0 off a switch
            // that has only the simple bridge to name it.
            spec.Policy.NicTeaming.NicOrder = null;
            // Applied before the dialog opens, because OpenFor reads the network info at that
            // point.
            _networkSystem.UpdateVirtualSwitch("vSwitch0", spec);

            // A process-wide switch, read through the class, so it is turned back on in finally
            // even when the test fails, for the tests that run after.
            VpxClientCommon.Util.Dialogs.PopupMessagesEnabled = false;
            try
            {
                ListViewEx adapters;
                using (FormAddNetworkAdapter form = OpenFor("vSwitch1", out adapters))
                {
                    ListViewItem vmnic0 = adapters.Items.Cast<ListViewItem>().Single(i => Texts(i).Contains("vmnic0"));
                    ((ImageObject)adapters.GetObject(vmnic0.SubItems[0])).OnImageClicked();
                    form.Show();
                    form.AcceptButton.PerformClick();
                }
            }
            finally
            {
                VpxClientCommon.Util.Dialogs.PopupMessagesEnabled = true;
            }

            info = _networkSystem.GetNetworkInfo();
            Assert.Equal(new[] { "vmnic0", "vmnic1" },
                Switch(info, "vSwitch1").Pnic.Cast<Vmomi.Host.PhysicalNic>().Select(p => p.Device).OrderBy(d => d));
            // vSwitch0 keeps no adapter once its only one has moved.
            Assert.Empty(Switch(info, "vSwitch0").Pnic);
        }

        /// <summary>
        /// The add adapter wizard of the switch, run as the switch's properties dialog opens it.
        /// </summary>
        VpxClient.HostConfig.EthernetVSwitches.AddAdapterWizard.AddAdapterWizard NewAddAdapterWizard(string switchName)
        {
            // The wizard takes the host's PCI devices keyed by their Id, built here the same way
            // for each call.
            var host = (HostSystem)_client.Service.ManagedObjects["HostSystem:host-31"];
            var pciDevices = new System.Collections.Hashtable();
            foreach (Vmomi.Host.PciDevice device in host.GetHardware().PciDevice)
            {
                pciDevices[device.Id] = device;
            }
            Vmomi.Host.NetworkInfo info = _networkSystem.GetNetworkInfo();
            // Built from a fresh info snapshot, so the switch and port groups it sees include the
            // test's setup changes.
            return new VpxClient.HostConfig.EthernetVSwitches.AddAdapterWizard.AddAdapterWizard(host, _networkSystem, Switch(info, switchName), info, pciDevices);
        }

        /// <summary>
        /// Ticks the row of the named adapter on a wizard page, found by the private control name
        /// mAdapterList; Single fails if the adapter has no row or several.
        /// </summary>
        static void Tick(VpxClientCommon.WizardFramework.TocWzPage page, string device)
        {
            ListViewEx list = Find<ListViewEx>(page, "mAdapterList");
            ListViewItem row = list.Items.Cast<ListViewItem>().Single(i => Texts(i).Contains(device));
            ((ImageObject)list.GetObject(row.SubItems[0])).OnImageClicked();
        }

        [Fact]
        public void TheAddAdapterWizardAddsEverySelectedAdapterToAPortGroupsOwnOrder()
        {
            // Both adapters on vSwitch0, and the Storage Network port group of the emptied vSwitch1
            // with a teaming order of its own.
            Vmomi.Host.NetworkInfo info = _networkSystem.GetNetworkInfo();
            Vmomi.Host.VirtualSwitch.Specification spec1 = Switch(info, "vSwitch1").Spec;
            // Without a bridge vSwitch1 holds no adapter, which frees vmnic1 to join vSwitch0.
            spec1.Bridge = null;
            spec1.Policy.NicTeaming.NicOrder = null;
            _networkSystem.UpdateVirtualSwitch("vSwitch1", spec1);
            Vmomi.Host.VirtualSwitch.Specification spec0 = Switch(info, "vSwitch0").Spec;
            ((Vmomi.Host.VirtualSwitch.BondBridge)spec0.Bridge).NicDevice.Append("vmnic1");
            // vmnic1 is added both to the bond and to the active order, so vSwitch0 ends with two
            // uplinks in both.
            spec0.Policy.NicTeaming.NicOrder.ActiveNic.Append("vmnic1");
            _networkSystem.UpdateVirtualSwitch("vSwitch0", spec0);
            Vmomi.Host.PortGroup.Specification storage = info.Portgroup.Cast<Vmomi.Host.PortGroup>()
                .Single(p => p.Spec.Name == "Storage Network").Spec;
            // The port group gets its own teaming policy with an empty order, so the wizard must
            // write the added adapters into the port group's order as well as the switch's.
            storage.Policy.NicTeaming = Vmomi.Host.NetworkPolicy.NicTeamingPolicy.NewInstance();
            storage.Policy.NicTeaming.NicOrder = Vmomi.Host.NetworkPolicy.NicOrderPolicy.NewInstance();
            _networkSystem.UpdatePortGroup("Storage Network", storage);

            VpxClientCommon.Util.Dialogs.PopupMessagesEnabled = false;
            try
            {
                using (VpxClient.HostConfig.EthernetVSwitches.AddAdapterWizard.AddAdapterWizard wizard = NewAddAdapterWizard("vSwitch1"))
                {
                    Run(wizard, w =>
                    {
                        // Both adapters are ticked; each sits on vSwitch0 and must move to
                        // vSwitch1.
                        Tick(Shown(w), "vmnic0");
                        Tick(Shown(w), "vmnic1");
                        // Next only becomes enabled after the ticks, so the test waits instead of
                        // clicking at once.
                        StandInSession.WaitFor(() => w.NextEnabled);
                        Click(w, "btnNext");
                        // The order page appears after the first Next; the two later clicks pass
                        // it and finish the wizard.
                        StandInSession.WaitFor(() => Shown(w) is SelectNicOrder);
                        Click(w, "btnNext");
                        Click(w, "btnNext");
                    });
                }
            }
            finally
            {
                VpxClientCommon.Util.Dialogs.PopupMessagesEnabled = true;
            }

            Vmomi.Host.PortGroup group = _networkSystem.GetNetworkInfo().Portgroup.Cast<Vmomi.Host.PortGroup>()
                .Single(p => p.Spec.Name == "Storage Network");
            // Sorted, because the test asks that both adapters are in the port group's order, not
            // where they stand in it.
            Assert.Equal(new[] { "vmnic0", "vmnic1" },
                group.Spec.Policy.NicTeaming.NicOrder.ActiveNic.Cast<string>().OrderBy(d => d));
        }

        [Fact]
        public void TheAddAdapterWizardChangesNoSwitchWhenItRefusesToTakeTheManagementUplink()
        {
            // The management adapter's port group on vSwitch1, whose sole adapter is vmnic1, and a
            // new vSwitch2 after it.
            Vmomi.Host.NetworkInfo info = _networkSystem.GetNetworkInfo();
            Vmomi.Host.PortGroup.Specification management = info.Portgroup.Cast<Vmomi.Host.PortGroup>()
                .Single(p => p.Spec.Name == "Management Network").Spec;
            // Moved to vSwitch1, whose sole adapter vmnic1 becomes the management port group's
            // only uplink.
            management.VswitchName = "vSwitch1";
            _networkSystem.UpdatePortGroup("Management Network", management);
            var vSwitch2 = Vmomi.Host.VirtualSwitch.Config.NewInstance();
            vSwitch2.ChangeOperation = "add";
            vSwitch2.Name = "vSwitch2";
            // The new switch copies vSwitch1's spec without its bridge and teaming order, so
            // vSwitch2 starts with no adapter.
            vSwitch2.Spec = Switch(info, "vSwitch1").Spec;
            vSwitch2.Spec.Bridge = null;
            vSwitch2.Spec.Policy.NicTeaming.NicOrder = null;
            var config = Vmomi.Host.NetworkConfig.NewInstance();
            config.Vswitch.Append(vSwitch2);
            // Added by a network config change with the add operation, in modify mode, so the
            // other switches stay as they are.
            _networkSystem.UpdateNetworkConfig(config, "modify");

            VpxClientCommon.Util.Dialogs.PopupMessagesEnabled = false;
            try
            {
                using (VpxClient.HostConfig.EthernetVSwitches.AddAdapterWizard.AddAdapterWizard wizard = NewAddAdapterWizard("vSwitch2"))
                {
                    Run(wizard, w =>
                    {
                        // Both ticked: vmnic0 alone could be moved, vmnic1 carries the management
                        // traffic.
                        Tick(Shown(w), "vmnic0");
                        Tick(Shown(w), "vmnic1");
                        StandInSession.WaitFor(() => w.NextEnabled);
                        Click(w, "btnNext");
                        StandInSession.WaitFor(() => Shown(w) is SelectNicOrder);
                        Click(w, "btnNext");
                        Click(w, "btnNext");
                    });
                }
            }
            finally
            {
                VpxClientCommon.Util.Dialogs.PopupMessagesEnabled = true;
            }

            info = _networkSystem.GetNetworkInfo();
            // vmnic0 is still on vSwitch0 although it was ticked too: when the wizard refuses the
            // management uplink, it changes no switch at all.
            Assert.Equal(new[] { "vmnic0" }, Switch(info, "vSwitch0").Pnic.Cast<Vmomi.Host.PhysicalNic>().Select(p => p.Device));
            Assert.Equal(new[] { "vmnic1" }, Switch(info, "vSwitch1").Pnic.Cast<Vmomi.Host.PhysicalNic>().Select(p => p.Device));
            Assert.Empty(Switch(info, "vSwitch2").Pnic);
        }

        [Fact]
        public void TheAddVirtualAdapterWizardsSummaryNamesTheNewAdaptersPortGroup()
        {
            var host = (HostSystem)_client.Service.ManagedObjects["HostSystem:host-31"];
            Vmomi.Host.NetworkInfo info = _networkSystem.GetNetworkInfo();
            // The wizard takes the config target the switch manager reports for this host.
            Vmomi.Dvs.DistributedVirtualSwitchManager.DvsConfigTarget target =
                _client.Service.ServiceInstanceContent.DvSwitchManager.QueryDvsConfigTarget(host, null);
            // Filled inside the wizard run and checked only after the wizard is disposed.
            string[] values = null;
            // As the host's Manage Virtual Adapters dialog of dSwitch-01 opens it.
            using (var wizard = new VpxClient.HostConfig.DVS.AddVirtualNicWizard.AddVirtualNicWizard(_networkSystem,
                host.GetConfigManager().VirtualNicManager, info, target,
                VpxClient.HostConfig.iSCSIInitiators.IscsiStatusCache.IscsiStatusCache.InstanceOf(
                    typeof(VpxClient.HostConfig.iSCSIInitiators.IscsiStatusCache.VnicStatusCache))))
            {
                // The context, host and proxy switch are set before the wizard runs, as the dialog
                // that opens it sets them.
                wizard.VimContext = new EvteTo.Vim.Ui.Framework.VimContextImpl { Service = _client.Service };
                wizard.Host = host;
                wizard.ProxySwitch = info.ProxySwitch[0];
                Run(wizard, w =>
                {
                    // A new VMkernel adapter (the first pages' defaults) on the switch's port group, by DHCP.
                    Click(w, "btnNext");
                    Click(w, "btnNext");
                    // The combo's second entry is picked; Next turns enabled only afterwards,
                    // hence the wait.
                    Find<ComboBox>(Shown(w), "mComboPG").SelectedIndex = 1;
                    StandInSession.WaitFor(() => w.NextEnabled);
                    Click(w, "btnNext");
                    Find<RadioButton>(Shown(w), "mDHCPRadioButton").PerformClick();
                    Click(w, "btnNext");
                    // The second column of the summary list holds each setting's value.
                    values = Find<ListView>(Shown(w), "mSummaryList").Items
                        .Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
                    // Cancelled, so the adapter is never created and the host is left unchanged.
                    Click(w, "BtnCancel");
                });
            }
            Assert.Contains("dPortGroup-01", values);
        }

        [Fact]
        public void TheAddVirtualAdapterWizardTurnsOnHATrafficOnTheNewAdapter()
        {
            var host = (HostSystem)_client.Service.ManagedObjects["HostSystem:host-31"];
            Vmomi.Host.NetworkInfo info = _networkSystem.GetNetworkInfo();
            Vmomi.Host.VirtualNicManager vnicManager = host.GetConfigManager().VirtualNicManager;
            Vmomi.Dvs.DistributedVirtualSwitchManager.DvsConfigTarget target =
                _client.Service.ServiceInstanceContent.DvSwitchManager.QueryDvsConfigTarget(host, null);
            // The devices present beforehand, so the new adapter can be found by difference
            // afterwards.
            string[] before = info.Vnic.Cast<Vmomi.Host.VirtualNic>().Select(v => v.Device).ToArray();
            VpxClientCommon.Util.Dialogs.PopupMessagesEnabled = false;
            try
            {
                using (var wizard = new VpxClient.HostConfig.DVS.AddVirtualNicWizard.AddVirtualNicWizard(_networkSystem,
                    vnicManager, info, target,
                    VpxClient.HostConfig.iSCSIInitiators.IscsiStatusCache.IscsiStatusCache.InstanceOf(
                        typeof(VpxClient.HostConfig.iSCSIInitiators.IscsiStatusCache.VnicStatusCache))))
                {
                    wizard.VimContext = new EvteTo.Vim.Ui.Framework.VimContextImpl { Service = _client.Service };
                    wizard.Host = host;
                    wizard.ProxySwitch = info.ProxySwitch[0];
                    Run(wizard, w =>
                    {
                        // A new VMkernel adapter on the switch's port group, by DHCP, with HA ticked.
                        Click(w, "btnNext");
                        Click(w, "btnNext");
                        Find<ComboBox>(Shown(w), "mComboPG").SelectedIndex = 1;
                        StandInSession.WaitFor(() => w.NextEnabled);
                        // HA is ticked on the same page where the port group was chosen, before
                        // moving on.
                        Find<CheckBox>(Shown(w), "mCheckboxHA").Checked = true;
                        Click(w, "btnNext");
                        Find<RadioButton>(Shown(w), "mDHCPRadioButton").PerformClick();
                        Click(w, "btnNext");
                        // The last Next finishes the wizard instead of cancelling it, so the
                        // adapter is created.
                        Click(w, "btnNext");
                    });
                }
                // Single fails if the wizard created no adapter or more than one.
                string added = _networkSystem.GetNetworkInfo().Vnic.Cast<Vmomi.Host.VirtualNic>()
                    .Select(v => v.Device).Single(d => !before.Contains(d));
                // As the host's adapter pages read it back.
                StandInSession.WaitFor(() => Util.GetVNicConfig(added, vnicManager.GetInfo()).HAEnabled);
            }
            finally
            {
                VpxClientCommon.Util.Dialogs.PopupMessagesEnabled = true;
            }
        }

        [Fact]
        public void TheDistributedSwitchTabTakesTheNextHostsProxySwitch()
        {
            var host01 = (HostSystem)_client.Service.ManagedObjects["HostSystem:host-31"];
            var host02 = (HostSystem)_client.Service.ManagedObjects["HostSystem:host-32"];
            // host-01 is in a second switch too.
            var member = Vmomi.Dvs.HostMember.ConfigSpec.NewInstance();
            member.Operation = "add";
            member.Host = host01;
            var spec = Vmomi.DistributedVirtualSwitch.CreateSpec.NewInstance();
            spec.ConfigSpec = Vmomi.DistributedVirtualSwitch.ConfigSpec.NewInstance();
            spec.ConfigSpec.Name = "dSwitch-02";
            spec.ConfigSpec.Host = new Vmomi.Dvs.HostMember.ConfigSpecArray(new[] { member });
            ((Folder)_client.Service.ManagedObjects["Folder:group-n6"]).CreateDistributedVirtualSwitch(spec);
            // Private fields read by reflection; a renamed field makes GetField return null and
            // the test throw.
            FieldInfo dvsView = typeof(VpxClient.HostConfig.Networking).GetField("mDVSView", BindingFlags.Instance | BindingFlags.NonPublic);
            FieldInfo hostOf = typeof(VpxClient.DVS.HostProxySwitchControl).GetField("mHost", BindingFlags.Instance | BindingFlags.NonPublic);
            using (var config = new VpxClient.HostConfig.HostConfig())
            {
                // The host whose proxy switches the networking page's switch tab shows.
                Func<object> shown = () =>
                {
                    var page = config.Controls.OfType<VpxClient.HostConfig.Networking>().SingleOrDefault();
                    var view = page == null ? null : (Control)dvsView.GetValue(page);
                    var control = view == null ? null : VpxClient.Tests.Controls.ListViewExTests.AllControls(view)
                        .OfType<VpxClient.DVS.HostProxySwitchControl>().FirstOrDefault();
                    return control == null ? null : hostOf.GetValue(control);
                };
                // host-02's networking page, then host-01's, as the inventory's selection moves.
                config.VimContext = _session.ContextOf(host02);
                // The Networking link is looked for only once the Processors page is among the
                // config's controls.
                StandInSession.WaitFor(() => config.Controls.OfType<VpxClient.HostConfig.Processors>().Any());
                Label link = config.Controls.OfType<SlidePanel>().SelectMany(p => p.Controls.OfType<Label>())
                    .Single(l => l.Text.Trim() == "Networking");
                // Label has no public way to raise a click, so the protected OnClick is invoked by
                // reflection.
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(link, new object[] { EventArgs.Empty });
                StandInSession.WaitFor(() => shown() == host02);
                // Switching context to host01 must replace host02's proxy switch control, not keep
                // it.
                config.VimContext = _session.ContextOf(host01);
                StandInSession.WaitFor(() => shown() == host01);
                // Both of host-01's switches lie within the switches panel's scroll range.
                var panel = (Panel)typeof(VpxClient.HostConfig.DVS.DVSwitches).GetField("mSwitchesPanel", BindingFlags.Instance | BindingFlags.NonPublic)
                    .GetValue(dvsView.GetValue(config.Controls.OfType<VpxClient.HostConfig.Networking>().Single()));
                // Two controls, one for each distributed switch that host01 belongs to.
                StandInSession.WaitFor(() => panel.Controls.Count == 2);
                // The display rectangle must reach exactly to the lowest switch control, so
                // scrolling can bring both into view.
                Assert.Equal(panel.Controls.Cast<Control>().Max(c => c.Bottom), panel.DisplayRectangle.Bottom);
            }
        }

        public void Dispose()
        {
            // Ends this test's session, which also drops every change the test made.
            _session.Dispose();
        }
    }
}
