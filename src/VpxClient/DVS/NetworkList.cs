/*
 * Shows the distributed port groups of the switch held in ManagedObject as list rows, with one
 * DVPortgroupItemInfo per port group kept in mPortGroupMap and used as that row's tag. Property
 * updates for config, vm and, outside single-host inventories, alarmActionsEnabled arrive through
 * OnUpdate. While mFetchPvlanConfig is set, each batch is parked in mPIToUpdatesMap until the
 * switch config comes back and fills mPvlanMap, so VLAN cells can use PVLAN entries. AddItem and
 * UpdateItem copy changes into the cached info, ask FilterPortgroup subscribers whether to hide
 * the row, and then render six cells from the info. Changing the switch, refreshing or cleaning up
 * sets the fetch flag again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using QuabeVia;
using QuabeVia.Utils;
using Vmomi.Core;
using Vmomi.Dvs;

using sysdrawing = System.Drawing;

using EvteTo.CustomControls;
using VpxClient.Common.Localization;
using VpxClientCommon;
using VpxClient.Common;
using EvteTo.Vim.Ui.Framework;
using Vmomi;
using VpxClientCommon.Util;
using VpxClient.Common.Util;
using System.Security.Cryptography.X509Certificates;


namespace VpxClient.DVS
{
   #region Distributed Virtual Port Groups

   public class NetworkList : VpxClientCommon.ListViewData
   {
      public event EventHandler<FilterPortgroupEventArgs> FilterPortgroup;
      /// <summary>
      /// Keyed by the port group. AddItem with a change set replaces the entry, while
      /// RemoveItem(object), CleanupList and SetManagedObject drop entries. RefreshList rebuilds
      /// rows from its keys.
      /// </summary>
      private readonly Dictionary<DistributedVirtualPortgroup, DVPortgroupItemInfo> mPortGroupMap = new Dictionary<DistributedVirtualPortgroup, DVPortgroupItemInfo>();
      /// <summary>
      /// Index of the alarm actions cell, which is the last of the six placeholders that
      /// AddSubItems creates.
      /// </summary>
      private const int ALARM_ACTIONS_COLUMN_INDEX = 5;
      private const int MENU_ID_NEW_PORT_GROUP = 1;
      /// <summary>
      /// Maps a secondary VLAN id to its PVLAN entry from the switch config. UpdateVlan looks
      /// entries up by the port policy's PvlanId.
      /// </summary>
      private Dictionary<int, EvtetoDistributedVirtualSwitch.PvlanMapEntry> mPvlanMap;
      /// <summary>
      /// When true, the next OnUpdate parks its batch and asks the switch for its config first. It
      /// is cleared in OnPvlanConfigRetrieved.
      /// </summary>
      private bool mFetchPvlanConfig;
      /// <summary>
      /// Parked update batches, each keyed by the config call that must finish before that batch is
      /// applied.
      /// </summary>
      private Dictionary<PropertyInvocation, PropertyCollector.FilterUpdateArray> mPIToUpdatesMap;

      public NetworkList()
      {
         InitializeComponent();

         mPvlanMap = new Dictionary<int, EvtetoDistributedVirtualSwitch.PvlanMapEntry>();
         mPIToUpdatesMap = new Dictionary<PropertyInvocation, PropertyCollector.FilterUpdateArray>();
      }

      public NetworkList(System.ComponentModel.IContainer container)
      {
         container.Add(this);
         InitializeComponent();

         // Only this constructor turns off partial updates in the base list.
         base.RequestsPartialUpdates = false;

         mPvlanMap = new Dictionary<int, EvtetoDistributedVirtualSwitch.PvlanMapEntry>();
         mPIToUpdatesMap = new Dictionary<PropertyInvocation, PropertyCollector.FilterUpdateArray>();
      }

      protected override PropertyCollector.SelectionSpecArray TraversalSpecs
      {
         get
         {
            PropertyCollector.SelectionSpecArray traversalSpec = new PropertyCollector.SelectionSpecArray();

            // Walks from the switch through its portgroup property, so the collector reaches each
            // port group that PropertySpecs then reads.
            PropertyCollector.TraversalSpec trafoverSpec = PropertyCollector.TraversalSpec.NewInstance();
            trafoverSpec.Type = typeof(Vmomi.DistributedVirtualSwitch);
            trafoverSpec.Path = VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Portgroup;

            traversalSpec.Append(trafoverSpec);

            return traversalSpec;
         }
      }

      protected override PropertyCollector.PropertySpecArray PropertySpecs
      {
         get
         {
            PropertyCollector.PropertySpecArray propSpecArray = new PropertyCollector.PropertySpecArray();

            PropertyCollector.PropertySpec pSpec = PropertyCollector.PropertySpec.NewInstance();
            pSpec.Type = typeof(DistributedVirtualPortgroup);
            pSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PropertyPath.Config);
            pSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PropertyPath.Vm);

            // Without a context the alarm property is never requested. AlarmActionsEnabled then
            // stays false, so column 5 shows the disabled text.
            if (mVimContext != null && mVimContext.Service.Inventory.IsSingleHost == false)
               // enable alarm column only for VC
               pSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PropertyPath.AlarmActionsEnabled);

            propSpecArray.Append(pSpec);

            return propSpecArray;
         }
      }

      protected override void SetManagedObject(ManagedObject mo)
      {
         // Setting the same switch again leaves the cached rows and the PVLAN state untouched.
         if (mo == ManagedObject) return;

         // The cached info belongs to the old switch, so it is dropped before the base starts on
         // the new one. The fetch flag then makes the first update wait for the new switch's PVLAN
         // config.
         mPortGroupMap.Clear();
         base.SetManagedObject(mo);

         mFetchPvlanConfig = true;
      }

      /// <summary>
      /// While a PVLAN fetch is due, the update is parked under the call's PropertyInvocation and
      /// applied in the callback, so VLAN cells are built with the PVLAN map already filled. A
      /// switch that is not a EvtetoDistributedVirtualSwitch goes straight to the base.
      /// </summary>
      protected override void OnUpdate(PropertyCollector.FilterUpdateArray fUpdates)
      {
         EvtetoDistributedVirtualSwitch mo = ManagedObject as EvtetoDistributedVirtualSwitch;

         if (mo != null && mFetchPvlanConfig)
         {
            Loading = true;

            // This config call is asynchronous, and its PropertyInvocation is the key under which
            // the batch waits. Because the flag stays set until the callback runs, each batch
            // received in the meantime starts its own fetch.
            PropertyInvocation pi = mo.GetConfig(OnPvlanConfigRetrieved);
            mPIToUpdatesMap[pi] = fUpdates;
         }
         else
         {
            base.OnUpdate(fUpdates);
         }
      }

      public override void DoRefresh()
      {
         // Makes the PVLAN map reload before the refreshed updates reach the base.
         mFetchPvlanConfig = true;
         base.DoRefresh();
      }

      public void RefreshList()
      {
         // Rebuilds every row from the cached map without new server data. Passing null to AddItem
         // reuses the stored info, and the filter is applied again to each port group.
         DisableSorting();
         RemoveItems(true);

         try
         {
            // Redraw stays off while rows are added and is turned back on in finally, even if
            // adding throws.
            SetRedraw(0/*false*/);

            foreach (DistributedVirtualPortgroup dvs in mPortGroupMap.Keys)
            {
               AddItem(dvs, null);
            }

            EnableSorting(-1);
         }
         finally
         {
            SetRedraw(1/*true*/);
            Invalidate();
         }
      }

      public void CleanupList()
      {
         // After this the next update is treated like a first load: the PVLAN config is fetched
         // again and the base is marked as needing a data refresh.
         RemoveItems(true);

         mFetchPvlanConfig = true;
         m_dataRefreshNeeded = true;

         mPortGroupMap.Clear();
      }

      // would just return existing items content if no info for the tag is given
      public override ListViewItem AddItem(object tag, object obj)
      {
         // The info comes either from a map lookup or from a new entry. Any other tag or payload
         // leaves it null, so nothing is added and null is returned. A change set always creates a
         // fresh info object, which replaces any older one for the same port group.
         DVPortgroupItemInfo itemInfo = null;
         if (tag is DistributedVirtualPortgroup)
         {
            DistributedVirtualPortgroup dvs = (DistributedVirtualPortgroup)tag;
            if (obj == null)
            {
               mPortGroupMap.TryGetValue(dvs, out itemInfo);
            }
            else if (obj is PropertyCollector.ChangeArray)
            {
               itemInfo = new DVPortgroupItemInfo();
               itemInfo.DVpg = dvs;

               mPortGroupMap[dvs] = itemInfo;

               UpdateItemProperties(itemInfo, obj as PropertyCollector.ChangeArray);
            }
         }

         // The row is tagged with the info object rather than the port group, which is why the
         // other methods read DVPortgroupItemInfo back from GetItemTag. A port group rejected by
         // the filter still stays in the map.
         ListViewItem item = null;

         // ignore filtered itemInfo and don't add to the list
         if (!DoFilterPortgroup(itemInfo) && itemInfo != null)
            item = base.AddItem(itemInfo, obj);

         return item;
      }

      public override ItemInfo CreateItemInfo(object tag)
      {
         DVPortgroupItemInfo itemInfo;

         // The returned ItemInfo wraps the cached info, while its ID is the port group itself.
         // Unknown port groups and other tags fall back to the base.
         if ((tag is DistributedVirtualPortgroup) &&
             mPortGroupMap.TryGetValue((DistributedVirtualPortgroup)tag, out itemInfo))
         {
            return new ItemInfo(itemInfo) { ID = itemInfo.DVpg };
         }

         return base.CreateItemInfo(tag);
      }

      private void OnPvlanConfigRetrieved(PropertyInvocation pi)
      {
         // The flag is cleared before the error check, so after a failed call later batches go
         // straight to the base without another fetch.
         mFetchPvlanConfig = false;
         Loading = false;

         if (pi.Error != null)
         {
            this.Log.Trace(pi.Error);
            return;
         }

         EvtetoDistributedVirtualSwitch.ConfigInfo vmwConfig = pi.ReturnValue as EvtetoDistributedVirtualSwitch.ConfigInfo;

         // A null or differently typed return value leaves the map empty rather than failing.
         UpdatePvlanMap(vmwConfig);

         // Only now is the parked batch passed to the base, so the rows it creates find the PVLAN
         // map already filled.
         if (mPIToUpdatesMap.ContainsKey(pi))
         {
            PropertyCollector.FilterUpdateArray fUpdates = mPIToUpdatesMap[pi];
            base.OnUpdate(fUpdates);
            mPIToUpdatesMap.Remove(pi);
         }
      }

      private void FetchPvlanConfig()
      {
         // This blocking variant is used from UpdateVlan when a PVLAN id is missing from the map.
         // Its exceptions are traced, not rethrown.
         EvtetoDistributedVirtualSwitch mo = ManagedObject as EvtetoDistributedVirtualSwitch;
         if (mo != null)
         {
            try
            {
               EvtetoDistributedVirtualSwitch.ConfigInfo vmwConfig =
                  mo.GetConfig() as EvtetoDistributedVirtualSwitch.ConfigInfo;

               UpdatePvlanMap(vmwConfig);
            }
            catch (Exception x)
            {
               Log.Trace(x);
            }
         }
      }

      private void UpdatePvlanMap(EvtetoDistributedVirtualSwitch.ConfigInfo vmwConfig)
      {
         // The map is rebuilt from scratch on each call. Entries are keyed by SecondaryVlanId, so
         // Dictionary.Add throws ArgumentException if two entries share one id.
         mPvlanMap.Clear();

         if ((vmwConfig != null) && (vmwConfig.PvlanConfig != null))
         {
            foreach (EvtetoDistributedVirtualSwitch.PvlanMapEntry pvlanMapEntry in vmwConfig.PvlanConfig)
            {
               mPvlanMap.Add(pvlanMapEntry.SecondaryVlanId, pvlanMapEntry);
            }
         }
      }

      // updates DVPortgroupItemInfo
      private void UpdateItemProperties(DVPortgroupItemInfo itemInfo, PropertyCollector.ChangeArray changeSet)
      {
         // Copies each recognised change into the info and ignores changes to any other property.
         if (changeSet != null && itemInfo != null)
         {
            foreach (PropertyCollector.Change c in changeSet)
            {
               // A null value stops the loop, so changes later in the same set are not applied.
               if (c.Val == null) return;
               if (c.Name == VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PropertyPath.Config)
               {
                  itemInfo.ConfigInfo = c.Val as DistributedVirtualPortgroup.ConfigInfo;
               }
               else if (c.Name == VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PropertyPath.Vm)
               {
                  // Only the count is kept for the VM cell; the array itself is not stored.
                  VirtualMachineArray vms = (VirtualMachineArray)c.Val;
                  itemInfo.VMCount = vms.Count;
               }
               else if (c.Name == VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PropertyPath.AlarmActionsEnabled)
               {
                  itemInfo.AlarmActionsEnabled = (bool)c.Val;
               }
            }
         }
      }

      // clean up item DVPortgroupItemInfo
      protected override void RemoveItem(object tag)
      {
         // The info is read before the entry is removed because the list row carries the info as
         // its tag. Other tags, and port groups not in the map, are passed to the base unchanged.
         DVPortgroupItemInfo itemInfo = null;

         if (tag is DistributedVirtualPortgroup)
         {
            mPortGroupMap.TryGetValue((DistributedVirtualPortgroup)tag, out itemInfo);
            mPortGroupMap.Remove((DistributedVirtualPortgroup)tag);
         }

         if (itemInfo != null) base.RemoveItem(itemInfo);
         else base.RemoveItem(tag);
      }

      public override bool AddSubItems(ListViewItem item, object obj)
      {
         // Returns false when the item is null, when its tag is not port group info, or when
         // building the cells throws, which is logged.
         if (item == null) return false;
         VpxDebug.Assert(obj == null || obj is PropertyCollector.ChangeArray, string.Format("Unexpected object type: {0}", obj != null ? obj.GetType().FullName : "null"));

         DVPortgroupItemInfo itemInfo = GetItemTag(item) as DVPortgroupItemInfo;
         if (itemInfo == null) return false;

         try
         {
            // Creates placeholders for cells 0 to 5, the indices the update methods fill: name
            // with icon, binding type, VLAN, VM count, port count and alarm actions.
            AddTextSubItem(item, "", 0, "");           // Type = 1
            AddTextSubItem(item, "", 1, "");           // VLAN = 2
            AddNumericSubItem(item, "", 2, "");        // #VMs = 3
            AddNumericSubItem(item, "", 3, "");        // # ports = 4
            AddNumericSubItem(item, "", 4, "");        // # Uplink Ports = 5
            AddTextSubItem(item, "", 5, "");           // # Alarm actions

            // Fills the new cells at once from the cached info, and from the change set when one
            // is given.
            UpdateItem(item, obj as PropertyCollector.ChangeArray);
            return true;
         }
         catch (Exception x)
         {
            this.Log.Trace(x, "listerror");
         }
         return false;
      }

      /// <summary> Update subitems to the latest DVPortGroup properties</summary>
      public void RefreshNetworkListItems()
      {
         // Redraws every row from its cached info without any server request, inside
         // BeginUpdate/EndUpdate so the list repaints once at the end.
         try
         {
            BeginUpdate();

            foreach (ListViewItem item in Items)
            {
               UpdateItemUsingConfigInfo(item);
            }
         }
         finally
         {
            EndUpdate();
         }
      }

      #region Right Click Menu

      public override void DoDefaultContextMenu(Point pt)
      {
         // The new-port-group entry is built every time but is enabled only when the helper allows
         // it for the current switch. Its Id is matched in MenuOnClick.
         ContextMenuStrip menu = new ContextMenuStripEx();
         EventHandler OnClick = new EventHandler(MenuOnClick);
         ToolStripMenuItemEx add = new ToolStripMenuItemEx(Resource.GetString("vpxClient.NetworkList.NewPortGroup"), null, OnClick, MENU_ID_NEW_PORT_GROUP);
         Vmomi.DistributedVirtualSwitch dvs = ManagedObject as Vmomi.DistributedVirtualSwitch;
         // Only show new port group menu if the DVS operation is allowed
         add.Enabled = VpxClient.Common.Util.Helper.ShowCreateDVPortGroupCommandInDVS(dvs);
         menu.Items.Add(add);
         menu.Items.Add(new ToolStripSeparator());
         AddDefaultContextMenu(menu);
         menu.Show(this, pt);
      }

      /// <summary> After item exists, update it </summary>
      protected override void UpdateItem(object tag, PropertyCollector.ChangeArray changeSet)
      {
         DVPortgroupItemInfo itemInfo;

         // Port groups that are not in the map are ignored here; they enter it only through
         // AddItem with a change set.
         if (tag is DistributedVirtualPortgroup && mPortGroupMap.TryGetValue((DistributedVirtualPortgroup)tag, out itemInfo))
         {
            UpdateItemProperties(itemInfo, changeSet);

            bool isPartialUpdate;

            // isPartialUpdate comes from the base lookup and only decides whether the base
            // IsFilteredOut check below runs.
            ListViewItem item = GetItem(itemInfo, out isPartialUpdate);

            // The subscriber filter is checked after the info has been updated, so a change can
            // both hide a visible row and bring back a hidden one.
            bool isFilteredOut = DoFilterPortgroup(itemInfo);

            if (item != null)
            {
               if (isFilteredOut)
               {
                  // A row the subscribers reject is removed at once, before its cells are redrawn.
                  RemoveItem(item, true);

                  return;
               }

               UpdateItem(item, changeSet);

               if (!isPartialUpdate && IsFilteredOut(item))
               {
                  // Remove the current item, but do not remove from the map
                  // This is an edge case when a PG is renamed, such that it
                  // no longer meets the filtering criteria, but does so after
                  // being renamed back
                  base.RemoveItem(item, false);

                  return;
               }
            }
            else
            {
               // A port group with no row, for instance one hidden earlier, is added back once the
               // filter accepts it, with the updated info as its tag.
               if (!isFilteredOut)
               {
                  base.AddItem(itemInfo, changeSet);
               }
            }
         }
      }

      protected override void UpdateItem(ListViewItem item, PropertyCollector.ChangeArray changeSet)
      {
         // Reads only cached info; the callers in this class have already copied the change set
         // into it.
         DVPortgroupItemInfo itemInfo = GetItemTag(item) as DVPortgroupItemInfo;

         // itemInfo could be null if this is a table data without containing property data(tag)
         if (itemInfo != null)
         {
            UpdateItemUsingConfigInfo(item);
            // Cell 3 is the VM count, and cell 5 shows the localized enabled or disabled text.
            UpdateSimpleTextSubitem(item, 3, itemInfo.VMCount.ToString());
            if (itemInfo.AlarmActionsEnabled)
               UpdateTextSubitem(item, ALARM_ACTIONS_COLUMN_INDEX, Resource.GetString("enabled"));
            else
               UpdateTextSubitem(item, ALARM_ACTIONS_COLUMN_INDEX, Resource.GetString("disabled"));
         }

         // The base handles the change set only when one is given; AddSubItems passes null when
         // rows are rebuilt from the cache.
         if (changeSet != null) base.UpdateItem(item, changeSet);
      }

      #region Right Click Menu

      void MenuOnClick(object sender, EventArgs e)
      {
         // The Id set when the entry was created selects the action, and the new-port-group action
         // targets the switch currently shown.
         ToolStripMenuItemEx selectedMenu = (ToolStripMenuItemEx)sender;

         switch (selectedMenu.Id)
         {
            case MENU_ID_NEW_PORT_GROUP:
            {
               Vmomi.DistributedVirtualSwitch mo = this.ManagedObject as Vmomi.DistributedVirtualSwitch;
               VpxClient.Common.UiCommands.DistributedVirtualSwitch.CreateDVPortGroup(mo);
               break;
            }
         }
      }

      bool DoFilterPortgroup(DVPortgroupItemInfo itemInfo)
      {
         // With no subscribers, nothing is filtered.
         if (FilterPortgroup == null)
         {
            return false;
         }

         FilterPortgroupEventArgs e = new FilterPortgroupEventArgs(itemInfo);
         try
         {
            // All subscribers share one args object, so the value of Filtered after the last
            // subscriber runs is the result.
            FilterPortgroup(this, e);
         }
         catch (Exception)
         {
            // There is a logged exception. Avoid adding to logged to UI so setting filtered to true
            e.Filtered = true;
         }

         return e.Filtered;
      }

      void UpdateVlan(ListViewItem item, EvtetoDistributedVirtualSwitch.EvtetoPortConfigPolicy portPolicy)
      {
         string VLAN = "";

         // Without a policy or VLAN setting, the cell is cleared to an empty string.
         if ((portPolicy != null) && (portPolicy.Vlan != null))
         {
            EvtetoDistributedVirtualSwitch.PvlanSpec pvlanSpec =
               portPolicy.Vlan as EvtetoDistributedVirtualSwitch.PvlanSpec;

            EvtetoDistributedVirtualSwitch.PvlanMapEntry matchingPvlan = null;

            if (pvlanSpec != null)
            {
               // A PVLAN id missing from the map triggers a blocking config fetch and a second
               // lookup. If the id is still missing, null is passed to GetVlanFromVlanSpec.
               if (!mPvlanMap.ContainsKey(pvlanSpec.PvlanId))
               {
                  this.FetchPvlanConfig();
               }

               if (mPvlanMap.ContainsKey(pvlanSpec.PvlanId))
               {
                  matchingPvlan = mPvlanMap[pvlanSpec.PvlanId];
               }
            }

            VLAN = Util.GetVlanFromVlanSpec(portPolicy.Vlan, matchingPvlan);
         }

         UpdateSimpleTextSubitem(item, 2, VLAN);                  // vlanId = 2
      }

      void UpdateItemUsingConfigInfo(ListViewItem item)
      {
         DVPortgroupItemInfo itemInfo = GetItemTag(item) as DVPortgroupItemInfo;

         // Rows whose config has not arrived yet keep their placeholder cells.
         if (itemInfo.ConfigInfo != null)
         {
            // Cell 0 shows the unescaped name and carries the row icon.
            UpdateTextSubitem(item, 0, VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(itemInfo.ConfigInfo.Name));

            TextObject obj = GetObject(item.SubItems[0]) as TextObject;
            //  Uplink port groups uses a different icon in the list view
            obj.ImageIndex = VpxClientCommon.Util.Helper.IsUplinkPortGroup(itemInfo.DVpg) ? 1 : 0;

            // Any type other than early or late binding, including null, is shown as ephemeral.
            if (itemInfo.ConfigInfo.Type == TypeOps.ServerGivenEnumName(DistributedVirtualPortgroup.PortgroupType.earlyBinding))        // Port Group Type = 1
               UpdateTextSubitem(item, 1, Resource.GetString("DVPortgroup.Type.EarlyBinding"));
            else if (itemInfo.ConfigInfo.Type == TypeOps.ServerGivenEnumName(DistributedVirtualPortgroup.PortgroupType.lateBinding))    // Port Group Type = 1
               UpdateTextSubitem(item, 1, Resource.GetString("DVPortgroup.Type.LateBinding"));
            else
               UpdateTextSubitem(item, 1, Resource.GetString("DVPortgroup.Type.Ephemeral"));

            // The VLAN cell is rewritten only when the default port config is an
            // EvtetoPortConfigPolicy; otherwise it keeps its previous text.
            if (itemInfo.ConfigInfo.DefaultPortConfig != null)
            {
               EvtetoDistributedVirtualSwitch.EvtetoPortConfigPolicy portPolicy =
                  itemInfo.ConfigInfo.DefaultPortConfig as EvtetoDistributedVirtualSwitch.EvtetoPortConfigPolicy;

               if (portPolicy != null)
               {
                  UpdateVlan(item, portPolicy);
               }
            }
            UpdateSimpleTextSubitem(item, 4, itemInfo.ConfigInfo.NumPorts.ToString());    // port number = 4
         }
      }

      public override void DoContextMenu(ListViewItem item, Point pt)
      {
         // Nothing is shown when no selected row carries a port group.
         ArrayList mos = GetSelectedPGs();

         if (mos != null && mos.Count > 0)
         {
            InventoryContextMenus m = InventoryContextMenus.Instance;
            // The handler is attached for this call only and is detached as soon as
            // ShowNetworkMenu returns.
            InventoryContextMenus.BeforeShowingContextMenu +=
               OnBeforeShowingContextMenu;

            m.VimContext = ConstructVimContextFrom(mos);
            m.ShowNetworkMenu(pt, item.Text);

            InventoryContextMenus.BeforeShowingContextMenu -=
               OnBeforeShowingContextMenu;
         }
      }

      EvteTo.Vim.Ui.Framework.VimContext ConstructVimContextFrom(ArrayList selection)
      {
         // The context shares this list's service, and its data holds the shown switch plus the
         // selected port group list as one value.
         VimContextImpl vc = new VimContextImpl();
         vc.Service = this.VimContext.Service;
         DynamicPropertySetImpl selectedObjects = new DynamicPropertySetImpl();
         if (this.ManagedObject != null)
         {
            selectedObjects.AddProperty(this.ManagedObject);
         }
         if (selection != null)
         {
            selectedObjects.AddProperty(selection);
         }
         vc.Data = selectedObjects;
         return vc;
      }

      public ArrayList GetSelectedPGs()
      {
         // Returns null when nothing is selected. Otherwise it returns the selected rows' port
         // groups, a list that may be empty when no selected row carries one.
         ArrayList mos = null;

         if (this.SelectedIndices.Count > 0)
         {
            mos = new ArrayList(this.SelectedIndices.Count);

            for (int i = 0; i < this.SelectedIndices.Count; i++)
            {
               ListViewItem item = this.Items[this.SelectedIndices[i]];
               DVPortgroupItemInfo itemInfo = GetItemTag(item) as DVPortgroupItemInfo;
               if (itemInfo != null && itemInfo.DVpg != null)
               {
                  mos.Add(itemInfo.DVpg);
               }
            }
         }

         return mos;
      }

      #endregion
      #endregion

      #region Designer Supported Code

      protected override void Dispose(bool disposing)
      {
         // The container is released only when disposing is true, while the base is always called.
         if (disposing)
         {
            if (components != null) components.Dispose();
         }

         base.Dispose(disposing);
      }

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         components = new System.ComponentModel.Container();
      }
      #endregion
      System.ComponentModel.IContainer components;
   }
   #endregion
}
