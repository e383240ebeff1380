/*
 * Moves a machine's network adapters from one network to another with the mass networking
 * reconfiguration, then reads the adapter's backing back to check the result. The constructor
 * builds a fresh session for each test and Dispose ends it, so moves made in one test never reach
 * another. Move starts the reconfiguration and blocks until the completion event hands over the
 * error text. NicBacking reads the machine's single ethernet card from its config.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Threading;
using EvteTo.Vim.Client;
using Vmomi;
using VpxClient.Tests.StandIn;
using Xunit;

namespace VpxClient.Tests.VM
{
    /// <summary>
    /// Moving VMs' network adapters to another network against the server stand-in (web-01 has
    /// one adapter on "VM Network", network-13; "Storage Network" is network-14).
    /// </summary>
    public class ReconfigureVmNetworkingTests : IDisposable
    {
        readonly StandInSession _session;
        readonly VimClient _client;

        public ReconfigureVmNetworkingTests()
        {
            _session = new StandInSession();
            _client = _session.Client;
        }

        /// <summary>
        /// Single throws unless the machine has exactly one ethernet card. The cast fails when the
        /// card is backed by a distributed port rather than a network, as after a move to a
        /// portgroup.
        /// </summary>
        Vmomi.Vm.Device.VirtualEthernetCard.NetworkBackingInfo NicBacking(VirtualMachine vm)
        {
            var nic = vm.GetConfig().Hardware.Device.Cast<Vmomi.Vm.Device.VirtualDevice>()
                .OfType<Vmomi.Vm.Device.VirtualEthernetCard>().Single();
            return (Vmomi.Vm.Device.VirtualEthernetCard.NetworkBackingInfo)nic.Backing;
        }

        /// <summary>
        /// Moves the machine's adapters on source to dest as the networking migration does, and
        /// gives the errors it reports once it has ended.
        /// </summary>
        static string Move(VirtualMachine vm, Network source, Network dest)
        {
            var vms = new VirtualMachineArray();
            vms.Append(vm);
            var helper = new ReconfigureVmNetworking();
            StringBuilder errors = null;
            // Only the completion callback assigns errors, so a non-null value marks the end of
            // the run.
            helper.OnMassReconfigureCompleted += e => errors = e;
            helper.MassReconfigureVmNetworking(vms, false, source, dest);
            // If WaitFor returns before the callback has run, errors is still null and the
            // ToString below throws.
            StandInSession.WaitFor(() => errors != null);
            return errors.ToString();
        }

        [Fact]
        public void AdaptersOnTheSourceNetworkMoveToTheDestination()
        {
            var vm = (VirtualMachine)_client.Service.ManagedObjects["VirtualMachine:vm-21"];
            var source = (Network)_client.Service.ManagedObjects["Network:network-13"];
            var dest = (Network)_client.Service.ManagedObjects["Network:network-14"];

            // An empty error text means the run reported no error for any adapter it moved.
            Assert.Equal("", Move(vm, source, dest));
            Assert.Equal("network-14", NicBacking(vm).Network.Id);
            Assert.Equal("Storage Network", NicBacking(vm).DeviceName);

            // Adapters on another network than the source are left alone: nothing is asked.
            Move(vm, source, source);
            Assert.Equal("network-14", NicBacking(vm).Network.Id);
        }

        [Fact]
        public void AnAdapterMovedToADistributedPortgroupGetsItsPort()
        {
            var vm = (VirtualMachine)_client.Service.ManagedObjects["VirtualMachine:vm-21"];
            var source = (Network)_client.Service.ManagedObjects["Network:network-13"];
            var dest = (Network)_client.Service.ManagedObjects[typeof(Vmomi.Dvs.DistributedVirtualPortgroup), "dvportgroup-16"];

            Assert.Equal("", Move(vm, source, dest));
            var nic = vm.GetConfig().Hardware.Device.Cast<Vmomi.Vm.Device.VirtualDevice>()
                .OfType<Vmomi.Vm.Device.VirtualEthernetCard>().Single();
            // After a move to a portgroup the backing is a distributed port backing, so
            // NicBacking's cast cannot be used. The port must carry the portgroup's key.
            var port = ((Vmomi.Vm.Device.VirtualEthernetCard.DistributedVirtualPortBackingInfo)nic.Backing).Port;
            Assert.Equal(((Vmomi.Dvs.DistributedVirtualPortgroup)dest).GetKey(), port.PortgroupKey);
        }

        public void Dispose()
        {
            _session.Dispose();
        }
    }
}
