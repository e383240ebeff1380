using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvteTo.Vim.Ui.Framework;
using QuabeVia;
using Vmomi;
using VmomiSupport;
using VpxClient.Admin.SystemLogs;
using VpxClient.Alarm;
using VpxClient.Eam;
using VpxClient.Host.SystemLog;
using VpxClient.SolutionManager;
using VpxClient.TaskScheduler;
using VpxClient.Tests.StandIn;
using VpxClientCommon.WizardFramework;
using Xunit;
using static VpxClient.Tests.Wizards.WizardTests;

namespace VpxClient.Tests.Admin
{
    /// <summary>
    /// The management jobs through the client's own views, wizards and commands against the
    /// server stand-in: system logs and log bundles, scheduled tasks, editing an alarm, the
    /// solutions and their agents, and the events of a change. Message boxes are off (their
    /// default answer is taken).
    /// </summary>
    public class ManagementTests : IDisposable
    {
        readonly StandInSession _session = new StandInSession();
        readonly Service _service;

        public ManagementTests()
        {
            _service = _session.Client.Service;
            // Client views read the service from this global rather than from their context, so it
            // must be set before any view is built; Dispose calls Reset so the next test's
            // instance starts from nothing.
            VpxClient.Common.Globals.Vmomi.Initialize(_session.Client.Service);
            // With message boxes off, any confirmation takes its default answer; the scheduled
            // snapshot test depends on this to keep its task.
            VpxClientCommon.Util.Dialogs.PopupMessagesEnabled = false;
        }

        /// <summary>
        /// Looks the object up by its server key, such as "VirtualMachine:vm-23"; the cast throws
        /// InvalidCastException if the key names an object of another type.
        /// </summary>
        T Entity<T>(string suid) where T : ManagedObject
        {
            return (T)_service.ManagedObjects[suid];
        }

        /// <summary>
        /// Depth-first search: each child is tested, then its whole subtree, before the next
        /// sibling, so the first match in that order wins; returns null when no control of type T
        /// is found.
        /// </summary>
        static T Child<T>(Control root) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                // A child that is not a T is searched recursively before the loop moves on.
                T found = c as T ?? Child<T>(c);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        [Fact]
        public void TheSystemLogsViewShowsTheServersLog()
        {
            using (SystemLogs view = new SystemLogs())
            {
                // Setting the context starts the view loading the root's log, which arrives later.
                view.VimContext = _session.ContextOf(_service.ServiceInstanceContent.RootFolder);
                // LogList is taken as a ListView so the wait below can read its rows.
                ListView log = Child<LogList>(view);
                // Waits until some row's text ends with the login line of the session's own user.
                StandInSession.WaitFor(() => log.Items.Cast<ListViewItem>().Any(i => i.Text.EndsWith("[admin] User admin logged in")));
            }
        }

        [Fact]
        public void ALogBundleTheServerMakesIsDownloadedAsTheClientFetchesIt()
        {
            Task task = _service.ServiceInstanceContent.DiagnosticManager.GenerateLogBundles(true, null);
            // The task is polled until its state reaches success, because its result holds the
            // bundle list.
            StandInSession.WaitFor(() => task.GetInfo().State_ == TaskInfo.State.success);
            // Single also asserts that the server made exactly one bundle.
            DiagnosticManager.BundleInfo bundle = ((DiagnosticManager.BundleInfoArray)task.GetInfo().Result).Cast<DiagnosticManager.BundleInfo>().Single();
            // The bundle URL carries "*" as its host, which is replaced with the host the session
            // is connected to.
            string url = bundle.Url.Replace("*", _service.ConnectionInfo.Url.Host);
            // GetTempFileName creates an empty file, which the download then fills.
            string path = Path.GetTempFileName();
            try
            {
                // The server's own bundle item (ServiceLogsDownloadItem) sends no cookie.
                BackgroundDownloadManager.DownloadFile(url, null, path, null, null);
                byte[] bytes = File.ReadAllBytes(path);
                // Only the first two bytes are checked, against a fixed two-byte file signature.
                Assert.Equal(new byte[] { 0x1f, 0x8b }, bytes.Take(2));
            }
            finally
            {
                // Deleted in finally so a failed assertion leaves no temp file behind.
                File.Delete(path);
            }
        }

        [Fact]
        public void ABundleDownloadedAgainReplacesTheEarlierLongerFile()
        {
            Task task = _service.ServiceInstanceContent.DiagnosticManager.GenerateLogBundles(true, null);
            StandInSession.WaitFor(() => task.GetInfo().State_ == TaskInfo.State.success);
            DiagnosticManager.BundleInfo bundle = ((DiagnosticManager.BundleInfoArray)task.GetInfo().Result).Cast<DiagnosticManager.BundleInfo>().Single();
            string url = bundle.Url.Replace("*", _service.ConnectionInfo.Url.Host);
            // A first, plain download gives the bytes that the retry must reproduce.
            string first = Path.GetTempFileName();
            string path = Path.GetTempFileName();
            try
            {
                BackgroundDownloadManager.DownloadFile(url, null, first, null, null);
                byte[] expected = File.ReadAllBytes(first);
                // A retry downloads into the same target, which still holds an earlier, longer file.
                File.WriteAllBytes(path, new byte[expected.Length + 4096]);
                // The item goes through the manager's download thread, the same path the client's
                // download list uses.
                DownloadItem item = new DownloadItem("server") { SourceUrl = url, TargetPath = path };
                // Join blocks until the thread has finished, so the status and file below are
                // final.
                new BackgroundDownloadManager(null).StartDownloadThread(new ArrayList { item }).Join();
                Assert.Equal(EnumDownloadStatus.Complete, item.DownloadStatus);
                // The bytes match only if the target was truncated; otherwise at least 4096
                // trailing zero bytes of the earlier file would remain.
                Assert.Equal(expected, File.ReadAllBytes(path));
            }
            finally
            {
                File.Delete(first);
                File.Delete(path);
            }
        }

        [Fact]
        public void AScheduledSnapshotIsCreatedRunAndRemovedAsTheClientDoesIt()
        {
            var vm = Entity<VirtualMachine>("VirtualMachine:vm-23");
            using (WzMakeSnapshot wizard = new WzMakeSnapshot())
            {
                // In scheduling mode the test reads ManagedTaskEntity and ScheduledTaskSpec from
                // the wizard after it has run.
                wizard.IsScheduling = true;
                wizard.VimContext = new VimContextImpl() { Service = _service };
                var messages = new System.Text.StringBuilder();
                // Trace output is collected so that a failed run shows the wizard's messages in
                // the assertion.
                var listener = new MessageListener(messages);
                System.Diagnostics.Trace.Listeners.Add(listener);
                // Pages in order: choose the machine, name the snapshot, name the task, then two
                // more Next presses.
                bool ran = Run(wizard, w =>
                {
                    Find<VpxClientCommon.NavView>(Shown(w), "mNavView").SelectedObject = vm;
                    Click(w, "btnNext");
                    Find<TextBox>(Shown(w), "mSnapshotName").Text = "nightly";
                    Click(w, "btnNext");
                    Find<TextBox>(Shown(w), "mTextName").Text = "nightly snapshot";
                    Click(w, "btnNext");
                    Click(w, "btnNext");
                });
                // The listener is removed before the assertion, so the next test's trace does not
                // reach this builder.
                System.Diagnostics.Trace.Listeners.Remove(listener);
                Assert.True(ran, messages.ToString());

                // As File > New > Scheduled Task does once its wizard has run.
                Vmomi.Scheduler.ScheduledTask scheduled = _service.ServiceInstanceContent.ScheduledTaskManager.Create(
                    wizard.ManagedTaskEntity, wizard.ScheduledTaskSpec);
                // The task is read back from the server, so the name checked below is the one the
                // server stores.
                Vmomi.Scheduler.ScheduledTaskInfo info = scheduled.GetInfo();
                Assert.Equal("nightly snapshot", info.Name);

                // The scheduled tasks list's Run; its Remove asks first (No by default), then removes.
                info.ScheduledTask.Run();
                // Both conditions are needed: the snapshot shows up on the machine and the task's
                // own state reaches success.
                StandInSession.WaitFor(() => vm.GetSnapshot() != null && scheduled.GetInfo().State == TaskInfo.State.success);
                // The confirmation takes its default No, so the helper returns false and the
                // server keeps the task, as the count of 1 below shows.
                Assert.False(VpxClient.Common.Util.Helper.DestroyScheduledTask(new ArrayList { scheduled.GetInfo() }));
                Assert.Equal(1, _service.ServiceInstanceContent.ScheduledTaskManager.GetScheduledTask().Count);

                // The list's Properties opens the task's wizard again; its Finish reconfigures it.
                using (Timer timer = new Timer { Interval = 200 })
                {
                    // RescheduleTask shows the wizard modally and blocks; the timer ticks on the
                    // UI thread inside that modal loop every 200 ms until the wizard is visible.
                    timer.Tick += delegate
                    {
                        TocWizard edit = Application.OpenForms.OfType<TocWizard>().FirstOrDefault(f => f.Visible);
                        if (edit == null) return;
                        // Stopped before any click, so a later tick cannot start a second pass
                        // over the same wizard.
                        timer.Stop();
                        Find<VpxClientCommon.NavView>(Shown(edit), "mNavView").SelectedObject = vm;
                        Click(edit, "btnNext");
                        Click(edit, "btnNext");
                        Find<TextBox>(Shown(edit), "mTextName").Text = "weekly snapshot";
                        Click(edit, "btnNext");
                        Click(edit, "btnNext");
                    };
                    timer.Start();
                    // Message boxes are already off from the constructor; the finally turns them
                    // back on, and they stay on for the rest of this test.
                    VpxClientCommon.Util.Dialogs.PopupMessagesEnabled = false;
                    try
                    {
                        VpxClient.Common.Util.TaskScheduler.RescheduleTask(info);
                    }
                    finally
                    {
                        VpxClientCommon.Util.Dialogs.PopupMessagesEnabled = true;
                    }
                }
                info = scheduled.GetInfo();
                // The new name shows the wizard's Finish reconfigured the existing task rather
                // than leaving it unchanged.
                Assert.Equal("weekly snapshot", info.Name);
                scheduled.Remove();
                // Remove goes straight to the server with no confirmation, leaving no task.
                Assert.Equal(0, _service.ServiceInstanceContent.ScheduledTaskManager.GetScheduledTask().Count);
            }
        }

        [Fact]
        public void AScheduledPowerOffOpensAsPowerOffAndStaysSoThroughItsProperties()
        {
            var vm = Entity<VirtualMachine>("VirtualMachine:vm-23");
            // The spec is built directly, as the server would hand it out, instead of through the
            // wizard: a daily scheduler and a method action named PowerOff.
            var spec = Vmomi.Scheduler.ScheduledTaskSpec.NewInstance();
            spec.Name = "nightly power off";
            spec.Enabled = true;
            spec.Scheduler = Vmomi.Scheduler.DailyTaskScheduler.NewInstance();
            var action = Vmomi.Action.MethodAction.NewInstance();
            action.Name = VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PowerOff;
            spec.Action = action;
            Vmomi.Scheduler.ScheduledTask scheduled = _service.ServiceInstanceContent.ScheduledTaskManager.Create(vm, spec);

            // The list's Properties, with the task as the server gives it; each page is left as shown.
            bool powerOffShown = false;
            using (Timer timer = new Timer { Interval = 200 })
            {
                // Same timer pattern as above; every page keeps what it showed, so the task is
                // saved back unchanged.
                timer.Tick += delegate
                {
                    TocWizard edit = Application.OpenForms.OfType<TocWizard>().FirstOrDefault(f => f.Visible);
                    if (edit == null) return;
                    timer.Stop();
                    Click(edit, "btnNext");
                    // Read on the second page, after the first Next, while that page is shown.
                    powerOffShown = Find<RadioButton>(Shown(edit), "mRadioPoweroff").Checked;
                    Click(edit, "btnNext");
                    Click(edit, "btnNext");
                    Click(edit, "btnNext");
                };
                timer.Start();
                VpxClient.Common.Util.TaskScheduler.RescheduleTask(scheduled.GetInfo());
            }
            Assert.True(powerOffShown);
            // Saving through Properties must keep the action as PowerOff.
            Assert.Equal(VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PowerOff, ((Vmomi.Action.MethodAction)scheduled.GetInfo().Action).Name);
            scheduled.Remove();
        }

        [Fact]
        public void AnAlarmOfTheServerOpensForEditingWithItsSetting()
        {
            Folder root = _service.ServiceInstanceContent.RootFolder;
            // The alarm is picked from the root's declared alarms by its name; First throws if
            // none has it.
            Vmomi.Alarm.AlarmInfo info = root.GetDeclaredAlarmState().Cast<Vmomi.Alarm.AlarmState>()
                .Select(s => s.Alarm.GetInfo()).First(i => i.Name == "Virtual machine power state");
            // Called before the form is built, on the global Vmomi set up by the constructor.
            VpxClient.Common.Globals.Vmomi.CreateAlarmCounterIDs();
            using (AlarmEdit form = new AlarmEdit(root, info, info.Entity, new VpxClient.Alarm.Configuration.Impl.AlarmConfigurationImpl()))
            {
                // The form must show the alarm's own setting: frequency 5 and tolerance 0.
                Assert.Equal(5, ((NumericUpDown)form.Controls.Find("mNumFreq", true).Single()).Value);
                Assert.Equal(0, ((NumericUpDown)form.Controls.Find("mNumTol", true).Single()).Value);
            }
        }

        [Fact]
        public void AnAlarmTriggeredOnAHostShowsWhenItWasTriggered()
        {
            // As the host's Alarms tab lists the server's alarm that its maintenance mode triggers.
            HostSystem host = Entity<HostSystem>("HostSystem:host-41");
            // Maintenance mode triggers the server's alarm on this host.
            host.EnterMaintenanceMode(0, null);
            using (AlarmTriggerList list = new AlarmTriggerList())
            {
                list.VimContext = _session.ContextOf(host);
                // Waits for exactly one row; a second triggered alarm would keep the wait from
                // ending on that count.
                StandInSession.WaitFor(() => list.Items.Count == 1);
                // The row's Tag is an AlarmItemInfo whose Tag is the AlarmState; column 4 must
                // show that state's Time as its string.
                Assert.Equal(((Vmomi.Alarm.AlarmState)((AlarmItemInfo)list.Items[0].Tag).Tag).Time.ToString(),
                    ((EvteTo.CustomControls.TextObject)list.GetObject(list.Items[0].SubItems[4])).Text);
            }
        }

        [Fact]
        public void TheSolutionsManagerShowsTheServersSolutionAndItsAgentsMachine()
        {
            using (SolutionTreeView tree = new SolutionTreeView())
            {
                tree.VimContext = _session.ContextOf(_service.ServiceInstanceContent.RootFolder);
                // One solution node holding one child, whose text is the solution's name.
                StandInSession.WaitFor(() => tree.Tree.Nodes.Count == 1 && tree.Tree.Nodes[0].Nodes.Count == 1);
                Assert.Equal("Lab monitor", tree.Tree.Nodes[0].Nodes[0].Text);
            }

            // The solution's agents, as its virtual machines tab finds them.
            global::Eam.EsxAgentManager eam = EamService.CreateEsxAgentManagerInstance(_service);
            // Single asserts exactly one agency and, below, exactly one agent.
            global::Eam.Agency agency = eam.QueryAgency().Cast<global::Eam.Agency>().Single();
            Assert.Equal("lab.monitor", agency.QuerySolutionId());
            global::Eam.Agent agent = agency.QueryAgent().Cast<global::Eam.Agent>().Single();
            // Assert.Same requires the agent's VM, resolved by type and id, to be the very object
            // the session holds for vm-23.
            Assert.Same(Entity<VirtualMachine>("VirtualMachine:vm-23"),
                _service.ManagedObjects[typeof(VirtualMachine), agent.QueryRuntime().Vm.Id]);
        }

        [Fact]
        public void TheSolutionsMachineListTakesAQuickStatsPollBeforeAMachinesSummaryHasArrived()
        {
            using (VpxClient.SolutionManager.VmList.VmList list = new VpxClient.SolutionManager.VmList.VmList())
            {
                // build-01's row as its first update adds it, without the summary yet.
                VirtualMachine vm = Entity<VirtualMachine>("VirtualMachine:vm-23");
                // An empty change array adds the row with no summary at all.
                list.AddItem(vm, new Vmomi.Core.PropertyCollector.ChangeArray());
                Vmomi.Core.PropertyCollector.ObjectContent content = Vmomi.Core.PropertyCollector.ObjectContent.NewInstance();
                content.Obj = vm;
                DynamicProperty uptime = DynamicProperty.NewInstance();
                uptime.Name = new PropertyPath(null, "summary.quickStats.uptimeSeconds");
                // The poll carries only uptime, 60 seconds, for the machine.
                uptime.Val = 60;
                content.PropSet.Append(uptime);
                Vmomi.Core.PropertyCollector.ObjectContentArray poll = new Vmomi.Core.PropertyCollector.ObjectContentArray();
                poll.Append(content);
                // OnQuickstatPoll is non-public and is reached by reflection; an exception it
                // throws comes back wrapped in TargetInvocationException and fails the test.
                typeof(VpxClient.SolutionManager.VmList.VmList).GetMethod("OnQuickstatPoll",
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(list, new object[] { poll });
                // The row must survive the poll as the list's only item.
                Assert.Single(list.Items);
            }
        }

        [Fact]
        public void TheSolutionsMachineListShowsAnInaccessibleMachineWhoseSummaryHasMemoryUseButNoConfig()
        {
            using (VpxClient.SolutionManager.VmList.VmList list = new VpxClient.SolutionManager.VmList.VmList())
            {
                // build-01's row as its first update adds it, with a summary the server sends for an inaccessible machine.
                VirtualMachine vm = Entity<VirtualMachine>("VirtualMachine:vm-23");
                Vmomi.Core.PropertyCollector.ChangeArray changes = InaccessibleMachineSummary(vm);
                // Set only for the AddItem call and cleared in finally so no other test sees it.
                VpxClient.Common.Globals.TheEnumTranslator = new VpxClient.Common.EnumTranslatorImpl();
                try
                {
                    list.AddItem(vm, changes);
                }
                finally
                {
                    VpxClient.Common.Globals.TheEnumTranslator = null;
                }
                // The row's text is the localized "Unknown" and "Inaccessible" strings joined by
                // one space.
                Assert.Equal(VpxClient.Common.Localization.Resource.GetString("vpxClient.SummaryView.Unknown") + " "
                    + VpxClient.Common.Localization.Resource.GetString("vpxClient.NavView.Inaccessible"), list.Items.Cast<ListViewItem>().Single().Text);
            }
        }

        /// <summary>
        /// An update with the summary the server sends for an inaccessible machine: guest memory use but no config.
        /// </summary>
        internal static Vmomi.Core.PropertyCollector.ChangeArray InaccessibleMachineSummary(VirtualMachine vm)
        {
            // A summary with guest memory use of 512 but a null config, marked inaccessible.
            Vmomi.Vm.Summary summary = Vmomi.Vm.Summary.NewInstance();
            summary.Vm = vm;
            summary.Config = null;
            summary.Runtime = Vmomi.Vm.RuntimeInfo.NewInstance();
            summary.Runtime.ConnectionState = VirtualMachine.ConnectionState.inaccessible;
            summary.QuickStats_ = Vmomi.Vm.Summary.QuickStats.NewInstance();
            summary.QuickStats_.GuestMemoryUsage = 512;
            Vmomi.Core.PropertyCollector.Change change = Vmomi.Core.PropertyCollector.Change.NewInstance();
            change.Name = new PropertyPath(null, "summary");
            // A single assign change of the whole "summary" property.
            change.Op_ = Vmomi.Core.PropertyCollector.Change.Op.assign;
            change.Val = summary;
            Vmomi.Core.PropertyCollector.ChangeArray changes = new Vmomi.Core.PropertyCollector.ChangeArray();
            changes.Append(change);
            return changes;
        }

        [Fact]
        public void TheSolutionsSummaryShowsZeroTotalsWhenNoSolutionIsInstalled()
        {
            using (SolutionManagerSummaryView summary = new SolutionManagerSummaryView())
            {
                // An empty solution list must leave the critical label at a total of 0.
                summary.Solutions = new List<SolutionInfo>();
                Assert.Equal("0 " + Health.Labels.Critical, summary.Controls.Find("mRedLabel", true).Single().Text);
            }
        }

        [Fact]
        public void ANewFolderIsLoggedWithItsMessageInTheEventsOfItsDatacenter()
        {
            using (VpxClient.EventList events = new VpxClient.EventList())
            {
                // The list follows the events of datacenter-2, which holds folder group-v3.
                events.VimContext = _session.ContextOf(Entity<Datacenter>("Datacenter:datacenter-2"));
                VpxClient.Common.UiCommands.Folder.CreateFolder(Entity<Folder>("Folder:group-v3"));
                // Any cell starting with the folder-creation message prefix counts as the logged
                // event.
                StandInSession.WaitFor(() => events.Items.Cast<ListViewItem>()
                    .Any(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(s => s.Text.StartsWith("Folder.createFolder: "))));
            }
        }

        public void Dispose()
        {
            // Restores message boxes and global state before the session goes, so no later test
            // inherits them.
            VpxClientCommon.Util.Dialogs.PopupMessagesEnabled = true;
            VpxClient.Common.Globals.Vmomi.Reset();
            _session.Dispose();
        }
    }
}
