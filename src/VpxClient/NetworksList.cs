/*
 * List view of the networks under a managed object, which can be a folder, datacenter, host,
 * virtual machine or vApp. The traversal and property specs tell the property collector which
 * networks to reach and which fields to fetch. The base class then creates a row per network
 * through AddItem and AddSubItems and feeds change sets into UpdateItem, which fills the columns
 * by property path. A cache keyed by distributed switch holds each switch's uplink port groups, so
 * topology changes can re-type rows whose port group role changed. Inventory node listeners,
 * swapped in SetManagedObject and removed on Dispose, clear the loading state when the object has
 * no networks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using QuabeVia;
using VmomiSupport;
using PropertyCollector = Vmomi.Core.PropertyCollector;

using VpxClientCommon;
using VpxClientCommon.Util;
using VpxClient.Common;
using Data = Vmomi;
using VpxClient.Common.Localization;
using EvteTo.Vim.Ui.Framework;
using EvteTo.CustomControls;
using VpxClient;

namespace VpxClient
{
	public class NetworksList : ListViewData
	{
        /// <summary>
        /// Column positions; they must match the order in which AddSubItems creates the six
        /// subitems.
        /// </summary>
        private const int NAME_COLUMN_INDEX = 0;
        private const int TYPE_COLUMN_INDEX = 1;
        private const int STATUS_COLUMN_INDEX = 2;
        private const int ALARM_ACTIONS_COLUMN_INDEX = 3;
        private const int NUMBER_OF_HOSTS_COLUMN_INDEX = 4;
        private const int NUMBER_OF_VMS_COLUMN_INDEX = 5;

        /// <summary>
        /// Set by the node listeners and reset to null whenever the managed object changes.
        /// </summary>
        private Vmomi.NetworkArray mNetworks;
        /// <summary>
        /// Uplink port groups last seen for each distributed switch behind a listed port group; the
        /// value is null when the switch has none.
        /// </summary>
        private Dictionary<Vmomi.DistributedVirtualSwitch, ArrayObject> mDvsUplinkPgMap;

        public NetworksList()
        {
            mDvsUplinkPgMap = new Dictionary<Vmomi.DistributedVirtualSwitch, ArrayObject>();
            // Restricts the rows to Network objects.
            ListedTypes = new Type[] { typeof(Vmomi.Network) };
        }

        protected override PropertyCollector.SelectionSpecArray TraversalSpecs
        {
            get
            {
                PropertyCollector.TraversalSpec folderTrav = PropertyCollector.TraversalSpec.NewInstance();
                PropertyCollector.SelectionSpec sel = PropertyCollector.SelectionSpec.NewInstance();

                // The traversal starts from the type of the object the list is showing.
                Type ManagedType = ManagedObject.GetType();

                folderTrav.Type = ManagedType;

                // Folders need a recursive walk: the spec named "subfolders" follows childEntity
                // and lists itself by name in its own select set, so nested folders are entered at
                // any depth.
                if (ManagedType == typeof(Vmomi.Folder))
                {
                    ((PropertyCollector.TraversalSpec)folderTrav).Path = VmomiSupport.MetaTypes.Vmomi.Folder.PropertyPath.ChildEntity;
                    ((PropertyCollector.SelectionSpec)folderTrav).Name = "subfolders";
                    sel.Name = ((PropertyCollector.SelectionSpec)folderTrav).Name;
                    folderTrav.SelectSet.Append(sel);

                    // From every datacenter reached inside the folder tree, this spec steps to the
                    // datacenter's network list, which is where the networks come from.
                    PropertyCollector.TraversalSpec pcTrav = PropertyCollector.TraversalSpec.NewInstance();
                    pcTrav.Type = typeof(Vmomi.Datacenter);
                    pcTrav.Path = VmomiSupport.MetaTypes.Vmomi.Datacenter.PropertyPath.Network;
                    folderTrav.SelectSet.Append(pcTrav);
                }
                else if (ManagedType == typeof(Vmomi.Datacenter))
                {
                    // For a datacenter, host, VM or vApp a single hop along its network property
                    // is enough.
                    folderTrav.Path = VmomiSupport.MetaTypes.Vmomi.Datacenter.PropertyPath.Network;
                }
                else if (ManagedType == typeof(Vmomi.HostSystem))
                {
                    folderTrav.Path = VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Network;
                }
                else if (ManagedType == typeof(Vmomi.VirtualMachine))
                {
                    folderTrav.Path = VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Network;
                }
                else if (ManagedType == typeof(Vmomi.VirtualApp))
                {
                    folderTrav.Path = VmomiSupport.MetaTypes.Vmomi.VirtualApp.PropertyPath.Network;
                }

                PropertyCollector.SelectionSpecArray selSpecs = new PropertyCollector.SelectionSpecArray();
                selSpecs.Append(folderTrav);

                return selSpecs;
            }
        }

        protected override PropertyCollector.PropertySpecArray PropertySpecs
        {
            get
            {
                PropertyCollector.PropertySpec netTrav;
                PropertyCollector.PropertySpecArray pSpecArray = new PropertyCollector.PropertySpecArray();

                netTrav = PropertyCollector.PropertySpec.NewInstance();
                netTrav.Type = typeof(Vmomi.Network);
                netTrav.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.Network.PropertyPath.Name);
                netTrav.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.Network.PropertyPath.Summary_);
                // Vm.Length and Host.Length fetch only the counts, which fill the VM and host
                // count columns.
                netTrav.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.Network.PropertyPath.Vm.Length);
                netTrav.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.Network.PropertyPath.Host.Length);
                // Alarm actions and overall status are fetched only when connected to more than
                // one host, matching the hidden alarm column in OnFirstVimContext.
                if ((mVimContext != null) && !mVimContext.Service.Inventory.IsSingleHost )
                {
                    netTrav.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.Network.PropertyPath.AlarmActionsEnabled);
                    netTrav.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.Network.PropertyPath.OverallStatus);
                }
                pSpecArray.Append(netTrav);

                return pSpecArray;
            }
        }

        public override void OnFirstVimContext()
        {
            // On a single host the alarm actions column is hidden and the user cannot show it
            // again; this runs before the base call.
            if (mVimContext.Service.Inventory.IsSingleHost)
            {
                SetCanShowHide(ALARM_ACTIONS_COLUMN_INDEX, false);
                HideColumn(ALARM_ACTIONS_COLUMN_INDEX, true);
            }

            base.OnFirstVimContext();
        }

        /// <summary>
        /// Reads the name cell of row index; an out-of-range index is logged and yields an empty
        /// string.
        /// </summary>
        public string GetNetworkName(int index)
        {
            string networkName = string.Empty;
            try
            {
                ListViewItem item = Items[index];
                return item.SubItems[NAME_COLUMN_INDEX].Text;
            }
            catch (Exception ex)
            {
                Log.Trace(ex);
            }

            return networkName;
        }

		public override void AddItems()
		{
            try
            {
                // Decides whether the list shows as loading before the base class fetches rows.
                QuabeVia.ManagedObject me = ManagedObject;
                if (me != null)
                {
                    // For these objects the networks arrive through the node listeners, whose
                    // handlers clear Loading when the list turns out empty.
                    if (me is Vmomi.HostSystem || me is Vmomi.VirtualApp || me is Vmomi.VirtualMachine)
                    {
                        Loading = true;
                    }
                    else if (me is Vmomi.Datacenter || me is Vmomi.Folder)
                    {
                        // For containers, loading is shown only if at least one network exists
                        // anywhere below, so an empty folder or datacenter does not stay in the
                        // loading state.
                        Loading = VmomiSupport.Inventory.Utils.ChildCountOfType<Vmomi.Network>(me as Vmomi.ManagedEntity, VmomiSupport.Inventory.ContainmentType.Recursive) > 0;
                    }
                }

                base.AddItems();
            }
            catch
            {
                // A failure while filling is swallowed; the loading state is cleared so the list
                // does not appear stuck.
                if (Loading)
                {
                    Loading = false;
                }
            }
		}

        public override void RemoveItems(bool updateCache)
        {
            base.RemoveItems(updateCache);
            // The uplink cache is cleared only when the caller asks for the cache to be refreshed.
            if (updateCache)
            {
                mDvsUplinkPgMap.Clear();
            }
        }

        /// <summary>
        /// Re-types rows when the uplink port groups of a cached distributed switch change.
        /// Switches that never entered the cache through a listed port group are ignored.
        /// </summary>
        public void DvsInventoryTopologyChanged(IList<Vmomi.DistributedVirtualSwitch> modifiedDVSes,
           IList<Vmomi.DistributedVirtualSwitch> removedDVSes)
        {
            // Both lists are required; if either is null nothing is changed.
            if ((modifiedDVSes == null) || (removedDVSes == null))
            {
                return;
            }

            foreach (Vmomi.DistributedVirtualSwitch dvs in removedDVSes)
            {
                if (mDvsUplinkPgMap.ContainsKey(dvs))
                {
                    mDvsUplinkPgMap.Remove(dvs);
                }
            }
            ArrayObject aObj;
            bool refresh = false;
            foreach (Vmomi.DistributedVirtualSwitch dvs in modifiedDVSes)
            {
                // Only switches already cached are compared: the current uplink set from the
                // inventory topology is checked against the cached array and the cache is replaced
                // when they differ.
                if (mDvsUplinkPgMap.TryGetValue(dvs, out aObj))
                {
                    Vmomi.Dvs.DistributedVirtualPortgroupArray curUplinkPgs = VimContext.Service.Inventory.Topology.UplinkPortgroupsOf(dvs);
                    if (!Helper.CompareArrays(curUplinkPgs, aObj))
                    {
                        UpdateDvsCache(dvs, curUplinkPgs);
                        refresh = true;
                    }
                }
            }

            if (refresh)
            {
                try
                {
                    // All rows are re-typed inside BeginUpdate/EndUpdate so the list redraws once,
                    // and finally ensures EndUpdate runs even if a row throws.
                    BeginUpdate();
                    foreach (ListViewItem lvItem in Items)
                    {
                        // The name cell's TextObject carries the row icon that
                        // SetItemImageIndexAndType updates.
                        TextObject tObj = this.GetObject(lvItem.SubItems[NAME_COLUMN_INDEX]) as TextObject;
                        SetItemImageIndexAndType(lvItem, tObj);
                    }
                }
                finally
                {
                    EndUpdate();
                }
            }
        }

        public override void DoContextMenu(ListViewItem item, System.Drawing.Point pt)
		{
            // With no selection, no menu is shown.
            ArrayList networks = GetSelection();

			if (networks != null)
			{
                InventoryContextMenus menus = InventoryContextMenus.Instance;

                // The handler is attached only while the network menu is shown; removing it with a
                // new delegate instance works because delegates compare equal by target and
                // method.
                InventoryContextMenus.BeforeShowingContextMenu += new InventoryContextMenus.BeforeShowingContextMenuDelegate(this.OnBeforeShowingContextMenu);

                // The menu acts on a context holding the viewed object and the selected networks.
                menus.VimContext = ConstructVimContextFrom(networks);
                menus.ShowNetworkMenu(pt, item.Text);

                InventoryContextMenus.BeforeShowingContextMenu -= new InventoryContextMenus.BeforeShowingContextMenuDelegate(this.OnBeforeShowingContextMenu);
		    }
		}

        /// <summary>
        /// Builds a context that shares the current service and whose data holds the viewed managed
        /// object (if any) and the selection list (if any).
        /// </summary>
        private VimContext ConstructVimContextFrom(ArrayList selection)
        {
            VimContextImpl context = new VimContextImpl();
            
            context.Service = VimContext.Service;

            DynamicPropertySetImpl dps = new DynamicPropertySetImpl();
            if (ManagedObject != null)
            {
                dps.AddProperty(ManagedObject);
            }
            if (selection != null)
            {
                dps.AddProperty(selection);
            }
            context.Data = dps;

            return context;
        }

        /// <summary>
        /// Applies each change in the change set in order by matching its property path; any
        /// exception is logged and the base update still runs.
        /// </summary>
        protected override void UpdateItem(ListViewItem item, PropertyCollector.ChangeArray changeSet)
		{
            try
            {
                TextObject obj;
                foreach (PropertyCollector.Change change in changeSet)
                {
                    // A name change unescapes the text, sets the type and icon, refreshes the
                    // uplink cache for a port group's switch, then shows the new name.
                    if (change.Name == VmomiSupport.MetaTypes.Vmomi.Network.PropertyPath.Name)
                    {
                        obj = this.GetObject(item.SubItems[0]) as TextObject;
                        obj.TextList[0] = Helper.UnescapeSpecialCharacters(change.Val as string);
                        SetItemImageIndexAndType(item, obj);
                        UpdateDvsCache(item);
                        item.SubItems[0].Text = obj.TextList[0];
                    }
                    else if (change.Name == VmomiSupport.MetaTypes.Vmomi.Network.PropertyPath.Summary_ && change.Val != null)
                    {
                        // The summary decides how the row looks: if the network is inaccessible,
                        // the current name is formatted with the inactive label and the row turns
                        // gray italic; otherwise the summary name and default colors are restored.
                        obj = this.GetObject(item.SubItems[0]) as TextObject;
                        Vmomi.Network.Summary summary = (Vmomi.Network.Summary)change.Val;

                        // If we cannot access the network...
                        if (!summary.Accessible)
                        {
                            // ...set the item to show that the network is Inaccessible.
                            obj.TextList[0] = Helper.UnescapeSpecialCharacters(string.Format(Resource.GetString("vpxClient.DatastoreList.Inactive"),
                                                        obj.TextList[0]));
                            // Summary changes replace the row text; if a set carries Name and then
                            // Summary, the summary branch writes last and its text is what shows.
                            item.ForeColor = SystemColors.GrayText;
                            item.Font = new Font(Font, FontStyle.Italic);
                        }
                        else
                        {
                            // ...set the item to show that the network is still accessible.
                            obj.TextList[0] = Helper.UnescapeSpecialCharacters(summary.Name);
                            item.ForeColor = ForeColor;
                            item.Font = Font;
                        }
                        // Update the UI
                        item.SubItems[0].Text = obj.TextList[0];
                    }
                    else if (change.Name == VmomiSupport.MetaTypes.Vmomi.Network.PropertyPath.AlarmActionsEnabled && change.Val != null)
                    {
                        // Alarm and status columns are touched only when the value is present and
                        // of the expected type, since they are fetched only on multi-host
                        // connections.
                        UpdateTextSubitem(item, ALARM_ACTIONS_COLUMN_INDEX, Helper.GetAlarmActionsColumnText((bool)change.Val));
                    }
                    else if (change.Name == VmomiSupport.MetaTypes.Vmomi.Network.PropertyPath.OverallStatus && change.Val is Vmomi.ManagedEntity.Status)
                    {
                        UpdateStatusSubitem(item, STATUS_COLUMN_INDEX, (Vmomi.ManagedEntity.Status)change.Val);
                    }
                    else if (change.Name == VmomiSupport.MetaTypes.Vmomi.Network.PropertyPath.Vm.Length && change.Val != null)
                    {
                        // Vm.Length and Host.Length values arrive as numbers and are shown as text
                        // in the count columns.
                        UpdateTextSubitem(item, NUMBER_OF_VMS_COLUMN_INDEX, change.Val.ToString() );
                    }
                    else if (change.Name == VmomiSupport.MetaTypes.Vmomi.Network.PropertyPath.Host.Length && change.Val != null)
                    {
                        UpdateTextSubitem(item, NUMBER_OF_HOSTS_COLUMN_INDEX, change.Val.ToString() ); 
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Trace(ex, "listerror");
            }

            base.UpdateItem(item, changeSet);
		}

        /// <summary>
        /// Chooses the type text and icon from the managed object stored in the row's ItemInfo.Tag:
        /// an uplink port group gives index 2, another distributed port group index 1, and anything
        /// else is a plain network with index 0.
        /// </summary>
        private void SetItemImageIndexAndType(ListViewItem item, TextObject textObj)
        {
            string networkType = String.Empty;
            int networkImageIndex = 0;
            Vmomi.Dvs.DistributedVirtualPortgroup dvsPortgroup = (item.Tag as ItemInfo).Tag as Vmomi.Dvs.DistributedVirtualPortgroup;
            if (dvsPortgroup != null)
            {
                if (Helper.IsUplinkPortGroup(dvsPortgroup))
                {
                    networkType = Resource.GetString("NetworkList.Type.UplinkPortgroup");
                    networkImageIndex = 2;
                }
                else
                {
                    networkType = Resource.GetString("NetworkList.Type.DVPortGroup");
                    networkImageIndex = 1;
                }
            }
            else
            {
                networkType = Resource.GetString("NetworkList.Type.LegacyNetwork");
                networkImageIndex = 0;
            }

            // The icon is set only when a TextObject exists; the type column is always updated.
            if (textObj != null)
            {
                textObj.ImageIndex = networkImageIndex;
            }
            UpdateTextSubitem(item, TYPE_COLUMN_INDEX, networkType);
        }

        /// <summary>
        /// For a distributed port group row, records the current uplink groups of its switch so
        /// later topology changes can be compared; rows of other kinds, or whose switch cannot be
        /// found, leave the cache alone.
        /// </summary>
        private void UpdateDvsCache(ListViewItem item)
        {
            Vmomi.Dvs.DistributedVirtualPortgroup dvsPortGroup = (item.Tag as ItemInfo).Tag as Vmomi.Dvs.DistributedVirtualPortgroup;

            if (dvsPortGroup != null)
            {
                Vmomi.DistributedVirtualSwitch dvs = VimContext.Service.Inventory.Topology.DvsOf((Vmomi.Dvs.DistributedVirtualPortgroup)dvsPortGroup);
                if (dvs != null)
                {
                    Vmomi.Dvs.DistributedVirtualPortgroupArray pgArr = VimContext.Service.Inventory.Topology.UplinkPortgroupsOf(dvs);
                    UpdateDvsCache(dvs, pgArr);
                }
            }
        }

        /// <summary>
        /// Stores null for a null or empty uplink set, else an array copy; the indexer overwrites
        /// an existing entry instead of throwing on a duplicate key.
        /// </summary>
        private void UpdateDvsCache(Vmomi.DistributedVirtualSwitch dvs, Vmomi.Dvs.DistributedVirtualPortgroupArray uplinkGroups)
        {
            ArrayObject pgArr = null;
            if (!ArrayObject.IsNullOrEmpty(uplinkGroups))
            {
                pgArr = ArrayObject.CreateInstance(uplinkGroups.List);
            }
            mDvsUplinkPgMap[dvs] = pgArr;
        }

        /// <summary>
        /// Creates the six cells in column order with placeholder text, marks the name cell as a
        /// label, then fills them by treating obj as the initial change set. Returns false if this
        /// throws.
        /// </summary>
        public override bool AddSubItems(ListViewItem item, object obj)
		{
            try
            {
                AddTextSubItem(item, "Network", 0, "");
                ((ItemInfo)item.Tag).Style = ItemStyle.Label;

                AddTextSubItem(item, "", 1, "");
                AddTextSubItem(item, "", 2, "");
                AddTextSubItem(item, "", 3, "");
                AddTextSubItem(item, "", 4, "");
                AddTextSubItem(item, "", 5, "");

                UpdateItem(item, obj as PropertyCollector.ChangeArray);

                return true;
            }
            catch (Exception ex)
            {
                Log.Trace(ex, "listerror");
            }
            return false;
		}

        public override ListViewItem AddItem(object tag, object obj)
        {
            ListViewItem retVal = base.AddItem(tag, obj);
            ((NetworkView)Parent).OnItemAdded();
            return retVal;
        }

        protected override void RemoveItem(object tag)
        {
            ((NetworkView)Parent).OnItemRemoved();
            base.RemoveItem(tag);
        }

        /// <summary>
        /// The old object's listeners must be removed before the base call replaces ManagedObject,
        /// because the unhook reads the object that is still current.
        /// </summary>
        protected override void SetManagedObject(ManagedObject mo)
        {
            // Unhook from notification of changes to the old managed object
            this.UnhookNodeChangeListeners(ManagedObject);
            mNetworks = null;

            // Hook up to notification of changes to live networks list on the new managed object
            this.HookupNodeChangeListeners(mo);

            base.SetManagedObject(mo);
        }

        #region "HookupNodeChangeListeners"

        /// <summary>
        /// Node lookup is asynchronous; subscription happens in OnGetNode once the node is
        /// delivered. A null object is ignored.
        /// </summary>
        private void HookupNodeChangeListeners(ManagedObject mo)
        {
            if (mo == null)
            {
                return;
            }
            mo.Service.Inventory.GetNode(mo, new NotifyHandler<InventoryTreeNode>(this.OnGetNode));
        }

        private void OnGetNode(InventoryTreeNode node)
        {
            // The callback can come after the control is disposed, and subscribing then would
            // leave a handler that Dispose never removes.
            if (IsDisposed)
            {
                return;
            }
            // Only host, virtual machine and vApp nodes report network lists; other node kinds get
            // no listener.
            if (node is HostSystemNode)
            {
                ((HostSystemNode)node).NetworksChangeListeners += new QuabeVia.PropertyChangeListener<HostSystemNode, Vmomi.NetworkArray>(this.hNode_NetworksChangeListeners);
            }
            else if (node is VirtualMachineNode)
            {
                ((VirtualMachineNode)node).NetworksChangeListeners += new QuabeVia.PropertyChangeListener<VirtualMachineNode, Vmomi.NetworkArray>(this.vNode_NetworksChangeListeners);
            }
            else if (node is VirtualAppNode)
            {
                ((VirtualAppNode)node).NetworksChangeListeners += new QuabeVia.PropertyChangeListener<VirtualAppNode, Vmomi.NetworkArray>(this.vaNode_NetworksChangeListeners);
            }
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);

            // Navigation happens only when exactly one row is selected.
            if (SelectedItems.Count == 1)
            {
                Globals.TheApp.NavigateTo((QuabeVia.ManagedObject)((ItemInfo)SelectedItems[0].Tag).Tag);
            }
        }

        /// <summary>
        /// A null or empty network list means no rows will arrive, so the loading state ends here;
        /// the three handlers below differ only in node type.
        /// </summary>
        private void hNode_NetworksChangeListeners(VmomiSupport.HostSystemNode node, Vmomi.NetworkArray networks)
        {
            if (networks == null || networks.Count == 0)
            {
                Loading = false;
            }
            mNetworks = networks;
        }

        private void vNode_NetworksChangeListeners(VmomiSupport.VirtualMachineNode node, Vmomi.NetworkArray networks)
        {
            if (networks == null || networks.Count == 0)
            {
                Loading = false;
            }
            mNetworks = networks;
        }

        private void vaNode_NetworksChangeListeners(VmomiSupport.VirtualAppNode node, Vmomi.NetworkArray networks)
        {
            if (networks == null || networks.Count == 0)
            {
                Loading = false;
            }
            mNetworks = networks;
        }
        #endregion

        #region "UnhookNodeChangeListeners"

        /// <summary>
        /// Removes the network listener from the node of the given object. Nothing is done if the
        /// object is null or no longer in the inventory, and each branch returns once its type has
        /// matched.
        /// </summary>
        private void UnhookNodeChangeListeners(ManagedObject entity)
        {
            if (entity == null)
            {
                return;
            }
            VmomiSupport.Service service = entity.Service;
            if (!service.Inventory.Contains(entity))
            {
                return;
            }
            if (entity is Vmomi.HostSystem)
            {
                // Uses the synchronous node lookup, unlike the callback used when hooking up.
                HostSystemNode node = (HostSystemNode)service.Inventory.GetNode(entity);
                if (node != null)
                {
                    node.NetworksChangeListeners -= new QuabeVia.PropertyChangeListener<HostSystemNode, Vmomi.NetworkArray>(this.hNode_NetworksChangeListeners);
                }
                return;
            }
            if (entity is Vmomi.VirtualMachine)
            {
                VirtualMachineNode node = (VirtualMachineNode)service.Inventory.GetNode(entity);
                if (node != null)
                {
                    node.NetworksChangeListeners -= new QuabeVia.PropertyChangeListener<VirtualMachineNode, Vmomi.NetworkArray>(this.vNode_NetworksChangeListeners);
                }
                return;
            }
            if (ManagedObject is Vmomi.VirtualApp)
            {
                VirtualAppNode node = (VirtualAppNode)service.Inventory.GetNode(ManagedObject);
                if (node != null)
                {
                    node.NetworksChangeListeners -= new QuabeVia.PropertyChangeListener<VirtualAppNode, Vmomi.NetworkArray>(this.vaNode_NetworksChangeListeners);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Listeners are removed only on an explicit dispose, so the inventory nodes stop
                // holding this control.
                this.UnhookNodeChangeListeners(ManagedObject);
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
