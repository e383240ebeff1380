using Vmomi;
using VpxClient.Tests.StandIn;
using VpxClient.VMMigration;
using Xunit;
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
    }
}
