/*
 * Builds a tree of update commands under one root composite command, attaching each new command to
 * a parent found by key in a map. The keys are Guids of the folder, switch, hosts and VMs, plus
 * the switch Guid with "FetchPorts" appended. Call order matters: create or reconfigure first,
 * then portgroup or fetch-ports, then host network updates, then VM updates. When no parent is
 * found, portgroup and fetch-ports builders queue nothing and return null, while network and VM
 * builders pass a null parent.
 */
using System;
using System.Collections.Generic;
using Vmomi;
using VpxClient.DVS.DVSWizard.Command;
using VpxClient.DVS.DVSWizard.Data;
namespace VpxClient.DVS.DVSWizard.Engine
{
   using HostItemInfo = VpxClient.DVS.DVSWizard.Data.HostItemInfo;
    public class CommandBuilder
    {
        private const string FETCH_PORTS_ID = "FetchPorts";
        private readonly CompositeCommand mRootCompositeCommand = new CompositeCommand();
        /// <summary>
        /// Assigning through the indexer means a later command for the same key replaces the
        /// earlier one as the parent that later lookups find.
        /// </summary>
        private readonly Dictionary<string, IDvsUpdateCommand> mCommandsMap = new Dictionary<string, IDvsUpdateCommand>();
        public IDvsUpdateCommand RootCompositeCommand
        {
            get
            {
                return this.mRootCompositeCommand;
            }
        }
        public IDvsUpdateCommand CreateDvsReconfigCommand(DistributedVirtualSwitch dvs, DistributedVirtualSwitch.ConfigSpec configSpec)
        {
            DvsReconfigureCommand dvsReconfigureCommand = new DvsReconfigureCommand(dvs, configSpec);
            // Passes a null parent, as CreateDvsCreateCommand also does.
            this.mRootCompositeCommand.AddCommand(dvsReconfigureCommand, null);
            // Only this method writes the switch Guid key, so it is the parent that fetch-ports
            // commands need and a fallback parent for network and VM commands.
            this.mCommandsMap[dvs.Guid] = dvsReconfigureCommand;
            return dvsReconfigureCommand;
        }
        public IDvsUpdateCommand CreateDvsCreateCommand(Folder folder, DistributedVirtualSwitch.CreateSpec createSpec)
        {
            DvsCreateCommand dvsCreateCommand = new DvsCreateCommand(folder, createSpec);
            this.mRootCompositeCommand.AddCommand(dvsCreateCommand, null);
            // A create registers under the folder Guid, because the switch does not exist yet. The
            // object returned is the same instance as the one queued.
            this.mCommandsMap[folder.Guid] = dvsCreateCommand;
            return dvsCreateCommand;
        }
        public IDvsUpdateCommand CreateDVPortgroupCreateCommand(Folder folder, Vmomi.Dvs.DistributedVirtualPortgroup.ConfigSpecArray portgroupConfig)
        {
            IDvsUpdateCommand defaultPortgroupCreateCommand;
            IDvsUpdateCommand dvsUpdateCommand = null;
            // Succeeds only if a command is registered under this folder's Guid, normally from
            // CreateDvsCreateCommand with the same folder.
            if (this.mCommandsMap.TryGetValue(folder.Guid, out dvsUpdateCommand))
            {
                defaultPortgroupCreateCommand = new DefaultPortgroupCreateCommand(portgroupConfig);
                this.mRootCompositeCommand.AddCommand(defaultPortgroupCreateCommand, dvsUpdateCommand);
            }
            else
            {
                defaultPortgroupCreateCommand = null;
            }
            return defaultPortgroupCreateCommand;
        }
        public IDvsUpdateCommand CreateFetchPortsCommand(DistributedVirtualSwitch dvs, Vmomi.Dvs.PortCriteria pc)
        {
            IDvsUpdateCommand fetchPortsCommand;
            IDvsUpdateCommand dvsUpdateCommand = null;
            // Only a reconfigure command for this switch is keyed by its Guid, so without one
            // nothing is queued and null is returned.
            if (this.mCommandsMap.TryGetValue(dvs.Guid, out dvsUpdateCommand))
            {
                fetchPortsCommand = new FetchPortsCommand(dvs, pc);
                this.mRootCompositeCommand.AddCommand(fetchPortsCommand, dvsUpdateCommand);
                // For a switch Guid "abc" the key is "abcFetchPorts", the key that network update
                // commands check first.
                this.mCommandsMap[String.Concat(dvs.Guid, "FetchPorts")] = fetchPortsCommand;
            }
            else
            {
                fetchPortsCommand = null;
            }
            return fetchPortsCommand;
        }
        public IDvsUpdateCommand CreateNetworkConfigUpdateCommand(DistributedVirtualSwitch dvs, HostItemInfo hostInfo, Vmomi.Host.NetworkConfig networkConfig, bool deferredUplinkKeyAssignment, Dictionary<string, Vmomi.Dvs.HostMember.PnicSpec> uplinkToPnicMap)
        {
            IDvsUpdateCommand value;
            // Prefers the fetch-ports command as parent and otherwise falls back to the switch
            // reconfigure command. If neither exists, TryGetValue leaves value null.
            if (!this.mCommandsMap.TryGetValue(String.Concat(dvs.Guid, "FetchPorts"), out value))
            {
                this.mCommandsMap.TryGetValue(dvs.Guid, out value);
            }
            NetworkConfigUpdateCommand networkConfigUpdateCommand = new NetworkConfigUpdateCommand(hostInfo.Host, hostInfo.NetworkSystem, networkConfig, deferredUplinkKeyAssignment, uplinkToPnicMap);
            this.mRootCompositeCommand.AddCommand(networkConfigUpdateCommand, value);
            // Registered under the host Guid so that VM updates on this host attach beneath it.
            this.mCommandsMap[hostInfo.Host.Guid] = networkConfigUpdateCommand;
            return networkConfigUpdateCommand;
        }
        public IDvsUpdateCommand CreateVmUpdateCommand(DistributedVirtualSwitch dvs, HostSystem host, VirtualMachine vm, Vmomi.Vm.ConfigSpec configSpec)
        {
            IDvsUpdateCommand value = null;
            // With a null host both lookups are skipped and the parent stays null. With a host
            // that has no network command, the parent is the switch command or null.
            if (host != null && !this.mCommandsMap.TryGetValue(host.Guid, out value))
            {
                this.mCommandsMap.TryGetValue(dvs.Guid, out value);
            }
            VmUpdateCommand vmUpdateCommand = new VmUpdateCommand(vm, host, configSpec);
            this.mRootCompositeCommand.AddCommand(vmUpdateCommand, value);
            // Keyed by the VM Guid; no builder method here looks that key up.
            this.mCommandsMap[vm.Guid] = vmUpdateCommand;
            return vmUpdateCommand;
        }
    }
}
