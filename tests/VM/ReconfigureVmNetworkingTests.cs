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
using Xunit;

namespace VpxClient.Tests.VM
{
    /// <summary>
    /// Moving VMs' network adapters to another network against the server stand-in (web-01 has
    /// one adapter on "VM Network", network-13; "Storage Network" is network-14).
    /// </summary>
    public class ReconfigureVmNetworkingTests : IDisposable
    {
        readonly Process _standIn;
        readonly VimClient _client;

        public ReconfigureVmNetworkingTests()
        {
            string dir = Path.GetDirectoryName(typeof(ReconfigureVmNetworkingTests).Assembly.Location);
            string config = Path.GetFileName(Path.GetDirectoryName(dir));
            string exe = Path.GetFullPath(Path.Combine(dir, "../../../../stubs/ServerStandIn/bin", config,
                Path.GetFileName(dir), "ServerStandIn.exe"));
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _standIn = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port) {
                UseShellExecute = false, RedirectStandardOutput = true });
            string line = _standIn.StandardOutput.ReadLine();
            Assert.True(line != null && line.Contains("listening"), "The stand-in did not start: " + line);

            var specMap = new Dictionary<string, string> {
                { "uri", "http://127.0.0.1:" + port + "/sdk" }, { "username", "admin" }, { "locale", "en_US" } };
            _client = VimClient.CreateInstance();
            _client.StartUp(specMap, new string[0], (message, args) => { });
            _client.Service.InitializeTransport(_client.GetAnonymousLoginSpec(specMap));
            SecureString password = new SecureString();
            foreach (char c in "secret")
            {
                password.AppendChar(c);
            }
            SynchronizationContext saved = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                Assert.Equal(0, _client.Login(specMap, password));
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(saved);
            }
        }

        Vmomi.Vm.Device.VirtualEthernetCard.NetworkBackingInfo NicBacking(VirtualMachine vm)
        {
            var nic = vm.GetConfig().Hardware.Device.Cast<Vmomi.Vm.Device.VirtualDevice>()
                .OfType<Vmomi.Vm.Device.VirtualEthernetCard>().Single();
            return (Vmomi.Vm.Device.VirtualEthernetCard.NetworkBackingInfo)nic.Backing;
        }

        [Fact]
        public void AdaptersOnTheSourceNetworkMoveToTheDestination()
        {
            var vm = (VirtualMachine)_client.Service.ManagedObjects["VirtualMachine:vm-21"];
            var source = (Network)_client.Service.ManagedObjects["Network:network-13"];
            var dest = (Network)_client.Service.ManagedObjects["Network:network-14"];
            var vms = new VirtualMachineArray();
            vms.Append(vm);

            var helper = new ReconfigureVmNetworking();
            var done = new ManualResetEvent(false);
            StringBuilder errors = null;
            helper.OnMassReconfigureCompleted += e => { errors = e; done.Set(); };
            helper.MassReconfigureVmNetworking(vms, false, source, dest);

            Assert.True(done.WaitOne(10000), "The reconfiguration did not end.");
            Assert.Equal("", errors.ToString());
            Assert.Equal("network-14", NicBacking(vm).Network.Id);
            Assert.Equal("Storage Network", NicBacking(vm).DeviceName);

            // Adapters on another network than the source are left alone: nothing is asked.
            done.Reset();
            helper = new ReconfigureVmNetworking();
            helper.OnMassReconfigureCompleted += e => { errors = e; done.Set(); };
            helper.MassReconfigureVmNetworking(vms, false, source, source);
            Assert.True(done.WaitOne(10000), "The reconfiguration did not end.");
            Assert.Equal("network-14", NicBacking(vm).Network.Id);
        }

        public void Dispose()
        {
            if (_client != null && _client.Service != null)
            {
                _client.Service.Dispose();
            }
            if (!_standIn.HasExited)
            {
                _standIn.Kill();
            }
            _standIn.Dispose();
        }
    }
}
