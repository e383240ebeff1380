using System;
using System.Collections;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using EvteTo.Vim.Client;
using Vmomi;
using VmomiSupport;
using VpxClient.Tests.StandIn;
using Xunit;

namespace VpxClient.Tests.VM
{
    /// <summary>
    /// Powering a virtual machine on as the inventory's context menu does (its Power On item runs
    /// UiCommands.VirtualMachine.PowerOnMulti with the selection) against the server stand-in:
    /// build-01 (vm-23) starts powered off.
    /// </summary>
    public class PowerOnVmTests : IDisposable
    {
        readonly StandInSession _session;
        readonly VimClient _client;

        public PowerOnVmTests()
        {
            _session = new StandInSession();
            _client = _session.Client;
        }

        [Fact]
        public void PowerOnFromTheContextMenuCommandRunsTheMachinesTask()
        {
            var vm = (VirtualMachine)_client.Service.ManagedObjects["VirtualMachine:vm-23"];
            var node = (VirtualMachineNode)_client.Service.Inventory.GetNode(vm);
            Assert.Equal(VirtualMachine.PowerState.poweredOff, node.PowerState);

            VpxClient.Common.UiCommands.VirtualMachine.PowerOnMulti(new ArrayList { vm });

            // The inventory follows the server's update; the machine's own power-on task is among
            // its recent tasks, done.
            Stopwatch watch = Stopwatch.StartNew();
            while (node.PowerState != VirtualMachine.PowerState.poweredOn && watch.ElapsedMilliseconds < 10000)
            {
                Thread.Sleep(50);
            }
            Assert.Equal(VirtualMachine.PowerState.poweredOn, node.PowerState);
            TaskInfo info = vm.GetRecentTask().Cast<Task>().Select(t => t.GetInfo())
                .Single(i => i.DescriptionId == "VirtualMachine.powerOn");
            Assert.Same(vm, info.Entity);
            Assert.Equal(TaskInfo.State.success, info.State_);
        }

        public void Dispose()
        {
            _session.Dispose();
        }
    }
}
