/*
 * Builds the WinForms context menus for network, alarm and storage pod selections from the
 * selected entities in mEntities and the context object mManagedObject. Each Compute method first
 * rebuilds the designer components through InitializeComponentEx. It then returns early, or
 * disables the whole menu, when the selection doesn't fit; otherwise it raises the menu-strip
 * event, sets images, and enables or removes items by entity type and privilege checks. The Show
 * methods compute a menu and display it at a screen point converted to client coordinates.
 * Extension menus are appended at the end of network and storage pod computation and removed again
 * by the next rebuild.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VmomiSupport;
using QuabeVia;
using QuabeVia.Utils;
using EvteTo.Vim.Ui.Framework;
using EvteTo.CustomControls;
using VpxClient.Common.Util;

namespace VpxClient {
   public partial class InventoryContextMenus : UserControl,
                                                VimInventoryContextMenus2 {
      /// <summary>
      /// Perform the computation of the network context menu
      /// </summary>
      public void ComputeNetworkMenu(string networkName) {
         // The component needs initialization, because it may have
         // been reinitialized in the case it's a virtual nic subtab
         InitializeComponentEx();

         // With no selection the freshly initialized network menu is left as it is, unlike the
         // alarm and storage pod menus, which are disabled.
         if (mEntities == null || mEntities.Count == 0) {
            return;
         }
         // This is the default extension point; it is replaced by the port group one when the
         // single selected entity is a distributed port group.
         string extensionPoint = EvteTo.VIClient.Plugins2.ExtensionPoints.Menus.Inventory.Network;

         // Alarm items are set up before the type-specific logic, so the legacy network branch can
         // still remove the alarm item and its separator afterwards.
         SetAlarmContextMenuItems(contextMenuNetwork, miNetworkAlarm, miNetworkAddAlarm,
                                  miNetworkEnableAlarmActions, miNetworkDisableAlarmActions,
                                  miNetworkAlarmSeparator);

         RaiseContextMenuStripEvent("Network", contextMenuNetwork);

         { SetNetworkMenuImages(); }

         // Multiple selection is only handled under a distributed switch. The assert is a debug
         // check, so any other multiple selection leaves the items as initialized.
         if (mEntities.Count > 1) {
            VpxDebug.Assert(mManagedObject is Vmomi.DistributedVirtualSwitch,
                            "Multiple selection of legacy networks is not supported");
            if (mManagedObject is Vmomi.DistributedVirtualSwitch) {
               miNetworkProperties.Enabled = false;

               // This becomes the AND of ModifyPermissions over every selected port group. After
               // one failure the remaining checks are skipped; for example, if the second of three
               // groups fails, the third is never checked and Add Permission is disabled.
               bool fEnabled = true;
               foreach (Vmomi.ManagedEntity mpg in mEntities) {
                  VpxDebug.Assert(mpg is Vmomi.Dvs.DistributedVirtualPortgroup,
                                  "Distributed port group is expected");
                  if (fEnabled) {
                     fEnabled &= Common.Util.Helper.CheckPrivilegeOnEntity(mpg, VmomiSupport.PrivilegeIds.Authorization.ModifyPermissions);
                  }
               }
               miNetworkAddPermission.Enabled = fEnabled;
            }
         } else {
            // The context object is preferred, with the first selected entity as fallback; it is
            // only used to detect whether the menu is shown under a host.
            var vpsD = (mManagedObject != null)
                             ? mManagedObject as Vmomi.ManagedEntity
                             : mEntities[0] as Vmomi.ManagedEntity;
            var dvPg = mEntities[0] as Vmomi.Dvs.DistributedVirtualPortgroup;

            if (dvPg != null) {
               extensionPoint = EvteTo.VIClient.Plugins2.ExtensionPoints.Menus.Inventory.DVPortGroup;
               ComputeDVPgSpecificMenu(dvPg);
               // Under a host, Remove and Properties stay disabled whatever
               // ComputeDVPgSpecificMenu decided; &= keeps a false result from that method.
               miNetworkRemove.Enabled &= !(vpsD is Vmomi.HostSystem);
               miNetworkProperties.Enabled &= !(vpsD is Vmomi.HostSystem);
            } else {
               // !DVPg

               // Remove Legacy Network specific menu items
               contextMenuNetwork.Items.Remove(miNetworkRemove);
               contextMenuNetwork.Items.Remove(miNetworkAlarm);
               contextMenuNetwork.Items.Remove(miNetworkAlarmSeparator);
               // For a legacy network, Properties survives only when viewed under a host and
               // ShowNetworkPropertyChecker keeps it.
               if (vpsD is Vmomi.HostSystem) {
                  ShowNetworkPropertyChecker(vpsD as Vmomi.HostSystem, networkName);
               } else {
                  contextMenuNetwork.Items.Remove(miNetworkProperties);
               }
            }
         }
         //Remove the popout item from network tab when connected to host
         if (mManagedObject != null && mManagedObject.Service.Inventory.IsSingleHost) {
            contextMenuNetwork.Items.Remove(miNetworkPopout);
            if (!contextMenuNetwork.Items.Contains(miNetworkRemove)) {
               contextMenuNetwork.Items.Remove(miNetworkSettingsSeparator);
            }
         }
         // Extension items are added last, after all built-in items have been removed or enabled.
         AddExtensionChildMenus(contextMenuNetwork, extensionPoint);
      }

      /// <summary>
      /// Each item is enabled only when the permissions manager does not disable the matching
      /// method and the helper also allows the command.
      /// </summary>
      private void ComputeDVPgSpecificMenu(Vmomi.Dvs.DistributedVirtualPortgroup dvPg) {
         ReadOnlySet<MethodName> disabledMethods = dvPg.Service.PermissionsManager.MethodsDisabledOnEntity(dvPg);
         miNetworkRemove.Enabled = !disabledMethods.Contains(VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.Destroy)
                                         && VpxClientCommon.Util.Helper.ShowRemoveCommandInDVPortGroup(dvPg);

         miNetworkProperties.Enabled = !disabledMethods.Contains(VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.Reconfigure)
                                         && Common.Util.Helper.ShowEditCommandInDVPortGroup(dvPg);
      }

      /// <summary>
      /// Keeps Properties only for a non-legacy, connected host on which the user holds the network
      /// configuration privilege. In that case it stores the host and network name as click handler
      /// data. A missing host node returns early, leaving the item in place without that data.
      /// </summary>
      private void ShowNetworkPropertyChecker(Vmomi.HostSystem networkHostSystem, string networkName) {
         VmomiSupport.HostSystemNode hostNode = (VmomiSupport.HostSystemNode) networkHostSystem.Service.Inventory.GetNode(networkHostSystem);
         if (hostNode == null) {
            return;
         }
         if (hostNode.IsLegacy) {
            contextMenuNetwork.Items.Remove(miNetworkProperties);
            return;
         }
         if (hostNode.ConnectionState == Vmomi.HostSystem.ConnectionState.connected) {
            if (!Common.Util.Helper.CheckPrivilegeOnEntity(networkHostSystem, VmomiSupport.PrivilegeIds.Host.Config.Network)) {
               contextMenuNetwork.Items.Remove(miNetworkProperties);
               return;
            }
            miNetworkProperties.SetClickHandlerDataItem("networkHostSystem", networkHostSystem);
            miNetworkProperties.SetClickHandlerDataItem("networkName", networkName);
         } else {
            contextMenuNetwork.Items.Remove(miNetworkProperties);
         }
      }

      /// <summary>
      /// Disables every top-level item of the network menu.
      /// </summary>
      public void DisableNetworkMenu() {
         foreach (ToolStripItem menuItem in contextMenuNetwork.Items) {
            menuItem.Enabled = false;
         }
      }

      public void ShowAlarmMenu(Point pt, bool renameEnabled) {
         ComputeAlarmMenu(renameEnabled);
         contextMenuAlarm.Show(this, DoPointToClient(pt));
      }

      public void ComputeAlarmMenu(bool renameEnabled) {
         // The component needs initialization, because it may have
         // been reinitialized in the case it's a virtual nic subtab
         InitializeComponentEx();

         if (mEntities == null || mEntities.Count == 0) {
            DisableAlarmMenu();
            return;
         }

         RaiseContextMenuStripEvent("ContextMenus.Alarm", contextMenuAlarm);

         { SetAlarmMenuImages(); }

         // Only the first selected entity is type-checked.
         if (!(mEntities[0] is Vmomi.Alarm.AlarmInfo)) {
            DisableAlarmMenu();
            return;
         }

         // A standalone compute resource, but not a cluster, is swapped for its host's managed
         // object. This overwrites the field, so the change outlasts this call.
         if (mManagedObject is Vmomi.ComputeResource && ! (mManagedObject is Vmomi.ClusterComputeResource)) {
            mManagedObject = Common.Util.Helper.GetHostSystemNode(mManagedObject).ManagedObject;
         }

         bool multiselect = mEntities.Count > 1;
         Vmomi.Alarm.AlarmInfo alarm = mEntities[0] as Vmomi.Alarm.AlarmInfo;

         // Editing needs a single selection, the Alarm.Edit privilege on the entity that defines
         // the alarm, and an alarm type the helper supports.
         miAlarmEditSettings.Enabled = !multiselect
                                       && Common.Util.Helper.CheckPrivilegeOnEntity(alarm.Entity, VmomiSupport.PrivilegeIds.Alarm.Edit)
                                       && Alarm.AlarmHelper.IsAlarmSupported(alarm);
         // An alarm defined on another entity than the current context gets the view-settings
         // caption instead.
         if (mManagedObject != alarm.Entity) {
            miAlarmEditSettings.Text = VIEW_SETTINGS_MENU_TEXT;
         }

         // ReSharper disable RedundantCheckBeforeAssignment
         miAlarmRemove.Enabled = Common.Util.Helper.CanRemoveAlarm(alarm, mManagedObject);
         // Rename needs the caller's flag first; CanRenameAlarm is consulted only when the flag is
         // true.
         miAlarmRename.Enabled = renameEnabled;
         if (miAlarmRename.Enabled) {
            miAlarmRename.Enabled = Common.Util.Helper.CanRenameAlarm(alarm, mManagedObject);
         }
         // ReSharper restore RedundantCheckBeforeAssignment
      }

      public void DisableAlarmMenu() {
         foreach (ToolStripItem menuItem in contextMenuAlarm.Items) {
            menuItem.Enabled = false;
         }
      }

      public void ShowStoragePodMenu(Point pt) {
         ComputeStoragePodMenu();
         contextMenuStoragePod.Show(this, DoPointToClient(pt));
      }

      public void ComputeStoragePodMenu() {
         InitializeComponentEx();
         // Exactly one entity is required; none or several disables every item.
         if (mEntities == null || mEntities.Count != 1) {
            DisableStoragePodMenu();
            return;
         }

         RaiseContextMenuStripEvent("StoragePod", contextMenuStoragePod);

         { SetStoragePodMenuImages(); }

         if (!(mEntities[0] is Vmomi.StoragePod)) {
            DisableStoragePodMenu();
            return;
         }

         // Remove and Rename are checked against Folder privileges on this storage pod, and
         // editing against the StoragePod.Config privilege.
         var folder = (Vmomi.StoragePod)mEntities[0];
         miStoragePodAddAlarm.Enabled = Common.Util.Helper.CheckPrivilegeOnEntity(folder, VmomiSupport.PrivilegeIds.Alarm.Create);

         miStoragePodAddPermission.Enabled = Common.Util.Helper.CheckPrivilegeOnEntity(folder, VmomiSupport.PrivilegeIds.Authorization.ModifyPermissions);

         miStoragePodEditSettings.Enabled = Common.Util.Helper.CheckPrivilegeOnEntity(folder, VmomiSupport.PrivilegeIds.StoragePod.Config);
         miStoragePodRemove.Enabled = Common.Util.Helper.CheckPrivilegeOnEntity(folder, VmomiSupport.PrivilegeIds.Folder.Delete);
         miStoragePodRename.Enabled = Common.Util.Helper.CheckPrivilegeOnEntity(folder, VmomiSupport.PrivilegeIds.Folder.Rename);

         // No separator is passed because the storage pod menu has none to manage.
         SetAlarmContextMenuItems(contextMenuStoragePod, miStoragePodAlarm, miStoragePodAddAlarm,
                                  miStoragePodEnableAlarmActions, miStoragePodDisableAlarmActions, null);

         AddExtensionChildMenus(contextMenuStoragePod, EvteTo.VIClient.Plugins2.ExtensionPoints.Menus.Inventory.StoragePod);
      }

      public void DisableStoragePodMenu() {
         foreach (ToolStripItem menuItem in contextMenuStoragePod.Items) {
            menuItem.Enabled = false;
         }
      }

      /// <summary>
      /// Releases the designer components container before the base control disposal.
      /// </summary>
      protected override void Dispose(bool disposing) {
         if (disposing && components != null) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Extension items are removed before the old components are disposed and InitializeComponent
      /// runs again, so every Compute call starts from freshly built menus.
      /// </summary>
      private void InitializeComponentEx() {
         RemoveExtensionChildMenus();
         if (components != null) {
            components.Dispose();
         }
         InitializeComponent();
      }

   }
}
