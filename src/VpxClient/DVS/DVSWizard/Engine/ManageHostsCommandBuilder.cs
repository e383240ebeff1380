/*
 * Builds the switch-wizard commands that reconfigure host networking for a manage-hosts operation
 * and then migrate VMs. BuildCommands resolves the switch UUID and info once and asks each host's
 * update info to prepare itself. For every host needing a change, it assembles one NetworkConfig
 * holding edits to standard vSwitches and the distributed proxy switch, plus vnic migrations, and
 * issues a single update command. Pnics placed on named DV uplinks are passed along with that
 * command.
 */
using System;
using System.Collections.Generic;
using QuabeVia;
using Vmomi.Host;
using Vmomi.Dvs;

using VpxClient.DVS.DVSWizard.Data;
using QuabeVia.Utils;

namespace VpxClient.DVS.DVSWizard.Engine
{
   using HostItemInfo = VpxClient.DVS.DVSWizard.Data.HostItemInfo;
   public class ManageHostsCommandBuilder : DvsWizardCommandBuilder
   {
      #region Overrides

      /// <summary>
      /// The UUID and switch-info fields are set first because the reconfig and VM-migrate steps
      /// read them, and host info is prepared before the reconfig step walks HostsToUpdate.
      /// </summary>
      public override void BuildCommands(DvsWizardConfiguration configuration)
      {
         mDvsUuid = configuration.DvsWizardMediator.GetDvsUuid();
         mDvsInfo = configuration.DvsWizardMediator.GetDvsInfo();
         InitializeManageHostInfo(configuration);
         BuildHostReconfigCommands(configuration);
         BuildVMMigrateCommands(configuration, mDvsUuid, mDvsInfo);
      }

      #endregion

      #region Util methods

      private void BuildHostReconfigCommands(DvsWizardConfiguration configuration)
      {
         foreach (DvsWizardConfiguration.HostUpdateInfo hostUpdateInfo in configuration.HostsToUpdate.Values)
         {
            // Hosts with nothing to change get no command; otherwise exactly one network config
            // update command is created per host.
            if (hostUpdateInfo.IsNetworkConfigCommandNeeded)
            {
               NetworkConfig hostNetworkConfig = NetworkConfig.NewInstance();

               // Every array is created empty so later steps can append, and arrays left empty
               // still go into the config.
               hostNetworkConfig.Vswitch = new VirtualSwitch.ConfigArray();
               hostNetworkConfig.ProxySwitch = new HostProxySwitch.ConfigArray();
               hostNetworkConfig.Vnic = new VirtualNic.ConfigArray();
               hostNetworkConfig.ConsoleVnic = new VirtualNic.ConfigArray();
               hostNetworkConfig.Portgroup = new PortGroup.ConfigArray();

               Dictionary<string, HostMember.PnicSpec> migratedPnicSpecs = new Dictionary<string, HostMember.PnicSpec>();

               foreach (DvsWizardConfiguration.VSwitchUpdateInfo vSwitchUpdateInfo in hostUpdateInfo.VSwitchesToUpdate.Values)
               {
                  if (vSwitchUpdateInfo.VSwitch is VirtualSwitch)
                  {
                     VirtualSwitch vSwitch = (VirtualSwitch)vSwitchUpdateInfo.VSwitch;

                     VirtualSwitch.Config vSwitchConfig = VirtualSwitch.Config.NewInstance();

                     // Sent as an edit of the current vSwitch; pnics to remove are taken out of
                     // the cloned spec that becomes the new spec.
                     vSwitchConfig.ChangeOperation = TypeOps.ServerGivenEnumName(ConfigChange.Operation.edit);
                     vSwitchConfig.Name = vSwitch.Name;
                     vSwitchConfig.Spec = (VirtualSwitch.Specification)((DataObject)vSwitch.Spec).ValueClone();

                     foreach (string pnic in vSwitchUpdateInfo.PnicsToRemove)
                        Util.RemovePnicFromVSwitch(pnic, vSwitch, vSwitchConfig.Spec);

                     hostNetworkConfig.Vswitch.Append(vSwitchConfig);
                  }
                  else if (vSwitchUpdateInfo.VSwitch is HostProxySwitch)
                  {
                     HostProxySwitch proxySwitch = (HostProxySwitch)vSwitchUpdateInfo.VSwitch;

                     HostProxySwitch.Config proxySwitchConfig = HostProxySwitch.Config.NewInstance();

                     proxySwitchConfig.ChangeOperation = TypeOps.ServerGivenEnumName(ConfigChange.Operation.edit);
                     proxySwitchConfig.Uuid = proxySwitch.DvsUuid;
                     // For the proxy switch only a backing is sent: a fresh spec holding a clone
                     // of the current backing, which the remove, add and update helpers then
                     // change.
                     proxySwitchConfig.Spec = HostProxySwitch.Specification.NewInstance();
                     proxySwitchConfig.Spec.Backing = (HostMember.Backing)((DataObject)proxySwitch.Spec.Backing).ValueClone();

                     foreach (string pnic in vSwitchUpdateInfo.PnicsToRemove)
                        Util.RemovePnicFromProxySwitch(pnic, proxySwitchConfig.Spec);

                     foreach (KeyValuePair<string, DvsWizardConfiguration.PnicUpdateInfo> entry in vSwitchUpdateInfo.PnicsToAdd)
                     {
                        HostMember.PnicSpec pnicSpec = Util.AddPnicToProxySwitch(entry.Key, entry.Value.PortgroupKey, entry.Value.PortKey, proxySwitchConfig.Spec);

                        // Maps a DV uplink name to the pnic spec placed on it. The first pnic for
                        // an uplink wins, adds are recorded before updates, and entries with no
                        // uplink name or no returned spec are skipped.
                        if (!String.IsNullOrEmpty(entry.Value.DVUplink) && !migratedPnicSpecs.ContainsKey(entry.Value.DVUplink) && null != pnicSpec)
                           migratedPnicSpecs.Add(entry.Value.DVUplink, pnicSpec);
                     }

                     foreach (KeyValuePair<string, DvsWizardConfiguration.PnicUpdateInfo> entry in vSwitchUpdateInfo.PnicsToUpdate)
                     {
                        HostMember.PnicSpec pnicSpec = Util.UpdateProxySwitchPnic(entry.Key, entry.Value.PortgroupKey, entry.Value.PortKey, proxySwitchConfig.Spec);

                        if (!String.IsNullOrEmpty(entry.Value.DVUplink) && !migratedPnicSpecs.ContainsKey(entry.Value.DVUplink) && null != pnicSpec)
                           migratedPnicSpecs.Add(entry.Value.DVUplink, pnicSpec);
                     }

                     hostNetworkConfig.ProxySwitch.Append(proxySwitchConfig);
                  }
               }

               HostItemInfo hostItemInfo = configuration.DvsWizardMediator.GetHostItemInfo(hostUpdateInfo.Host);

               // account vnic migrations
               BuildVnicMigrateSpec(hostNetworkConfig, hostUpdateInfo, mDvsUuid);

               // Vnic migration specs are added to the same config first, so a host's switch and
               // vnic changes go out in one update.
               mCommandBuilder.CreateNetworkConfigUpdateCommand(mDvsInfo.Dvs, hostItemInfo,
                                                                hostNetworkConfig, false, migratedPnicSpecs);
            }
         }
      }

      /// <summary>
      /// Lets each host's update info build its network config data from the whole configuration
      /// and that host's info.
      /// </summary>
      private void InitializeManageHostInfo(DvsWizardConfiguration configuration)
      {
         foreach (DvsWizardConfiguration.HostUpdateInfo hostUpdateInfo in configuration.HostsToUpdate.Values)
         {
            HostItemInfo hostInfo = configuration.DvsWizardMediator.GetHostItemInfo(hostUpdateInfo.Host);

            hostUpdateInfo.BuildManageHostNetworkConfigUpdateInfo(configuration, hostInfo);
         }
      }
      #endregion

      #region Private members

      private string mDvsUuid;
      private DvsInfo mDvsInfo;

      #endregion
   }
}
