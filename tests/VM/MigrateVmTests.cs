using EvteTo.Vim.Ui.Framework;
using Vmomi;
using VpxClient.Tests.StandIn;
using VpxClient.VMMigration;
using VpxClientCommon;
using Xunit;
using static VpxClient.Tests.Wizards.WizardTests;
using TestType = Vmomi.Vm.Check.TestType;

namespace VpxClient.Tests.VM
{
    /// <summary>
    /// The migrate wizard's validation of a destination against the server stand-in: web-01
    /// (vm-21, powered on) lives on shared-nfs, which both hosts of Cluster-01 (DRS on) mount and
    /// host-03 (host-41, a standalone host) does not.
    /// </summary>
    public class MigrateVmTests : IClassFixture<StandInSession>
    {
        readonly StandInSession _session;

        public MigrateVmTests(StandInSession session)
        {
            _session = session;
        }

        /// <summary>
        /// Runs the test with a main window on the connection, which the disk list reads it from.
        /// </summary>
        void InMainWindow(System.Action test)
        {
            using (var main = new Form1())
            {
                VpxClient.Common.Globals.TheApp = main;
                main.VimContext = new VimContextImpl() { Service = _session.Client.Service };
                try
                {
                    test();
                }
                finally
                {
                    VpxClient.Common.Globals.TheApp = null;
                }
            }
        }

        [Fact]
        public void AMachineThatTakesThinDisksIsOfferedADiskFormatPerDisk()
        {
            InMainWindow(() =>
            {
                using (var wizard = MigrateWeb01())
                {
                    Wizards.WizardTests.Run(wizard, w =>
                    {
                        Find<System.Windows.Forms.RadioButton>(Shown(w), "mRadBtnChangeDatastore").Checked = true;
                        Click(w, "btnNext");
                        var disks = Find<UserControlDiskLocator>(Shown(w), "mUserControlDiskLocator");
                        Assert.False(Find<EvteTo.CustomControls.ListViewEx>(disks, "mListViewEx").ColumnsEx[3].Hidden);
                        Click(w, "BtnCancel");
                    });
                }
            });
        }

        [Fact]
        public void TheDiskListEndsItsLoadingWhenTheMachinesCannotBeRead()
        {
            // The machine read on a session that has ended: the server refuses the read.
            var other = _session.NewClient("admin");
            var vm = (VirtualMachine)other.Service.ManagedObjects["VirtualMachine:vm-21"];
            other.Service.ServiceInstanceContent.SessionManager.Logout();
            other.Service.Dispose();
            InMainWindow(() =>
            {
                using (var disks = new UserControlDiskLocator())
                {
                    bool complete = false;
                    disks.InitializeComplete += (s, e) => complete = true;
                    disks.SetVirtualMachine(vm);
                    StandInSession.WaitFor(() => complete);
                    Assert.False(Find<EvteTo.CustomControls.ListViewEx>(disks, "mListViewEx").Loading);
                }
            });
        }

        /// <summary>
        /// The migrate wizard for web-01 (vm-21), as its Migrate command opens it.
        /// </summary>
        MigrationWizard MigrateWeb01()
        {
            var wizard = new MigrationWizard();
            wizard.VimContext = new VimContextImpl() { Service = _session.Client.Service };
            wizard.Initialize(new VirtualMachineArray(new[] { Entity<VirtualMachine>("VirtualMachine:vm-21") }), null, null, null);
            wizard.Migrate = true;
            return wizard;
        }

        T Entity<T>(string suid) where T : QuabeVia.ManagedObject
        {
            return (T)_session.Client.Service.ManagedObjects[suid];
        }

        MigrationValidator.ProvisioningCheckArgs Run(MigrationValidator validator, System.Action check)
        {
            MigrationValidator.ProvisioningCheckArgs result = null;
            MigrationValidator.ProvisioningCheckFinishedHandler handler = (sender, e) => result = e;
            validator.ProvisioningCheckFinished += handler;
            check();
            StandInSession.WaitFor(() => result != null);
            validator.ProvisioningCheckFinished -= handler;
            return result;
        }

        [Fact]
        public void AMachineMovesIntoTheDrsClusterButNotToAHostWithoutItsDatastore()
        {
            var validator = new MigrationValidator();
            validator.VirtualMachineArray = new VirtualMachineArray(new[] { Entity<VirtualMachine>("VirtualMachine:vm-21") });

            // The cluster picked with no host: DRS places the machine, so each of its hosts is checked.
            validator.Cluster = Entity<ClusterComputeResource>("ClusterComputeResource:domain-c7");
            var toCluster = Run(validator, () => validator.CheckMigrate(TestType.hostTests));
            Assert.True(toCluster.Succeeded);
            Assert.Equal(2, toCluster.Results[0].Count);

            // A host that does not mount the machine's datastore is refused, with the reason.
            validator.Cluster = null;
            validator.HostSystem = Entity<HostSystem>("HostSystem:host-41");
            var toHost = Run(validator, () => validator.CheckRelocate(TestType.hostTests, TestType.datastoreTests));
            Assert.False(toHost.Succeeded);
            Assert.IsType<Vmomi.Fault.InvalidDatastore>(toHost.Results[0][0].Error[0]);
        }

        [Fact]
        public void AHostPickedOnTheResourcePoolPageIsTheDestinationHost()
        {
            Vmomi.HostSystem host = null;
            using (var wizard = MigrateWeb01())
            {
                Wizards.WizardTests.Run(wizard, w =>
                {
                    // Change host; the DRS cluster as destination; host-02 on the resource pool page.
                    Click(w, "btnNext");
                    Find<NavView>(Shown(w), "mNavView").SelectedObject = Entity<ClusterComputeResource>("ClusterComputeResource:domain-c7");
                    StandInSession.WaitFor(() => w.NextEnabled);
                    Click(w, "btnNext");
                    Assert.IsType<MigrationWizardResourcePool>(Shown(w));
                    Find<NavView>(Shown(w), "mNavView").SelectedObject = Entity<HostSystem>("HostSystem:host-32");
                    StandInSession.WaitFor(() => w.NextEnabled);
                    wizard.GetWizardOutput(null, out host, out _, out _, out _, out _, out _, out bool hot);
                    Click(w, "BtnCancel");
                });
            }
            Assert.Same(Entity<HostSystem>("HostSystem:host-32"), host);
        }

        [Fact]
        public void ACheckThatCannotStartFailsTheValidation()
        {
            // web-01 as a second session sees it, checked once that session has logged out.
            var other = _session.NewClient("admin");
            var lost = (VirtualMachine)other.Service.ManagedObjects["VirtualMachine:vm-21"];
            var validator = new MigrationValidator();
            validator.HostSystem = Entity<HostSystem>("HostSystem:host-32");
            validator.VirtualMachineArray = new VirtualMachineArray(new[] { lost });
            other.Service.Dispose();
            var alone = Run(validator, () => validator.CheckRelocate(TestType.hostTests));
            Assert.False(alone.Succeeded);
            Assert.NotNull(alone.Exception);

            // Beside a machine whose check passes, the run still fails.
            validator.VirtualMachineArray = new VirtualMachineArray(new[] { Entity<VirtualMachine>("VirtualMachine:vm-21"), lost });
            var both = Run(validator, () => validator.CheckRelocate(TestType.hostTests));
            Assert.False(both.Succeeded);
            Assert.NotNull(both.Exception);
        }

        [Fact]
        public void ADestinationWhoseCheckFailsWhileTheUserIsAwayHoldsNextOnReturn()
        {
            bool nextOnReturn = true;
            using (var wizard = MigrateWeb01())
            {
                Wizards.WizardTests.Run(wizard, w =>
                {
                    // Change host: the DRS cluster passes; host-03 fails, its check ending while the user is back a page.
                    Click(w, "btnNext");
                    var page = (MigrationWizardDest)Shown(w);
                    Find<NavView>(page, "mNavView").SelectedObject = Entity<ClusterComputeResource>("ClusterComputeResource:domain-c7");
                    StandInSession.WaitFor(() => w.NextEnabled);
                    bool ended = false;
                    page.MigrationValidator.ProvisioningCheckFinished += (s, e) => ended = true;
                    Find<NavView>(page, "mNavView").SelectedObject = Entity<HostSystem>("HostSystem:host-41");
                    Click(w, "btnBack");
                    StandInSession.WaitFor(() => ended);
                    Click(w, "btnNext");
                    nextOnReturn = w.NextEnabled;
                    Click(w, "BtnCancel");
                });
            }
            Assert.False(nextOnReturn);
        }

        [Fact]
        public void AnIssueOfTheMachineItselfIsShownUnderIt()
        {
            // A check result that names no host holds the machine's own issues.
            var result = Vmomi.Vm.Check.Result.NewInstance();
            result.Vm = Entity<VirtualMachine>("VirtualMachine:vm-21");
            result.Error = new QuabeVia.MethodFaultArray(new QuabeVia.MethodFault[] { new Vmomi.Fault.InvalidDatastore("The machine's datastore cannot be read") });
            using (var control = new MigrationCompatibilityUserControl())
            {
                control.ShowValidationResults(false, null, new System.Collections.Generic.List<Vmomi.Vm.Check.ResultArray> { new Vmomi.Vm.Check.ResultArray(new[] { result }) });
                Assert.Contains(VpxClient.Tests.Controls.ListViewExTests.AllControls(control), c => c.Text == "The machine's datastore cannot be read");
            }
        }
    }
}
