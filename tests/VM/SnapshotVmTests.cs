using System;
using System.Linq;
using EvteTo.Vim.Client;
using Vmomi;
using Vmomi.Vm;
using VpxClient.Tests.StandIn;
using Xunit;

namespace VpxClient.Tests.VM
{
    /// <summary>
    /// Taking a snapshot of a virtual machine through UiCommands.VirtualMachine.TakeSnapshot with
    /// its warning on (as the toolbar's Snapshot button may call it: a machine without snapshots
    /// gets the default one at once) against the server stand-in: web-01 (vm-21) is powered on
    /// and has none.
    /// </summary>
    public class SnapshotVmTests : IDisposable
    {
        readonly StandInSession _session;
        readonly VimClient _client;

        public SnapshotVmTests()
        {
            _session = new StandInSession();
            _client = _session.Client;
            VpxClient.Common.Globals.Vmomi.Initialize(_client.Service);
        }

        [Fact]
        public void TheSnapshotTakenBecomesTheMachinesCurrentOne()
        {
            var vm = (VirtualMachine)_client.Service.ManagedObjects["VirtualMachine:vm-21"];
            Assert.Null(vm.GetSnapshot());

            VpxClient.Common.UiCommands.VirtualMachine.TakeSnapshot(vm, true);

            StandInSession.WaitFor(() => vm.GetSnapshot() != null);
            SnapshotInfo info = vm.GetSnapshot();
            SnapshotTree tree = info.RootSnapshotList.Cast<SnapshotTree>().Single();
            Assert.Same(info.CurrentSnapshot, tree.Snapshot);
            Assert.Equal(VirtualMachine.PowerState.poweredOn, tree.State);
        }

        [Fact]
        public void ARevertWithNoSnapshotTellsItsWatcherTheServersMessage()
        {
            var vm = (VirtualMachine)_client.Service.ManagedObjects["VirtualMachine:vm-21"];
            TaskInfo failed = null;

            VpxClientCommon.TaskMonitor.Watch(vm.RevertToCurrentSnapshot(null, null),
                tm => failed = tm.TaskInfo, VpxClientCommon.TaskMonitor.Options.Silent);

            StandInSession.WaitFor(() => failed != null);
            Assert.Equal(TaskInfo.State.error, failed.State_);
            Assert.IsType<Vmomi.Fault.NotFound>(failed.Error);
            Assert.Equal("The virtual machine has no current snapshot", failed.Error.Message);
        }

        public void Dispose()
        {
            VpxClient.Common.Globals.Vmomi.Reset();
            _session.Dispose();
        }
    }
}
