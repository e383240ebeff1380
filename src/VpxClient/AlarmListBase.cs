/*
 * Base class for alarm lists that turns alarm-state updates from the property collector into list
 * rows. A row can only be built once its alarm definition (AlarmInfo) is cached in the service's
 * AlarmsDataManager, so AddSubItems parks states without a definition in mPendingAlarmStates and
 * marks the list as Loading. OnUpdate registers OnAlarmDefsChange as a listener for the alarms in
 * incoming states. When a definition arrives, that handler adds the parked rows or refreshes
 * existing ones. UpdateItem applies incremental changes to either a parked state or a row's tag,
 * and subclasses draw cells through CreateSubItemsFor and UpdateItemData.
 */
namespace VpxClient
{
    using System;
    using System.Collections;
    using System.Windows.Forms;
    using EvteTo.CustomControls;
    using EvteTo.Vim.Ui.Framework;

    public abstract class AlarmListBase : VpxClientCommon.ListViewData
    {
        /// <summary>
        /// True until the first OnUpdate finishes, and reset to true when SetManagedObject switches
        /// objects. AddSubItems only turns Loading on while this is true, so a definition that
        /// arrives late after the first load does not show the loading state again.
        /// </summary>
        private bool mListLoadingForFirstTime = true;
        /// <summary>
        /// Alarm states whose definition was not yet cached when AddSubItems ran. Entries leave
        /// this list when OnAlarmDefsChange adds them as rows, when their service is removed, or
        /// when RemoveItems clears the list.
        /// </summary>
        private readonly Vmomi.Alarm.AlarmStateArray mPendingAlarmStates = new Vmomi.Alarm.AlarmStateArray();

        public AlarmListBase()
        {
            // Each row's tag is a single AlarmState data object. Partial updates are requested so
            // that UpdateItem receives changes to individual properties, not only whole values.
            this.ListsDataObjectArray = true;
            this.RequestsPartialUpdates = true;
        }

        public override bool AddSubItems(ListViewItem item, object obj)
        {
            try
            {
                Vmomi.Alarm.AlarmState tag = (Vmomi.Alarm.AlarmState) this.GetItemTag(item);
                VmomiSupport.AlarmData alarmData = null;
                if (tag.Entity != null)
                {
                    alarmData = tag.Entity.Service.AlarmsDataManager[tag.Alarm];
                }
                // Without a definition no cells can be drawn. The state is queued and false is
                // returned, so no row is shown until OnAlarmDefsChange calls AddItem for it later.
                if ((alarmData == null) || (alarmData.AlarmInfo == null))
                {
                    this.mPendingAlarmStates.Append(tag);
                    if (!this.Loading && this.mListLoadingForFirstTime)
                    {
                        this.Loading = true;
                    }
                    return false;
                }
                // Loading is cleared only when nothing is left waiting. While any state is still
                // pending, the list stays in its loading state even though this row could be
                // built.
                if ((this.mPendingAlarmStates.Count == 0) && this.Loading)
                {
                    this.Loading = false;
                }
                ((AlarmItemInfo) item.Tag).AlarmInfo = alarmData.AlarmInfo;
                this.CreateSubItemsFor(item);
                this.UpdateItemData(item, alarmData.AlarmInfo, tag);
                return true;
            }
            catch (Exception exception)
            {
                // Any failure while building the row is logged, and false is returned so the row
                // is not shown.
                base.Log.Trace(exception, "listerror");
            }
            return false;
        }

        /// <summary>
        /// Gathers the alarms referenced by a change value, which may be an array of states, one
        /// state, or an alarm object itself. Any other value adds nothing. Adding to the set means
        /// an alarm seen several times is registered only once.
        /// </summary>
        private void CollectAlarms(object changeValue, QuabeVia.Utils.Set<Vmomi.Alarm.Alarm> alarms)
        {
            if (changeValue is Vmomi.Alarm.AlarmStateArray)
            {
                Vmomi.Alarm.AlarmStateArray array = (Vmomi.Alarm.AlarmStateArray) changeValue;
                foreach (Vmomi.Alarm.AlarmState state in array)
                {
                    alarms.Add(state.Alarm);
                }
            }
            else if (changeValue is Vmomi.Alarm.AlarmState)
            {
                Vmomi.Alarm.AlarmState singleState = (Vmomi.Alarm.AlarmState) changeValue;
                alarms.Add(singleState.Alarm);
            }
            else if (changeValue is Vmomi.Alarm.Alarm)
            {
                Vmomi.Alarm.Alarm item = (Vmomi.Alarm.Alarm) changeValue;
                alarms.Add(item);
            }
        }

        protected abstract void CreateSubItemsFor(ListViewItem item);
        public override EvteTo.CustomControls.ItemInfo CreateItemInfo(object tag)
        {
            return new AlarmItemInfo { Tag = tag, ID = this.GetItemID(tag) };
        }

        protected override bool DoesItemBelongToService(object tag, VmomiSupport.Service service)
        {
            Vmomi.Alarm.AlarmState alarmState = tag as Vmomi.Alarm.AlarmState;
            // A tag that is not an AlarmState, or that has no entity, belongs to no service.
            return ((alarmState != null) && (alarmState.Entity != null)) && (alarmState.Entity.Service == service);
        }

        public override void DoContextMenu(ListViewItem item, System.Drawing.Point pt)
        {
            // Only the definitions list gets the alarm menu. Other subclasses show no context menu
            // here.
            if (this is AlarmDefinitionList)
            {
                ArrayList selectedItemAlarmInfo = this.GetSelectedItemAlarmInfo();
                if (selectedItemAlarmInfo != null)
                {
                    bool isRenameEnabled = true;
                    InventoryContextMenus instance = InventoryContextMenus.Instance;
                    // The BeforeShowingContextMenu handler is attached only while ShowAlarmMenu
                    // runs and is detached right after it.
                    InventoryContextMenus.BeforeShowingContextMenu += new InventoryContextMenus.BeforeShowingContextMenuDelegate(this.OnBeforeShowingContextMenu);
                    instance.VimContext = this.ConstructVimContextFrom(selectedItemAlarmInfo);
                    // Rename is offered only when there is a default inline-edit column that is
                    // visible and editable, and only one row is selected.
                    if ((((base.DefaultInlineEditColumnIndex == -1) || base.ColumnHidden(base.DefaultInlineEditColumnIndex)) || !base.CanEdit(base.DefaultInlineEditColumnIndex)) || (selectedItemAlarmInfo.Count > 1))
                    {
                        isRenameEnabled = false;
                    }
                    instance.ShowAlarmMenu(pt, isRenameEnabled);
                    InventoryContextMenus.BeforeShowingContextMenu -= new InventoryContextMenus.BeforeShowingContextMenuDelegate(this.OnBeforeShowingContextMenu);
                    // The handler is removed before it is added again, so showing the menu many
                    // times leaves at most one OnRename subscription on the shared rename item.
                    instance.AlarmRename.Click -= new EventHandler(this.OnRename);
                    if (isRenameEnabled)
                    {
                        instance.AlarmRename.Click += new EventHandler(this.OnRename);
                    }
                }
            }
        }

        public override void DoDefaultContextMenu(System.Drawing.Point pt)
        {
            ContextMenuStripEx strip = new ContextMenuStripEx();
            EventHandler onClick = new EventHandler(this.MenuOnClickDefault);
            if (base.GetType() == typeof(AlarmDefinitionList))
            {
                // The menu item id 1 is the value that MenuOnClickDefault checks to open a new,
                // empty alarm editor. The item is enabled only with the Alarm.Create privilege on
                // the current object.
                ToolStripMenuItemEx item = new ToolStripMenuItemEx(global::VpxClient.Common.Localization.Resource.GetString("vpxClient.AlarmListBase.NewAlarm"), null, onClick, 1);
                item.Enabled = VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity((Vmomi.ManagedEntity)base.ManagedObject, VmomiSupport.PrivilegeIds.Alarm.Create);
                strip.Items.Add(item);
                strip.Items.Add(new ToolStripSeparator());
            }
            base.AddDefaultContextMenu(strip);
            strip.Show(this, pt);
        }

        public override bool DoDelete()
        {
            if (base.GetType() == typeof(AlarmDefinitionList))
            {
                QuabeVia.ManagedObject managedObject = base.ManagedObject;
                // A plain ComputeResource (not a cluster) is replaced by the ManagedObject of its
                // host system node before deleting. Clusters and all other objects are passed
                // unchanged.
                if ((managedObject is Vmomi.ComputeResource) && !(managedObject is Vmomi.ClusterComputeResource))
                {
                    managedObject = VpxClient.Common.Util.Helper.GetHostSystemNode(managedObject).ManagedObject;
                }
                return VpxClient.Common.Util.Helper.DestroyAlarm(this.GetSelectedItemAlarmInfo(), (Vmomi.ManagedEntity) managedObject);
            }
            return false;
        }

        /// <summary>
        /// Maps an entity to an image index. Each number equals the position of the matching
        /// DefinedInImageIndex member: for example, Datastore gives 2, and the ninth member,
        /// VirtualCenter, gives 9 for the root folder. Types are tested in order, so the root
        /// folder is matched before Folder and VirtualApp before ResourcePool, which VirtualApp
        /// derives from in the vSphere object model. A distributed port group counts as an uplink
        /// (12) or a normal port group (7), and any other Network gives 5. An unmatched type, such
        /// as a non-cluster ComputeResource, gives -1.
        /// </summary>
        public int GetDefinedInImageIndex(Vmomi.ManagedEntity entity)
        {
            int num = -1;
            if (entity == VimContext.Service.Inventory.RootFolder)
            {
                num = 9;
                return num;
            }
            if (entity is Vmomi.VirtualMachine)
            {
                num = 1;
                return num;
            }
            if (entity is Vmomi.HostSystem)
            {
                num = 0;
                return num;
            }
            if (entity is Vmomi.ClusterComputeResource)
            {
                num = 8;
                return num;
            }
            if (entity is Vmomi.Datastore)
            {
                num = 2;
                return num;
            }
            if (entity is Vmomi.StoragePod)
            {
                num = 3;
                return num;
            }
            if (entity is Vmomi.Datacenter)
            {
                num = 4;
                return num;
            }
            if (entity is Vmomi.DistributedVirtualSwitch)
            {
                num = 6;
                return num;
            }
            if (entity is Vmomi.Folder)
            {
                num = 11;
                return num;
            }
            if (entity is Vmomi.VirtualApp)
            {
                num = 13;
                return num;
            }
            if (entity is Vmomi.ResourcePool)
            {
                num = 10;
                return num;
            }
            if (entity is Vmomi.Network)
            {
                if (entity is Vmomi.Dvs.DistributedVirtualPortgroup)
                {
                    if (VpxClientCommon.Util.Helper.IsUplinkPortGroup((Vmomi.Dvs.DistributedVirtualPortgroup) entity))
                    {
                        num = 12;
                        return num;
                    }
                    num = 7;
                    return num;
                }
                num = 5;
            }
            return num;
        }

        public override object GetItemID(object tag)
        {
            Vmomi.Alarm.AlarmState state = tag as Vmomi.Alarm.AlarmState;
            VpxDebug.Assert(state != null);
            // Rows are identified by the AlarmState key. UpdateItem matches pending states on the
            // same key through the change path's array key.
            return state.Key;
        }

        public ArrayList GetSelectedItemAlarmInfo()
        {
            // Returns null rather than an empty list when nothing is selected. DoContextMenu
            // depends on this to skip showing the menu.
            ArrayList alarmInfos = null;
            ArrayList selectionItemInfo = base.GetSelectionItemInfo();
            if ((selectionItemInfo != null) && (selectionItemInfo.Count > 0))
            {
                alarmInfos = new ArrayList();
                foreach (AlarmItemInfo itemInfo in selectionItemInfo)
                {
                    alarmInfos.Add(itemInfo.AlarmInfo);
                }
            }
            return alarmInfos;
        }

        public VimContext ConstructVimContextFrom(ArrayList selection)
        {
            VimContextImpl context = new VimContextImpl();
            context.Service = VimContext.Service;
            DynamicPropertySetImpl propertySet = new DynamicPropertySetImpl();
            // The context data holds the list's managed object and, when present, the selected
            // AlarmInfo list. ConstructVimContextFrom(null) therefore gives a context with only
            // the managed object.
            if (base.ManagedObject != null)
            {
                propertySet.AddProperty(base.ManagedObject);
            }
            if (selection != null)
            {
                propertySet.AddProperty(selection);
            }
            context.Data = propertySet;
            return context;
        }

        public void MenuOnClickDefault(object sender, EventArgs e)
        {
            ToolStripMenuItemEx menuItem = (ToolStripMenuItemEx) sender;
            if (menuItem.Id == 1)
            {
                VpxClient.Alarm.AlarmHelper.EditAlarm(base.ManagedObject, null, null);
            }
        }

        protected virtual void OnAlarmDefsChange(VmomiSupport.AlarmData alarmData)
        {
            Vmomi.Alarm.AlarmInfo alarmInfo = alarmData.AlarmInfo;
            if (alarmInfo != null)
            {
                Vmomi.Alarm.Alarm alarm = alarmInfo.Alarm;
                bool addedPending = false;
                // Walks backwards so that RemoveAt does not shift entries that are still to be
                // visited. Every pending state for this alarm (for example, the same alarm on
                // several entities) becomes a row through AddItem, which goes back through
                // AddSubItems now that the definition is cached.
                int index = this.mPendingAlarmStates.Count - 1;
                while (index >= 0)
                {
                    Vmomi.Alarm.AlarmState state = this.mPendingAlarmStates[index];
                    if (state.Alarm == alarm)
                    {
                        this.mPendingAlarmStates.RemoveAt(index);
                        this.AddItem(state, null);
                        addedPending = true;
                    }
                    index--;
                }
                // Existing rows are refreshed only when no pending state was added in this call. A
                // definition change that both adds pending rows and changes existing ones leaves
                // the existing rows as they were until a later update.
                if (!addedPending)
                {
                    foreach (ListViewItem item in base.Items)
                    {
                        Vmomi.Alarm.AlarmState itemState = (Vmomi.Alarm.AlarmState) ((AlarmItemInfo) item.Tag).Tag;
                        if (itemState.Alarm == alarm)
                        {
                            this.UpdateItemData(item, alarmInfo, itemState);
                        }
                    }
                }
                // Clears the loading state once the last pending state has been turned into a row.
                if ((this.mPendingAlarmStates.Count == 0) && this.Loading)
                {
                    this.Loading = false;
                }
            }
        }

        private void OnRename(object sender, EventArgs e)
        {
            if (base.GetType() == typeof(AlarmDefinitionList))
            {
                // The text box opens on the first selected row. DoContextMenu offers rename only
                // for a single selection.
                base.CreateTextBox(base.SelectedItems[0], base.DefaultInlineEditColumnIndex);
            }
        }

        protected override void OnServiceItemsRemoved(VmomiSupport.Service service)
        {
            // Drops queued states from a removed service, going backwards so RemoveAt does not
            // skip entries. Their definitions could no longer arrive through that service's
            // listener.
            for (int i = this.mPendingAlarmStates.Count - 1; i >= 0; i--)
            {
                Vmomi.Alarm.AlarmState alarmState = this.mPendingAlarmStates[i];
                if (((alarmState != null) && (alarmState.Entity != null)) && (alarmState.Entity.Service == service))
                {
                    this.mPendingAlarmStates.RemoveAt(i);
                }
            }
        }

        protected override void OnServicesAddedOrRemoved(VmomiSupport.ServiceAddRemoveEventArgs args)
        {
            if (!base.IsDisposing)
            {
                foreach (VmomiSupport.Service service in args.Services)
                {
                    if (!args.AreServicesAdded)
                    {
                        // On removal, the definition listener is detached from the departing
                        // service's AlarmsDataManager. On both add and remove, the service's root
                        // folder is added or removed as a watched container when its content is
                        // available.
                        service.AlarmsDataManager.RemoveListener(new QuabeVia.NotifyHandler<VmomiSupport.AlarmData>(this.OnAlarmDefsChange));
                    }
                    if (service.ServiceInstanceContent != null)
                    {
                        base.AddRemoveContainer(service.Inventory.RootFolder, args.AreServicesAdded);
                    }
                }
            }
        }

        protected override void OnUpdate(Vmomi.Core.PropertyCollector.FilterUpdateArray fUpdates)
        {
            QuabeVia.Utils.Set<Vmomi.Alarm.Alarm> alarms = new QuabeVia.Utils.Set<Vmomi.Alarm.Alarm>();
            foreach (Vmomi.Core.PropertyCollector.FilterUpdate update in fUpdates)
            {
                foreach (Vmomi.Core.PropertyCollector.ObjectUpdate objectUpdate in update.ObjectSet)
                {
                    foreach (Vmomi.Core.PropertyCollector.Change change in objectUpdate.ChangeSet)
                    {
                        // Removals are skipped. Of the remaining changes, only adds and changes
                        // whose value is a full AlarmStateArray can bring new alarms to listen
                        // for. Changes to single properties of existing states are left to
                        // UpdateItem.
                        if ((change.Op_ != Vmomi.Core.PropertyCollector.Change.Op.indirectRemove) && (change.Op_ != Vmomi.Core.PropertyCollector.Change.Op.remove))
                        {
                            if ((change.Op_ != Vmomi.Core.PropertyCollector.Change.Op.add) && !(change.Val is Vmomi.Alarm.AlarmStateArray))
                            {
                                continue;
                            }
                            this.CollectAlarms(change.Val, alarms);
                        }
                    }
                }
            }
            if (alarms.Count > 0)
            {
                System.Collections.Generic.List<Vmomi.Alarm.Alarm> list = new System.Collections.Generic.List<Vmomi.Alarm.Alarm>(alarms);
                // All collected alarms are registered with the service of the first one. This
                // happens before base.OnUpdate, so definitions requested here can reach
                // OnAlarmDefsChange for rows that base.OnUpdate may park.
                VmomiSupport.Service service = list[0].Service;
                service.AlarmsDataManager.AddListener(list, new QuabeVia.NotifyHandler<VmomiSupport.AlarmData>(this.OnAlarmDefsChange));
            }
            base.OnUpdate(fUpdates);
            // Cleared only after the first full update has been handled, so the whole first batch
            // can turn Loading on.
            this.mListLoadingForFirstTime = false;
        }

        protected override void SetManagedObject(QuabeVia.ManagedObject obj)
        {
            // Listener cleanup and the first-load reset happen only in single-server mode and only
            // when the object actually changes. Calling this again with the same object does
            // nothing.
            if (!base.MultiServerEnabled && (base.ManagedObject != obj))
            {
                if (base.ManagedObject != null)
                {
                    base.ManagedObject.Service.AlarmsDataManager.RemoveListener(new QuabeVia.NotifyHandler<VmomiSupport.AlarmData>(this.OnAlarmDefsChange));
                }
                this.mListLoadingForFirstTime = true;
                base.SetManagedObject(obj);
            }
        }

        protected abstract void UpdateItemData(ListViewItem item, Vmomi.Alarm.AlarmInfo alarmInfo, Vmomi.Alarm.AlarmState alarmState);
        protected override void UpdateItem(ListViewItem item, Vmomi.Core.PropertyCollector.Change change)
        {
            // A null item means no row exists for this key. The change then goes to the matching
            // pending state if there is one: a whole AlarmState replaces it, and any other value
            // is applied to the nested property path of the stored state.
            if (item == null)
            {
                for (int i = 0; i < this.mPendingAlarmStates.Count; i++)
                {
                    Vmomi.Alarm.AlarmState state = this.mPendingAlarmStates[i];
                    if (state.Key == change.Name.Top.ArrayKey)
                    {
                        if (change.Val is Vmomi.Alarm.AlarmState)
                        {
                            this.mPendingAlarmStates.SetElement(i, change.Val as Vmomi.Alarm.AlarmState);
                            return;
                        }
                        // A full assign is a change whose path has no nested part. A null value
                        // there is asserted and dropped, rather than wiping the whole state.
                        bool isFullAssign = change.Name == change.Name.NestedProperty;
                        if (isFullAssign && (change.Val == null))
                        {
                            VpxDebug.Assert(false, "Assign update is being sent on " + change.Name + " with Change.Val NULL");
                            return;
                        }
                        QuabeVia.PropertyPath path = change.Name.NestedProperty;
                        QuabeVia.Utils.PropertyCollectorOps.ApplyChangeToDataObject(path, change.Val, state);
                        return;
                    }
                }
                // With no row and no pending state, a full assign that has a value is treated as
                // an add. A partial change has nothing to apply to, so it is logged and ignored.
                if (change.Name.NestedProperty == change.Name)
                {
                    base.Log.Trace("AlarmListBase: received an full Assign without an earlier Add for key " + change.Name.Top.ArrayKey);
                    if (change.Val != null)
                    {
                        item = this.AddItem(change.Val, null);
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    base.Log.Trace("AlarmListBase: item should have been added for the key " + change.Name.Top.ArrayKey);
                    return;
                }
            }
            // For a row, a whole new AlarmState replaces the row's tag. Otherwise the change is
            // applied in place to the current tag, and then the cells are redrawn from the cached
            // definition.
            if (item != null)
            {
                Vmomi.Alarm.AlarmState itemState;
                if (change.Val is Vmomi.Alarm.AlarmState)
                {
                    itemState = change.Val as Vmomi.Alarm.AlarmState;
                    base.SetItemTag(item, itemState);
                }
                else
                {
                    itemState = (Vmomi.Alarm.AlarmState) this.GetItemTag(item);
                    bool isItemFullAssign = change.Name == change.Name.NestedProperty;
                    if (isItemFullAssign && (change.Val == null))
                    {
                        VpxDebug.Assert(false, "Assign update is being sent on " + change.Name + " with Change.Val NULL");
                        return;
                    }
                    QuabeVia.PropertyPath itemPath = change.Name.NestedProperty;
                    QuabeVia.Utils.PropertyCollectorOps.ApplyChangeToDataObject(itemPath, change.Val, itemState);
                }
                VmomiSupport.AlarmData alarmData = null;
                if ((itemState != null) && (itemState.Entity != null))
                {
                    alarmData = itemState.Entity.Service.AlarmsDataManager[itemState.Alarm];
                }
                // A row is only created after its definition was found, so the definition is
                // expected here. If it is missing, the next line would fail on alarmData.
                VpxDebug.Assert((alarmData != null) && (alarmData.AlarmInfo != null), "having an item implies AlarmInfo shouldn't be null");
                this.UpdateItemData(item, alarmData.AlarmInfo, itemState);
                base.UpdateItem(item, change);
            }
        }

        public override void RemoveItems(bool updateCache)
        {
            // The pending queue is emptied together with the rows, so that states from before the
            // clear cannot be added later by OnAlarmDefsChange.
            this.mPendingAlarmStates.Clear();
            base.RemoveItems(updateCache);
        }

        /// <summary>
        /// Image positions in the "defined in" image list. GetDefinedInImageIndex returns these
        /// positions as plain integers, so the order of the members must match the images.
        /// </summary>
        public enum DefinedInImageIndex
        {
            Host,
            VirtualMachine,
            Datastore,
            StoragePod,
            Datacenter,
            Network,
            DVS,
            DVPortGroup,
            Cluster,
            VirtualCenter,
            ResourcePool,
            Folder,
            UplinkPortGroup,
            VirtualApp
        }
    }
}
