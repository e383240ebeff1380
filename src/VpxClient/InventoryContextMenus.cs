/*
 * Serves as a pluggable inventory component that owns the context menus for each kind of inventory
 * object, sets their item icons, and exposes the strips and selected items to callers. Extension
 * menu items arrive through AddComponent and wait in mPendingExtensionMenus, keyed by menu id.
 * AddExtensionChildMenus appends the matching ones to a strip when it is about to be shown, and
 * RemoveExtensionChildMenus detaches them again without forgetting them; RemoveComponent drops an
 * entry for good. The VimContext setter caches the first ManagedObject and the first ArrayList
 * found in the context data, and that list becomes the extension context and SelectedObjects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using QuabeVia;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClientCommon;
using EvteTo.CustomControls;
using EvteTo.Vim;

namespace VpxClient {
   public partial class InventoryContextMenus : UserControl, VimInventoryContextMenus2 {

      /// <summary>
      /// Loads each host menu icon from the resource store by path; the new VM, resource pool and
      /// vApp paths are the same ones used by the cluster, folder and vApp menus.
      /// </summary>
      private void SetHostMenuImages() {
         miHostReboot.Image = Resource.GetImage("icons/Host_reboot");
         miHostMaintenance.Image = Resource.GetImage("icons/host-maintenance-mode");
         miHostEnterStandby.Image = Resource.GetImage("icons/host-standby");
         miHostPowerOn.Image = Resource.GetImage("icons/PowerOnHost");
         miHostShutdown.Image = Resource.GetImage("icons/shutdown");
         miHostNewVM.Image = Resource.GetImage("icons/new-vm-16");
         miHostNewResourcePool.Image = Resource.GetImage("icons/resourcePool-new");
         miHostNewVApp.Image = Resource.GetImage("icons/VAppIcon-new");
      }

      /// <summary>
      /// Cluster menu icons; add-host reuses the icon path the folder and datacenter menus use.
      /// </summary>
      private void SetClusterMenuImages() {
         miClusterAddHost.Image = Resource.GetImage("icons/new-host-16");
         miClusterNewResPool.Image = Resource.GetImage("icons/resourcePool-new");
         miClusterNewVM.Image = Resource.GetImage("icons/new-vm-16");
         miClusterEditSettings.Image = Resource.GetImage("icons/compute-resource-edit");
         miClusterNewVApp.Image = Resource.GetImage("icons/VAppIcon-new");
      }

      private void SetResourceGroupMenuImages() {
         miResGrpNewVM.Image = Resource.GetImage("icons/new-vm-16");
         miResGrpAddResPool.Image = Resource.GetImage("icons/resourcePool-new");
         miResGrpEditSettings.Image = Resource.GetImage("icons/resourcePool-edit");
         miResPoolNewVApp.Image = Resource.GetImage("icons/VAppIcon-new");
      }

      /// <summary>
      /// Folder menu icons mix the "buttons/" and "icons/" resource folders, so the prefix must
      /// match where each image lives.
      /// </summary>
      private void SetFolderMenuImages() {
         miFolderAddHost.Image = Resource.GetImage("icons/new-host-16");
         miFolderNewDatacenter.Image = Resource.GetImage("buttons/new-datacenter");
         miFolderNewFolder.Image = Resource.GetImage("buttons/new-folder");
         miFolderNewVApp.Image = Resource.GetImage("icons/VAppIcon-new");
         miFolderNewDVS.Image = Resource.GetImage("icons/dvs-new");
         miFolderNewVM.Image = Resource.GetImage("icons/new-vm-16");
         miFolderNewStoragePod.Image = Resource.GetImage("buttons/new-storagepod");
      }

      private void SetDatacenterMenuImages() {
         miDatacenterAddHost.Image = Resource.GetImage("icons/new-host-16");
         miDatacenterNewCluster.Image = Resource.GetImage("buttons/new-cluster");
         // The new-folder icon follows the navigation tree style: a Virtual tree gets the
         // VM-folder icon, any other style the generic folder icon, so a style change needs this
         // method rerun to update it.
         if(VpxClient.Common.Globals.TheNavView.TreeStyle == VpxClientCommon.TreeStyles.Virtual) {
            miDatacenterNewFolder.Image = Resource.GetImage("buttons/new-vm-folder");
         } else {
            miDatacenterNewFolder.Image = Resource.GetImage("buttons/new-folder");
         }
         miDatacenterNewVM.Image = Resource.GetImage("icons/new-vm-16");
         miDatacenterCreateDVS.Image = Resource.GetImage("icons/dvs-new");
         // miMigrateVMs has no Datacenter prefix in its name but is given its icon here with the
         // datacenter items.
         miMigrateVMs.Image = Resource.GetImage("icons/vm-migrate");
         miDatacenterNewStoragePod.Image = Resource.GetImage("buttons/new-storagepod");
      }

      private void SetDVSMenuImages() {
         miDVSCreatePortGroup.Image = Resource.GetImage("icons/dvportgroup-new");
         miDVSManagePortGroups.Image = Resource.GetImage("icons/dvportgroup-edit");
         miDVSAddHost.Image = Resource.GetImage("icons/dvs-addhost");
         miDVSManageHosts.Image = Resource.GetImage("icons/dvs-managehosts");
         miDVSEditProperties.Image = Resource.GetImage("icons/dvs-edit");
         miDVSMigrateVMs.Image = Resource.GetImage("icons/vm-migrate");
      }
      
      /// <summary>
      /// Storage pod icons; add-storage uses the plain datastore icon.
      /// </summary>
      private void SetStoragePodMenuImages() {
         miStoragePodAddStorage.Image = Resource.GetImage("icons/datastore");
         miStoragePodEditSettings.Image = Resource.GetImage("icons/datastore-pod-edit");
      }

      private void SetTemplateMenuImages() {
      }

      private void SetScheduledTasksMenuImages() {
      }

      private void SetPermissionMenuImages() {
      }

      private void SetRoleMenuImages() {
      }

      private void SetDatastoreMenuImages() {
         // Only the maintenance-mode item of the datastore menu gets an icon here.
         miDatastoreMaintenanceMode.Image = Resource.GetImage("icons/datastore-maintenance-mode");
      }

      private void SetNetworkMenuImages() {
      }

      private void SetAlarmMenuImages() {
      }

      /// <summary>
      /// vApp power items reuse the VM power-on, power-off and suspend icons.
      /// </summary>
      private void SetVAppMenuImages() {
         miVAppNewVM.Image = Resource.GetImage("icons/new-vm-16");
         miVAppEditSettings.Image = Resource.GetImage("icons/VAppEditIcon");
         miVAppPowerOn.Image = Resource.GetImage("icons/vm-poweron");
         miVAppPowerOff.Image = Resource.GetImage("icons/vm-poweroff");
         miVAppSuspend.Image = Resource.GetImage("icons/vm-suspend");
         miVAppNewVApp.Image = Resource.GetImage("icons/VAppIcon-new");
         miVAppNewResourcePool.Image = Resource.GetImage("icons/resourcePool-new");
      }

      /// <summary>
      /// The component's content is the control itself; the setter discards any value, so assigning
      /// Content changes nothing.
      /// </summary>
      public object Content {
         get { return this; }
         set { }
      }

      public void BeforeAdded(ManagedVimComponent parent) {
      }

      /// <summary>
      /// Adds an extension menu item to be dynamically added/removed from a context
      /// menu.
      /// </summary>
      /// <param name="child">
      /// Must have Content assigned to a ToolStripItem-derived type, since this is
      /// how menu items are stored.
      /// </param>
      /// <param name="customizations">
      /// menuId identifies which context menu to add the menu item to.
      /// </param>
      public void AddComponent(ManagedVimComponent child
                                    , DynamicPropertySet customizations) {
         // A child whose Content is not a ToolStripItem is dropped without notice and never
         // reaches any menu.
         if(!(child.Content is ToolStripItem)) {
            return;
         }
         // The menu id is the key later matched against AddExtensionChildMenus' menuId; several
         // children may share one id, and adding the same child twice stores two entries.
         string menuId = customizations.Properties<string>("menuId");
         // Additions are serialized on the list object itself.
         lock (mPendingExtensionMenus) {
            mPendingExtensionMenus.Add(new KeyValuePair<string, ManagedVimComponent>(menuId, child));
         }
      }

      public void AddExtensionChildMenus(ContextMenuStrip parentMenu, string menuId) {
         // Entries are walked in insertion order and appended with Items.Add, so extension items
         // land at the end of the strip in the order they were registered.
         for(int i = 0; i < mPendingExtensionMenus.Count; ++i) {
            KeyValuePair<string, ManagedVimComponent> item = mPendingExtensionMenus[i];
            if(item.Key != menuId) continue;
            ManagedVimComponent component = item.Value;
            // In Windows Forms an item belongs to one ToolStrip at a time, so adding it here takes
            // it out of any strip that held it before.
            parentMenu.Items.Add(component.Content as ToolStripItem);
            if(component is ExtensionVimComponent) {
               ExtensionVimComponent dynComponent = (ExtensionVimComponent)component;
               // The extension sees the current selection list, which is null if the last context
               // carried no ArrayList.
               dynComponent.SetExtensionContext(mEntities);
               // Since extension components are added/removed dynamically from 
               // context menus, they won't have gotten the opportunity to evaluate
               // on Context change, so need to do so at this point.
               dynComponent.ForceEvaluateExtensionDisplay = true;
               // Forcing the flag before evaluating makes the extension decide its visibility now
               // rather than waiting for a context change.
               dynComponent.EvaluateExtensionDisplay(this, null);
            } else {
               // Components that are not extensions just receive the current context.
               component.VimContext = VimContext; 
            }
         }
      }

      /// <summary>
      /// This will remove mPendingExtensionMenus items from the ContextMenuStrip 
      /// to which they've been added.
      /// </summary>
      public void RemoveExtensionChildMenus() {
         // Detaches every pending item regardless of menu id but leaves the list intact, so the
         // items can be appended again on the next AddExtensionChildMenus; items with no owner are
         // not shown and are skipped.
         foreach(KeyValuePair<string, ManagedVimComponent> item in mPendingExtensionMenus) {
            ToolStripItem toolMenuItem = item.Value.Content as ToolStripItem;
            if(toolMenuItem.Owner != null) {
               toolMenuItem.Owner.Items.Remove(toolMenuItem);
            }
         }
      }

      /// <summary>
      /// A new spec is built on each read, listing the customization keys and the type each must
      /// carry.
      /// </summary>
      public EvteTo.Vim.Ui.Framework.DynamicPropertySpec ExpectedChildCustomizations {
         get {
            DynamicPropertySpecImpl spec = new DynamicPropertySpecImpl();
            spec.AddPropertyId(typeof(string), "menuName");
            spec.AddPropertyId(typeof(string), "key");
            spec.AddPropertyId(typeof(EventHandler), "clickHandler");
            spec.AddPropertyId(typeof(EventHandler), "showHandler");
            spec.AddPropertyId(typeof(Bitmap), "icon");
            spec.AddPropertyId(typeof(string), "addAfter");
            return spec;
         }
      }

      public VimComponent Owner {
         get { return mOwner; } 
         set {mOwner = value;} 
      }

      /// <summary>
      /// Detaches the child from whatever strip holds it before looking it up, so it leaves the
      /// menu even when the method returns false.
      /// </summary>
      public bool RemoveComponent(ManagedVimComponent child) {
         ToolStripItem toolMenuItem = child.Content as ToolStripItem;
         if(toolMenuItem.Owner != null) {
            toolMenuItem.Owner.Items.Remove(toolMenuItem);
         } 
         // Scanning from the end lets RemoveAt run without shifting entries still to be visited;
         // with a child stored twice, only the later entry is removed.
         for(int i = mPendingExtensionMenus.Count-1; i >= 0; --i) {
            KeyValuePair<string, ManagedVimComponent> item = mPendingExtensionMenus[i];
            bool unloadExtension = true;
            if(item.Value is ExtensionVimComponent) {
               ExtensionVimComponent dynamicItem = item.Value as ExtensionVimComponent;
               // An extension that reports UnloadExtension as false keeps its entry, so it can be
               // shown again later.
               unloadExtension = dynamicItem.UnloadExtension;
            }
            if(unloadExtension && item.Value == child) {
               mPendingExtensionMenus.RemoveAt(i);
               return true;
            }
         }
         // False means the child was not found or it declined to unload.
         return false;
      }

      public VimContext VimContext {
         get { return mVimContext; }
         // Setting null keeps the previously cached object, list and single-host flag.
         set {
            mVimContext = value;
            if(mVimContext != null) {
               // Both caches are cleared first so values from an earlier context cannot survive
               // when the new one lacks them.
               mManagedObject = null;
               mEntities = null;
               // Only the first ManagedObject and first ArrayList in enumeration order are kept;
               // for data holding a list, an object and a second list, the second list is ignored
               // and the loop stops once both slots are filled.
               foreach(object o in mVimContext.Data.Values) {
                  if(o is ManagedObject && mManagedObject == null) {
                     mManagedObject = o as ManagedObject;
                  }
                  if(o is ArrayList && mEntities == null) {
                     mEntities = o as ArrayList;
                  }
                  if(mEntities != null && mManagedObject != null) {
                     break;
                  }
               }
               // The single-host flag is refreshed from the inventory on every non-null context.
               mSingleHost = mVimContext.Service.Inventory.IsSingleHost;
            }
         }
      }

      /// <summary>
      /// Children are accepted, but they are held in mPendingExtensionMenus rather than exposed
      /// through SubComponents.
      /// </summary>
      public bool AdmitsSubComponents { get { return true; } }

      public string Id { 
         get { return ComponentId; }
      }

      public List<VimComponent> SubComponents { get { return null; } }

      /// <summary>
      /// Declares the two kinds of context data the setter looks for: a view object and a list of
      /// managed objects.
      /// </summary>
      public EvteTo.Vim.Ui.Framework.DynamicPropertySpec VimContextSpec {
         get {
            DynamicPropertySpecImpl spec = new DynamicPropertySpecImpl();
            spec.AddPropertyId(typeof(Vmomi.ManagedEntity), "View object");
            spec.AddPropertyId(typeof(ArrayList), "List of ManagedObjects");
            return spec;
         }
      }      

      /// <summary>
      /// Returns the cached list itself, not a copy; it is null until a context containing an
      /// ArrayList has been set.
      /// </summary>
      public ArrayList SelectedObjects {
         get { return mEntities; }
      }

      /// <summary>
      /// The strips are handed out directly, so callers share and can alter the same instances
      /// shown by this control.
      /// </summary>
      public ContextMenuStrip DatacenterMenuStrip {
         get { return contextMenuDatacenter; }
      }

      public ContextMenuStrip DVSMenuStrip {
         get { return contextMenuDVS; }
      }

      public ContextMenuStrip FolderMenuStrip {
         get { return contextMenuFolder; }
      }

      public ContextMenuStrip ClusterMenuStrip {
         get { return contextMenuCluster; }
      }

      public ContextMenuStrip HostMenuStrip {
         get { return contextMenuHost; }
      }

      public ContextMenuStrip ResourceGroupMenuStrip {
         get { return contextMenuResourceGroup; }
      }

      public ContextMenuStrip VAppMenuStrip {
         get { return contextMenuVApp; }
      }

      public ContextMenuStrip VmMenuStrip {
         get { return contextMenuVm; }
      }

      public ContextMenuStrip ScheduledTaskMenuStrip {
         get { return contextMenuScheduledTasks; }
      }

      public ContextMenuStrip TemplateMenuStrip {
         get { return contextMenuTemplate; }
      }

      public ContextMenuStrip PermissionMenuStrip {
         get { return contextMenuPermission; }
      }

      public ContextMenuStrip RoleMenuStrip {
         get { return contextMenuRole; }
      }

      public ContextMenuStrip DatastoreMenuStrip {
         get { return contextMenuDatastore; }
      }

      public ContextMenuStrip NetworkMenuStrip {
         get { return contextMenuNetwork; }
      }

      public ContextMenuStrip AlarmMenuStrip {
         get { return contextMenuAlarm; }
      }

      public ContextMenuStrip StoragePodMenuStrip {
         get { return contextMenuStoragePod; }
      }

      /// <summary>
      /// The Group accessors map to the folder menu's rename and remove items.
      /// </summary>
      public ToolStripMenuItem GroupRename {
         get { return miFolderRename; }
      }

      public ToolStripMenuItem ClusterRename {
         get { return miClusterRename; }
      }

      public ToolStripMenuItem ResourceGroupRename {
         get { return miResGrpRename; }
      }

      public ToolStripMenuItem VAppRename {
         get { return miVAppRename; }
      }

      public ToolStripMenuItem VmRename {
         get { return miVmRename; }
      }

      public ToolStripMenuItem RoleRename { 
         get { return miRoleRename; }
      }

      public ToolStripMenuItem TemplateRename {
         get { return miTemplateRename; }
      }

      public ToolStripMenuItem DatastoreRename {
         get { return miDatastoreRename; }
      }

      public ToolStripMenuItem AlarmRename {
         get { return miAlarmRename; }
      }

      public ToolStripMenuItem GroupRemove {
         get { return miFolderRemove; }
      }

      public ToolStripMenuItem DatacenterRename {
         get { return miDatacenterRename; }
      }

      public ToolStripMenuItem DVSRename {
         get { return miDVSRename; }
      }

      /// <summary>
      /// Write-only; the value is only stored here.
      /// </summary>
      public bool ShowDvsRectifyHostOption {
         set { mShowRectifyHostOption = value; }
      }

      /// <summary>
      /// Exposes the VM menu's Ctrl+Alt+Del item.
      /// </summary>
      public ToolStripMenuItem SendCADToConsole {
         get { return miVmCtrlAltDel; }
      }

      public ToolStripMenuItem StoragePodRename {
         get { return miStoragePodRename; }
      }

      /// <summary>
      /// Write-only; the value is only stored here.
      /// </summary>
      public bool ActivateExtendedMenus {
         set { mActivateExtendedMenus = value; }
      }

      /// <summary>
      /// An empty point means "use the cursor": Point.Empty is replaced by the current cursor
      /// position before conversion, so a real screen point of (0,0) is treated the same way.
      /// </summary>
      private Point DoPointToClient(Point pt) {
         if(pt.IsEmpty) {
            pt = this.PointToClient(Cursor.Position);
         } else {
            pt = this.PointToClient(pt);
         }
         return pt;
      }

      public void ShowFolderMenu(Point pt) {
         ComputeFolderMenu();
         // The screen point is converted to client coordinates because Show(control, point) places
         // the menu relative to this control, putting it back at the given screen position; unlike
         // DoPointToClient, an empty point is not replaced by the cursor.
         contextMenuFolder.Show(this, this.PointToClient(pt));
      }

      public void ShowSearchResultFolderMenu(Point pt) {
         ComputeFolderMenu();
         // Removing the item from the shared folder strip also affects later shows of that strip
         // until the item is added back.
         contextMenuFolder.Items.Remove(miFolderNewFolder);
         contextMenuFolder.Show(this, this.PointToClient(pt));
      }
   }
}
