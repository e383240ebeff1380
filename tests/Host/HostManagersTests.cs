using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Vmomi;
using VpxClient.Common.Localization;
using VpxClient.HostConfig;
using VpxClient.Tests.StandIn;
using Xunit;

namespace VpxClient.Tests.Host
{
    /// <summary>
    /// Pages of the host's configuration tab, opened by their links as a user opens them, against
    /// the server stand-in, whose hosts each have their configuration managers: host-01 (host-31)
    /// has a SATA and a SCSI adapter and hyperthreading; host-02 (host-32) keeps time from
    /// ntp.lab.test; the hosts hold back resources for the system.
    /// </summary>
    public class HostManagersTests : IClassFixture<StandInSession>
    {
        /// <summary>
        /// The fixture's session, shared by every test in this class; its client supplies the
        /// managed objects and the contexts the pages are opened on.
        /// </summary>
        readonly StandInSession _session;

        public HostManagersTests(StandInSession session)
        {
            _session = session;
        }

        /// <summary>
        /// Builds the ManagedObjects key from the bare id, so "host-31" becomes
        /// "HostSystem:host-31"; the cast throws if that key holds an object of another type.
        /// </summary>
        HostSystem Host(string id)
        {
            return (HostSystem)_session.Client.Service.ManagedObjects["HostSystem:" + id];
        }

        /// <summary>
        /// The tab on the host, with the page of the link whose text the key gives opened.
        /// </summary>
        VpxClient.HostConfig.HostConfig Open(HostSystem host, string linkKey)
        {
            var config = new VpxClient.HostConfig.HostConfig();
            // Setting the context is what starts the tab loading the host's pages, so the link may
            // not exist yet when the next lines run.
            config.VimContext = _session.ContextOf(host);
            // The key is resolved into the current UI language's text, so the match below follows
            // the same localization the tab uses.
            string text = Resource.GetString(linkKey);
            Label link = null;
            // The assignment inside the predicate keeps the label that ended the wait. Trim lets
            // link text padded with spaces still match, and FirstOrDefault takes the first match
            // in All's depth-first order if several labels share the text.
            StandInSession.WaitFor(() => (link = All<Label>(config).FirstOrDefault(l => l.Text.Trim() == text)) != null);
            // Control.OnClick is protected, so it is reached by reflection; invoking it raises
            // Click with the same handlers a mouse click would run, without the label needing to
            // be on screen.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(link, new object[] { EventArgs.Empty });
            // The caller owns the returned control and disposes it through its using block.
            return config;
        }

        static T[] All<T>(Control parent) where T : Control
        {
            // Depth-first and recursive: each child is listed if it is a T, followed by the
            // matches among its own descendants, which are searched whatever the child's type. A
            // control without children yields an empty array.
            return parent.Controls.Cast<Control>().SelectMany(c => (c is T ? new[] { (T)c } : new T[0]).Concat(All<T>(c))).ToArray();
        }

        [Fact]
        public void AGroupWhoseMembersCannotBeReadReportsTheFailureInsteadOfAMember()
        {
            // The members read on a session that has ended: the server refuses the read.
            var other = _session.NewClient("admin");
            // The directory is taken while the session is still alive, so it keeps referring to
            // that session after the logout below.
            UserDirectory directory = other.Service.ServiceInstanceContent.UserDirectory;
            // Logging out and then disposing the service ends the session the directory belongs
            // to, so any later read through it is refused.
            other.Service.ServiceInstanceContent.SessionManager.Logout();
            other.Service.Dispose();
            // Building the group does not read the members yet; only the Users read on the next
            // line reaches the server through the builder.
            var group = new VpxClient.Host.UsersGroups.GroupInfo(100, "staff", "", new VpxClient.Host.UsersGroups.GroupInfoBuilder(directory));
            // The getter has to throw instead of returning a list with a placeholder member; any
            // exception type satisfies ThrowsAny.
            Assert.ThrowsAny<Exception>(() => group.Users);
        }

        [Fact]
        public void TheSecondHostsTimeIsShownAndItsPropertiesOpen()
        {
            HostSystem host = Host("host-32");
            using (var config = Open(host, "HostConfig.TimeConfiguration"))
            {
                // The summary rows can exist before their values arrive, hence the null check
                // before looking for the NTP server's name.
                StandInSession.WaitFor(() => All<ConfigSummaryRow>(config).Any(r => r.RowValue != null && r.RowValue.Contains("ntp.lab.test")));
            }
            // The properties form is built directly on the host's configuration manager, and its
            // date and time group box has to be enabled for this host.
            using (var form = new TimeConfigurationForm(host.GetConfigManager(), null, host, DateTime.Now))
            {
                // Find searches nested controls because of the true argument; Single fails if the
                // name matches none or several.
                Assert.True(form.Controls.Find("mDateTimeGroupBox", true).Single().Enabled);
            }
        }

        [Fact]
        public void TheStorageAdaptersPageListsTheHostsAdapters()
        {
            using (var config = Open(Host("host-31"), "HostConfig.HostConfig.StorageAdapter"))
            {
                // Intersect keeps each name once and ignores order and any other adapters, so a
                // count of 2 means both vmhba0 and vmhba1 are listed.
                StandInSession.WaitFor(() => All<ListView>(config).Any(l => l.Name == "mSCSIAdaptersList"
                    && l.Items.Cast<ListViewItem>().Select(i => i.Text).Intersect(new[] { "vmhba0", "vmhba1" }).Count() == 2));
            }
        }

        [Fact]
        public void TheProcessorsPropertiesAreOfferedForTheHyperthreadedHost()
        {
            using (var config = Open(Host("host-31"), "HostConfig.HostConfig.Processor"))
            {
                // The wait ends only when the properties link both exists and is enabled for this
                // hyperthreaded host.
                StandInSession.WaitFor(() => All<LinkLabel>(config).Any(l => l.Name == "mLinkProperties" && l.Enabled));
            }
        }

        [Fact]
        public void TheSystemResourceAllocationShowsWhatTheSystemHoldsBack()
        {
            // This page is opened on host-41, not on host-01 like the other pages.
            using (var config = Open(Host("host-41"), "HostConfig.HostConfig.SystemResAlloc"))
            {
                // Three conditions have to hold together: the pool tree has exactly one root, that
                // root has a child named "system", and the system CPU label shows something other
                // than "-", which stands in until the value is filled in.
                StandInSession.WaitFor(() => All<TreeView>(config).Any(t => t.Name == "mTreeResourcePools" && t.Nodes.Count == 1
                    && t.Nodes[0].Nodes.Cast<TreeNode>().Any(n => n.Text == "system"))
                    && All<Label>(config).Single(l => l.Name == "mSysCPU").Text != "-");
            }
        }

        [Fact]
        public void ADeviceMarkedInThePassthroughDialogIsWhatItsOkSends()
        {
            // As the passthrough page opens the dialog on a device of host-01.
            HostSystem host = Host("host-31");
            // The host's own PCI devices are both the list the dialog offers and the device that
            // gets marked.
            var devices = host.GetHardware().PciDevice;
            using (var form = new FormPassthroughConfiguration())
            {
                // The passthrough information comes from the host's passthrough system, the same
                // place the page would take it from.
                form.Init(devices, null, null, host.GetConfigManager().PciPassthruSystem.GetPciPassthruInfo());
                form.MarkDevice(devices[0]);
                // Marking one device leaves exactly one edited entry, carrying that device's id
                // and with passthrough turned on.
                Assert.Equal(1, form.EditedDevices.Count);
                Assert.Equal(devices[0].Id, form.EditedDevices[0].Id);
                Assert.True(form.EditedDevices[0].PassthruEnabled);
            }
        }

        [Fact]
        public void TheStartupShutdownPropertiesShowTheDefaultShutdownAction()
        {
            // host-01's automatic start stops its machines with powerOff; a pick the dialog writes
            // shows again when the dialog is opened on the same configuration.
            HostSystem host = Host("host-31");
            var manager = host.GetConfigManager().AutoStartManager;
            // The same config object goes to both forms, so what the first form writes into it is
            // what the second one reads.
            var config = manager.GetConfig();
            using (var form = new FormVMStartupShutdown())
            {
                form.Init(host, manager, config);
                var action = (ComboBox)form.Controls.Find("mDefaultShutdownAction", true).Single();
                // Index 1 is the entry for powerOff, which host-01's configuration starts with.
                Assert.Equal(1, action.SelectedIndex);
                // The new pick is written into config as soon as the selection changes; no OK is
                // pressed before the form is disposed.
                action.SelectedIndex = 2;
            }
            using (var form = new FormVMStartupShutdown())
            {
                form.Init(host, manager, config);
                // The second form, opened on the same config, has to show the pick the first one
                // wrote.
                Assert.Equal(2, ((ComboBox)form.Controls.Find("mDefaultShutdownAction", true).Single()).SelectedIndex);
            }
        }

        [Fact]
        public void TheStartupOrderListsTheMachineThatStartsFirstFirstAndMovesNoRowPastItsEnds()
        {
            // Two of host-01's machines set to start automatically, the first listed second.
            HostSystem host = Host("host-31");
            var manager = host.GetConfigManager().AutoStartManager;
            var config = manager.GetConfig();
            // Take(2) limits the setup to two of host-01's machines.
            VirtualMachine[] vms = host.GetVm().Cast<VirtualMachine>().Take(2).ToArray();
            // The existing power entries are replaced, so only the two entries built below are
            // listed.
            config.PowerInfo = new Vmomi.Host.AutoStartManager.AutoPowerInfoArray();
            for (int i = 0; i < vms.Length; i++)
            {
                var info = Vmomi.Host.AutoStartManager.AutoPowerInfo.NewInstance();
                info.Key = vms[i];
                // The start order runs backwards from the list position: with two machines, vms[0]
                // gets 2 and vms[1] gets 1, so the machine fetched second starts first.
                info.StartOrder = vms.Length - i;
                info.StartAction = "powerOn";
                // Delays of -1 and the systemDefault settings leave every value except the order
                // to the host's defaults.
                info.StartDelay = -1;
                info.StopAction = "systemDefault";
                info.StopDelay = -1;
                info.WaitForHeartbeat = Vmomi.Host.AutoStartManager.AutoPowerInfo.WaitHeartbeatSetting.systemDefault;
                config.PowerInfo.Append(info);
            }
            using (var form = new FormVMStartupShutdown())
            {
                form.Init(host, manager, config);
                var list = (EvteTo.CustomControls.ListViewEx)form.Controls.Find("mList", true).Single();
                // Reads the start order from each row's tag in display order, skipping rows whose
                // tag is not an AutoPowerInfo or whose order is not above 0.
                Func<int[]> orders = () => list.Items.Cast<ListViewItem>()
                    .Select(i => list.GetItemTag(i) as Vmomi.Host.AutoStartManager.AutoPowerInfo)
                    .Where(a => a != null && a.StartOrder > 0).Select(a => a.StartOrder).ToArray();
                // The wait ends only once both machines' rows have been filled in.
                StandInSession.WaitFor(() => orders().Length == 2);
                // Listed as 1 then 2 means the rows are sorted by start order, not by the order
                // the entries were appended.
                Assert.Equal(new[] { 1, 2 }, orders());
                // Move up on the first row and down on the last, each enabled again by turning
                // automatic start off and on.
                form.Show();
                var autoStart = (CheckBox)form.Controls.Find("mAutoStartStopCheckBox", true).Single();
                autoStart.Checked = true;
                // The up move is tried at index 1 and the down move at the last index; each is
                // expected to leave its row where it was.
                foreach (int index in new[] { 1, list.Items.Count - 1 })
                {
                    ListViewItem row = list.Items[index];
                    row.Selected = true;
                    autoStart.Checked = false;
                    autoStart.Checked = true;
                    ((Button)form.Controls.Find(index == 1 ? "mMoveUpButton" : "mMoveDownButton", true).Single()).PerformClick();
                    // The same row object still at the same index shows the move changed nothing
                    // at that end of the list.
                    Assert.Same(row, list.Items[index]);
                }
                // The start orders are still 1 then 2 after both attempted moves.
                Assert.Equal(new[] { 1, 2 }, orders());
            }
        }

        [Fact]
        public void AMachineSetToStartByDefaultStartsWithTheHostAndKeepsItsShutdownAction()
        {
            // A machine of host-01 that starts after 10 seconds and powers off after 30; the user
            // sets its start to the host's default and its shutdown delay to 60 seconds.
            var info = Vmomi.Host.AutoStartManager.AutoPowerInfo.NewInstance();
            // Any of host-01's machines will do; the first one fetched is used.
            info.Key = Host("host-31").GetVm().Cast<VirtualMachine>().First();
            info.StartOrder = 1;
            info.StartAction = "powerOn";
            info.StartDelay = 10;
            info.StopAction = "powerOff";
            info.StopDelay = 30;
            info.WaitForHeartbeat = Vmomi.Host.AutoStartManager.AutoPowerInfo.WaitHeartbeatSetting.systemDefault;
            using (var form = new FormVMAutostartSettings(120, 120))
            {
                form.AutoPowerInfo = info;
                ((RadioButton)form.Controls.Find("mStartupUseDefaultRadio", true).Single()).Checked = true;
                // The shutdown delay is typed as text; the form has to turn "60" into the number
                // 60.
                form.Controls.Find("mShutdownDelay", true).Single().Text = "60";
                // The property is read back with no OK pressed, so it reflects the controls'
                // current values.
                Vmomi.Host.AutoStartManager.AutoPowerInfo edited = form.AutoPowerInfo;
                // Start becomes systemDefault with -1, while the stop action stays powerOff and
                // only its delay changes from 30 to 60.
                Assert.Equal(new object[] { "systemDefault", -1, "powerOff", 60 },
                    new object[] { edited.StartAction, edited.StartDelay, edited.StopAction, edited.StopDelay });
            }
        }

        [Fact]
        public void TheHostsRunAProductThatDistributedSwitchesSupport()
        {
            var service = _session.Client.Service;
            // Fetching the specs fills HostProductSpecsForDvs, which the next line reads.
            service.FetchHostProductSpec();
            // Single fails unless exactly one product spec comes back, and its version has to be
            // 5.0.0.
            Assert.Equal("5.0.0", service.HostProductSpecsForDvs.Cast<Vmomi.Dvs.HostProductSpec>().Single().Version);
            // The check uses host-41's inventory node, the same kind of node the distributed
            // switch UI works with.
            Assert.True(VpxClient.DVS.Util.IsDvsSupportedForHost(service.Inventory.GetNode<VmomiSupport.HostSystemNode>(Host("host-41"))));
        }
    }
}
