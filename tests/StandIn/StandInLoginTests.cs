using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Security;
using System.Threading;
using EvteTo.Vim.Client;
using QuabeVia;
using Vmomi;
using VmomiSupport;
using Xunit;
using ContainmentType = VmomiSupport.Inventory.ContainmentType;
using InventoryUtils = VmomiSupport.Inventory.Utils;

namespace VpxClient.Tests.StandIn
{
    /// <summary>
    /// The program's login and inventory load against the server stand-in, started as the README
    /// starts it (mono stubs/ServerStandIn/.../ServerStandIn.exe PORT) with its shipped data file.
    /// </summary>
    public class StandInLoginTests : IDisposable
    {
        readonly Process _standIn;
        readonly string _url;
        /// <summary>
        /// Filled by Login's event callback under a lock on the list itself.
        /// </summary>
        readonly List<string> _loginEvents = new List<string>();
        /// <summary>
        /// Stays null until Login runs; Dispose checks for that.
        /// </summary>
        VimClient _client;

        public StandInLoginTests()
        {
            _standIn = StandInSession.Start(out _url);
        }

        int Login(string password)
        {
            var specMap = new Dictionary<string, string> { { "uri", _url }, { "username", "admin" }, { "locale", "en_US" } };
            _client = VimClient.CreateInstance();
            // With SendLoginErrors set, the refused-login test sees InvalidLogin among the events.
            _client.SendLoginErrors = true;
            _client.StartUp(specMap, new string[0], (message, args) => { lock (_loginEvents) _loginEvents.Add(message); });
            // The transport is set up with the anonymous login spec before Login uses specMap with
            // the password.
            _client.Service.InitializeTransport(_client.GetAnonymousLoginSpec(specMap));
            SecureString secure = new SecureString();
            foreach (char c in password)
            {
                secure.AppendChar(c);
            }
            // Without a synchronization context the updates come on the updates thread.
            SynchronizationContext saved = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                // Returns 0 when the login succeeds and 1 when it is refused, as the tests assert.
                return _client.Login(specMap, secure);
            }
            finally
            {
                // Restored in finally, so the test thread's context is the same afterwards whether
                // the login worked, failed or threw.
                SynchronizationContext.SetSynchronizationContext(saved);
            }
        }

        T Entity<T>(string suid) where T : ManagedObject
        {
            return (T)_client.Service.ManagedObjects[suid];
        }

        [Fact]
        public void LoginReadsTheWholeInventory()
        {
            Assert.Equal(0, Login("secret"));
            Assert.Equal(new[] { "Successful" }, _loginEvents);
            Assert.Equal("admin", _client.Service.CurrentSession.UserName);

            InventoryData inventory = _client.Service.Inventory;
            var dc = Entity<Datacenter>("Datacenter:datacenter-2");
            var cluster = Entity<ClusterComputeResource>("ClusterComputeResource:domain-c7");
            var web = Entity<VirtualMachine>("VirtualMachine:vm-21");
            var template = Entity<VirtualMachine>("VirtualMachine:vm-25");
            Assert.False(inventory.IsSingleHost);
            // The inventory root has one child, the datacenter named Lab.
            Assert.Equal(new[] { "Lab" }, inventory.Root.childNodes.Select(n => n.Name));
            Assert.Equal(2, InventoryUtils.ChildCountOfType<HostSystem>(cluster, ContainmentType.Direct));
            // Two hosts sit directly in the cluster and three under the datacenter, so one host
            // lies outside the cluster.
            Assert.Equal(3, InventoryUtils.ChildCountOfType<HostSystem>(dc, ContainmentType.Recursive));
            Assert.Equal(6, InventoryUtils.ChildCountOfType<VirtualMachine>(dc, ContainmentType.Recursive));
            Assert.Equal(2, InventoryUtils.ChildCountOfType<Datastore>(dc, ContainmentType.Recursive));
            // vm-21 runs on host-31, inside cluster domain-c7 and datacenter-2.
            Assert.Same(Entity<HostSystem>("HostSystem:host-31"), inventory.HostFor[web]);
            Assert.Same(cluster, inventory.ComputeResourceFor[web]);
            Assert.Same(dc, inventory.DatacenterFor[web]);
            Assert.Equal(true, inventory.IsVirtualMachineTemplate(template));
            Assert.Equal(VirtualMachine.PowerState.poweredOn, inventory.GetNode<VirtualMachineNode>(web).PowerState);
            Assert.True(inventory.Contains(Entity<Vmomi.Dvs.DistributedVirtualPortgroup>("DistributedVirtualPortgroup:dvportgroup-16")));
            Assert.True(_client.Service.PermissionsManager.IsPrivilegeGrantedOnEntity(web,
                VmomiSupport.PrivilegeIds.VirtualMachine.Interact.PowerOn));
        }

        [Fact]
        public void ChangesMadeThroughTheApiReachTheInventory()
        {
            Assert.Equal(0, Login("secret"));
            InventoryData inventory = _client.Service.Inventory;
            var web = Entity<VirtualMachine>("VirtualMachine:vm-21");
            var vmFolder = Entity<Folder>("Folder:group-v3");
            // Set by any inventory change. The loops below wait on it for at most five changes of
            // up to 20 seconds each, then assert the state.
            var changed = new AutoResetEvent(false);
            inventory.InventoryChangeListeners += (inv, nodes, removed) => changed.Set();

            Task task = web.PowerOff();
            Assert.Equal(TaskInfo.State.success, task.GetInfo().State_);
            // A successful task does not yet mean the inventory holds the new state; updates
            // arrive separately and may take several changes before the power state reads
            // poweredOff.
            for (int i = 0; i < 5 && inventory.GetNode<VirtualMachineNode>(web).PowerState != VirtualMachine.PowerState.poweredOff; i++)
            {
                changed.WaitOne(20000);
            }
            Assert.Equal(VirtualMachine.PowerState.poweredOff, inventory.GetNode<VirtualMachineNode>(web).PowerState);

            Folder folder = vmFolder.CreateFolder("Staging");
            // A second folder with the same name in the same parent is refused with DuplicateName.
            Assert.Throws<Vmomi.Fault.DuplicateName>(() => vmFolder.CreateFolder("Staging"));
            // Moves vm-21 into the new folder; the loop below waits until the inventory shows the
            // folder as its parent.
            folder.MoveInto(new ManagedEntityArray(new ManagedEntity[] { web }));
            for (int i = 0; i < 5 && inventory.GetParent(web) != folder; i++)
            {
                changed.WaitOne(20000);
            }
            Assert.Same(folder, inventory.GetParent(web));
            Assert.Equal("Staging", inventory.GetName(folder));
        }

        [Fact]
        public void AnEmptyPasswordIsRefused()
        {
            Assert.Equal(1, Login(""));
            Assert.Equal(new[] { "InvalidLogin" }, _loginEvents);
            // A refused login leaves the service without an inventory.
            Assert.Null(_client.Service.Inventory);
        }

        public void Dispose()
        {
            // _client is null when Login never ran, and its Service can be null too, so both are
            // checked.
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
