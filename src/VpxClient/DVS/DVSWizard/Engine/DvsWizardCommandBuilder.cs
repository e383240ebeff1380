/*
 * Turns a DvsWizardConfiguration into a tree of update commands. BuildReconfigCommands creates a
 * concrete builder for the operation type, lets it add commands to its own CommandBuilder, and
 * returns that builder's root composite command. The abstract base supplies shared helpers that
 * build the DVS host-member spec, the vnic migration entries of a host network config, and the VM
 * adapter re-backing commands. AddHostCommandBuilder creates, in this order, a DVS reconfig
 * command that adds the hosts, an optional uplink port fetch, per-host network config commands,
 * and VM migration commands.
 */
using System.Collections.Generic;
using QuabeVia;
using Vmomi;
using VpxClient.DVS.DVSWizard.Command;
using VpxClient.DVS.DVSWizard.Data;


namespace VpxClient.DVS.DVSWizard.Engine {
   /// <summary>
   /// DVS wizard command builder
   /// </summary>
   public abstract class DvsWizardCommandBuilder {
      /// <summary>
      /// Command builder
      /// </summary>
      protected readonly CommandBuilder mCommandBuilder = new CommandBuilder();

      /// <summary>
      /// Default ctor
      /// </summary>
      protected DvsWizardCommandBuilder() { }

      /// <summary>
      /// Builds all non-composite commands
      /// </summary>
      public abstract void BuildCommands(DvsWizardConfiguration configuration);

      /// <summary>
      /// Builds a conposite reconfiguration command
      /// </summary>
      public static IDvsUpdateCommand BuildReconfigCommands(DvsWizardConfiguration configuration) {
         VpxDebug.Assert(configuration != null);
         // A new builder is created on every call, so each call returns the root of a separate
         // command tree.
         DvsWizardCommandBuilder builder = null;
         switch(configuration.OpType) {
            case OperationType.AddHostToDVS:
               builder = new AddHostCommandBuilder();
               break;
            case OperationType.CreateDVS:
               builder = new CreateDvsCommandBuilder();
               break;
            case OperationType.ManageHosts:
               builder = new ManageHostsCommandBuilder();
               break;
         }
         builder.BuildCommands(configuration);
         return builder.mCommandBuilder.RootCompositeCommand;
      }

      /// <summary>
      /// For every host being added, lets its HostUpdateInfo prepare its network update data from
      /// the mediator's host info and the DVS uuid. AddHostCommandBuilder calls this first, before
      /// the steps that read the host update info.
      /// </summary>
      protected void InitializeAddHostInfo(DvsWizardConfiguration configuration, string dvsUuid) {
         foreach (DvsWizardConfiguration.HostUpdateInfo updateInfo in configuration.HostsToAdd.Values) {
            VpxClient.DVS.DVSWizard.Data.HostItemInfo hostInfo = configuration.DvsWizardMediator.GetHostItemInfo(updateInfo.Host);
            updateInfo.BuildAddHostNetworkConfigUpdateInfo(hostInfo, dvsUuid);
         }
      }
      /// <summary>
      /// Adds one host-member spec with the add operation per host. Only when a host needs no
      /// separate network config command are its unused pnics attached here as backing; otherwise
      /// its pnics are handled through the host network config built in BuildHostReconfigCommands.
      /// </summary>
      protected Vmomi.DistributedVirtualSwitch.ConfigSpec GetDvsConfigSpec(DvsWizardConfiguration configuration) {
         Vmomi.DistributedVirtualSwitch.ConfigSpec configSpec = new Vmomi.DistributedVirtualSwitch.ConfigSpec();
         configSpec.Host = new Vmomi.Dvs.HostMember.ConfigSpecArray();
         foreach (DvsWizardConfiguration.HostUpdateInfo updateInfo in configuration.HostsToAdd.Values) {
            Vmomi.Dvs.HostMember.ConfigSpec hostSpec = new Vmomi.Dvs.HostMember.ConfigSpec();
            configSpec.Host.Append(hostSpec);
            hostSpec.Host = updateInfo.Host;
            hostSpec.Operation = QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vmomi.ConfigSpecOperation.add);
            hostSpec.MaxProxySwitchPorts = updateInfo.MaxProxySwitchPorts;

            if (!updateInfo.IsNetworkConfigCommandNeeded) {
               Vmomi.Dvs.HostMember.PnicBacking backing = new Vmomi.Dvs.HostMember.PnicBacking();
               backing.PnicSpec = new Vmomi.Dvs.HostMember.PnicSpecArray();
               foreach (System.Collections.Generic.KeyValuePair<string, DvsWizardConfiguration.PnicUpdateInfo> item in updateInfo.UnusedPnics) {
                  Vmomi.Dvs.HostMember.PnicSpec pnicSpec = new Vmomi.Dvs.HostMember.PnicSpec();
                  backing.PnicSpec.Append(pnicSpec);
                  pnicSpec.PnicDevice = item.Key;
                  pnicSpec.UplinkPortgroupKey = item.Value.PortgroupKey;
               }
               // Backing is set only if at least one pnic was listed; a host with no unused pnics
               // is added without backing.
               if (backing.PnicSpec.Count > 0) {
                  hostSpec.Backing = backing;
               }
            }
         }
         return configSpec;
      }

      /// <summary>
      /// For each vnic to move, adds an edit entry that connects it to the target portgroup key on
      /// the DVS. The caller must have created the ConsoleVnic, Vnic and Portgroup arrays of
      /// networkConfig, as BuildHostReconfigCommands does.
      /// </summary>
      protected void BuildVnicMigrateSpec(Vmomi.Host.NetworkConfig networkConfig, DvsWizardConfiguration.HostUpdateInfo updateInfo, string dvsUuid) {
         foreach (System.Collections.Generic.KeyValuePair<VnicInfo, string> pair in updateInfo.VnicsToUpdate) {
            Vmomi.Host.VirtualNic.Config vnicConfig = Vmomi.Host.VirtualNic.Config.NewInstance();
            vnicConfig.Device = pair.Key.VNic.Device;
            vnicConfig.ChangeOperation = QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vmomi.Host.ConfigChange.Operation.edit);

            vnicConfig.Spec = Vmomi.Host.VirtualNic.Specification.NewInstance();
            Vmomi.Dvs.PortConnection connectionSpec = Vmomi.Dvs.PortConnection.NewInstance();
            connectionSpec.PortgroupKey = pair.Value;
            connectionSpec.SwitchUuid = dvsUuid;
            vnicConfig.Spec.DistributedVirtualPort = connectionSpec;

            // Service console vnics go to ConsoleVnic and vMotion vnics to Vnic; a vnic of any
            // other type gets no vnic entry here.
            if (pair.Key.Type == VpxClient.HostConfig.EthernetVSwitches.Util.PortGroupType.ServiceConsole) {
               networkConfig.ConsoleVnic.Append(vnicConfig);
            }
            else if (pair.Key.Type == VpxClient.HostConfig.EthernetVSwitches.Util.PortGroupType.vMotion) {
               networkConfig.Vnic.Append(vnicConfig);
            }

            // If the vnic's current switch is a standard vSwitch, its old portgroup is removed by
            // name in the same network config. This check runs for every vnic type.
            if (pair.Key.Switch is Vmomi.Host.VirtualSwitch) {
               Vmomi.Host.PortGroup.Config portgroupConfig = Vmomi.Host.PortGroup.Config.NewInstance();
               portgroupConfig.ChangeOperation = QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vmomi.Host.ConfigChange.Operation.remove);
               portgroupConfig.Spec = Vmomi.Host.PortGroup.Specification.NewInstance();
               portgroupConfig.Spec.Name = pair.Key.VNic.Portgroup;
               networkConfig.Portgroup.Append(portgroupConfig);
            }
         }
      }

      /// <summary>
      /// Iterates on all VMs to migrate and create migration commands
      /// </summary>
      protected void BuildVMMigrateCommands(DvsWizardConfiguration configuration, string dvsUuid, DvsInfo dvsInfo) {
         // VMs with no adapters in the map are skipped. Each mapped adapter gets an edit entry,
         // and its backing is replaced with a DVS port backing for the mapped portgroup key.
         foreach (DvsWizardConfiguration.VMUpdateInfo vmUpdateInfo in configuration.VMsToUpdate.Values) {
            if (vmUpdateInfo.AdapterToPortgroupMap.Count > 0) {
               Vmomi.Vm.ConfigSpec configSpec = Vmomi.Vm.ConfigSpec.NewInstance();
               configSpec.ChangeVersion = vmUpdateInfo.ChangeVersion;
               foreach (System.Collections.Generic.KeyValuePair<Vmomi.Vm.Device.VirtualEthernetCard, string> item in vmUpdateInfo.AdapterToPortgroupMap) {
                  Vmomi.Vm.Device.VirtualDeviceSpec config = Vmomi.Vm.Device.VirtualDeviceSpec.NewInstance();
                  config.Operation_ = Vmomi.Vm.Device.VirtualDeviceSpec.Operation.edit;
                  config.Device = item.Key;
                  configSpec.DeviceChange.Append(config);

                  Vmomi.Vm.Device.VirtualEthernetCard.DistributedVirtualPortBackingInfo vmPortBackingInfo = Vmomi.Vm.Device.VirtualEthernetCard.DistributedVirtualPortBackingInfo.NewInstance();
                  vmPortBackingInfo.Port.PortgroupKey = item.Value;
                  vmPortBackingInfo.Port.SwitchUuid = dvsUuid;
                  config.Device.Backing = vmPortBackingInfo;
               }
               VpxClient.DVS.DVSWizard.Data.VMItemInfo vmInfo = configuration.DvsWizardMediator.GetVMItemInfo(vmUpdateInfo.VM);
               // Without VM info from the mediator no command is created, because the command
               // needs the VM's host.
               if (vmInfo != null) {
                  this.mCommandBuilder.CreateVmUpdateCommand(dvsInfo.Dvs, vmInfo.Host, vmUpdateInfo.VM, configSpec);
               }
            }
         }
      }
   }


   /// <summary>
   /// Builds command for adding hosts to DVS
   /// </summary>
   public class AddHostCommandBuilder : DvsWizardCommandBuilder {

      /// <summary>
      /// Set at the start of BuildCommands and read by the private steps, so those steps depend on
      /// BuildCommands running first.
      /// </summary>
      private string mDvsUuid = null;
      private DvsInfo mDvsInfo = null;

      public override void BuildCommands(DvsWizardConfiguration configuration) {
         mDvsUuid = configuration.DvsWizardMediator.GetDvsUuid();
         mDvsInfo = configuration.DvsWizardMediator.GetDvsInfo();
         InitializeAddHostInfo(configuration, mDvsUuid);
         BuildDvsReconfigCommand(configuration);
         BuildFetchPortsCommand(configuration);
         BuildHostReconfigCommands(configuration);
         BuildVMMigrateCommands(configuration, mDvsUuid, mDvsInfo);
      }

      /// <summary>
      /// Builds a DVS reconfiguration command
      /// </summary>
      private void BuildDvsReconfigCommand(DvsWizardConfiguration configuration) {
         // Takes the spec listing all hosts to add and attaches the DVS config version held in the
         // DVS info.
         Vmomi.DistributedVirtualSwitch.ConfigSpec configSpec = GetDvsConfigSpec(configuration);
         configSpec.ConfigVersion = mDvsInfo.ConfigVersion;
         mCommandBuilder.CreateDvsReconfigCommand(mDvsInfo.Dvs, configSpec);
      }

      /// <summary>
      /// Builds a fetchPorts command
      /// </summary>
      private void BuildFetchPortsCommand(DvsWizardConfiguration configuration) {
         // Ports are fetched only if some pnic to add names a DVUplink. The loops stop at the
         // first such pnic, and the criteria limit the fetch to uplink ports.
         bool needFetchPorts = false;
         foreach (DvsWizardConfiguration.HostUpdateInfo updateInfo in configuration.HostsToAdd.Values) {
            foreach (DvsWizardConfiguration.PnicUpdateInfo pnic in updateInfo.PnicsToAdd.Values) {
               if (!string.IsNullOrEmpty(pnic.DVUplink)) {
                  needFetchPorts = true;
                  break;
               }
            }
            if (needFetchPorts) {
               break;
            }
         }

         if (needFetchPorts) {
            Vmomi.Dvs.PortCriteria portCriteria = Vmomi.Dvs.PortCriteria.NewInstance();
            portCriteria.UplinkPort = true;
            mCommandBuilder.CreateFetchPortsCommand(mDvsInfo.Dvs, portCriteria);
         }
      }

      /// <summary>
      /// Builds a host config command
      /// </summary>
      private void BuildHostReconfigCommands(DvsWizardConfiguration configuration) {
         // Hosts that need no network config command get none here; their pnics were already put
         // in the DVS spec.
         foreach (DvsWizardConfiguration.HostUpdateInfo updateInfo in configuration.HostsToAdd.Values) {
            if (updateInfo.IsNetworkConfigCommandNeeded) {
               Vmomi.Host.NetworkConfig networkConfig = Vmomi.Host.NetworkConfig.NewInstance();
               networkConfig.Vswitch = new Vmomi.Host.VirtualSwitch.ConfigArray();
               networkConfig.ProxySwitch = new Vmomi.Host.HostProxySwitch.ConfigArray();
               networkConfig.Vnic = new Vmomi.Host.VirtualNic.ConfigArray();
               networkConfig.ConsoleVnic = new Vmomi.Host.VirtualNic.ConfigArray();
               networkConfig.Portgroup = new Vmomi.Host.PortGroup.ConfigArray();

               // For each switch that loses pnics, the pnics are removed from a ValueClone of the
               // vSwitch spec or the proxy switch backing, not from the switch's own spec. The
               // edited clone is then appended as an edit entry.
               foreach (DvsWizardConfiguration.VSwitchUpdateInfo vSwitchUpdateInfo in updateInfo.VSwitchesToUpdate.Values) {
                  if (vSwitchUpdateInfo.VSwitch is Vmomi.Host.VirtualSwitch) {
                     Vmomi.Host.VirtualSwitch vSwitch = (Vmomi.Host.VirtualSwitch)vSwitchUpdateInfo.VSwitch;
                     Vmomi.Host.VirtualSwitch.Config vSwitchConfig = Vmomi.Host.VirtualSwitch.Config.NewInstance();
                     vSwitchConfig.ChangeOperation = QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vmomi.Host.ConfigChange.Operation.edit);
                     vSwitchConfig.Name = vSwitch.Name;
                     vSwitchConfig.Spec = (Vmomi.Host.VirtualSwitch.Specification)vSwitch.Spec.ValueClone();
                     foreach (string pnic in vSwitchUpdateInfo.PnicsToRemove) {
                        Util.RemovePnicFromVSwitch(pnic, vSwitch, vSwitchConfig.Spec);
                     }
                     networkConfig.Vswitch.Append(vSwitchConfig);
                  }
                  else if (vSwitchUpdateInfo.VSwitch is Vmomi.Host.HostProxySwitch) {
                     Vmomi.Host.HostProxySwitch proxySwitch = (Vmomi.Host.HostProxySwitch)vSwitchUpdateInfo.VSwitch;
                     Vmomi.Host.HostProxySwitch.Config proxyConfig = Vmomi.Host.HostProxySwitch.Config.NewInstance();
                     proxyConfig.ChangeOperation = QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vmomi.Host.ConfigChange.Operation.edit);
                     proxyConfig.Uuid = proxySwitch.DvsUuid;
                     proxyConfig.Spec = Vmomi.Host.HostProxySwitch.Specification.NewInstance();
                     proxyConfig.Spec.Backing = (Vmomi.Dvs.HostMember.Backing)proxySwitch.Spec.Backing.ValueClone();
                     foreach (string pnic in vSwitchUpdateInfo.PnicsToRemove) {
                        Util.RemovePnicFromProxySwitch(pnic, proxyConfig.Spec);
                     }
                     networkConfig.ProxySwitch.Append(proxyConfig);
                  }
               }

               // One edit entry for the target DVS's proxy switch. Its backing lists every pnic to
               // add with the uplink portgroup key of that pnic.
               Vmomi.Host.HostProxySwitch.Config switchConfig = Vmomi.Host.HostProxySwitch.Config.NewInstance();
               switchConfig.Uuid = mDvsUuid;
               switchConfig.ChangeOperation = QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vmomi.Host.ConfigChange.Operation.edit);
               switchConfig.Spec = Vmomi.Host.HostProxySwitch.Specification.NewInstance();
               Vmomi.Dvs.HostMember.PnicBacking pnicBacking = Vmomi.Dvs.HostMember.PnicBacking.NewInstance();
               Dictionary<string, Vmomi.Dvs.HostMember.PnicSpec> dvUplinks = new Dictionary<string, Vmomi.Dvs.HostMember.PnicSpec>();
               foreach (System.Collections.Generic.KeyValuePair<string, DvsWizardConfiguration.PnicUpdateInfo> item in updateInfo.PnicsToAdd) {
                  Vmomi.Dvs.HostMember.PnicSpec pnicSpec = Vmomi.Dvs.HostMember.PnicSpec.NewInstance();
                  pnicSpec.PnicDevice = item.Key;
                  pnicSpec.UplinkPortgroupKey = item.Value.PortgroupKey;
                  pnicBacking.PnicSpec.Append(pnicSpec);

                  // dvUplinks keeps only the first pnic spec that asks for a given uplink name.
                  // For example, if two pnics both name "Uplink1", only the first one in iteration
                  // order is recorded.
                  if (!string.IsNullOrEmpty(item.Value.DVUplink) && !dvUplinks.ContainsKey(item.Value.DVUplink)) {
                     dvUplinks.Add(item.Value.DVUplink, pnicSpec);
                  }
               }
               switchConfig.Spec.Backing = pnicBacking;
               networkConfig.ProxySwitch.Append(switchConfig);

               // Vnic entries are added to the same network config after the switch entries.
               BuildVnicMigrateSpec(networkConfig, updateInfo, mDvsUuid);

               VpxClient.DVS.DVSWizard.Data.HostItemInfo hostInfo = configuration.DvsWizardMediator.GetHostItemInfo(updateInfo.Host);
               mCommandBuilder.CreateNetworkConfigUpdateCommand(mDvsInfo.Dvs, hostInfo, networkConfig, true, dvUplinks);
            }
         }
      }
   }
}
