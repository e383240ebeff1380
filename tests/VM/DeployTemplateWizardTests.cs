using EvteTo.Vim.Ui.Framework;
using Vmomi;
using VpxClient.Tests.StandIn;
using VpxClient.VMConfig;
using VpxClientCommon;
using VpxClientCommon.WizardFramework;
using Xunit;
using static VpxClient.Tests.Wizards.WizardTests;

namespace VpxClient.Tests.VM
{
    /// <summary>
    /// Deploy from Template as the template's Deploy command opens it (Utilities.DeployOrClone):
    /// linux-template (vm-25) lies on datastore1, which host-01 of Cluster-01 (DRS on) mounts and
    /// host-02 does not.
    /// </summary>
    public class DeployTemplateWizardTests : IClassFixture<StandInSession>
    {
        readonly StandInSession _session;

        public DeployTemplateWizardTests(StandInSession session)
        {
            _session = session;
        }

        /// <summary>
        /// Casts the object the session's service holds under suid; a wrong T throws
        /// InvalidCastException.
        /// </summary>
        T Entity<T>(string suid) where T : QuabeVia.ManagedObject
        {
            return (T)_session.Client.Service.ManagedObjects[suid];
        }

        [Fact]
        public void APoolOfTheDrsClusterIsTakenOnlyWhileOneOfItsHostsCanRunTheMachine()
        {
            HostSystem host01 = Entity<HostSystem>("HostSystem:host-31");
            // Stays null unless the pool page is reached, and Assert.IsType fails on null, so the
            // final check also proves the wizard got that far.
            TocWzPage poolPage = null;
            // Starts true so the final Assert.False passes only if the reselect step ran and read
            // Next as disabled.
            bool nextAfterReselect = true;
            try
            {
                using (NWz wizard = new NWz(NWzModes.Deploy, Entity<VirtualMachine>("VirtualMachine:vm-25")))
                {
                    wizard.DeploySubmode = NWzDeploySubmodes.CloneTemplToVm;
                    wizard.VimContext = new VimContextImpl() { Service = _session.Client.Service };
                    Run(wizard, w =>
                    {
                        Find<System.Windows.Forms.Control>(Shown(w), "txtName").Text = "deployed-01";
                        Click(w, "btnNext");
                        // Polls until the host and cluster page is the one shown before using its
                        // navHosts tree.
                        StandInSession.WaitFor(() => Shown(w) is NWzHostClusterPage);
                        Find<NavView>(Shown(w), "navHosts").SelectedObject = Entity<ClusterComputeResource>("ClusterComputeResource:domain-c7");
                        StandInSession.WaitFor(() => w.NextEnabled);
                        Click(w, "btnNext");
                        StandInSession.WaitFor(() => Shown(w) is NWzResGrpPage);
                        poolPage = Shown(w);
                        NavView groups = Find<NavView>(poolPage, "navGroups");
                        // With host-31 still up, resgroup-20 enables Next, which gives a passing
                        // baseline before maintenance mode is entered.
                        groups.SelectedObject = Entity<ResourcePool>("ResourcePool:resgroup-20");
                        StandInSession.WaitFor(() => w.NextEnabled);

                        // With host-01 in maintenance no host of the cluster can run the template
                        // (host-02 lacks datastore1), so the check of the cluster's root pool fails.
                        host01.EnterMaintenanceMode(0, null);
                        bool checkDone = false;
                        // The handler is attached before the selection changes, so a check that
                        // finishes quickly is not missed.
                        wizard.MigrationValidator.ProvisioningCheckFinished += (s, e) => checkDone = true;
                        groups.SelectedObject = Entity<ResourcePool>("ResourcePool:resgroup-8");
                        StandInSession.WaitFor(() => checkDone);
                        Assert.False(w.NextEnabled);

                        // The user clicks a host, then the same pool again.
                        groups.SelectedObject = Entity<HostSystem>("HostSystem:host-32");
                        // No wait follows this reselect: NextEnabled is read at once, and it must
                        // still be false after the detour through the host.
                        groups.SelectedObject = Entity<ResourcePool>("ResourcePool:resgroup-8");
                        nextAfterReselect = w.NextEnabled;
                        Click(w, "BtnCancel");
                    });
                }
            }
            finally
            {
                // Runs even when a step or assertion throws, so host-31 leaves this test out of
                // maintenance for the tests sharing the fixture.
                host01.ExitMaintenanceMode(0);
            }
            Assert.IsType<NWzResGrpPage>(poolPage);
            Assert.False(nextAfterReselect);
        }

        [Fact]
        public void AVAppClonedOntoDatastore1InTheDrsClusterIsCheckedOnHost01AndPasses()
        {
            TocWzPage formatPage = null;
            using (var wizard = new VpxClient.Voe.CloneVApp.CloneVAppWizard(Entity<VirtualApp>("VirtualApp:resgroup-v27")))
            {
                wizard.VimContext = new VimContextImpl() { Service = _session.Client.Service };
                Run(wizard, w =>
                {
                    // App-01 into Cluster-01 as App-02, on datastore1: the disk format page checks the
                    // clone on a host of the cluster that mounts datastore1, and the check passes.
                    Find<NavView>(Shown(w), "mResourceTree").SelectedObject = Entity<ClusterComputeResource>("ClusterComputeResource:domain-c7");
                    StandInSession.WaitFor(() => w.NextEnabled);
                    Click(w, "btnNext");
                    Find<System.Windows.Forms.Control>(Shown(w), "mName").Text = "App-02";
                    Click(w, "btnNext");
                    StandInSession.WaitFor(() => Shown(w) is VpxClient.Voe.CloneVApp.DatastorePg);
                    Find<VpxClient.VMMigration.UserControlDatastoresAndStoragePods>(Shown(w), "mDatastoreList").SetSelectedDatastore(Entity<Datastore>("Datastore:ds-11"));
                    Click(w, "btnNext");
                    formatPage = Shown(w);
                    // Next enables on the disk format page once the check of the clone on
                    // datastore1 has passed.
                    StandInSession.WaitFor(() => w.NextEnabled);
                    Click(w, "BtnCancel");
                });
            }
            // formatPage was captured right after the click from the datastore page, so this
            // confirms the disk format page came next.
            Assert.IsType<VpxClient.VMMigration.DiskFormatPg>(formatPage);
        }
    }
}
