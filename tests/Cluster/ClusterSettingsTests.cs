using System;
using System.Linq;
using System.Windows.Forms;
using Vmomi;
using VpxClient.Cluster.ClusterProperties.DRS.Groups;
using VpxClient.Cluster.ClusterProperties.General;
using VpxClient.Tests.StandIn;
using Xunit;

namespace VpxClient.Tests.Cluster
{
    /// <summary>
    /// A cluster's settings and DRS against the server stand-in: a cluster made as the new cluster
    /// wizard makes it, then saved again by its Edit Settings dialog's editor; and Run DRS on
    /// Cluster-01, which has no load to balance.
    /// </summary>
    public class ClusterSettingsTests : IDisposable
    {
        readonly StandInSession _session = new StandInSession();

        /// <summary>
        /// Runs the command and closes any error box it shows, giving the box's text (null when
        /// none is shown).
        /// </summary>
        static string ErrorShownBy(Action command)
        {
            string shown = null;
            using (var closer = new Timer { Interval = 200 })
            {
                closer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.OfType<VpxClient.Common.Controls.DialogBox>().ToList())
                    {
                        shown = box.Text;
                        box.Close();
                    }
                };
                closer.Start();
                command();
            }
            return shown;
        }

        /// <summary>
        /// The cluster's editor as its Edit Settings dialog starts it, once its data is read.
        /// </summary>
        static IClusterEditorImpl OpenEditor(ClusterComputeResource cluster)
        {
            var editor = new IClusterEditorImpl();
            bool ready = false;
            editor.EditorDataReady += () => ready = true;
            editor.Initialize(cluster);
            StandInSession.WaitFor(() => ready);
            return editor;
        }

        [Fact]
        public void ANewClustersPowerManagementIsKeptAndItsSettingsSaveAgain()
        {
            var hostFolder = (Folder)_session.Client.Service.ManagedObjects["Folder:group-h4"];
            var spec = Vmomi.Cluster.ConfigSpecEx.NewInstance();
            spec.DrsConfig = Vmomi.Cluster.DrsConfigInfo.NewInstance();
            spec.DrsConfig.Enabled = true;
            spec.DpmConfig = Vmomi.Cluster.DpmConfigInfo.NewInstance();
            spec.DpmConfig.Enabled = false;
            spec.DpmConfig.DefaultDpmBehavior = Vmomi.Cluster.DpmConfigInfo.DpmBehavior.automated;
            ClusterComputeResource cluster = hostFolder.CreateClusterEx("Cluster-02", spec);
            Assert.Equal(Vmomi.Cluster.DpmConfigInfo.DpmBehavior.automated,
                ((Vmomi.Cluster.ConfigInfoEx)cluster.GetConfigurationEx()).DpmConfigInfo.DefaultDpmBehavior);

            // Edit Settings, then OK: the dialog hands its per-host power page to the editor and saves.
            // The editor names the cluster from the inventory, which has it once the update came.
            StandInSession.WaitFor(() => _session.Client.Service.Inventory.Topology.NameOf(cluster) == "Cluster-02");
            var editor = OpenEditor(cluster);
            var perHost = new VpxClient.Cluster.ClusterProperties.DRS.DpmPerHostsControl();
            perHost.Attach(editor.ClusterDpmHostsEditor, editor.ClusterDpmEditor, editor.ClusterConfigInfo);
            editor.ClusterDPMHostEditor = perHost;
            bool saved = false;
            Assert.Null(ErrorShownBy(() => saved = editor.Reconfigure()));
            Assert.True(saved);
            Task reconfigure = cluster.GetRecentTask().Cast<Task>().Last();
            Assert.Equal(TaskInfo.State.success, reconfigure.GetInfo().State_);
        }

        [Fact]
        public void TheHostMonitoringPageShowsTheClustersPolicyAndKeepsAnotherChosen()
        {
            // As the cluster's Edit Settings dialog builds its host monitoring page.
            var cluster = (ClusterComputeResource)_session.Client.Service.ManagedObjects["ClusterComputeResource:domain-c7"];
            var editor = OpenEditor(cluster);
            using (var page = new VpxClient.Cluster.ClusterProperties.DAS.ClusterDasHostMonitoringControl())
            {
                page.Initialize(editor.ClusterDasEditor);
                // The admission control's On and Off come before the three policies.
                var policies = VpxClient.Tests.Controls.ListViewExTests.AllControls(page).OfType<RadioButton>().Skip(2).ToList();
                Assert.Equal(editor.ClusterDasEditor.AdmissionControlPolicy.GetChoice(), policies.FindIndex(r => r.Checked));

                policies[2].Checked = true;
                Assert.Equal(2, editor.ClusterDasEditor.AdmissionControlPolicy.GetChoice());
            }
        }

        [Fact]
        public void TheDrsRulesListTheClustersVirtualMachinesFoundThroughItsPools()
        {
            // The machines' parent is their folder; they belong to the cluster through its pools.
            var cluster = (ClusterComputeResource)_session.Client.Service.ManagedObjects["ClusterComputeResource:domain-c7"];
            var editor = OpenEditor(cluster);
            Assert.Contains("web-01", editor.ClusterRulesEditor.GetDrsMachinesCollection()
                .Cast<VpxClient.Cluster.ClusterProperties.DRS.Rules.DrsMachine>().Select(m => m.GetDisplayName()));
        }

        [Fact]
        public void AnEvcModePickedAgainIsValidatedAgainFromWhatWasFound()
        {
            // Edit Settings > EVC > Change: Penryn, Westmere, then Penryn again.
            var cluster = (ClusterComputeResource)_session.Client.Service.ManagedObjects["ClusterComputeResource:domain-c7"];
            var editor = OpenEditor(cluster);
            editor.ClusterEVCEditor.Initialize(); // as the EVC page does when it loads
            using (var form = new VpxClient.Cluster.ClusterProperties.EVC.EditEVCForm())
            {
                form.Initialize(editor.ClusterEVCEditor);
                form.Show();
                ((RadioButton)form.Controls.Find("mRadioButtonEnableIntel", true).Single()).Checked = true;
                var modes = (ComboBox)form.Controls.Find("mComboBoxEVCMode", true).Single();
                Control ok = form.Controls.Find("mButtonOK", true).Single();
                foreach (string mode in new[] { "Intel Penryn Generation", "Intel Westmere Generation", "Intel Penryn Generation" })
                {
                    // As Mono raises a pick: the selection changes, then it is committed.
                    modes.SelectedItem = modes.Items.Cast<object>().Single(m => m.ToString() == mode);
                    typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(modes, new object[] { EventArgs.Empty });
                    StandInSession.WaitFor(() => ok.Enabled);
                }
            }
        }

        [Fact]
        public void AHostsPowerSettingWithoutItsEnabledFlagIsListedByItsBehavior()
        {
            // A host's power management override as an API client may add it, without its Enabled
            // flag, which then counts as enabled.
            var cluster = (ClusterComputeResource)_session.Client.Service.ManagedObjects["ClusterComputeResource:domain-c7"];
            HostSystem host = cluster.GetHost().Cast<HostSystem>().First();
            var hostSpec = Vmomi.Cluster.DpmHostConfigSpec.NewInstance();
            hostSpec.Operation_ = Vmomi.Option.ArrayUpdateSpec.Operation.add;
            hostSpec.Info = Vmomi.Cluster.DpmHostConfigInfo.NewInstance();
            hostSpec.Info.Key = host;
            hostSpec.Info.Behavior = Vmomi.Cluster.DpmConfigInfo.DpmBehavior.automated;
            var spec = Vmomi.Cluster.ConfigSpecEx.NewInstance();
            spec.DpmHostConfigSpec = new Vmomi.Cluster.DpmHostConfigSpecArray(new[] { hostSpec });
            Assert.Equal(TaskInfo.State.success, cluster.ReconfigureEx(spec, true).GetInfo().State_);

            var editor = OpenEditor(cluster);
            Assert.Equal(VpxClient.Cluster.ClusterProperties.DRS.DpmAutomation.Level.Automated,
                editor.ClusterDpmHostsEditor.Hosts.Single(h => h.Host == host).AutomationLevel);
        }

        [Fact]
        public void RunningDrsOnTheIdleClusterLeavesNoRecommendations()
        {
            var cluster = (ClusterComputeResource)_session.Client.Service.ManagedObjects["ClusterComputeResource:domain-c7"];
            Assert.Null(ErrorShownBy(() => VpxClient.Common.UiCommands.Cluster.RefreshRecommendations(cluster)));
            Assert.Empty(cluster.GetRecommendation());
        }

        [Fact]
        public void ANewDrsGroupIsAddedWithItsKindNameAndMembers()
        {
            // As the New Group dialog starts it: from no group, then of the kind of its pane.
            var cluster = (ClusterComputeResource)_session.Client.Service.ManagedObjects["ClusterComputeResource:domain-c7"];
            HostSystem host = cluster.GetHost().Cast<HostSystem>().First();
            var vmGroup = new DrsGroup(null, false);
            vmGroup.SetGroupName("vms-a");
            var hostGroup = new DrsGroup(null, false);
            hostGroup.Type = GroupType.Host;
            hostGroup.SetGroupName("hosts-a");
            hostGroup.AsscoaiteEntitiesWithGroup(new HostSystemArray(new[] { host }));

            Vmomi.Cluster.GroupSpec vmSpec = vmGroup.BuildReconfigureSpec();
            Assert.Equal(Vmomi.Option.ArrayUpdateSpec.Operation.add, vmSpec.Operation_);
            Assert.Equal("vms-a", Assert.IsType<Vmomi.Cluster.VmGroup>(vmSpec.Info).Name);
            var hostInfo = Assert.IsType<Vmomi.Cluster.HostGroup>(hostGroup.BuildReconfigureSpec().Info);
            Assert.Equal("hosts-a", hostInfo.Name);
            Assert.Same(host, hostInfo.Host.Cast<HostSystem>().Single());
        }

        [Fact]
        public void ARenamedDrsGroupKeepsItsRenameWhenItsSameMembersAreAssociatedAgain()
        {
            var cluster = (ClusterComputeResource)_session.Client.Service.ManagedObjects["ClusterComputeResource:domain-c7"];
            var members = new HostSystemArray(new[] { cluster.GetHost().Cast<HostSystem>().First() });
            var group = new DrsGroup(new Vmomi.Cluster.HostGroup { Name = "hosts-a", Host = members }, true);
            group.SetGroupName("hosts-b");
            group.AsscoaiteEntitiesWithGroup(members);

            Vmomi.Cluster.GroupSpec spec = group.BuildReconfigureSpec();
            Assert.Equal(Vmomi.Option.ArrayUpdateSpec.Operation.edit, spec.Operation_);
            Assert.Equal("hosts-b", spec.Info.Name);
        }

        [Fact]
        public void ARenamedDrsGroupMarkedForDeletionIsRemovedByTheNameItCameWith()
        {
            var group = new DrsGroup(new Vmomi.Cluster.VmGroup { Name = "vms-a" }, true);
            group.SetGroupName("vms-b");
            group.MarkedForDeletion = true;

            Vmomi.Cluster.GroupSpec spec = group.BuildReconfigureSpec();
            Assert.Equal(Vmomi.Option.ArrayUpdateSpec.Operation.remove, spec.Operation_);
            Assert.Equal("vms-a", spec.RemoveKey);
        }

        [Fact]
        public void ThePerMachineDrsListShownBeforeItHasAnEditorIsEmpty()
        {
            using (var form = new Form())
            {
                var list = new VpxClient.Cluster.ClusterProperties.DRS.ListViewExDrs();
                form.Controls.Add(list);
                form.Show();
                Assert.Empty(list.Items);
            }
        }

        public void Dispose()
        {
            _session.Dispose();
        }
    }
}
