using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using EvteTo.Vim.Client;
using VpxClient.Common.Localization;
using Vmomi;
using VmomiSupport;
using VpxClient.Tests.StandIn;
using Xunit;

namespace VpxClient.Tests.VM
{
    /// <summary>
    /// Powering a virtual machine on as the inventory's context menu does (its Power On item runs
    /// UiCommands.VirtualMachine.PowerOnMulti with the selection) against the server stand-in:
    /// build-01 (vm-23) starts powered off. The machine's summary tab shows the state it is in.
    /// </summary>
    public class PowerOnVmTests : IDisposable
    {
        readonly StandInSession _session;
        readonly VimClient _client;

        public PowerOnVmTests()
        {
            _session = new StandInSession();
            _client = _session.Client;
            // As the program does once logged in.
            VpxClient.Common.Globals.Vmomi.Initialize(_client.Service);
            VpxClient.Common.Globals.TheEnumTranslator = new VpxClient.Common.EnumTranslatorImpl();
        }

        [Fact]
        public void PowerOnFromTheContextMenuCommandRunsTheMachinesTask()
        {
            var vm = (VirtualMachine)_client.Service.ManagedObjects["VirtualMachine:vm-23"];
            var node = (VirtualMachineNode)_client.Service.Inventory.GetNode(vm);
            Assert.Equal(VirtualMachine.PowerState.poweredOff, node.PowerState);
            using (SummaryView summary = new SummaryView())
            {
                summary.VimContext = _session.ContextOf(vm);
                Control state = summary.Controls.Find("mStateLabel", true).Single();
                StandInSession.WaitFor(() => state.Text == Resource.GetString("vpxClient.SummaryView.PoweredOff"));

                VpxClient.Common.UiCommands.VirtualMachine.PowerOnMulti(new ArrayList { vm });

                // The inventory and the summary follow the server's update; the machine's own
                // power-on task is among its recent tasks, done.
                StandInSession.WaitFor(() => node.PowerState == VirtualMachine.PowerState.poweredOn
                    && state.Text == Resource.GetString("vpxClient.SummaryView.PoweredOn"));
            }
            TaskInfo info = vm.GetRecentTask().Cast<Task>().Select(t => t.GetInfo())
                .Single(i => i.DescriptionId == "VirtualMachine.powerOn");
            Assert.Same(vm, info.Entity);
            Assert.Equal(TaskInfo.State.success, info.State_);
        }

        public void Dispose()
        {
            VpxClient.Common.Globals.TheEnumTranslator = null;
            VpxClient.Common.Globals.Vmomi.Reset();
            _session.Dispose();
        }
    }
}
