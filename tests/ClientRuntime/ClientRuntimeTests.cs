/*
 * Exercises the client's login, inventory and permission layers against an InventoryServer that
 * holds a small fixed inventory and answers the client's SOAP calls. The constructor fills that
 * server. Each test logs in through Login, which runs the application's start-up steps and records
 * every login event. A test then checks the inventory built from the retrieved properties, or
 * pushes property updates with Send and waits on an event for the client to apply them, or checks
 * privileges derived from each entity's effective role and disabled methods. Dispose closes the
 * client's service, if one was made, then the server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Threading;
using EvteTo.Vim.Client;
using QuabeVia;
using QuabeVia.Soap;
using Vmomi;
using VmomiSupport;
using Xunit;
using InventoryTypes = VpxClientCommon.Util.Inventory.Types;
using PC = Vmomi.Core.PropertyCollector;

namespace VpxClient.Tests.ClientRuntime
{
    /// <summary>
    /// The client runtime against a server stand-in: the login as the start-up drives it, the
    /// inventory built from the property collector's reply, updates applied to it with the events
    /// they raise, and the privilege checks.
    /// </summary>
    public class ClientRuntimeTests : IDisposable
    {
        readonly InventoryServer _server = new InventoryServer();
        /// <summary>
        /// Messages from the StartUp handler; they are appended under a lock because they may come
        /// from another thread.
        /// </summary>
        readonly List<string> _loginEvents = new List<string>();
        /// <summary>
        /// Replaced by each Login call and null until the first one.
        /// </summary>
        VimClient _client;

        public ClientRuntimeTests()
        {
            // A datacenter with a cluster of one host and a machine, as the retrieval returns it.
            _server.Add("Folder:group-d1", "name", "Datacenters", "childType", new StringArray(new[] { "Folder", "Datacenter" }));
            // Each Add takes an id followed by property name and value pairs. Mo<T> gives a
            // reference to another id, which need not be added yet: group-v3 is referenced here
            // before its own Add.
            _server.Add("Datacenter:datacenter-2", "name", "DC", "parent", _server.Mo<Folder>("Folder:group-d1"),
                "vmFolder", _server.Mo<Folder>("Folder:group-v3"), "hostFolder", _server.Mo<Folder>("Folder:group-h4"));
            _server.Add("Folder:group-v3", "name", "vm", "parent", _server.Mo<Datacenter>("Datacenter:datacenter-2"),
                "childType", new StringArray(new[] { "Folder", "VirtualMachine", "VirtualApp" }));
            _server.Add("Folder:group-h4", "name", "host", "parent", _server.Mo<Datacenter>("Datacenter:datacenter-2"),
                "childType", new StringArray(new[] { "Folder", "ComputeResource" }));
            _server.Add("ClusterComputeResource:domain-c7", "name", "Cluster", "parent", _server.Mo<Folder>("Folder:group-h4"),
                "host", new HostSystemArray(new[] { _server.Mo<HostSystem>("HostSystem:host-8") }),
                "resourcePool", _server.Mo<ResourcePool>("ResourcePool:resgroup-9"));
            // The host holds role 2 and the machine role 1, which the privilege test relies on;
            // group-d1 has no effectiveRole at all.
            _server.Add("HostSystem:host-8", "name", "esx-1", "parent", _server.Mo<ClusterComputeResource>("ClusterComputeResource:domain-c7"),
                "runtime", HostRuntime(false), "effectiveRole", new IntArray(new[] { 2 }));
            _server.Add("ResourcePool:resgroup-9", "name", "Resources", "parent", _server.Mo<ClusterComputeResource>("ClusterComputeResource:domain-c7"));
            // disabledMethod marks PowerOff as disabled on the machine, whatever its role grants.
            _server.Add("VirtualMachine:vm-10", "name", "web", "parent", _server.Mo<Folder>("Folder:group-v3"),
                "runtime", VmRuntime(VirtualMachine.PowerState.poweredOff), "resourcePool", _server.Mo<ResourcePool>("ResourcePool:resgroup-9"),
                "config.template", false, "effectiveRole", new IntArray(new[] { 1 }),
                "disabledMethod", new MethodNameArray(new[] { new MethodName(null, "PowerOff", "PowerOff") }));
            // Role 1 grants read and power-on, role 2 only read, so moving the machine to role 2
            // withdraws power-on.
            _server.Roles.Append(Role(1, "System.Read", "VirtualMachine.Interact.PowerOn"));
            _server.Roles.Append(Role(2, "System.Read"));
        }

        /// <summary>
        /// A connected, powered-on host runtime. Only maintenance varies: false at start, true in
        /// the update test.
        /// </summary>
        Vmomi.Host.RuntimeInfo HostRuntime(bool maintenance)
        {
            Vmomi.Host.RuntimeInfo runtime = Vmomi.Host.RuntimeInfo.NewInstance();
            runtime.ConnectionState = HostSystem.ConnectionState.connected;
            runtime.PowerState = HostSystem.PowerState.poweredOn;
            runtime.InMaintenanceMode = maintenance;
            return runtime;
        }

        /// <summary>
        /// Places the machine on host-8, which the HostFor and ComputeResourceFor assertions
        /// expect.
        /// </summary>
        Vmomi.Vm.RuntimeInfo VmRuntime(VirtualMachine.PowerState state)
        {
            Vmomi.Vm.RuntimeInfo runtime = Vmomi.Vm.RuntimeInfo.NewInstance();
            runtime.Host = _server.Mo<HostSystem>("HostSystem:host-8");
            runtime.PowerState = state;
            runtime.ConnectionState = VirtualMachine.ConnectionState.connected;
            return runtime;
        }

        /// <summary>
        /// Names the role "role" plus its id; Role(2, "System.Read") gives role2 with that one
        /// privilege.
        /// </summary>
        internal static AuthorizationManager.Role Role(int id, params string[] privileges)
        {
            AuthorizationManager.Role role = AuthorizationManager.Role.NewInstance();
            role.RoleId = id;
            role.Name = "role" + id;
            role.Privilege = new StringArray(privileges);
            return role;
        }

        /// <summary>
        /// Logs in as the start-up does (UI.InitializeVimClient, then UI.StartUpSecure).
        /// </summary>
        int Login(string password, bool sendLoginErrors)
        {
            // The same map feeds StartUp, the anonymous login spec and Login.
            var specMap = new Dictionary<string, string> {
                { "uri", _server.Listener.Url.ToString() }, { "username", "admin" }, { "locale", "en_US" } };
            _client = VimClient.CreateInstance();
            _client.SendLoginErrors = sendLoginErrors;
            _client.StartUp(specMap, new string[0], (message, args) => { lock (_loginEvents) _loginEvents.Add(message); });
            // The transport is set up from the anonymous spec before Login, as the start-up does.
            _client.Service.InitializeTransport(_client.GetAnonymousLoginSpec(specMap));
            SecureString secure = new SecureString();
            foreach (char c in password)
            {
                secure.AppendChar(c);
            }
            // Without a synchronization context the updates come on the updates thread, which the
            // test waits for.
            SynchronizationContext saved = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                // The returned code is 0 on success and 1 when the login is refused, as the tests
                // assert.
                return _client.Login(specMap, secure);
            }
            finally
            {
                // Restores the runner's context whether Login returns or throws.
                SynchronizationContext.SetSynchronizationContext(saved);
            }
        }

        T Entity<T>(string suid) where T : ManagedObject
        {
            return (T)_client.Service.ManagedObjects[suid];
        }

        [Fact]
        public void LoginBuildsTheInventoryFromThePropertyCollectorReply()
        {
            Assert.Equal(0, Login("secret", true));

            // Exactly one event, "Successful", and the Login call carried the user, the plain
            // password and the locale.
            Assert.Equal(new[] { "Successful" }, _loginEvents);
            SoapRequest login = _server.Calls("Login").Single();
            Assert.Equal(new object[] { "admin", "secret", "en_US" }, login.Args);
            VcService service = _client.Service;
            Assert.True(service.Connected);
            Assert.Equal("admin", service.CurrentSession.UserName);
            Assert.Equal("abc", service.SessionCookie.Value);

            InventoryData inventory = service.Inventory;
            var vm = Entity<VirtualMachine>("VirtualMachine:vm-10");
            var host = Entity<HostSystem>("HostSystem:host-8");
            var cluster = Entity<ClusterComputeResource>("ClusterComputeResource:domain-c7");
            var dc = Entity<Datacenter>("Datacenter:datacenter-2");
            Assert.True(inventory.Topology.Constructed);
            Assert.False(inventory.IsSingleHost);
            Assert.Same(Entity<Folder>("Folder:group-d1"), inventory.RootFolder);
            Assert.Equal("web", inventory.GetName(vm));
            Assert.Same(cluster, inventory.GetParent(host));
            Assert.Same(dc, inventory.DatacenterFor[vm]);
            Assert.Same(dc, inventory.DatacenterFor[host]);
            Assert.Same(host, inventory.HostFor[vm]);
            Assert.Same(cluster, inventory.ComputeResourceFor[vm]);
            Assert.Same(Entity<ResourcePool>("ResourcePool:resgroup-9"), inventory.ResourcePoolFor[cluster]);
            Assert.Equal(false, inventory.IsVirtualMachineTemplate(vm));
            // The root node's children are the datacenters, not the root folder itself.
            Assert.Equal(new[] { "DC" }, inventory.Root.childNodes.Select(n => n.Name));
            Assert.Same(host, ((ClusterNode)inventory.GetNode(cluster)).HostSystemNode.ManagedObject);
            // Recursive counting looks through the host folder and the cluster to reach the one
            // host.
            Assert.Equal(1, VmomiSupport.Inventory.Utils.ChildCountOfType<HostSystem>(dc, VmomiSupport.Inventory.ContainmentType.Recursive));
            // Found through the datacenter's vmFolder property.
            Assert.Same(Entity<Folder>("Folder:group-v3"), VmomiSupport.Inventory.Utils.ChildFolderOfType<VirtualMachine>(dc));

            // The views' own classification reads the same nodes.
            Assert.Equal(InventoryTypes.VirtualMachineFolder, VpxClientCommon.Util.Inventory.GetType(Entity<Folder>("Folder:group-v3")));
            Assert.Equal(InventoryTypes.ComputeResourceFolder, VpxClientCommon.Util.Inventory.GetType(Entity<Folder>("Folder:group-h4")));
            Assert.Equal(InventoryTypes.Cluster, VpxClientCommon.Util.Inventory.GetType(cluster));
            Assert.Equal(InventoryTypes.VirtualMachine, VpxClientCommon.Util.Inventory.GetType(vm));
        }

        [Fact]
        public void UpdatesChangeTheNodesAndRaiseTheirEvents()
        {
            Assert.Equal(0, Login("secret", true));
            InventoryData inventory = _client.Service.Inventory;
            var vm = Entity<VirtualMachine>("VirtualMachine:vm-10");
            var host = Entity<HostSystem>("HostSystem:host-8");
            HostSystemNode hostNode = inventory.GetNode<HostSystemNode>(host);
            InventoryTreeNode vmNode = inventory.GetNode(vm);
            var changedNodes = new List<InventoryTreeNode>();
            var removedNodes = new List<InventoryTreeNode>();
            VmomiSupport.Inventory.TopologyChangeEventArgs topologyChange = null;
            using (var done = new ManualResetEvent(false))
            {
                // Listeners are attached before Send so no change is missed. The wait relies on
                // the inventory-wide listener firing once the node changes are applied.
                hostNode.DataChangeListeners += node => changedNodes.Add(node);
                vmNode.NodeRemovalListeners += node => removedNodes.Add(node);
                inventory.Topology.ChangeListeners += args => topologyChange = args;
                inventory.InventoryChangeListeners += (inv, changed, removed) => done.Set();

                // One batch: a modify of two host properties and a leave of the machine.
                _server.Send(
                    InventoryServer.Update(_server.Mo<HostSystem>("HostSystem:host-8"), PC.ObjectUpdate.Kind.modify,
                        "runtime", HostRuntime(true), "name", "esx-1.lab"),
                    InventoryServer.Update(_server.Mo<VirtualMachine>("VirtualMachine:vm-10"), PC.ObjectUpdate.Kind.leave));

                // The 20-second limit makes a lost update fail the test instead of hanging it.
                Assert.True(done.WaitOne(20000));
            }

            // Both host properties changed in one update, yet the host node is reported only once.
            Assert.Equal(new InventoryTreeNode[] { hostNode }, changedNodes);
            Assert.True(hostNode.InMaintenanceMode);
            Assert.Equal("esx-1.lab", inventory.GetName(host));
            Assert.Equal(new[] { vmNode }, removedNodes);
            Assert.False(inventory.Contains(vm));
            Assert.Null(inventory.DatacenterFor[vm]);
            Assert.Equal(new ManagedEntity[] { host }, topologyChange.EntitiesModified);
            Assert.Equal(new ManagedEntity[] { vm }, topologyChange.EntitiesRemoved);
            // Removing the machine also empties its folder's child list.
            Assert.Empty(inventory.GetNode(Entity<Folder>("Folder:group-v3")).Children);
        }

        [Fact]
        public void PrivilegesFollowTheEntitiesRolesAndDisabledMethods()
        {
            Assert.Equal(0, Login("secret", true));
            PermissionsManager permissions = _client.Service.PermissionsManager;
            var vm = Entity<VirtualMachine>("VirtualMachine:vm-10");
            var host = Entity<HostSystem>("HostSystem:host-8");

            // The machine holds role 1, so power-on is granted but rename is not. The host's role
            // 2 lacks power-on, and the root folder, with no role, lacks even read.
            Assert.True(permissions.IsPrivilegeGrantedOnEntity(vm, VmomiSupport.PrivilegeIds.VirtualMachine.Interact.PowerOn));
            Assert.False(permissions.IsPrivilegeGrantedOnEntity(vm, VmomiSupport.PrivilegeIds.VirtualMachine.Config.Rename));
            Assert.False(permissions.IsPrivilegeGrantedOnEntity(host, VmomiSupport.PrivilegeIds.VirtualMachine.Interact.PowerOn));
            Assert.False(permissions.IsPrivilegeGrantedOnEntity(Entity<Folder>("Folder:group-d1"), VmomiSupport.PrivilegeIds.System.Read));
            // PowerOff comes from disabledMethod and so is reported disabled, while PowerOn, not
            // listed there, stays enabled.
            Assert.Contains(VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PowerOff, permissions.MethodsDisabledOnEntity(vm));
            Assert.False(permissions.IsMethodEnabledOnEntity(vm, VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PowerOff));
            Assert.True(permissions.IsMethodEnabledOnEntity(vm, VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PowerOn));

            // A role change on the entity reaches the handler of the privilege it withdraws.
            PrivilegeUpdateArgs update = null;
            using (var done = new ManualResetEvent(false))
            {
                // The handler is tied to this machine and privilege. The modify of effectiveRole
                // to 2 withdraws the privilege, and done lets the test wait for the updates thread
                // to call the handler.
                permissions.AddHandler(vm, PrivilegeId.From("VirtualMachine.Interact.PowerOn"), args => { update = args; done.Set(); });
                _server.Send(InventoryServer.Update(_server.Mo<VirtualMachine>("VirtualMachine:vm-10"), PC.ObjectUpdate.Kind.modify,
                    "effectiveRole", new IntArray(new[] { 2 })));
                Assert.True(done.WaitOne(20000));
            }
            Assert.Same(vm, update.Entity);
            Assert.Equal(VmomiSupport.PrivilegeIds.VirtualMachine.Interact.PowerOn, update.Id);
            Assert.False(update.Granted);
        }

        [Fact]
        public void RefusedLoginIsToldToTheHandler()
        {
            // A wrong password returns 1 and reports InvalidLogin, leaving no connection and no
            // inventory.
            Assert.Equal(1, Login("wrong", true));
            Assert.Equal(new[] { "InvalidLogin" }, _loginEvents);
            Assert.False(_client.Service.Connected);
            Assert.Null(_client.Service.Inventory);

            // With SendLoginErrors off the handler still receives InvalidLogin, so the events list
            // grows to two.
            Assert.Equal(1, Login("wrong", false));
            Assert.Equal(new[] { "InvalidLogin", "InvalidLogin" }, _loginEvents);
        }

        public void Dispose()
        {
            // Login may never have run, or the client may have no service. The server is disposed
            // last, after the client's connection.
            if (_client != null && _client.Service != null)
            {
                _client.Service.Dispose();
            }
            _server.Dispose();
        }
    }
}
