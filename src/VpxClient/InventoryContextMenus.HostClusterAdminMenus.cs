/*
 * Builds the enabled, visible and text state of the host, cluster, permission and scheduled-task
 * context menus from the current selection in mEntities and the context object in mManagedObject.
 * Each Compute method follows the same order: InitializeComponentEx, a null or empty selection
 * check that disables the whole menu, RaiseContextMenuStripEvent, setting the menu images, then
 * per-item decisions from inventory nodes, host capabilities, connection state, methods the
 * permissions manager reports as disabled, and privilege checks. The host menu does a single-host
 * pass first and then loops over every selected entity, combining per-host results into shared
 * flags that are applied to the items only after the loop. Each Show method computes its menu and
 * opens it at the given point converted to client coordinates.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvteTo.VIClient.Plugins2;
using EvteTo.Vim.Ui.Framework;
using VirtualInfrastructure = QuabeVia;


namespace VpxClient
{
   public partial class InventoryContextMenus : UserControl, VimInventoryContextMenus2, VimInventoryContextMenus, ManagedVimComponent, VimComponent
   {
      /// <summary>
      /// Items that do not apply are removed from contextMenuHost, and items that apply but are not
      /// allowed are disabled. Any unexpected entity type or missing inventory node calls
      /// DisableHostMenu and returns early, so items reached later in the method keep whatever
      /// state they had.
      /// </summary>
      public void ComputeHostMenu()
      {
         // Runs before any item is touched, because every later step reads, removes or enables
         // items of contextMenuHost.
         InitializeComponentEx();
         // In single-host mode, the connection, remove, properties, HA reconfigure, standby,
         // power-on, vApp and host-profile items, and one separator, are taken out before any
         // selection checks.
         if (mSingleHost)
         {
            this.contextMenuHost.Items.Remove(this.miHostConnect);
            this.contextMenuHost.Items.Remove(this.miHostDisconnect);
            this.contextMenuHost.Items.Remove(this.miHostRemove);
            this.contextMenuHost.Items.Remove(this.miHostProperties);
            this.contextMenuHost.Items.Remove(this.miHostReconfigureDas);
            this.contextMenuHost.Items.Remove(this.miHostEnterStandby);
            this.contextMenuHost.Items.Remove(this.miHostPowerOn);
            this.contextMenuHost.Items.Remove(this.miHostNewVApp);
            this.contextMenuHost.Items.Remove(this.toolStripSeparator6);
            this.contextMenuHost.Items.Remove(this.hostProfileToolStripMenuItem);
         }
         // An empty selection must stop here because every later step indexes mEntities[0].
         if (mEntities == null || mEntities.Count == 0)
         {
            DisableHostMenu();
            return;
         }
         RaiseContextMenuStripEvent("HostSystem", this.contextMenuHost);
         // Replaces each ComputeResource in mEntities with its host. The checks below still accept
         // a ComputeResource and resolve it through its inventory node.
         ComputeResourcetoHostsystem();
         SetHostMenuImages();

         Vmomi.HostSystem hs = null;
         // Under a distributed virtual switch, the remove item is relabelled as removing the host
         // from the switch. The rectify item is kept only when mShowRectifyHostOption is set, and
         // in every other context it is removed.
         if (mManagedObject is Vmomi.DistributedVirtualSwitch)
         {
            miHostRemove.Text = Common.Localization.Resource.GetString("vpxClient.RemoveHostFromDvs");
            if (mShowRectifyHostOption == false)
            {
               this.contextMenuHost.Items.Remove(this.miRectifyDvsOnHost);
            }
            else
            {
               miRectifyDvsOnHost.Visible = true;
            }
         }
         else
         {
            this.contextMenuHost.Items.Remove(this.miRectifyDvsOnHost);
         }

         // With several entities selected, the actions that create objects under one host or
         // report on one host are disabled, and the apply item is hidden. The per-host loop below
         // still runs over all of them.
         if (mEntities.Count > 1)
         {
            miHostNewVM.Enabled = false;
            miHostNewResourcePool.Enabled = false;
            miHostNewVApp.Enabled = false;
            miHostReport.Enabled = false;
            miHostPerfReport.Enabled = false;
            miHostProperties.Enabled = false;
            applyToolStripMenuItem.Visible = false;
         }
         else
         {
            // Accepts a HostSystem or a non-cluster ComputeResource. A cluster, or any other
            // entity, disables the whole menu.
            if ((!(mEntities[0] is Vmomi.HostSystem)) &&
                ((!(mEntities[0] is Vmomi.ComputeResource)) ||
                 (mEntities[0] is Vmomi.ClusterComputeResource)))
            {
               DisableHostMenu();
               return;
            }
            VmomiSupport.ComputeResourceNode cr = null;
            if (mEntities[0] is Vmomi.ComputeResource)
            {
               // The compute resource's inventory node supplies its host node. If there is no such
               // node, the menu is disabled.
               cr = ((VirtualInfrastructure.ManagedObject) mEntities[0]).Service.Inventory.GetNode((VirtualInfrastructure.ManagedObject) mEntities[0]) as
                    VmomiSupport.ComputeResourceNode;
               if (cr != null)
               {
                  hs = ((VmomiSupport.InventoryTreeNode) cr.HostSystemNode).ManagedObject as Vmomi.HostSystem;
               }
               else
               {
                  DisableHostMenu();
                  return;
               }
            }
            else if (mEntities[0] is Vmomi.HostSystem)
            {
               hs = mEntities[0] as Vmomi.HostSystem;
            }
            else
            {
               DisableHostMenu();
               return;
            }

            // A host with no inventory node ends the computation here, before the shared-flag loop
            // runs.
            VmomiSupport.HostSystemNode hn =
               ((VirtualInfrastructure.ManagedObject) hs).Service.Inventory.GetNode((VirtualInfrastructure.ManagedObject) hs) as
               VmomiSupport.HostSystemNode;
            if (hn == null)
            {
               return;
            }
            Vmomi.Host.Capability capability = hn.Capability;
            // No point in checking for privileges on disabled methods; we're
            // just asking permissionsmanager to send us another privilege token.
            // Just say no and save the round-trip.
            VirtualInfrastructure.Utils.ReadOnlySet<VirtualInfrastructure.MethodName> disabledMethods =
               ((VirtualInfrastructure.ManagedObject) hs).Service.PermissionsManager.MethodsDisabledOnEntity(
                  hs);

            Boolean isHostConnected = (hn.ConnectionState == Vmomi.HostSystem.ConnectionState.connected);

            // Whether a new VM can be created on the host is decided entirely by the helper from
            // the host node.
            miHostNewVM.Enabled = Common.Util.Helper.ShowNewVmCommandInHost(hn);

            // A missing capability object counts as unsupported, so hosts without recursive
            // resource pool support lose both the new resource pool item and the new vApp item.
            if ((capability == null) ||
                (!capability.RecursiveResourcePoolsSupported))
            {
               this.contextMenuHost.Items.Remove(this.miHostNewResourcePool);
               this.contextMenuHost.Items.Remove(this.miHostNewVApp);
            }

            // The item may already be gone, removed either in single-host mode or by the
            // capability check above, so it is configured only if still present. The host is
            // attached to the item as click data for its handler.
            if (contextMenuHost.Items.Contains(miHostNewResourcePool))
            {
               miHostNewResourcePool.Enabled = Common.Util.Helper.ShowNewResPoolCommandInHost((VirtualInfrastructure.ManagedObject) mEntities[0], hn);
               miHostNewResourcePool.SetClickHandlerDataItem("hostSystem", hs);
            }
            if (contextMenuHost.Items.Contains(miHostNewVApp))
            {
               miHostNewVApp.Enabled = Common.Util.Helper.ShowNewVAppCommandInHost((VirtualInfrastructure.ManagedObject) mEntities[0], hn);
               miHostNewVApp.SetClickHandlerDataItem("hostSystem", hs);
            }
            
            miHostAddAlarm.Enabled = Common.Util.Helper.CheckPrivilegeOnEntity(hs,
               VmomiSupport.PrivilegeIds.Alarm.Create);
            // The properties item exists only for legacy hosts. There it is enabled only when the
            // user holds AdvancedConfig and the host is connected: without the privilege the
            // ternary yields false, otherwise it yields isHostConnected.
            if (hn.IsLegacy == false)
            {
               this.contextMenuHost.Items.Remove(this.miHostProperties);
            }
            else
            {
               miHostProperties.Enabled = !Common.Util.Helper.HasPrivilege(hs,
                  null, // prefetched method status is not available here.
                  null,
                  VmomiSupport.PrivilegeIds.Host.Config.AdvancedConfig) ? false : isHostConnected;
            }

            // A disconnected host cannot run reports or host-profile actions.
            if (!isHostConnected)
            {
               miHostReport.Enabled = false;
               miHostPerfReport.Enabled = false;
               hostProfileToolStripMenuItem.Enabled = false;
            }
         }

         // Every can-flag starts true and is AND-ed per host, so an action stays allowed only if
         // every selected host allows it. hasPrivToRescan starts false and is OR-ed, so one
         // connected host with storage privilege enables rescan. Example with two hosts, one
         // connected and one not: canConnect becomes false on the connected host and stays false.
         bool canConnect = true;
         bool canDisconnect = true;
         bool canMaintenance = true;
         bool inMaintenanceMode = true;
         bool canExitStandby = true;
         bool canEnterStandby = true;
         bool canPowerOn = true;
         bool canShutdown = true;
         bool canReboot = true;
         bool canRemove = true;
         bool canModifyPerm = true;
         bool canSummaryReport = true;
         bool canPerfReport = true;
         bool canReconfigureDas = true;
         bool hasPrivToRescan = false;

         // Removing hosts from a switch needs HostOp on the switch itself, and the loop adds a
         // Network privilege check on each host.
         if (mManagedObject is Vmomi.DistributedVirtualSwitch)
         {
            canRemove &= Common.Util.Helper.CheckPrivilegeOnEntity(mManagedObject as Vmomi.ManagedEntity,
                                                                    VmomiSupport.PrivilegeIds.DVSwitch.HostOp);
         }

         // Runs again over the whole selection, including for a single entity, so capability
         // removals and the shared flags are computed the same way for one host or many.
         foreach (Vmomi.ManagedEntity entity in mEntities)
         {
            // Check the entity first since in the case of a host within a
            // cluster, we could have either a host or a compute resource
            if ((!(entity is Vmomi.HostSystem)) &&
                ((!(entity is Vmomi.ComputeResource)) ||
                 (entity is Vmomi.ClusterComputeResource)))
            {
               DisableHostMenu();
               return;
            }
            VmomiSupport.ComputeResourceNode cr = null;
            if (entity is Vmomi.ComputeResource)
            {
               cr = ((VirtualInfrastructure.ManagedObject) entity).Service.Inventory.GetNode((VirtualInfrastructure.ManagedObject) entity) as
                VmomiSupport.ComputeResourceNode;
               // In this pass the host comes straight from the compute resource's host node.
               hs = (Vmomi.HostSystem) ((VmomiSupport.InventoryTreeNode) cr.HostSystemNode).ManagedObject;
            }
            else if (entity is Vmomi.HostSystem)
            {
               hs = entity as Vmomi.HostSystem;
            }
            else
            {
               DisableHostMenu();
               return;
            }

            VmomiSupport.HostSystemNode hn =
               ((VirtualInfrastructure.ManagedObject) hs).Service.Inventory.GetNode((VirtualInfrastructure.ManagedObject) hs) as
               VmomiSupport.HostSystemNode;
            // Unlike the single-host pass, a missing host node here disables the whole menu.
            if (hn == null)
            {
               DisableHostMenu();
               return;
            }
            Vmomi.Host.Capability capability = hn.Capability;
            // No point in checking for privileges on disabled methods; we're
            // just asking permissionsmanager to send us another privilege token.
            // Just say no and save the round-trip.
            VirtualInfrastructure.Utils.ReadOnlySet<VirtualInfrastructure.MethodName> disabledMethods =
               ((VirtualInfrastructure.ManagedObject) hs).Service.PermissionsManager.MethodsDisabledOnEntity(
                  hs);
            Boolean isHostConnected = (hn.ConnectionState == Vmomi.HostSystem.ConnectionState.connected);

            // Capability checks remove items for the whole selection as soon as any one host lacks
            // support or has no capability object.
            if ((capability == null) ||
                (!capability.MaintenanceModeSupported))
            {
               this.contextMenuHost.Items.Remove(this.miHostMaintenance);
            }

            if ((capability == null) ||
                (!capability.StandbySupported))
            {
               this.contextMenuHost.Items.Remove(this.miHostEnterStandby);
               this.contextMenuHost.Items.Remove(this.miHostPowerOn);
            }

            if ((capability == null) ||
                (!capability.ShutdownSupported))
            {
               this.contextMenuHost.Items.Remove(this.miHostShutdown);
            }

            if ((capability == null) ||
                (!capability.RebootSupported))
            {
               this.contextMenuHost.Items.Remove(this.miHostReboot);
            }

            // Each guard skips further privilege calls once an earlier host has already turned the
            // flag false.
            if (canConnect)
            {
               // Connect needs the Reconnect method not to be disabled, the Connection privilege,
               // and a host that is not currently connected. Disconnect below requires the
               // opposite connection state.
               canConnect &= Common.Util.Helper.HasPrivilege(hs,
                   disabledMethods,
                   VmomiSupport.MetaTypes.Vmomi.HostSystem.Reconnect,
                   VmomiSupport.PrivilegeIds.Host.Config.Connection);
               canConnect &= !isHostConnected;
            }

            if (canDisconnect)
            {
               canDisconnect &= Common.Util.Helper.HasPrivilege(hs,
                   disabledMethods,
                   VmomiSupport.MetaTypes.Vmomi.HostSystem.Disconnect,
                   VmomiSupport.PrivilegeIds.Host.Config.Connection);
               canDisconnect &= isHostConnected;
            }

            if (canShutdown)
            {
               canShutdown &= Common.Util.Helper.HasPrivilege(hs,
                   disabledMethods,
                   VmomiSupport.MetaTypes.Vmomi.HostSystem.Shutdown,
                   VmomiSupport.PrivilegeIds.Host.Config.Maintenance);
            }

            if (canReboot)
            {
               canReboot &= Common.Util.Helper.HasPrivilege(hs,
                   disabledMethods,
                   VmomiSupport.MetaTypes.Vmomi.HostSystem.Reboot,
                   VmomiSupport.PrivilegeIds.Host.Config.Maintenance);
            }
            // The removal privilege depends on context: Network on each host under a distributed
            // switch, otherwise Destroy with RemoveHostFromCluster.
            if (canRemove)
            {
               if (mManagedObject is Vmomi.DistributedVirtualSwitch)
               {
                  canRemove &= Common.Util.Helper.CheckPrivilegeOnEntity(hs,
                     VmomiSupport.PrivilegeIds.Host.Config.Network);
               }
               else
               {
                  canRemove &= Common.Util.Helper.HasPrivilege(hs,
                     disabledMethods,
                     VmomiSupport.MetaTypes.Vmomi.ManagedEntity.Destroy,
                     VmomiSupport.PrivilegeIds.Host.Inventory.RemoveHostFromCluster);
               }
            }

            if (canModifyPerm)
            {
               canModifyPerm &= Common.Util.Helper.CheckPrivilegeOnEntity(hs,
                    VmomiSupport.PrivilegeIds.Authorization.ModifyPermissions);
            }

            if (canReconfigureDas)
            {
               canReconfigureDas &= Common.Util.Helper.HasPrivilege(hs,
                  disabledMethods,
                  VmomiSupport.MetaTypes.Vmomi.HostSystem.ReconfigureDAS,
                  VmomiSupport.PrivilegeIds.Host.Config.Connection);
            }

            // The maintenance privilege is checked without method status. The item is then turned
            // off only when both Enter and Exit are disabled, since exactly one of them being
            // disabled just reflects the host's current state.
            if (canMaintenance)
            {
               canMaintenance &= isHostConnected &&
                  Common.Util.Helper.HasPrivilege(hs,
                                           null, // prefetched method status is not available here.
                                           null,
                                           VmomiSupport.PrivilegeIds.Host.Config.Maintenance);

               if (disabledMethods.Contains(VmomiSupport.MetaTypes.Vmomi.HostSystem.EnterMaintenanceMode) &&
                   disabledMethods.Contains(VmomiSupport.MetaTypes.Vmomi.HostSystem.ExitMaintenanceMode))
               {
                  canMaintenance = false;
               }
            }

            if (canExitStandby)
            {
               canExitStandby &= Common.Util.Helper.HasPrivilege(hs,
                     disabledMethods,
                     VmomiSupport.MetaTypes.Vmomi.HostSystem.ExitStandbyMode,
                     VmomiSupport.PrivilegeIds.Host.Config.Maintenance);
            }

            if (canEnterStandby)
            {
               canEnterStandby &= Common.Util.Helper.HasPrivilege(hs,
                     disabledMethods,
                     VmomiSupport.MetaTypes.Vmomi.HostSystem.EnterStandbyMode,
                     VmomiSupport.PrivilegeIds.Host.Config.Maintenance);
            }

            // Only connected hosts count toward rescan, and any one of them with the Storage
            // privilege is enough.
            hasPrivToRescan |= isHostConnected &&
                              Common.Util.Helper.CheckPrivilegeOnEntity(hs,
                                                VmomiSupport.PrivilegeIds.Host.Config.Storage);

            // The first entity fixes the maintenance state: EnterMaintenanceMode being disabled is
            // read as the host already being in maintenance mode, which later selects the Exit
            // label.
            if (entity == mEntities[0])
            {
               inMaintenanceMode = disabledMethods.Contains(VmomiSupport.MetaTypes.Vmomi.HostSystem.EnterMaintenanceMode);
            }
            // A host whose state differs from the first one removes the maintenance item, because
            // one label cannot serve a mixed selection. Example: the first host has Enter
            // disabled, so inMaintenanceMode is true. If a second host has Exit disabled, the
            // second clause is true and the item is removed.
            if ((!inMaintenanceMode &&
                 disabledMethods.Contains(VmomiSupport.MetaTypes.Vmomi.HostSystem.EnterMaintenanceMode)) ||
                (inMaintenanceMode &&
                 disabledMethods.Contains(VmomiSupport.MetaTypes.Vmomi.HostSystem.ExitMaintenanceMode)))
            {
               this.contextMenuHost.Items.Remove(this.miHostMaintenance);
            }

            // Both reporting flags are AND-ed across hosts using the helper's per-host decision.
            canSummaryReport &= Common.Util.Helper.CanEnableHostSummaryReporting(hs);
            canPerfReport &= Common.Util.Helper.CanEnablePerformanceReporting(hs);
         }

         // The reboot separator is dropped whenever the reboot item was removed for lack of
         // capability.
         if (!contextMenuHost.Items.Contains(this.miHostReboot))
         {
            this.contextMenuHost.Items.Remove(this.miHostRebootSep);
         }
         // Connect and disconnect are removed rather than disabled when not allowed, so only the
         // applicable one of the pair normally shows.
         if (!canConnect)
         {
            this.contextMenuHost.Items.Remove(this.miHostConnect);
         }
         if (!canDisconnect)
         {
            this.contextMenuHost.Items.Remove(this.miHostDisconnect);
         }
         miHostShutdown.Enabled = canShutdown;
         miHostReboot.Enabled = canReboot;
         miHostRemove.Enabled = canRemove;
         miHostAddPermission.Enabled = canModifyPerm;
         miHostRescanDatastores.Enabled = hasPrivToRescan;
         
         if (!canReconfigureDas)
         {
            contextMenuHost.Items.Remove(miHostReconfigureDas);
         }

         // The maintenance item's text follows the first host's state, and its enabled state
         // follows the combined flag.
         if (contextMenuHost.Items.Contains(miHostMaintenance))
         {
            miHostMaintenance.Enabled = canMaintenance; 
            if (inMaintenanceMode)
            {
               miHostMaintenance.Text = Common.Localization.Resource.GetString("vpxClient.InventoryContextMenus.ExitMaintenanceMode");
            }
            else
            {
               miHostMaintenance.Text = Common.Localization.Resource.GetString("vpxClient.InventoryContextMenus.EnterMaintenanceMode");
            }
         }
         if (contextMenuHost.Items.Contains(miHostEnterStandby))
         {
            miHostEnterStandby.Enabled = canEnterStandby;
         }
         if (contextMenuHost.Items.Contains(miHostPowerOn))
         {
            miHostPowerOn.Enabled = canExitStandby;
         }
         
         // The maintenance separator is dropped only when connect, disconnect and maintenance are
         // all gone.
         if (!contextMenuHost.Items.Contains(this.miHostConnect) &&
             !contextMenuHost.Items.Contains(this.miHostDisconnect) &&
             !contextMenuHost.Items.Contains(this.miHostMaintenance))
         {
            this.contextMenuHost.Items.Remove(this.miHostMaintenanceSep);
         }
         
         miHostReport.Enabled = canSummaryReport;
         miHostPerfReport.Enabled = canPerfReport;
         // Alarm items are configured by the shared helper, passing no final argument for the host
         // menu.
         SetAlarmContextMenuItems(
            this.contextMenuHost,
            this.miHostAlarm,
            this.miHostAddAlarm,
            miHostEnableAlarmActions,
            miHostDisableAlarmActions,
            null
            );
         // Host-profile management and creation are checked against the root folder, not against
         // the selected hosts.
         miManageHostProfile.Enabled = Common.Util.Helper.CheckPrivilegeOnEntity(VimContext.Service.ServiceInstanceContent.RootFolder, VmomiSupport.PrivilegeIds.Profile.Edit);
         miCreateProfileFromHost.Enabled = Common.Util.Helper.CheckPrivilegeOnEntity(VimContext.Service.ServiceInstanceContent.RootFolder, VmomiSupport.PrivilegeIds.Profile.Create);
         // The apply item checks SystemManagement on the first entity as a HostSystem, which
         // relies on ComputeResourcetoHostsystem having replaced compute resources earlier.
         applyToolStripMenuItem.Enabled = Common.Util.Helper.CheckPrivilegeOnEntity(mEntities[0] as Vmomi.HostSystem, VmomiSupport.PrivilegeIds.Host.Config.SystemManagement);
         // Extension menu items for hosts are appended last, after every built-in item has been
         // decided.
         AddExtensionChildMenus(this.contextMenuHost, ExtensionPoints.Menus.Inventory.Host);
      }

      //disable all objects on HostMenu this method is called on errors in ComputeHostMenu()
      public  void DisableHostMenu()
      {
         // Only the Enabled state is changed; items keep their visibility and text. The error
         // paths in ComputeHostMenu call this before returning.
         foreach (ToolStripItem item in this.contextMenuHost.Items)
         {
            item.Enabled = false;
         }
      }

      /// <summary>
      /// Modifies mEntities in place, so from this point on the shared selection holds hosts
      /// wherever it previously held compute resources. The host is looked up through the
      /// inventory's HostFor indexer.
      /// </summary>
      private void ComputeResourcetoHostsystem()
      {
         for (int i = 0; i < mEntities.Count; i++)
         {
            Vmomi.ComputeResource compute = mEntities[i] as Vmomi.ComputeResource;
            if (compute != null)
            {
               mEntities[i] = compute.Service.Inventory.HostFor[compute];
            }
         }
      }

      /// <summary>
      /// The menu is recomputed on every show, so its state reflects the current selection and
      /// privileges.
      /// </summary>
      public void ShowClusterMenu(System.Drawing.Point pt)
      {
         ComputeClusterMenu();
         contextMenuCluster.Show(this, DoPointToClient(pt));
      }

      /// <summary>
      /// Only the first entity is type-checked. Creation items are checked against the cluster's
      /// resource pool, while edit, remove and rename are checked against the cluster itself.
      /// </summary>
      public void ComputeClusterMenu()
      {
         InitializeComponentEx();

         if (mEntities == null || mEntities.Count == 0)
         {
            DisableClusterMenu();
            return;
         }

         RaiseContextMenuStripEvent("Cluster", this.contextMenuCluster);
         
         SetClusterMenuImages();

         // A selection whose first entity is not a cluster disables the whole menu.
         if (!(mEntities[0] is Vmomi.ClusterComputeResource))
         {
            DisableClusterMenu();
            return;
         }
         
         Vmomi.ClusterComputeResource cluster = (Vmomi.ClusterComputeResource)(mEntities[0]);
         miClusterNewVM.Enabled = Common.Util.Helper.ShowNewVmCommandInCluster(cluster);
         miClusterAddHost.Enabled = Common.Util.Helper.ShowAddHostCommandInCluster(cluster);

         // New resource pools and vApps are created in the cluster's resource pool, so its
         // disabled methods and privileges decide those two items. A cluster without a resource
         // pool disables the menu.
         Vmomi.ResourcePool rp = ((VirtualInfrastructure.ManagedObject) cluster).Service.Inventory.ResourcePoolFor[cluster];
         if (rp == null)
         {
            DisableClusterMenu();
            return;
         }
         
         VirtualInfrastructure.Utils.ReadOnlySet<VirtualInfrastructure.MethodName> disabledMethods = ((VirtualInfrastructure.ManagedObject) rp).Service.PermissionsManager.MethodsDisabledOnEntity(rp);

         miClusterNewResPool.Enabled = Common.Util.Helper.HasPrivilege(rp,
                                                                     disabledMethods,
                                                                     VmomiSupport.MetaTypes.Vmomi.ResourcePool.CreateResourcePool,
                                                                     VmomiSupport.PrivilegeIds.Resource.CreatePool);

         miClusterNewVApp.Enabled = Common.Util.Helper.HasPrivilege(rp,
                                                                     disabledMethods,
                                                                     VmomiSupport.MetaTypes.Vmomi.VirtualApp.CreateVApp,
                                                                     VmomiSupport.PrivilegeIds.VApp.Create);

         miClusterAddAlarm.Enabled = Common.Util.Helper.CheckPrivilegeOnEntity(cluster,
                                       VmomiSupport.PrivilegeIds.Alarm.Create);
          miClusterAddPermission.Enabled = Common.Util.Helper.CheckPrivilegeOnEntity(cluster,
                                       VmomiSupport.PrivilegeIds.Authorization.ModifyPermissions);

         // These three items use privilege checks only, with no method-status set.
         miClusterEditSettings.Enabled = Common.Util.Helper.HasPrivilege(cluster,
                                                                         null, // prefetched method status is not available here.
                                                                         null,
                                                                         VmomiSupport.PrivilegeIds.Host.Inventory.EditCluster);
         miClusterRemove.Enabled = Common.Util.Helper.HasPrivilege(cluster,
                                                                     null, // prefetched method status is not available here.
                                                                     null,
                                                                     VmomiSupport.PrivilegeIds.Host.Inventory.DeleteCluster);
         miClusterRename.Enabled = Common.Util.Helper.HasPrivilege(cluster,
                                                                     null, // prefetched method status is not available here.
                                                                     null,
                                                                     VmomiSupport.PrivilegeIds.Host.Inventory.RenameCluster);

         // Rescan needs exactly one selected cluster that has at least one host anywhere beneath
         // it.
         miClusterRescanDatastores.Enabled = ((mEntities.Count == 1) &&
            (VmomiSupport.Inventory.Utils.AllDescendentsOfType<Vmomi.HostSystem>(cluster).Count > 0));

         // Managing host profiles is checked on the root folder, the same way as in the host menu.
         miManageClusterHostProfile.Enabled = Common.Util.Helper.CheckPrivilegeOnEntity(VimContext.Service.ServiceInstanceContent.RootFolder, VmomiSupport.PrivilegeIds.Profile.Edit); ;
         SetAlarmContextMenuItems(
           this.contextMenuCluster,
           this.miClusterAlarm,
           this.miClusterAddAlarm,
           miClusterEnableAlarmActions,
           miClusterDisableAlarmActions,
           null
           );
         // Extension items for clusters are added after the alarm items are configured.
         AddExtensionChildMenus(this.contextMenuCluster, ExtensionPoints.Menus.Inventory.Cluster);
      }

      public  void DisableClusterMenu()
      {
         foreach (ToolStripItem item in this.contextMenuCluster.Items)
         {
            item.Enabled = false;
         }
      }

      public void ShowPermissionMenu(System.Drawing.Point pt)
      {
         ComputePermissionMenu();
         contextMenuPermission.Show(this, DoPointToClient(pt));
      }

      /// <summary>
      /// Permissions are checked on the context entity in mManagedObject, not on the selected
      /// permission objects.
      /// </summary>
      public void ComputePermissionMenu()
      {
         InitializeComponentEx();

         if (mEntities == null || mEntities.Count == 0)
         {
            DisablePermissionMenu();
            return;
         }

         RaiseContextMenuStripEvent("ContextMenus.Permission", this.contextMenuPermission);
         
         SetPermissionMenuImages();

         Vmomi.ManagedEntity entInstanceView =
           mManagedObject as Vmomi.ManagedEntity;
         // Only a selection whose first entity is a Permission can enable edit or delete.
         if (mEntities[0] is Vmomi.AuthorizationManager.Permission)
         {
            miPermissionEdit.Enabled = Common.Util.Helper.HasPrivilege(entInstanceView,
                                                                     null, // prefetched method status is not available here.
                                                                     null,
                                                                     VmomiSupport.PrivilegeIds.Authorization.ModifyPermissions);
            // Delete also requires a non-null context entity and CanRemoveAcl to accept the entire
            // selection.
            miPermissionDelete.Enabled = (entInstanceView != null) &&
                                       Common.Util.Helper.HasPrivilege(entInstanceView,
                                                                     null, // prefetched method status is not available here.
                                                                     null,
                                                                     VmomiSupport.PrivilegeIds.Authorization.ModifyPermissions) &&
                                       Common.Util.Wizards.Authorization.CanRemoveAcl(entInstanceView,
                                                                     mEntities);
         }
         else
         {
            miPermissionEdit.Enabled = false;
            miPermissionDelete.Enabled = false;
         }
      }

      public void DisablePermissionMenu()
      {
         foreach (ToolStripItem item in this.contextMenuPermission.Items)
         {
            item.Enabled = false;
         }
      }

      public void ShowScheduledTasksMenu(System.Drawing.Point pt)
      {
         ComputeScheduledTaskMenu();
         contextMenuScheduledTasks.Show(this, DoPointToClient(pt));
      }

      /// <summary>
      /// Extension items are added before the type check, so they are present even when the menu is
      /// then disabled because the selection is not a scheduled task.
      /// </summary>
      public void ComputeScheduledTaskMenu()
      {
         InitializeComponentEx();

         if (mEntities == null || mEntities.Count == 0)
         {
            DisableScheduledTasksMenu();
            return;
         }

         RaiseContextMenuStripEvent("ContextMenus.ScheduledTasks", this.contextMenuScheduledTasks);
         
         SetScheduledTasksMenuImages();

         AddExtensionChildMenus(this.contextMenuScheduledTasks, ExtensionPoints.Menus.Inventory.ScheduledTasks);

         // Only the first entity is checked to be a scheduled task, and the decisions below read
         // that task's state and entity.
         if (!(mEntities[0] is Vmomi.Scheduler.ScheduledTaskInfo))
         {
            DisableScheduledTasksMenu();
            return;
         }

         Vmomi.Scheduler.ScheduledTaskInfo scheduledTask = mEntities[0] as Vmomi.Scheduler.ScheduledTaskInfo;
         Boolean isJustOne = (mEntities.Count == 1);

         // Run requires the task not to be running, exactly one selected task, and the Run
         // privilege on the task's entity.
         miScheduledTaskRun.Enabled = scheduledTask.State != Vmomi.TaskInfo.State.running &&
                                       isJustOne &&
                                       Common.Util.Helper.HasPrivilege(scheduledTask.Entity,
                                                                     null, // prefetched method status is not available here.
                                                                     null,
                                                                     VmomiSupport.PrivilegeIds.ScheduledTask.Run);
         // Remove works on a multi-selection, but it checks the running state and Delete privilege
         // of the first task only.
         miScheduledTaskRemove.Enabled = scheduledTask.State != Vmomi.TaskInfo.State.running &&
                                       Common.Util.Helper.HasPrivilege(scheduledTask.Entity,
                                                                     null, // prefetched method status is not available here.
                                                                     null,
                                                                     VmomiSupport.PrivilegeIds.ScheduledTask.Delete);
         // Properties needs the Edit privilege, and even then it is enabled only for a single
         // selection.
         miScheduledTaskProperties.Enabled = Common.Util.Helper.HasPrivilege(scheduledTask.Entity,
                                               null, // prefetched method status is not available here.
                                               null,
                                               VmomiSupport.PrivilegeIds.ScheduledTask.Edit)  ? isJustOne : false;

         // The extension context is switched to the task only when exactly one is selected.
         if (isJustOne)
         {
            VpxClient.Plugins.ScheduledTaskManager.ChangeExtensionsContext(mEntities[0] as Vmomi.Scheduler.ScheduledTaskInfo);
         }
      }

      public  void DisableScheduledTasksMenu()
      {
         // Disables every item in the scheduled-task menu, including extension items already
         // added.
         foreach (ToolStripItem item in this.contextMenuScheduledTasks.Items)
         {
            item.Enabled = false;
         }
      }

      /// <summary>
      /// Recomputes the role menu and then shows it at pt converted to client coordinates.
      /// </summary>
      public void ShowRoleMenu(System.Drawing.Point pt)
      {
         ComputeRoleMenu();
         contextMenuRole.Show(this, DoPointToClient(pt));
      }
   }
}
