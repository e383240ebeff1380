/*
 * Drives the host's configuration, performance and storage views against a shared server session,
 * polling for results instead of sleeping. Each test looks up a managed object by its "Type:id"
 * key, hands a control a context for it, then uses StandInSession.WaitFor until the control's
 * children or items show the server's data. A test that changes server state, such as enabling a
 * ruleset, undoes it in a finally block. Tests that would pop message boxes turn
 * PopupMessagesEnabled off and restore it afterwards. The wizard test reuses Run, Click, Shown and
 * Wait from WizardTests, and the private Texts and Labels helpers walk a control tree recursively.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Vmomi;
using VpxClient.Tests.StandIn;
using Xunit;
using static VpxClient.Tests.Wizards.WizardTests;

namespace VpxClient.Tests.Host
{
    /// <summary>
    /// The host's configuration tab against the server stand-in (host-01 has a "Stand-in CPU" of
    /// 2 packages and 16 threads): the page of its first link, processors, shows the host's
    /// hardware. Its performance tab's advanced chart has a legend row for each counter drawn. Its
    /// security profile shows an open port whole; its storage details' legend gives sizes one unit; its
    /// storage page, once it has shown another host, enables Rescan again when a rescan ends; its add
    /// storage wizard lists a free disk on a host without resignature support and for an extent with
    /// LVM off. A disk's partition row names the partition's type (a VMFS partition's "vmfs"). The memory
    /// page's reserved memory dialog shows a reservation above 32768 MB with its policy.
    /// </summary>
    public class HostConfigurationTests : IClassFixture<StandInSession>
    {
        /// <summary>
        /// xUnit builds one session for the whole class and passes it to every test instance, so
        /// state that one test leaves on it is seen by later tests.
        /// </summary>
        readonly StandInSession _session;

        public HostConfigurationTests(StandInSession session)
        {
            _session = session;
        }

        [Fact]
        public void TheProcessorsPageShowsTheHostsProcessor()
        {
            var host = (HostSystem)_session.Client.Service.ManagedObjects["HostSystem:host-31"];
            using (var config = new VpxClient.HostConfig.HostConfig())
            {
                config.VimContext = _session.ContextOf(host);
                StandInSession.WaitFor(() => config.Controls.OfType<VpxClient.HostConfig.Processors>().Any()
                    && Texts(config).Contains("Stand-in CPU"));
            }
        }

        [Fact]
        public void APartitionRowNamesItsVmfsType()
        {
            Assert.Equal("vmfs", VpxClient.HostConfig.DatastoresAndVolumes.Util.BlockType2String("vmfs"));
        }

        [Fact]
        public void TheAdvancedChartsLegendListsTheCountersItDraws()
        {
            var host = (HostSystem)_session.Client.Service.ManagedObjects["HostSystem:host-31"];
            using (var view = new VpxClient.Performance.PerformanceView())
            {
                view.VimContext = _session.ContextOf(host);
                var legend = view.Controls.OfType<VpxClient.Performance.LegendList>().Single();
                // The legend fills asynchronously, so the assertion waits until at least one row
                // exists.
                StandInSession.WaitFor(() => legend.Items.Count > 0);
                // Column 2 of a legend row holds the counter name; any one row naming "usagemhz"
                // passes.
                Assert.Contains(legend.Items.Cast<ListViewItem>(), i => i.SubItems[2].Text == "usagemhz");
            }
        }

        [Fact]
        public void EveryPageLinkShowsWithinItsPanel()
        {
            var host = (HostSystem)_session.Client.Service.ManagedObjects["HostSystem:host-31"];
            using (var config = new VpxClient.HostConfig.HostConfig())
            {
                config.VimContext = _session.ContextOf(host);
                StandInSession.WaitFor(() => config.Controls.OfType<VpxClient.HostConfig.Processors>().Any());
                var panels = config.Controls.OfType<EvteTo.CustomControls.SlidePanel>().ToArray();
                // Only Labels that are direct children of a SlidePanel count as links; each is
                // paired with its own panel so its bounds can be checked against that panel.
                var links = panels.SelectMany(p => p.Controls.OfType<Label>().Select(l => new { Panel = p, Link = l })).ToArray();
                Assert.Contains(links, x => x.Link.Text.Trim() == "SystemResAlloc");
                // A link whose bottom edge lies below its panel's height is clipped; the link's
                // text becomes the failure message.
                Assert.All(links, x => Assert.True(x.Link.Bottom <= x.Panel.Height, x.Link.Text));
                // Indexing assumes at least two panels, and the first two must not overlap.
                Assert.False(panels[0].Bounds.IntersectsWith(panels[1].Bounds));
            }
        }

        [Fact]
        public void TheSecurityProfilesOpenPortsShowWhole()
        {
            // SSH Server's rule (port 22, TCP) ticked in the firewall settings.
            var host = (HostSystem)_session.Client.Service.ManagedObjects["HostSystem:host-31"];
            Vmomi.Host.FirewallSystem firewall = host.GetConfigManager().FirewallSystem;
            // The ruleset is enabled on the shared session, so the finally block disables it again
            // for the tests that follow.
            firewall.EnableRuleset("sshServer");
            try
            {
                using (var config = new VpxClient.HostConfig.HostConfig())
                {
                    config.VimContext = _session.ContextOf(host);
                    StandInSession.WaitFor(() => config.Controls.OfType<VpxClient.HostConfig.Processors>().Any());
                    Label link = config.Controls.OfType<EvteTo.CustomControls.SlidePanel>().SelectMany(p => p.Controls.OfType<Label>())
                        .Single(l => l.Text.Trim() == "SecurityProfile");
                    // OnClick is protected, so reflection raises the click directly without a
                    // visible form or real mouse input.
                    typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(link, new object[] { System.EventArgs.Empty });
                    Label ports = null;
                    // The lambda assigns ports as a side effect, so once WaitFor returns, ports
                    // holds the first label whose text is exactly "22 (TCP)".
                    StandInSession.WaitFor(() => (ports = Labels(config).FirstOrDefault(l => l.Text == "22 (TCP)")) != null);
                    // The label is shown whole when its right edge stays within its parent's
                    // client width.
                    Assert.True(ports.Right <= ports.Parent.ClientSize.Width);
                }
            }
            finally
            {
                firewall.DisableRuleset("sshServer");
            }
        }

        static System.Collections.Generic.IEnumerable<Label> Labels(Control parent)
        {
            // Yields each Label, then searches its children as well, depth first over every
            // descendant; the parent itself is never yielded.
            return parent.Controls.Cast<Control>().SelectMany(c => (c is Label ? new[] { (Label)c } : new Label[0]).Concat(Labels(c)));
        }

        [Fact]
        public void TheStorageDetailsCapacityLegendGivesEachSizeItsUnitOnce()
        {
            // As a VMFS datastore's details fill it: the sizes as Format.Storage writes them, and GB.
            System.Func<string, int[]> drawn = units =>
            {
                // Only Units differs between the two paints; the capacity strings already end in
                // their unit.
                using (var capacity = new EvteTo.CustomControls.DiskCapacity { Size = new Size(150, 80), Units = units, MaxCapacity = 500, UsedCapacity = 200,
                    MaxCapacityString = "500.00 GB", UsedCapacityString = "200.00 GB", FreeCapacityString = "300.00 GB" })
                using (var bitmap = new Bitmap(150, 80))
                {
                    using (Graphics g = Graphics.FromImage(bitmap))
                    {
                        typeof(Control).GetMethod("OnPaint", BindingFlags.NonPublic | BindingFlags.Instance)
                            .Invoke(capacity, new object[] { new PaintEventArgs(g, new Rectangle(0, 0, 150, 80)) });
                    }
                    // Flattens the bitmap row by row: index i maps to x = i % 150 and y = i / 150,
                    // so i = 151 is pixel (1, 1).
                    return Enumerable.Range(0, 150 * 80).Select(i => bitmap.GetPixel(i % 150, i / 150).ToArgb()).ToArray();
                }
            };
            // Identical pixels with Units null and "GB" mean setting the unit adds nothing to
            // strings that already carry it.
            Assert.Equal(drawn(null), drawn("GB"));
        }

        [Fact]
        public void TheStoragePageTakesARescanEndOfItsSecondHost()
        {
            var services = _session.Client.Service.ManagedObjects;
            using (var page = new VpxClient.HostConfig.DatastoresAndVolumes.DatastoresAndVolumes())
            {
                HostSystem host = null;
                // After the loop, host holds host-41, the second host shown, and the rescan below
                // runs against its storage system.
                foreach (string id in new[] { "HostSystem:host-31", "HostSystem:host-41" })
                {
                    // As the host's configuration tab hands the page each host it shows.
                    host = (HostSystem)services[id];
                    page.IsHostConnected = true;
                    page.HostConfigManager = host.GetConfigManager();
                    page.VimContext = _session.ContextOf(host);
                }
                var rescan = (Control)typeof(VpxClient.HostConfig.DatastoresAndVolumes.DatastoresAndVolumes)
                    .GetField("mLinkBtnRescan", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
                StandInSession.WaitFor(() => rescan.Enabled);
                // Disabling Rescan by hand means the next wait passes only if the rescan's end
                // turns it back on.
                rescan.Enabled = false;
                VpxClient.HostConfig.StorageRescanRequestManager.RescanVmfs(host.GetConfigManager().StorageSystem);
                StandInSession.WaitFor(() => rescan.Enabled);
            }
        }

        [Fact]
        public void TheAddStorageWizardListsTheFreeDiskWithoutResignatureOrLvm()
        {
            // host-03 has a free disk besides datastore1's.
            var host = (HostSystem)_session.Client.Service.ManagedObjects["HostSystem:host-41"];
            Vmomi.Host.ConfigManager manager = host.GetConfigManager();
            var datastore = (Datastore)_session.Client.Service.ManagedObjects["Datastore:ds-11"];
            foreach (bool extent in new[] { false, true })
            {
                // Starting at -1 means the assertion fails if the callback never reaches the
                // count.
                int disks = -1;
                using (var wizard = new VpxClient.HostConfig.DatastoresAndVolumes.AddDatastoreWizard(
                    manager.StorageSystem, manager.DatastoreSystem, extent))
                {
                    // As the storage page opens it on a host without resignature support, and the
                    // datastore's details add an extent with LVM turned off.
                    wizard.mSupportResignature = false;
                    wizard.DisableLVM = true;
                    wizard.StorageInfo = manager.StorageSystem.GetStorageDeviceInfo();
                    wizard.DiagnosticSystem = manager.DiagnosticSystem;
                    wizard.HostSystem = host;
                    wizard.Datacenter = _session.Client.Service.Inventory.DatacenterFor[host];
                    if (extent)
                    {
                        wizard.ExtendDatastore = datastore;
                    }
                    Run(wizard, w =>
                    {
                        // A new datastore starts on a page before disk selection, so Next is
                        // clicked; for an extent, the current page is taken as the disk page.
                        if (!extent)
                        {
                            Click(w, "btnNext");
                        }
                        var list = ((VpxClient.HostConfig.DatastoresAndVolumes.SelectDiskPg)Shown(w))
                            .DiskSelector.DeviceList;
                        // The device list loads asynchronously, so the count is read only once
                        // loading has finished and rows exist.
                        Wait(() => !list.Loading && list.Items.Count > 0);
                        disks = list.Items.Count;
                        Click(w, "BtnCancel");
                    });
                }
                // Both modes must list exactly one free disk.
                Assert.Equal(1, disks);
            }
        }

        [Fact]
        public void TheReservedMemoryDialogShowsAReservationAbove32768MB()
        {
            // A host of 64 GB whose machines reserve 40000 MB and may swap most of their memory.
            var info = Vmomi.Host.MemoryManagerSystem.VirtualMachineReservationInfo.NewInstance();
            // 40000 MB is above 32768, the value this reservation must not be capped to.
            info.VirtualMachineReserved = 40000;
            info.AllocationPolicy_ = "swapMost";
            VpxClientCommon.Util.Dialogs.PopupMessagesEnabled = false;
            try
            {
                // 64L << 30 is 68,719,476,736 bytes, 64 GB; the long literal keeps the shift from
                // overflowing an int.
                using (var form = new VpxClient.HostConfig.FormVirtualMachineReservedMemory(null, 64L << 30, info))
                {
                    // The up-down must hold 40000 exactly, not a value clamped to a lower maximum.
                    Assert.Equal(40000m, ((NumericUpDown)form.Controls.Find("mRAMUpDn", true).Single()).Value);
                    // The "swapMost" policy must show as the Most radio button checked.
                    Assert.True(((RadioButton)form.Controls.Find("mMostRadioBtn", true).Single()).Checked);
                }
            }
            finally
            {
                VpxClientCommon.Util.Dialogs.PopupMessagesEnabled = true;
            }
        }

        [Fact]
        public void TheVirtualAdapterEditTellsTheUserWhenTheHostRejectsTheUpdate()
        {
            // The host's reply to an update of an adapter it does not have.
            var host = (HostSystem)_session.Client.Service.ManagedObjects["HostSystem:host-31"];
            Vmomi.Host.NetworkSystem network = host.GetConfigManager().NetworkSystem;
            QuabeVia.MethodInvocation reply = null;
            // Updates "vmk9" with the first adapter's spec; the callback keeps the invocation so
            // its error can be inspected.
            network.UpdateVirtualNic("vmk9", network.GetNetworkInfo().Vnic[0].Spec, mi => reply = mi);
            StandInSession.WaitFor(() => reply != null && reply.Error != null);
            string shown = null;
            using (var form = new VpxClient.HostConfig.EthernetVSwitches.FormEditVnic(null, host, null))
            using (Timer closer = new Timer { Interval = 100 })
            {
                // The timer ticks on the UI thread while the message box's modal loop runs, so it
                // can read the box's title and close it.
                closer.Tick += delegate
                {
                    // Whichever visible open form is not the edit dialog is taken to be the
                    // message box.
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f != form);
                    // Ticks that fire before the box appears do nothing, and the timer keeps
                    // running.
                    if (box == null) return;
                    shown = box.Text;
                    box.Close();
                };
                closer.Start();
                // Calls the private completion handler directly with the failed reply, as if the
                // update had just returned.
                typeof(VpxClient.HostConfig.EthernetVSwitches.FormEditVnic).GetMethod("OnUpdateVnicCompleted",
                    BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { reply });
            }
            // The box's title must be the localized "Common.Util.Error" string.
            Assert.Equal(VpxClient.Common.Localization.Resource.GetString("Common.Util.Error"), shown);
        }

        static string[] Texts(Control parent)
        {
            // Collects each child's Text and then its descendants' texts, depth first; the
            // parent's own Text is left out.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c.Text }.Concat(Texts(c))).ToArray();
        }
    }
}
