using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ListViewEx = EvteTo.CustomControls.ListViewEx;
using Vmomi;
using VpxClient.StoragePBM;
using VpxClient.StoragePBM.CreateStorageProfileWizard;
using VpxClient.StoragePod;
using VpxClient.StoragePod.EditStoragePodWizard.Rules;
using VpxClient.StoragePod.EditStoragePodWizard.ScheduleTasks;
using VpxClient.StoragePod.NewStoragePodWizard;
using VpxClient.StoragePod.Tabs;
using VpxClient.Tests.StandIn;
using Xunit;

namespace VpxClient.Tests.StoragePod
{
    /// <summary>
    /// Storage against the server stand-in: a datastore cluster made as the new datastore cluster
    /// wizard makes it (datastore1 moved in, Storage DRS configured), then edited; and storage
    /// profiles, through the profile service the stand-in serves beside the server.
    /// </summary>
    public class DatastoreClusterTests : IDisposable
    {
        /// <summary>
        /// Created with the test instance, before the test body runs; Dispose ends it.
        /// </summary>
        readonly StandInSession _session = new StandInSession();

        T Entity<T>(string suid) where T : QuabeVia.ManagedObject
        {
            return (T)_session.Client.Service.ManagedObjects[suid];
        }

        [Fact]
        public void ANewDatastoreClustersStorageDrsSettingsAreKeptAndEditedAgain()
        {
            // Creates the cluster in folder group-s5. The MoveInto task's info is read straight
            // away and must report success before anything is configured.
            Vmomi.StoragePod pod = Entity<Folder>("Folder:group-s5").CreateStoragePod("Datastore cluster 1");
            Assert.Equal(TaskInfo.State.success, pod.MoveInto(new ManagedEntityArray(new ManagedEntity[] { Entity<Datastore>("Datastore:ds-11") }))
                .GetInfo().State_);
            // The wizard model is built for the pod view. SetChoice(1) selects the automation
            // choice at index 1, and the test later expects the same index to come back.
            var wizard = new IStoragePodConfigImpl(ViewType.Pod);
            wizard.EnableStorageDrsService.State = true;
            wizard.Automation.SetChoice(1);
            StorageResourceManager storage = _session.Client.Service.ServiceInstanceContent.StorageResourceManager;
            // The reconfigure spec built from the wizard's choices goes to the server's
            // StorageResourceManager; its task must succeed before the settings are read back.
            Assert.Equal(TaskInfo.State.success, storage.ConfigureStorageDrsForPod(pod, wizard.BuildReconfigureSpec(), true).GetInfo().State_);

            // The cluster's Edit Settings reads the settings back and saves them.
            var settings = new IStoragePodConfigImpl(ViewType.Pod);
            // Initialize with the pod reads the settings from the server, so the enabled flag and
            // choice 1 coming back show they were stored.
            settings.Initialize(pod);
            Assert.True(settings.EnableStorageDrsService.State);
            Assert.Equal(1, settings.Automation.GetChoice());
            // Saving the settings that were just read back must report success.
            Assert.True(settings.Reconfigure());
        }

        [Fact]
        public void AStorageProfileMatchesTheDatastoresThatCarryItsCapability()
        {
            var service = _session.Client.Service;
            // The session user must hold the profile update privilege.
            Assert.True(StoragePbmUtil.HasUpdatePrivilege(service));
            Sps.Datastore.StorageCapabilityService capabilities = null;
            // The service instance arrives through a callback; WaitFor holds the test until the
            // callback has set the local.
            StoragePbmServicesFactory.GetStorageCapabilityServiceInstance(service, s => capabilities = s);
            StandInSession.WaitFor(() => capabilities != null);
            Sps.Datastore.CustomLabelCapability gold = capabilities.CreateCustomLabelCapability("Gold", "Fast disks");
            // The Gold label is attached to ds-12 only.
            gold.AssociateDatastore(new DatastoreArray(new[] { Entity<Datastore>("Datastore:ds-12") }));

            Sps.Profile.ProfileManager profiles = null;
            StoragePbmServicesFactory.GetStorageProfileManagerInstance(service, m => profiles = m);
            StandInSession.WaitFor(() => profiles != null);
            // The profile asks for the Gold label, so its matches should be exactly the datastores
            // carrying it.
            var spec = new Sps.Profile.StorageProfile.LabelConfigSpec { Name = "Gold machines", CustomLabel = new QuabeVia.StringArray(new[] { "Gold" }) };
            Sps.Profile.StorageProfile profile = profiles.CreateStorageProfile(spec);

            // As the storage profiles view lists them, with their labels.
            QuabeVia.Utils.Map<Sps.Profile.StorageProfile, Sps.Profile.StorageProfile.ConfigInfo> listed = null;
            StoragePbmUtil.RetrieveStorageProfiles(service, m => listed = m);
            StandInSession.WaitFor(() => listed != null);
            // listed maps each profile to its config; the new profile must be present, with Gold
            // as its only label.
            Assert.Equal(new[] { "Gold" }, StoragePbmUtil.GetCustomLabelsFromProfileConfig(listed[profile]).Cast<string>());
            // QueryMatchingDatastore(null) must return ds-12 alone, the only datastore given the
            // Gold capability.
            Assert.Equal(new[] { "ds-12" }, profile.QueryMatchingDatastore(null).Cast<Datastore>().Select(d => d.Id));
        }

        [Fact]
        public void TheNewProfilesCapabilitiesPageListsTheServersCapabilitiesAndAClickChoosesOne()
        {
            using (var form = new Form())
            {
                // As the create storage profile wizard's capabilities page sets it up when it shows.
                var control = new SelectStorageCapabilityControl();
                form.Controls.Add(control);
                form.Show();
                control.SetService(_session.Client.Service);
                // SetService starts loading the capabilities; the list is read only once
                // StorageCapabilitiesLoading turns false.
                StandInSession.WaitFor(() => !control.StorageCapabilitiesLoading);
                var list = (ListViewEx)control.Controls.Find("mCapabilitiesList", true).Single();
                // The second column holds the capability names; they are sorted so the check does
                // not depend on the order in which they loaded.
                Assert.Equal(new[] { "Fast", "Shared" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).OrderBy(t => t));

                // A click on the check box of Fast chooses it.
                ListViewItem fast = list.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "Fast");
                Rectangle glyph, box, image, text;
                // The first cell's custom object lays out its glyph, check box, image and text
                // rectangles. The click goes to the box's centre: a box at x 4 and 13 wide is
                // clicked at x 10.
                list.GetObject(fast.SubItems[0]).Layout(list.GetSubItemBounds(fast, 0), out glyph, out box, out image, out text);
                // OnMouseClick is protected on Control, so reflection raises it directly on the
                // list.
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list,
                    new object[] { new MouseEventArgs(MouseButtons.Left, 1, box.X + box.Width / 2, box.Y + box.Height / 2, 0) });
                Assert.Equal(1, control.SelectedCapabilitiesCount);
                Assert.Equal(new[] { "Fast" }, control.SelectedCustomCapabilities.Cast<string>());
            }
        }

        [Fact]
        public void TheNewDatastoreClustersShowNoneChoiceListsTheDatastoresAnotherChoiceHid()
        {
            using (var wizard = new NewPodWizard(Entity<Folder>("Folder:group-s5"), Entity<Datacenter>("Datacenter:datacenter-2")))
            {
                // mDatastoresPage is a private field, read through reflection; its list and show
                // combo box are then found by name.
                Control page = (Control)typeof(NewPodWizard).GetField("mDatastoresPage", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(wizard);
                var list = (DatastoresListViewEx)page.Controls.Find("mDatastoresListViewEx", true).Single();
                var show = (ComboBox)page.Controls.Find("mShowDatastoresComboBox", true).Single();
                // As the page fills the list from its retrieval: datastore1 partially connected, shared-nfs fully.
                list.PopulateListViewEx(new List<DatastoresListViewEx.DatastoreListViewData> {
                    new DatastoresListViewEx.DatastoreListViewData { Datastore = Entity<Datastore>("Datastore:ds-11"), DatastoreName = "datastore1",
                        Accessible = true, ConnectionStatus = VpxClient.StoragePod.Util.DATASTORE_PARTIALLY_CONNECTED },
                    new DatastoresListViewEx.DatastoreListViewData { Datastore = Entity<Datastore>("Datastore:ds-12"), DatastoreName = "shared-nfs",
                        Accessible = true, ConnectionStatus = VpxClient.StoragePod.Util.DATASTORE_FULLY_CONNECTED } });
                Func<string[]> shown = () => list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();

                // Choice 0 shows only the fully connected shared-nfs; choice 2 lists datastore1
                // again beside it.
                show.SelectedIndex = 0;
                Assert.Equal(new[] { "shared-nfs" }, shown());
                show.SelectedIndex = 2;
                Assert.Equal(new[] { "datastore1", "shared-nfs" }, shown());
            }
        }

        [Fact]
        public void TheStorageRecommendationsFormShowsTheRecommendationForANewDiskInTheDatastoreCluster()
        {
            Vmomi.StoragePod pod = Entity<Folder>("Folder:group-s5").CreateStoragePod("Pod-01");
            Assert.Equal(TaskInfo.State.success, pod.MoveInto(new ManagedEntityArray(new ManagedEntity[] { Entity<Datastore>("Datastore:ds-11") }))
                .GetInfo().State_);
            // As Edit Settings asks for a new disk placed in the datastore cluster.
            var disk = new Vmomi.StorageDrs.PodSelectionSpec.DiskLocator { DiskId = -100 };
            var spec = new Vmomi.StorageDrs.StoragePlacementSpec {
                Type = "reconfigure", Vm = Entity<VirtualMachine>("VirtualMachine:vm-21"),
                PodSelectionSpec = new Vmomi.StorageDrs.PodSelectionSpec { InitialVmConfig = new Vmomi.StorageDrs.PodSelectionSpec.VmPodConfigArray(
                    new[] { new Vmomi.StorageDrs.PodSelectionSpec.VmPodConfig { StoragePod = pod,
                        Disk = new Vmomi.StorageDrs.PodSelectionSpec.DiskLocatorArray(new[] { disk }) } }) },
                ConfigSpec = new Vmomi.Vm.ConfigSpec() };
            // The form is built from the placement result the server recommends for this spec.
            Vmomi.StorageDrs.StoragePlacementResult result = _session.Client.Service.ServiceInstanceContent.StorageResourceManager.RecommendDatastores(spec);

            using (var form = new StoragePlacementRecommendationsForm(result))
            {
                // Both modes are set before the form is shown, so the list fills under them.
                form.MutuallyExclusiveMode = true;
                form.StorageInitialPlacementMode = true;
                // The view's check of a row selects it; each selection the list tells of once. A
                // selection that raised its before-select again without end would overflow the stack.
                var list = (ListViewEx)form.Controls.Find("mDRSRecommendationsList", true).Single();
                int selectionChanges = 0;
                // Counts every selection change and throws past 100, which ends an endless chain
                // of selection events.
                list.ItemSelectionChangedEx += e => {
                    if (++selectionChanges > 100) throw new InvalidOperationException("the list's selection keeps changing");
                };
                form.Show();
                Func<bool[]> checks = () => list.Items.Cast<ListViewItem>().Select(i => i.Tag).OfType<VpxClient.Cluster.Migration.RecommendationItem>()
                    .Select(r => r.IsChecked).ToArray();
                // Waits until recommendations appear or the count passes 100; the range check then
                // needs at least one change and no more than 100.
                StandInSession.WaitFor(() => checks().Length > 0 || selectionChanges > 100);
                Assert.InRange(selectionChanges, 1, 100);

                // The one recommendation, datastore1 for the disk, is checked, its row selected as
                // the view shows a checked row.
                Assert.Equal(new[] { true }, checks());
                ListViewItem row = list.SelectedItems.Cast<ListViewItem>().Single();
                // The row's tag carries the recommendation item, whose action is a placement
                // action; its destination must be ds-11, the pod's only datastore.
                var action = (Vmomi.StorageDrs.StoragePlacementAction)((VpxClient.Cluster.Migration.RecommendationItem)row.Tag).ItemAction;
                Assert.Equal("ds-11", action.Destination.Id);
            }
        }

        [Fact]
        public void ADatastoreClustersHostListFollowsTheHostsThatMountItsDatastore()
        {
            Vmomi.StoragePod pod = Entity<Folder>("Folder:group-s5").CreateStoragePod("Pod-02");
            Assert.Equal(TaskInfo.State.success, pod.MoveInto(new ManagedEntityArray(new ManagedEntity[] { Entity<Datastore>("Datastore:ds-11") }))
                .GetInfo().State_);
            // The cluster is selected directly, with no datastore of a cluster shown before; its
            // host list takes the summaries of the hosts that mount datastore1.
            using (var form = new Form())
            using (var view = new VpxClient.HostView())
            {
                form.Controls.Add(view);
                form.Show();
                // The host view holds exactly one HostList.
                var list = view.Controls.OfType<VpxClient.HostList>().Single();
                var updated = new HashSet<HostSystem>();
                list.HostContentsUpdated += (sender, e) => updated.Add(e.Host);
                // Setting the context to the pod starts the load, and each host whose contents
                // update is added to the set.
                list.VimContext = _session.ContextOf(pod);
                // The expected hosts come from ds-11's host mounts; WaitFor ends only when the
                // updated set equals them exactly.
                var mounting = Entity<Datastore>("Datastore:ds-11").GetHost().Cast<Datastore.HostMount>().Select(m => m.Key);
                StandInSession.WaitFor(() => updated.SetEquals(mounting));
            }
        }

        /// <summary>
        /// A weekly task at noon today on a single day, with manual automation and fixed values:
        /// space utilization 80, I/O latency 15, imbalance 5.
        /// </summary>
        static StorageDrsScheduleTask NoonTask(string name, DayOfWeek day)
        {
            return new StorageDrsScheduleTask { Name = name, Time = DateTime.Today.AddHours(12), WeekDays = new ArrayList { day },
                AutomationLevel = StoragePodAutomationLevel.Level.Manual, StorageDrsEnabled = true, EnableIoMetrics = true,
                SpaceUtilization = 80, IoLatency = 15, ImbalanceLatency = 5 };
        }

        /// <summary>
        /// Reads every scheduled task on the server and keeps those with the given name; the
        /// callers expect exactly one.
        /// </summary>
        Vmomi.Scheduler.ScheduledTaskInfo[] ScheduledTasksNamed(string name)
        {
            var infos = new List<Vmomi.Scheduler.ScheduledTaskInfo>();
            foreach (Vmomi.Scheduler.ScheduledTask task in _session.Client.Service.ServiceInstanceContent.ScheduledTaskManager.GetScheduledTask())
            {
                Vmomi.Scheduler.ScheduledTaskInfo info = task.GetInfo();
                if (info.Name == name)
                {
                    infos.Add(info);
                }
            }
            return infos.ToArray();
        }

        [Fact]
        public void AScheduledTaskRemovedAndAddedAgainUnderItsNameIsReconfiguredOnTheServer()
        {
            Vmomi.StoragePod pod = Entity<Folder>("Folder:group-s5").CreateStoragePod("Scheduled pod");
            var created = new IScheduleTaskEditorImpl();
            created.Initialize(pod);
            created.AddStorageDrsScheduleTask(NoonTask("Noon balancing", DayOfWeek.Monday));
            // Applies the new task on the server; the second editor reads it back from there.
            created.PerformScheduledTasksChanges();

            // The cluster's Edit Settings reads the task back; the user removes it and adds one of
            // the same name for another day, then applies.
            var settings = new IScheduleTaskEditorImpl();
            settings.Initialize(pod);
            // The server's task info is turned back into a StorageDrsScheduleTask. That task seeds
            // the editor's list under its name before the remove and the add.
            StorageDrsScheduleTask read = settings.GetStorageDrsScheduleTask(ScheduledTasksNamed("Noon balancing").Single());
            settings.InitializeStorageDrsScheduleTasks(new Dictionary<string, StorageDrsScheduleTask> { { read.Name, read } });
            settings.RemoveStorageDrsScheduleTask(read);
            settings.AddStorageDrsScheduleTask(NoonTask("Noon balancing", DayOfWeek.Friday));
            settings.PerformScheduledTasksChanges();

            // Exactly one task with the name must remain, now set for Friday and no longer for
            // Monday.
            var scheduler = (Vmomi.Scheduler.WeeklyTaskScheduler)ScheduledTasksNamed("Noon balancing").Single().Scheduler;
            Assert.True(scheduler.Friday);
            Assert.False(scheduler.Monday);
        }

        [Fact]
        public void StorageDrsSettingsWithoutTheirOptionalThresholdsAreRead()
        {
            // A datastore cluster's settings whose space balancing names no utilization threshold.
            var settings = new IStoragePodConfigImpl(ViewType.Pod);
            settings.Initialize(new Vmomi.StorageDrs.ConfigInfo { PodConfig = new Vmomi.StorageDrs.PodConfigInfo {
                Enabled = true, IoLoadBalanceEnabled = true,
                SpaceLoadBalanceConfig = new Vmomi.StorageDrs.SpaceLoadBalanceConfig { MinSpaceUtilizationDifference = 5 } } });
            // The settings name no utilization threshold, and the editor reads 80 for it.
            Assert.Equal(80, settings.SpaceUtilizationThreshold.Value);

            // A scheduled task of the cluster whose I/O balancing names no imbalance threshold.
            Vmomi.StoragePod pod = Entity<Folder>("Folder:group-s5").CreateStoragePod("Pod without thresholds");
            // The action calls ConfigureStorageDrsForPod with the pod and a spec whose I/O
            // balancing gives only a latency threshold of 15.
            var action = new Vmomi.Action.MethodAction { Name = VmomiSupport.MetaTypes.Vmomi.StorageResourceManager.ConfigureStorageDrsForPod,
                Argument = new Vmomi.Action.MethodActionArgumentArray(new[] {
                    new Vmomi.Action.MethodActionArgument { Value = pod },
                    new Vmomi.Action.MethodActionArgument { Value = new Vmomi.StorageDrs.ConfigSpec { PodConfigSpec = new Vmomi.StorageDrs.PodConfigSpec {
                        IoLoadBalanceEnabled = true, IoLoadBalanceConfig = new Vmomi.StorageDrs.IoLoadBalanceConfig { IoLatencyThreshold = 15 } } } } }) };
            var tasks = new IScheduleTaskEditorImpl();
            tasks.Initialize(pod);
            StorageDrsScheduleTask task = tasks.GetStorageDrsScheduleTask(new Vmomi.Scheduler.ScheduledTaskInfo { Name = "Evening", Action = action });
            // The latency is read even though the imbalance threshold is missing.
            Assert.Equal(15, task.IoLatency);
        }

        [Fact]
        public void EditingAnAntiAffinityRuleOffersOkForItsMachines()
        {
            Vmomi.StoragePod pod = Entity<Folder>("Folder:group-s5").CreateStoragePod("Ruled pod");
            // An enabled rule named Apart that covers vm-21 and vm-22 in the pod; with these two
            // machines the edit form enables OK.
            var rule = new StorageRule(new Vmomi.Cluster.RuleInfo { Name = "Apart", Enabled = true }, true,
                new List<VirtualMachine> { Entity<VirtualMachine>("VirtualMachine:vm-21"), Entity<VirtualMachine>("VirtualMachine:vm-22") }, pod);
            using (var form = new StoragePodRuleEditForm(new StringCollection { "Apart" }, ViewType.Pod, null))
            {
                form.EditRule(rule, new IStoragePodConfigImpl(ViewType.Pod));
                Assert.True(((Button)form.Controls.Find("mButtonOK", true).Single()).Enabled);
            }
        }

        [Fact]
        public void RefreshingADatastoreClusterWithoutDatastoresEndsItsLoading()
        {
            Vmomi.StoragePod pod = Entity<Folder>("Folder:group-s5").CreateStoragePod("Empty pod");
            // The view is shown for a cluster the client's inventory holds, with the roles that
            // grant its links (the server's update of the new cluster comes on its own thread).
            StandInSession.WaitFor(() => _session.Client.Service.PermissionsManager.IsPrivilegeGrantedOnEntity(pod,
                VmomiSupport.PrivilegeIds.Datastore.Config));
            using (var view = new StoragePodDatastoresView())
            {
                view.VimContext = _session.ContextOf(pod);
                var refresh = (LinkLabel)view.Controls.Find("mRefreshLinkBtn", true).Single();
                StandInSession.WaitFor(() => refresh.Enabled);
                // OnLinkClicked is protected, so reflection raises it with the link's first Link,
                // as a click on it would.
                typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(refresh, new object[] { new LinkLabelLinkClickedEventArgs(refresh.Links[0]) });

                // No datastore has storage to refresh: the list leaves its loading state and
                // Refresh can be clicked again.
                Assert.False(((VpxClientCommon.DatastoreView)view.Controls.Find("mDatastoreView", true).Single()).List.Loading);
                Assert.True(refresh.Enabled);
            }
        }

        public void Dispose()
        {
            // Ends the session each test opened.
            _session.Dispose();
        }
    }
}
