/*
 * Decides which role, datastore and distributed-switch context-menu items are shown and enabled,
 * based on the selection in mEntities and the context object in mManagedObject. Each Compute
 * method calls InitializeComponentEx first. It then raises the menu event and sets images, and
 * only after that enables, disables or removes items using privilege checks, methods disabled on
 * the entity and datastore mount state. Extension child menus are added near the end. The
 * datastore path hands host-specific work to DatastoreMenuFixer and to the mount/unmount helpers,
 * which all read host mounts through GetDatastoreHosts. Each Show method computes its menu and
 * then displays it at a point converted by DoPointToClient.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.Vim.Ui.Framework;
using PrivilegeIds = VmomiSupport.PrivilegeIds;
using MethodName = QuabeVia.MethodName;
using ExtensionPoints = EvteTo.VIClient.Plugins2.ExtensionPoints;

namespace VpxClient
{
   public partial class InventoryContextMenus : UserControl, VimInventoryContextMenus2, VimInventoryContextMenus, ManagedVimComponent, VimComponent
   {
      #region Context menu stuff (Role, Datastore, DVS)
      /// <summary>
      /// Every cast below assumes mEntities holds AuthorizationManager.Role objects. All privilege
      /// checks are made against the inventory root, not against the roles themselves.
      /// </summary>
      public void ComputeRoleMenu()
      {
         InitializeComponentEx();

         // Items start disabled, so anything not re-enabled below stays off. With an empty or null
         // selection, only miRoleAdd is reconsidered.
         DisableRoleMenu();

         RaiseContextMenuStripEvent("ContextMenus.Role", this.contextMenuRole);
         SetRoleMenuImages();

         this.AddExtensionChildMenus(this.contextMenuRole, ExtensionPoints.Menus.Inventory.Role);
         Vmomi.ManagedEntity root = VimContext.Service.Inventory.Root.ManagedObject as Vmomi.ManagedEntity;

         this.miRoleAdd.Enabled = VpxClient.Common.Util.Helper.HasPrivilege(root, null, null, PrivilegeIds.Authorization.ModifyRoles);
         if (this.mEntities != null && this.mEntities.Count > 0)
         {
            bool multipleRolesSelected = this.mEntities.Count > 1;
            // Clone needs exactly one non-null role that has at least one privilege.
            this.miRoleClone.Enabled = this.mEntities[0] != null && !multipleRolesSelected && (((Vmomi.AuthorizationManager.Role)this.mEntities[0]).Privilege).Count > 0
               && VpxClient.Common.Util.Helper.HasPrivilege(root, null, null, PrivilegeIds.Authorization.ModifyRoles);
            this.miRoleEditSettings.Enabled = VpxClient.Common.UICommands.Authorization.CanEditRole((Vmomi.AuthorizationManager.Role)this.mEntities[0]) &&
               VpxClient.Common.Util.Helper.HasPrivilege(root, null, null, PrivilegeIds.Authorization.ModifyRoles) && !multipleRolesSelected;
            this.miRoleRename.Enabled = VpxClient.Common.UICommands.Authorization.CanRenameRole((Vmomi.AuthorizationManager.Role)this.mEntities[0]) &&
               VpxClient.Common.Util.Helper.HasPrivilege(root, null, null, PrivilegeIds.Authorization.ModifyRoles) && !multipleRolesSelected;
            bool deleteRole = false;
            // deleteRole ends true only if every selected role passes CanDeleteRole, and the loop
            // stops at the first one that fails. Example: with three roles where the second fails,
            // the result is false and the third is never checked.
            foreach(Vmomi.AuthorizationManager.Role role in mEntities)
            {
               deleteRole = VpxClient.Common.UICommands.Authorization.CanDeleteRole(role);
               if(!deleteRole)
                  break;
            }
            this.miRoleRemove.Enabled = deleteRole && VpxClient.Common.Util.Helper.HasPrivilege(root, null, null, PrivilegeIds.Authorization.ModifyRoles);
         }
      }

      public void DisableRoleMenu()
      {
         foreach (ToolStripItem tsi in this.contextMenuRole.Items)
            tsi.Enabled = false;
      }

      /// <summary>
      /// accessible is passed through. When it is false, ComputeDatastoreMenu disables refresh,
      /// rename, maintenance mode, browse and unmount.
      /// </summary>
      public void ShowDatastoreMenu(Point pt, bool accessible)
      {
         ComputeDatastoreMenu(accessible);
         this.contextMenuDatastore.Show(this, DoPointToClient(pt));
      }

      public void ComputeDatastoreMenu(bool accessible)
      {
         InitializeComponentEx();

         // If the selection is empty or holds anything that is not a Datastore, every item is
         // disabled and no item is removed.
         if (mEntities == null || mEntities.Count == 0)
         {
            DisableDatastoreMenu();
            return;
         }
         foreach (object o in mEntities)
         {
            if (!(o is Vmomi.Datastore))
            {
               DisableDatastoreMenu();
               return;
            }
         }
         // When the context is a virtual machine, this is false and a set of items is disabled at
         // the very end, after extension menus are added.
         bool addAlarms = this.mManagedObject is Vmomi.VirtualMachine ? false : true;
         SetAlarmContextMenuItems(contextMenuDatastore, this.miDatastoreAlarm, this.miDatastoreAddAlarm, this.miDatastoreEnableAlarmActions,
            this.miDatastoreDisableAlarmActions, this.miDatastoreAlarmSeparator);

         RaiseContextMenuStripEvent("Datastore", this.contextMenuDatastore);
         SetDatastoreMenuImages();

         VpxClientCommon.DatastoreList.DatastoreItemInfo dsInfo = null;
         Vmomi.Host.DiskPartitionInfoArray arrDiskPartitions = null;
         // Each property read is guarded separately, so one failure does not lose the other. A
         // null dsInfo skips the summary accessibility check below and removes Properties in
         // DatastoreMenuFixer; arrDiskPartitions is only passed on as click data.
         try
         {
            dsInfo = mVimContext.Data.Properties<VpxClientCommon.DatastoreList.DatastoreItemInfo>();
         }
         catch (Exception)
         {
            //Ignore.  Datastore cannot be accessed
         }
         try
         {
            arrDiskPartitions = mVimContext.Data.Properties<Vmomi.Host.DiskPartitionInfoArray>();
         }
         catch (Exception)
         {
            //Ignore.  Datastore cannot be accessed
         }
         // Multi-selection: browse, rename and properties are disabled and mount is removed.
         // Unmount and delete are then chosen as alternatives.
         if (this.mEntities.Count > 1)
         {
            this.miDatastoreBrowse.Enabled = false;
            this.miDatastoreRename.Enabled = false;
            this.miDatastoreProperties.Enabled = false;
            this.contextMenuDatastore.Items.Remove(this.miDatastoreMount);
            bool shouldUnmountVMFSDatastore = false;
            // If any selected datastore is neither NAS nor force-mounted VMFS, unmount is removed
            // and delete kept. Example: one NFS plus one plain VMFS datastore gives true, so
            // unmount and its separator go.
            foreach (Vmomi.ManagedEntity me in mEntities)
            {
               if (!CheckIfNASDatastore(me as Vmomi.Datastore) && !CheckIfForcedMountVMFSDatastore(me as Vmomi.Datastore))
               {
                  shouldUnmountVMFSDatastore = true;
                  break;
               }
            }
            if (shouldUnmountVMFSDatastore)
            {
               this.contextMenuDatastore.Items.Remove(this.miDatastoreUnmount);
               this.contextMenuDatastore.Items.Remove(this.miDatastoreUnmountSep);
            }
            else
            {
               // Every datastore is NAS or force-mounted, so delete is removed and unmount enabled
               // here. Unmount is then ANDed with CanRemoveDatastore further down.
               this.contextMenuDatastore.Items.Remove(this.miDatastoreDelete);
               this.contextMenuDatastore.Items.Remove(this.miDatastoreUnmountSep);
               this.miDatastoreUnmount.Enabled = true;
            }
         }
         else
         {
            Vmomi.ManagedEntity me = this.mEntities[0] as Vmomi.ManagedEntity;
            if (me != null)
            {
               if (me is Vmomi.Datastore)
               {
                  Vmomi.Datastore ds = (Vmomi.Datastore)me;
                  // NAS or force-mounted: mount, delete and the separator are removed. Unmount is
                  // decided by the EnableDatastoreUnmount overload that matches the context,
                  // either one host or all hosts of the datastore.
                  if (CheckIfNASDatastore(ds) || CheckIfForcedMountVMFSDatastore(ds))
                  {
                     this.contextMenuDatastore.Items.Remove(this.miDatastoreMount);
                     this.contextMenuDatastore.Items.Remove(this.miDatastoreDelete);
                     this.contextMenuDatastore.Items.Remove(this.miDatastoreUnmountSep);
                     if (this.mManagedObject is Vmomi.HostSystem)
                     {
                        this.miDatastoreUnmount.Enabled = EnableDatastoreUnmount((Vmomi.HostSystem)this.mManagedObject, ds);
                     }
                     else
                     {
                        miDatastoreUnmount.Enabled = EnableDatastoreUnmount(ds);
                     }
                  }
                  else if (this.mManagedObject is Vmomi.HostSystem)
                  {
                     Vmomi.HostSystem host = (Vmomi.HostSystem)this.mManagedObject;
                     if (!CanUnmountDatastoreFromSingleHost(ds, host))
                     {
                        this.contextMenuDatastore.Items.Remove(this.miDatastoreUnmount);
                     }
                     if (!CanMountDatastoreToSingleHost(ds, host))
                     {
                        this.contextMenuDatastore.Items.Remove(this.miDatastoreMount);
                     }
                  }
                  else
                  {
                     // When the context is not a host, an item is kept if at least one host of the
                     // datastore qualifies.
                     if (!CanUnmountDatastoreFromAnyHost(ds))
                     {
                        this.contextMenuDatastore.Items.Remove(this.miDatastoreUnmount);
                     }
                     if (!CanMountDatastoreToAnyHost(ds))
                     {
                        this.contextMenuDatastore.Items.Remove(this.miDatastoreMount);
                     }
                  }
               }
               this.miDatastoreBrowse.Enabled = VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(me, VmomiSupport.PrivilegeIds.Datastore.Browse);
               // Rename is ANDed with its current state, but Browse is overwritten from the
               // privilege alone.
               this.miDatastoreRename.Enabled = this.miDatastoreRename.Enabled && VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(me, VmomiSupport.PrivilegeIds.Datastore.Rename);
            }
         }
         if (mSingleHost)
         {
            this.contextMenuDatastore.Items.Remove(this.miDatastoreAssignCapability);
         }
         else
         {
            // Assigning capabilities needs both the storage-policy view and update privileges on
            // the service.
            this.miDatastoreAssignCapability.Enabled = VpxClient.StoragePBM.StoragePbmUtil.HasViewPrivilege(mVimContext.Service) && VpxClient.StoragePBM.StoragePbmUtil.HasUpdatePrivilege(mVimContext.Service);
         }
         SetMaintenanceModeContextMenuItem();
         // The CanRemoveDatastore result limits unmount here and is assigned directly to delete
         // further down.
         bool isEnabled = VpxClient.Common.Util.Helper.CanRemoveDatastore(mEntities, true);
         this.miDatastoreUnmount.Enabled = this.miDatastoreUnmount.Enabled && isEnabled;

         // Either the summary or the caller's flag can mark the datastore inaccessible. Delete is
         // set after this block, so it is not affected by it.
         if ((dsInfo != null && !dsInfo.summary.Accessible) || !accessible)
         {
            this.miDatastoreRefresh.Enabled = false;
            this.miDatastoreRename.Enabled = false;
            this.miDatastoreMaintenanceMode.Enabled = false;
            this.miDatastoreBrowse.Enabled = false;
            this.miDatastoreUnmount.Enabled = false;
         }

         this.miDatastoreDelete.Enabled = isEnabled;
         // The properties item only survives in a host context, and only if DatastoreMenuFixer
         // keeps it.
         if (this.mManagedObject is Vmomi.HostSystem)
            DatastoreMenuFixer(dsInfo, arrDiskPartitions);
         else
         {
            this.contextMenuDatastore.Items.Remove(this.miDatastorePropertiesSep);
            this.contextMenuDatastore.Items.Remove(this.miDatastoreProperties);
         }

         this.AddExtensionChildMenus(this.contextMenuDatastore, ExtensionPoints.Menus.Inventory.Datastore);
         // These disables run after extension menus are added, so for a virtual-machine context
         // they override every earlier decision for these items.
         if (addAlarms == false)
         {
            miDatastoreAddAlarm.Enabled = false;
            miDatastoreDisableAlarmActions.Enabled = false;
            miDatastoreRefresh.Enabled = false;
            miDatastoreMaintenanceMode.Enabled = false;
            miDatastoreRename.Enabled = false;
            miDatastoreDelete.Enabled = false;
         }

         // In a single-host inventory the popout item is removed. A null context keeps it.
         if (this.mManagedObject != null && this.mManagedObject.Service.Inventory.IsSingleHost)
            this.contextMenuDatastore.Items.Remove(this.miPopoutDatastore);
      }
      /// <summary>
      /// Works out whether the maintenance-mode item appears and whether it offers enter or exit.
      /// enterDisabled set means remove the item. exitDisabled stays true until some datastore
      /// allows EnterMaintenanceMode. isSDRSAutomationDisabled is cleared when a datastore allows
      /// only exit.
      /// </summary>
      private void SetMaintenanceModeContextMenuItem()
      {
         bool enterDisabled = false, exitDisabled = true;
         bool isSDRSAutomationDisabled = true;
         foreach (Vmomi.ManagedEntity me in mEntities)
         {
            Vmomi.Datastore datastore = me as Vmomi.Datastore;
            if (datastore != null)
            {
               QuabeVia.Utils.ReadOnlySet<MethodName> disabledMethods = datastore.Service.PermissionsManager.MethodsDisabledOnEntity(datastore);
               // isContinue is true when ExitMaintenanceMode is not disabled on this datastore.
               bool isContinue = !disabledMethods.Contains(VmomiSupport.MetaTypes.Vmomi.Datastore.ExitMaintenanceMode);

               if (Common.Util.Helper.ShowMaintenanceModeInDatastore(datastore) || isContinue)
               {
                  bool isExitEnterDisabled = !disabledMethods.Contains(VmomiSupport.MetaTypes.Vmomi.Datastore.EnterMaintenanceMode);
                  // Enter is allowed here, so exitDisabled is cleared and the item keeps its
                  // default text.
                  if (isExitEnterDisabled)
                  {
                     isSDRSAutomationDisabled = (isSDRSAutomationDisabled) && (true);
                     exitDisabled = false;
                  }
                  else if (isContinue)
                  {
                     // Enter is disabled but exit is allowed, which points the item toward exit.
                     isSDRSAutomationDisabled = false;
                     exitDisabled = exitDisabled;
                  }
                  else
                  {
                     // Both methods are disabled, so the item is removed and the remaining
                     // datastores are not examined.
                     enterDisabled = true;
                     break;
                  }
               }
               else
               {
                  // The helper hides maintenance mode and exit is disabled, so the item is
                  // removed.
                  enterDisabled = true;
                  break;
               }
            }
         }
         // Example: one datastore that allows enter gives exitDisabled false and this flag true,
         // so the item stays with its default text. Two such datastores make this flag false, so
         // the test below removes the item.
         isSDRSAutomationDisabled &= (mEntities.Count == 1);
         if (mSingleHost || (!isSDRSAutomationDisabled && !exitDisabled) || enterDisabled)
         {
            this.contextMenuDatastore.Items.Remove(this.miDatastoreMaintenanceMode);
            this.contextMenuDatastore.Items.Remove(this.miDatastoreMaintenanceModeSep);
         }
         else
         {
            this.miDatastoreMaintenanceMode.Enabled = true;
            // No datastore allowed enter. Example: a single datastore with enter disabled and exit
            // allowed ends here, and the item is relabelled and tagged so a click runs exit.
            if (exitDisabled)
            {
               miDatastoreMaintenanceMode.Text = Common.Localization.Resource.GetString("vpxClient.InventoryContextMenus.SDRS.ExitMaintenanceMode");
               miDatastoreMaintenanceMode.SetClickHandlerDataItem("dsexitmaintenance", true);
            }
         }
      }

      /// <summary>
      /// NAS means the inventory node's type is exactly "NFS" or "CIFS". A null datastore or a
      /// missing node gives false.
      /// </summary>
      private bool CheckIfNASDatastore(Vmomi.Datastore datastore)
      {
         bool isNASDatastore = false;
         if (datastore != null)
         {
            VmomiSupport.DatastoreNode dsInfo = (VmomiSupport.DatastoreNode)datastore.Service.Inventory.GetNode(datastore);
            if (dsInfo != null)
            {
               isNASDatastore = dsInfo.DatastoreType == "NFS";
               if (!isNASDatastore)
                  isNASDatastore = dsInfo.DatastoreType == "CIFS";
            }
         }
         return isNASDatastore;
      }

      /// <summary>
      /// True only when the node's info is VMFS info whose Vmfs.ForceMountedInfo is set.
      /// </summary>
      private bool CheckIfForcedMountVMFSDatastore(Vmomi.Datastore datastore)
      {
         bool isForcedmountedDatastore = false;
         if (datastore != null)
         {
            VmomiSupport.DatastoreNode dsInfo = (VmomiSupport.DatastoreNode)datastore.Service.Inventory.GetNode(datastore);
            Vmomi.Datastore.Info info = dsInfo.Info;
            isForcedmountedDatastore = info != null && info is Vmomi.Host.VmfsDatastoreInfo
               && ((Vmomi.Host.VmfsDatastoreInfo)info).Vmfs.ForceMountedInfo != null;
         }
         return isForcedmountedDatastore;
      }

      /// <summary>
      /// Looks for the mount entry whose Key is this host. The result is true only if that host is
      /// mount-capable, holds MountVmfsVolume and the mount is explicitly unmounted. A null Mounted
      /// counts as mounted, so it gives false.
      /// </summary>
      private bool CanMountDatastoreToSingleHost(Vmomi.Datastore datastore, Vmomi.HostSystem host)
      {
         Vmomi.Datastore.HostMountArray hostMounts = VpxClient.Common.UiCommands.Datastore.GetDatastoreHosts(datastore);
         if (null == hostMounts)
         {
            return false;
         }
         foreach (Vmomi.Datastore.HostMount hostMount in hostMounts)
         {
            if (host == hostMount.Key)
            {
               if (!VpxClient.Common.Util.Helper.IsVmfsDatastoreMountCapable(hostMount.Key))
               {
                  return false;
               }
               // Without the privilege, the loop continues and ends with false unless another
               // entry matches the host.
               if (VpxClient.Common.Util.Helper.HostHasStoragePrivilege(hostMount.Key, VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.MountVmfsVolume))
               {
                  return !(hostMount.MountInfo.Mounted != null ? (bool)hostMount.MountInfo.Mounted : true);
               }
            }
         }
         return false;
      }

      /// <summary>
      /// True at the first host that is mount-capable, has MountVmfsVolume and has the datastore
      /// explicitly unmounted.
      /// </summary>
      private bool CanMountDatastoreToAnyHost(Vmomi.Datastore datastore)
      {
         Vmomi.Datastore.HostMountArray hostMounts = VpxClient.Common.UiCommands.Datastore.GetDatastoreHosts(datastore);
         if (null == hostMounts)
         {
            return false;
         }
         foreach (Vmomi.Datastore.HostMount hostMount in hostMounts)
         {
            if (VpxClient.Common.Util.Helper.IsVmfsDatastoreMountCapable(hostMount.Key) &&
               VpxClient.Common.Util.Helper.HostHasStoragePrivilege(hostMount.Key, VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.MountVmfsVolume) &&
               !(hostMount.MountInfo.Mounted != null ? (bool)hostMount.MountInfo.Mounted : true))
            {
               return true;
            }
         }
         return false;
      }

      /// <summary>
      /// Mirror of the mount check: a null Mounted counts as mounted, so a capable, privileged host
      /// gives true.
      /// </summary>
      private bool CanUnmountDatastoreFromSingleHost(Vmomi.Datastore datastore, Vmomi.HostSystem host)
      {
         Vmomi.Datastore.HostMountArray hostMounts = VpxClient.Common.UiCommands.Datastore.GetDatastoreHosts(datastore);
         if (null == hostMounts)
         {
            return false;
         }
         foreach (Vmomi.Datastore.HostMount hostMount in hostMounts)
         {
            if (host == hostMount.Key)
            {
               if (!VpxClient.Common.Util.Helper.IsVmfsDatastoreMountCapable(hostMount.Key))
               {
                  return false;
               }
               if (VpxClient.Common.Util.Helper.HostHasStoragePrivilege(host, VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.UnmountVmfsVolume))
               {
                  return hostMount.MountInfo.Mounted != null ? (bool)hostMount.MountInfo.Mounted : true;
               }
            }
         }
         return false;
      }

      /// <summary>
      /// True at the first host that is capable, holds UnmountVmfsVolume and has the datastore
      /// mounted or unknown.
      /// </summary>
      private bool CanUnmountDatastoreFromAnyHost(Vmomi.Datastore datastore)
      {
         Vmomi.Datastore.HostMountArray hostMounts = VpxClient.Common.UiCommands.Datastore.GetDatastoreHosts(datastore);
         if (null == hostMounts)
         {
            return false;
         }
         foreach (Vmomi.Datastore.HostMount hostMount in hostMounts)
         {
            if (VpxClient.Common.Util.Helper.IsVmfsDatastoreMountCapable(hostMount.Key) &&
               VpxClient.Common.Util.Helper.HostHasStoragePrivilege(hostMount.Key, VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.UnmountVmfsVolume) &&
               (hostMount.MountInfo.Mounted != null ? (bool)hostMount.MountInfo.Mounted : true))
            {
               return true;
            }
         }
         return false;
      }

      /// <summary>
      /// Uses the first host mount as the representative host and falls back to checking all hosts.
      /// A null or empty mount list gives false.
      /// </summary>
      private bool EnableDatastoreUnmount(Vmomi.Datastore datastore)
      {
         Vmomi.Datastore.HostMountArray hostMounts = VpxClient.Common.UiCommands.Datastore.GetDatastoreHosts(datastore);
         return null != hostMounts && hostMounts.Count > 0 && (EnableDatastoreUnmount(hostMounts[0].Key, datastore) || CanUnmountDatastoreFromAnyHost(datastore));
      }

      /// <summary>
      /// NAS datastores always qualify. Others qualify when force-mounted or unmountable from this
      /// host.
      /// </summary>
      private bool EnableDatastoreUnmount(Vmomi.HostSystem host, Vmomi.Datastore datastore)
      {
         bool shouldUnmountDS = false;
         if (CheckIfNASDatastore(datastore))
         {
            shouldUnmountDS = true;
         }
         else
         {
            shouldUnmountDS = CheckIfForcedMountVMFSDatastore(datastore) || CanUnmountDatastoreFromSingleHost(datastore, host);
         }
         return shouldUnmountDS;
      }

      /// <summary>
      /// Runs only in a host context and returns early if the host has no inventory node. Most
      /// decisions here hinge on the host's Host.Config.Storage privilege.
      /// </summary>
      private void DatastoreMenuFixer(VpxClientCommon.DatastoreList.DatastoreItemInfo dsInfo, Vmomi.Host.DiskPartitionInfoArray arrDiskPartitions)
      {
         VmomiSupport.HostSystemNode hostNode = (VmomiSupport.HostSystemNode)this.mManagedObject.Service.Inventory.GetNode(this.mManagedObject);
         if (null == hostNode)
            return;

         VpxDebug.Assert(this.mManagedObject is Vmomi.HostSystem);

         bool showEditDS = VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(this.mManagedObject as Vmomi.ManagedEntity, PrivilegeIds.Host.Config.Storage);

         // On legacy hosts delete is removed. Otherwise delete, mount and unmount are assigned
         // from showEditDS, replacing values set earlier in ComputeDatastoreMenu, and each carries
         // the host as click data.
         if (hostNode.IsLegacy)
            this.contextMenuDatastore.Items.Remove(this.miDatastoreDelete);
         else
         {
            this.miDatastoreDelete.Enabled = showEditDS;
            this.miDatastoreMount.Enabled = showEditDS;
            this.miDatastoreUnmount.Enabled = showEditDS;

            this.miDatastoreDelete.SetClickHandlerDataItem("dataStoreHostSystem", this.mManagedObject as Vmomi.HostSystem);
            this.miDatastoreMount.SetClickHandlerDataItem("dataStoreHostSystem", this.mManagedObject as Vmomi.HostSystem);
            this.miDatastoreUnmount.SetClickHandlerDataItem("dataStoreHostSystem", this.mManagedObject as Vmomi.HostSystem);
         }

         // Properties is kept for a single selection only when the host is connected and not
         // legacy. The datastore must also be VMFS with mount info present, accessible and
         // mounted, where a null value counts as true.
         if (this.mEntities.Count == 1)
         {
            this.miDatastoreProperties.Enabled = showEditDS;
            if (   hostNode.ConnectionState == Vmomi.HostSystem.ConnectionState.connected
                && !hostNode.IsLegacy
                && (dsInfo != null) && (dsInfo.fsv != null)
                && (dsInfo.fsv.Type == "VMFS")
                && (dsInfo.mountInfo != null)
                && (dsInfo.mountInfo.Accessible != null ? (bool)dsInfo.mountInfo.Accessible : true)
                && (dsInfo.mountInfo.Mounted != null ? (bool)dsInfo.mountInfo.Mounted : true))
            {
               this.miDatastoreProperties.SetClickHandlerDataItem("dsInfo", dsInfo);
               this.miDatastoreProperties.SetClickHandlerDataItem("dataStoreHostSystem", this.mManagedObject as Vmomi.HostSystem);
               this.miDatastoreProperties.SetClickHandlerDataItem("arrDiskPartitions", arrDiskPartitions);
            }
            else
            {
               this.contextMenuDatastore.Items.Remove(this.miDatastorePropertiesSep);
               this.contextMenuDatastore.Items.Remove(this.miDatastoreProperties);
            }
         }

         // A disconnected host disables browse, delete and unmount. This runs last in the method,
         // so it wins over the assignments above.
         if (hostNode.ConnectionState != Vmomi.HostSystem.ConnectionState.connected)
         {
            this.miDatastoreBrowse.Enabled = false;

            this.miDatastoreDelete.Enabled = false;

            this.miDatastoreUnmount.Enabled = false;
         }

      }

      public void DisableDatastoreMenu()
      {
         foreach (ToolStripItem tsi in this.contextMenuDatastore.Items)
            tsi.Enabled = false;
      }

      public void ShowDVSMenu(Point pt)
      {
         ComputeDVSMenu();
         this.contextMenuDVS.Show(this, DoPointToClient(pt));
      }

      /// <summary>
      /// Only the first entity is type-checked, and every item is computed from mEntities[0]. Each
      /// item needs its vSphere method to be absent from the entity's disabled set and its helper
      /// to allow it. Reconfigure gates four items.
      /// </summary>
      public void ComputeDVSMenu()
      {
         InitializeComponentEx();

         if (mEntities == null || mEntities.Count == 0)
         {
            DisableDVSMenu();
            return;
         }
         if (!(mEntities[0] is Vmomi.DistributedVirtualSwitch))
         {
            DisableDVSMenu();
            return;
         }

         RaiseContextMenuStripEvent("DistributedVirtualSwitch", this.contextMenuDVS);
         SetDVSMenuImages();
         Vmomi.ManagedEntity me = mEntities[0] as Vmomi.ManagedEntity;
         QuabeVia.Utils.ReadOnlySet<MethodName> disabledMethods =
            ((QuabeVia.ManagedObject)me).Service.PermissionsManager.MethodsDisabledOnEntity(me);

         this.miDVSCreatePortGroup.Enabled = !disabledMethods.Contains(VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.AddPortgroups) && VpxClient.Common.Util.Helper.ShowCreateDVPortGroupCommandInDVS(me);
         this.miDVSManagePortGroups.Enabled = !disabledMethods.Contains(VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.Reconfigure) && VpxClient.Common.Util.Helper.ShowManageDVPortGroupCommandInDvs(me);
         this.miDVSAddHost.Enabled = !disabledMethods.Contains(VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.Reconfigure) && VpxClient.Common.Util.Helper.ShowAddHostCommandInDVS(me);
         this.miDVSManageHosts.Enabled = !disabledMethods.Contains(VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.Reconfigure) && VpxClient.Common.Util.Helper.ShowManageHostCommandInDVS(me);
         this.miDVSEditProperties.Enabled = !disabledMethods.Contains(VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.Reconfigure) && VpxClient.Common.Util.Helper.ShowEditCommandInDVS(me);
         this.miDVSRemove.Enabled = !disabledMethods.Contains(VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.Destroy) && VpxClientCommon.Util.Helper.ShowRemoveCommandInDVS(me);
         this.miDVSRename.Enabled = !disabledMethods.Contains(VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.Rename) && VpxClientCommon.Util.Helper.ShowRenameCommandInDVS(me);
         // Alarm items are set after the command items, and extension menus are added last.
         SetAlarmContextMenuItems(this.contextMenuDVS, this.miDVSAlarm, this.miDVSAddAlarm, this.miDVSEnableAlarmActions,
            this.miDVSDisableAlarmActions, this.miDVSAlarmSeparator);
         this.AddExtensionChildMenus(this.contextMenuDVS, ExtensionPoints.Menus.Inventory.DVS);
      }

      public void DisableDVSMenu()
      {
         foreach (ToolStripItem tsi in this.contextMenuDVS.Items)
            tsi.Enabled = false;
      }

      public void ShowNetworkMenu(Point pt, string networkName)
      {
         // For a virtual-machine context the network menu is neither computed nor shown.
         if(this.mManagedObject is Vmomi.VirtualMachine)
            return;
         ComputeNetworkMenu(networkName);
         this.contextMenuNetwork.Show(this, DoPointToClient(pt));
      }
      #endregion
   }
}
