/*
 * A list view of the alarms currently triggered on the selected managed object, one row per alarm
 * state, with columns for object, status, alarm name, defining entity, triggered time and
 * acknowledgment details. Every row's Tag is an AlarmItemInfo whose own Tag is the AlarmState;
 * most methods here cast along that chain. Property collector updates arrive in OnUpdate,
 * UpdateItemData fills each row, and virtual machines newly seen in alarm states are handed to the
 * fault tolerance editor, whose callback repaints VM rows on the UI thread. Names unavailable
 * until a service topology is built leave cells blank and set a busy cursor, and
 * TopologyConstructed later fills them. The context menu offers acknowledge and reset-to-green
 * actions, enabled by selection contents and privileges.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using EvteTo.CustomControls;
using QuabeVia;
using VpxClientCommon;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClient.Cluster.ClusterProperties.DAS;
using VmomiSupport;
using Vmomi;
using Vmomi.Alarm;
using static Vmomi.Core.PropertyCollector;
using PropertyCollector = Vmomi.Core.PropertyCollector;
using PrivilegeIds = VmomiSupport.PrivilegeIds;

namespace VpxClient
{
   public class AlarmTriggerList : AlarmListBase
   {
      /// <summary>
      /// Image positions for the Object column; declaration order sets the values (Host = 0 through
      /// VirtualCenter = 20), so reordering members changes which image each entity type shows.
      /// </summary>
      private enum OBjectColumnImageIndex
      {
         Host,
         HostDisconnected,
         HostMaintanenceMode,
         VirtualMachine,
         VirtualMachineOn,
         VirtualMachineStuck,
         VirtualMachineTemplate,
         VirtualMachinePrimary,
         VirtualMachinePrimaryOn,
         VirtualMachinePrimaryStuck,
         VirtualMachineSecondary,
         VirtualMachineSecondaryOn,
         Datastore,
         StoragePod,
         Datacenter,
         Network,
         DVS,
         DVPortGroup,
         Cluster,
         UplinkPortGroup,
         VirtualCenter,
      }

      /// <summary>
      /// Positions into item.SubItems; they must match the order in which CreateSubItemsFor adds
      /// the sub items.
      /// </summary>
      private const int OBJECT_COLUMN_INDEX             = 0;
      private const int STATUS_COLUMN_INDEX             = 1;
      private const int NAME_COLUMN_INDEX               = 2;
      private const int DEFINED_IN_COLUMN_INDEX         = 3;
      private const int TRIGGERED_TIME_COLUMN_INDEX     = 4;
      private const int ACKNOWLEDGED_TIME_COLUMN_INDEX  = 5;
      private const int ACKNOWLEDGED_BY_USER_COLUMN_INDEX = 6;

      /// <summary>
      /// Tags passed with each sub item; OnLinkLabelClicked compares a clicked link's column tag
      /// against DEFINED_IN_COLUMN_TAG.
      /// </summary>
      private const string OBJECT_COLUMN_TAG  = "object";
      private const string STATUS_COLUMN_TAG  = "status";
      private const string NAME_COLUMN_TAG    = "name";
      private const string DEFINED_IN_COLUMN_TAG = "defined in";
      private const string TRIGGERED_TIME_COLUMN_TAG = "triggered time";
      private const string ACKNOWLEDGED_TIME_COLUMN_TAG = "acknowledged time";
      private const string ACKNOWLEDGED_BY_USER_COLUMN_TAG = "acknowledged by";
      // Default polling interval for Ft data.
      private const int FT_POLLING_INTERVAL = 5 * 60 * 1000; // 5 minutes

      /// <summary>
      /// Rows in red and yellow status, recomputed by UpdateRedYellowCounts only when Scope is the
      /// data center scope; in any other scope they keep their previous values, starting at 0.
      /// </summary>
      private int mCountRed;
      private int mCountYellow;

      /// <summary>
      /// Created once by InitializeContextMenuItems and reused by every context menu strip that
      /// DoContextMenu builds.
      /// </summary>
      private ToolStripMenuItemEx mMenuItemAcknowledgeAlarm;
      private ToolStripMenuItemEx mMenuItemResetAlarmStatus;

      public int CountRed {
         get { return mCountRed; }
      }
      public int CountYellow {
         get { return mCountYellow; }
      }
      /// <summary>
      /// Hidden from the designer's property grid; within this class, only UpdateRedYellowCounts
      /// reads it.
      /// </summary>
      [ System.ComponentModel.Browsable( false ) ]
      public CollectionScope      Scope;

      #region Ft
      /// <summary>
      /// Holds fault tolerance data for the VMs shown; it is cleared and restarted whenever the
      /// managed object changes or items are removed.
      /// </summary>
      IVmFaultToleranceEditorImpl mFtEditor = new IVmFaultToleranceEditorImpl();
      #endregion

      public AlarmTriggerList()
      {
         // Context menu items
         InitializeContextMenuItems();
      }

      /// <summary>
      /// Keeps fault tolerance auto refresh in step with visibility, so the editor's auto refresh
      /// is switched on or off together with the list.
      /// </summary>
      public void AlterVisibility(bool isVisible)
      {
         this.Visible = isVisible;
         mFtEditor.AutoRefreshEnabled(this.Visible);
      }

      /// <summary>
      /// Only the TriggeredAlarmState property is collected; its changes come back through
      /// OnUpdate.
      /// </summary>
      protected override PropertySpecArray PropertySpecs {
         get {
            return QuabeVia.Utils.PropertyCollectorOps.ToPropSpecs( new PropertyPath[] {
               (PropertyPath)VmomiSupport.MetaTypes.Vmomi.ManagedEntity.PropertyPath.TriggeredAlarmState,
            } );
         }
      }

      /// <summary>
      /// After the base switches objects, fault tolerance data for the previous object's VMs is
      /// dropped and polling starts again.
      /// </summary>
      protected override void SetManagedObject(ManagedObject obj)
      {
         base.SetManagedObject(obj);

         RefreshFtEditor();
      }

      /// <summary>
      /// Same reset as SetManagedObject, so the editor holds no data for rows that were just
      /// removed.
      /// </summary>
      public override void RemoveItems(bool updateCache) {
         base.RemoveItems(updateCache);

         RefreshFtEditor();
      }

      /// <summary>
      /// Builds a new strip on each call. Acknowledge is always shown and enabled by
      /// EnabledAlarmAcknowledging; Reset Alarm Status is added only when
      /// ShowResetAlarmStatusMenuItem says so. The screen point pt is converted to client
      /// coordinates for Show.
      /// </summary>
      public override void DoContextMenu(ListViewItem item, Point pt)
      {
         this.mMenuItemAcknowledgeAlarm.Enabled = EnabledAlarmAcknowledging();
         bool enableResetAlarmStatusMenuItem;
         bool showMenuItem = ShowResetAlarmStatusMenuItem(out enableResetAlarmStatusMenuItem);

         ContextMenuStripEx contextMenuStrip = new ContextMenuStripEx();

         contextMenuStrip.Items.AddRange(new ToolStripMenuItemEx[]{
            mMenuItemAcknowledgeAlarm
         });
         if (showMenuItem) {
            this.mMenuItemResetAlarmStatus.Enabled = enableResetAlarmStatusMenuItem;
            contextMenuStrip.Items.Add(this.mMenuItemResetAlarmStatus);
         }
            

         AddClipboardContextMenu(contextMenuStrip, null, true, false);

         contextMenuStrip.Show(this, Helper.PointToClient(this, pt));
      }

      /// <summary>
      /// Adds seven empty sub items in column order. The first four go through AddTextSubItem and
      /// carry objects that later updates fetch with GetObject and fill with text and image; the
      /// last three are plain text set directly.
      /// </summary>
      protected override void CreateSubItemsFor(ListViewItem item)
      {
         AlarmState alarmState = (AlarmState) ((item.Tag as AlarmItemInfo).Tag);

         AddTextSubItem(item, OBJECT_COLUMN_TAG, OBJECT_COLUMN_INDEX, string.Empty);
         AddTextSubItem(item, STATUS_COLUMN_TAG, STATUS_COLUMN_INDEX, string.Empty);
         AddTextSubItem(item, NAME_COLUMN_TAG, NAME_COLUMN_INDEX, string.Empty);
         AddTextSubItem(item, DEFINED_IN_COLUMN_TAG, DEFINED_IN_COLUMN_INDEX, string.Empty);
         AddSimpleTextSubItem(item, TRIGGERED_TIME_COLUMN_TAG, TRIGGERED_TIME_COLUMN_INDEX, string.Empty);
         AddSimpleTextSubItem(item, ACKNOWLEDGED_TIME_COLUMN_TAG, ACKNOWLEDGED_TIME_COLUMN_INDEX, string.Empty);
         AddSimpleTextSubItem(item, ACKNOWLEDGED_BY_USER_COLUMN_TAG, ACKNOWLEDGED_BY_USER_COLUMN_INDEX, string.Empty);
      }

      /// <summary>
      /// Runs when a service's topology has been built. Only rows whose alarm belongs to that
      /// service are revisited, so Defined In and Object names left blank earlier can now be
      /// resolved.
      /// </summary>
      protected override void TopologyConstructed(Service service)
      {
         BeginUpdate();
         foreach (ListViewItem item in this.Items)
         {
            AlarmItemInfo itemInfo = (item.Tag as AlarmItemInfo);
            if (itemInfo == null || itemInfo.AlarmInfo == null || itemInfo.AlarmInfo.Alarm == null || itemInfo.AlarmInfo.Alarm.Service != service)
               continue;

            UpdateDefinedInColumnForItem(item, itemInfo.AlarmInfo);
            AlarmState state = itemInfo.Tag as AlarmState;
            if (state != null)
            {
               UpdateObjectColumnForItem(item, state);
            }
         }
         // The arrow cursor is restored unless multi-server mode is on and the multi-service group
         // topology is still incomplete, in which case the busy cursor stays.
         if (!(MultiServerEnabled && !VmomiSupport.Inventory.Utils.IsMultiServiceGroupTopologyConstructed(service)))
         {
            Cursor = Cursors.Arrow;
         }
         EndUpdate();
      }

      /// <summary>
      /// The root folder gets its displayable root name. Any other entity needs a cached name or a
      /// built topology; otherwise the cell is left as is. When the defining entity is the current
      /// managed object, the text becomes the localized "this object" string with no link.
      /// Otherwise the cell becomes a link carrying the entity, which OnLinkLabelClicked follows.
      /// </summary>
      private void UpdateDefinedInColumnForItem(ListViewItem item, AlarmInfo alarmInfo)
      {
         string entityName = string.Empty;
         if (alarmInfo.Entity != null)
         {
            if (alarmInfo.Entity == VimContext.Service.Inventory.RootFolder)
            {
               entityName = VpxClientCommon.Util.Helper.GetRootDisplayableName(alarmInfo.Entity);
            }
            else
            {
               if (!VpxClientCommon.Util.Helper.EntityNameCachedInTopology(alarmInfo.Entity) && !VpxClientCommon.Util.Helper.IsServiceTopologyConstructed(alarmInfo.Entity.Service))
               {
                  // entityName stays empty here, so the update below is skipped and
                  // TopologyConstructed revisits the row later.
                  Cursor = Cursors.AppStarting;
               }
               else
               {
                  entityName = alarmInfo.Entity.Service.Inventory.GetName(alarmInfo.Entity);
                }
            }
            // Update "Defined In" column
            if (entityName.Length > 0)
            {
               TextObject objDefinedIn = GetObject(item.SubItems[DEFINED_IN_COLUMN_INDEX]) as TextObject;

               if (this.ManagedObject.Suid == alarmInfo.Entity.Suid)
               {
                  entityName = Resource.GetString("vpxClient.AlarmTriggerList.ThisObject");
               }
               else
               {
                  objDefinedIn.LinkLabelText =  alarmInfo.Entity.Suid;
                  objDefinedIn.LinkData = alarmInfo.Entity;
               }

               // The text object's first entry and the sub item's Text are both set to the same
               // string.
               objDefinedIn.TextList[0] = entityName;
               item.SubItems[DEFINED_IN_COLUMN_INDEX].Text = objDefinedIn.TextList[0];
               objDefinedIn.ImageIndex = GetDefinedInImageIndex(alarmInfo.Entity);
            }
         }
      }

      /// <summary>
      /// Resolves the name of the entity the alarm fired on, with the same root, cache and topology
      /// rules as the Defined In column. A null entity leaves the cell untouched, and an unresolved
      /// name leaves it blank.
      /// </summary>
      private void UpdateObjectColumnForItem(ListViewItem item, AlarmState alarmState)
      {
         if (null == alarmState.Entity)
         {
            return;
         }
         string entityName = string.Empty;
         if (Helper.IsRootNode(alarmState.Entity))
         {
            entityName = VpxClientCommon.Util.Helper.GetRootDisplayableName(alarmState.Entity);
         }
         else
         {
            if (!VpxClientCommon.Util.Helper.EntityNameCachedInTopology(alarmState.Entity) && !VpxClientCommon.Util.Helper.IsServiceTopologyConstructed(alarmState.Entity.Service))
            {
               Cursor = Cursors.AppStarting;
            }
            else
            {
               entityName = alarmState.Entity.Service.Inventory.GetName(alarmState.Entity);
            }
         }
         if (entityName.Length > 0)
         {
            // Update "Object" column
            UpdateObjectColumnForItem(item, alarmState.Entity, entityName);
         }
      }

      /// <summary>
      /// For a VM the editor reports as secondary, localized suffixes are appended: e.g. "web01"
      /// becomes "web01" plus the secondary suffix, plus the disabled suffix when fault tolerance
      /// is disabled for it. The image comes from GetObjectColumnImageIndex.
      /// </summary>
      private void UpdateObjectColumnForItem(ListViewItem item, ManagedEntity entity, string entityName)
      {
         if (entity is VirtualMachine)
         {
            VirtualMachine vm = entity as VirtualMachine;
            if (mFtEditor != null && mFtEditor.IsSecondaryVm(vm))
            {
               entityName += VpxClient.Common.Localization.Resource.GetString("vpxClient.VMList.Secondary");
               if (mFtEditor.IsDisabledSecondaryVm(vm))
               {
                  entityName += VpxClient.Common.Localization.Resource.GetString("VpxClient.VMlist.FtDisabled");
               }
            }
         }

         TextObject objObject = GetObject(item.SubItems[OBJECT_COLUMN_INDEX]) as TextObject;
         objObject.TextList[0] = entityName;
         item.SubItems[OBJECT_COLUMN_INDEX].Text = objObject.TextList[0];
         objObject.ImageIndex = GetObjectColumnImageIndex(entity);
      }

      /// <summary>
      /// For each selected row whose Object cell is still empty and whose service topology is not
      /// built, the entity name is requested asynchronously and the callback fills that row's cell.
      /// Errors are only traced, leaving the cell blank.
      /// </summary>
      protected override void OnSelectedIndexChanged(EventArgs e)
      {
         base.OnSelectedIndexChanged(e);

         AlarmItemInfo itemInfo = null;
         foreach (ListViewItem selectedItem in this.SelectedItems)
         {
            if (string.IsNullOrEmpty(selectedItem.SubItems[OBJECT_COLUMN_INDEX].Text))
            {
               itemInfo = selectedItem.Tag as AlarmItemInfo;
               AlarmState alarmState = itemInfo == null ? null : itemInfo.Tag as AlarmState;
               if (alarmState != null && !VpxClientCommon.Util.Helper.IsServiceTopologyConstructed(alarmState.Entity.Service))
               {
                  alarmState.Entity.GetName(delegate(PropertyInvocation pi)
                  {
                     if (pi.Error != null)
                     {
                        this.Log.Trace(pi.Error);
                        return;
                     }

                     string name = pi.ReturnValue as string;
                     BeginUpdate();
                     UpdateObjectColumnForItem(selectedItem, alarmState.Entity, name);
                     EndUpdate();
                  });
               }
            }
         }
      }

      /// <summary>
      /// Fills every column of one row from the alarm definition and its triggered state. The Name
      /// image is 0 for an enabled alarm and 1 for a disabled one. Acknowledged is read with
      /// .Value, so the state must carry a value for it.
      /// </summary>
      protected override void UpdateItemData(ListViewItem item, AlarmInfo alarmInfo, AlarmState alarmState)
      {
         // Update "Object" column
         UpdateObjectColumnForItem(item, alarmState);

         // Update "Status" column
         String status = alarmState.OverallStatus.ToString();
         // The status string is the OverallStatus enum name, e.g. "red"; it is mapped to display
         // text by ListViewData.GetStatusImageText and to an image by GetStatusImageIndex.
         TextObject objStatus = GetObject(item.SubItems[STATUS_COLUMN_INDEX]) as TextObject;
         objStatus.TextList[0] = ListViewData.GetStatusImageText(status);
         item.SubItems[STATUS_COLUMN_INDEX].Text = objStatus.TextList[0];
         objStatus.ImageIndex = GetStatusImageIndex(status);
         
         // Update "Name" column
         TextObject objName = GetObject(item.SubItems[NAME_COLUMN_INDEX]) as TextObject;
         objName.TextList[0] = alarmInfo.Name;
         item.SubItems[NAME_COLUMN_INDEX].Text = objName.TextList[0];
         objName.ImageIndex = (alarmInfo.Enabled ? 0 : 1);

         // Update "Defined In" column
         UpdateDefinedInColumnForItem(item, alarmInfo);

         // Update "Triggered Time" column
         item.SubItems[TRIGGERED_TIME_COLUMN_INDEX].Text = alarmState.Time.ToString();

         // Acknowledged rows show time and user and are drawn gray italic; otherwise both cells
         // are cleared and the normal font restored, so a row can switch back.
         if (alarmState.Acknowledged.Value)
         {
             item.SubItems[ACKNOWLEDGED_TIME_COLUMN_INDEX].Text = alarmState.AcknowledgedTime.ToString();
             item.SubItems[ACKNOWLEDGED_BY_USER_COLUMN_INDEX].Text = alarmState.AcknowledgedByUser;

             SetSpecialItemFont(item, true);
         }
         else
         {
             item.SubItems[ACKNOWLEDGED_TIME_COLUMN_INDEX].Text = string.Empty;
             item.SubItems[ACKNOWLEDGED_BY_USER_COLUMN_INDEX].Text = string.Empty;

             SetSpecialItemFont(item, false);
         }
      }

      /// <summary>
      /// After the base applies the changes, counts are refreshed. Then only VMs that newly appear
      /// in alarm states and lack fault tolerance info are sent to the editor, with
      /// OnFtDataRetrieved as the completion callback.
      /// </summary>
      protected override void OnUpdate(PropertyCollector.FilterUpdateArray fUpdates)
      {
         base.OnUpdate(fUpdates);

         // Update red and yellow counts
         UpdateRedYellowCounts();

         VirtualMachineArray newlyAddedVms = FilterNewlyAddedVms(fUpdates);
         if (newlyAddedVms != null && newlyAddedVms.Count > 0)
         {
            mFtEditor.AddVms(newlyAddedVms, OnFtDataRetrieved);
         }
      }
      #region Ft

      /// <summary>
      /// The editor's callback may arrive off the UI thread; Invoke runs RefreshVmItems
      /// synchronously on the control's thread before rows are touched.
      /// </summary>
      private void OnFtDataRetrieved(IVmFaultToleranceEditorImpl ftEditor)
      {
         if (this.InvokeRequired)
         {
            this.Invoke(new MethodInvoker(RefreshVmItems));
         }
         else
         {
            RefreshVmItems();
         }        
      }

      /// <summary>
      /// Reruns UpdateItemData on each row whose alarm entity is a VM, so primary and secondary
      /// suffixes and icons reflect the new data. Rows without AlarmInfo or state, and non-VM rows,
      /// are skipped; Refresh then repaints.
      /// </summary>
      private void RefreshVmItems()
      {
         AlarmState alarmState = null;
         AlarmItemInfo itemInfo = null;
         foreach (ListViewItem lvItem in this.Items)
         {
            itemInfo = (AlarmItemInfo)lvItem.Tag;
            if (itemInfo == null || itemInfo.AlarmInfo == null)
               continue;

            alarmState = (AlarmState)itemInfo.Tag;
            if (alarmState == null || !(alarmState.Entity is VirtualMachine))
               continue;

            UpdateItemData(lvItem, itemInfo.AlarmInfo, alarmState);
         }

         this.Refresh();
      }
      #endregion
      /// <summary>
      /// Changes with no AlarmInfo are ignored entirely; otherwise counts are recomputed before the
      /// base handles the change.
      /// </summary>
      protected override void OnAlarmDefsChange(AlarmData alarmData)
      {
         if (alarmData.AlarmInfo == null)
            return;

         UpdateRedYellowCounts();

         base.OnAlarmDefsChange(alarmData);
      }

      /// <summary>
      /// Only links in the Defined In column are handled. The link's Tag is the column header,
      /// whose Tag is the column's tag string. Clicking opens the Alarms view of the entity where
      /// the alarm is defined.
      /// </summary>
      protected override void OnLinkLabelClicked(LinkObject linkObject)
      {
         if (!(linkObject.LinkData is ManagedObject))
            return;

         ManagedObject managedObj = (ManagedObject) linkObject.LinkData;
         string colName = (string)((ColumnHeaderEx)linkObject.Tag).Tag;
         switch (colName)
         {
            case DEFINED_IN_COLUMN_TAG:
               Globals.TheApp.NavigateTo(managedObj, ViewID.ALARMS, ViewID.ALARMS);
               break;
         }
      }

      /// <summary>
      /// Navigates to the entity of the first selected row, but only when that entity has a node in
      /// its service's inventory.
      /// </summary>
      protected override void OnDoubleClick(EventArgs e)
      {
         base.OnDoubleClick(e);

         if (this.SelectedItems.Count == 0)
            return;
         if (this.SelectedItems[0].Tag != null && (this.SelectedItems[0].Tag as AlarmItemInfo).Tag != null)
         {
            AlarmState alarmState = ((this.SelectedItems[0].Tag as AlarmItemInfo).Tag as AlarmState);
            ManagedObject managedObj = alarmState.Entity;
            if (managedObj != null && managedObj.Service.Inventory.GetNode(managedObj) != null)
            {
               Globals.TheApp.NavigateTo(managedObj);
            }
         }
      }

      /// <summary>
      /// Clears the fault tolerance editor's data when disposing managed resources, before base
      /// disposal.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
          if (disposing && mFtEditor != null)
          {
              mFtEditor.Clear();
          }
          base.Dispose(disposing);
      }

      #region Methods for computing red and yellow alarms count
      
      /// <summary>
      /// Runs only in data center scope. Resets both counts and tallies every row; red and yellow
      /// are exclusive, so each row counts at most once. E.g. rows red, yellow, green give 1 and 1.
      /// The parent ViewEx, if any, is then told the content changed with "update".
      /// </summary>
      private void UpdateRedYellowCounts()
      {
         if (Scope != CollectionScope.dataCenter)
            return;

         mCountRed = 0;
         mCountYellow = 0;
         AlarmState alarmState;

         foreach (ListViewItem item in this.Items)
         {
            alarmState = (AlarmState)(item.Tag as AlarmItemInfo).Tag;
            if (alarmState.OverallStatus == ManagedEntity.Status.red)
            {
               ++mCountRed;
            }
            if (alarmState.OverallStatus == ManagedEntity.Status.yellow)
            {
               ++mCountYellow;
            }
         }

         if (this.Parent != null && this.Parent is ViewEx)
             (this.Parent as ViewEx).DoContentChanged(this, "update");
      }
      #endregion

      /// <summary>
      /// Walks every filter update, object update and change, skipping remove and indirectRemove. A
      /// change value may be a whole AlarmStateArray or a single AlarmState, and both are scanned.
      /// Each VM is added once, and VMs whose fault tolerance info is already available are left
      /// out. Returns an empty array, not null, when nothing qualifies.
      /// </summary>
      private VirtualMachineArray FilterNewlyAddedVms(PropertyCollector.FilterUpdateArray fUpdates)
      {
         VirtualMachineArray newlyAddedVms = new VirtualMachineArray();
         AlarmState alarmState = null;
         foreach (PropertyCollector.FilterUpdate fUpdate in fUpdates)
         {
            foreach (PropertyCollector.ObjectUpdate objUpdate in fUpdate.ObjectSet)
            {
               foreach (PropertyCollector.Change change in objUpdate.ChangeSet)
               {
                  if (change.Op_ == PropertyCollector.Change.Op.remove || change.Op_ == PropertyCollector.Change.Op.indirectRemove)
                     continue;

                  if (change.Val is AlarmStateArray)
                  {
                     AlarmStateArray alarmStateArray = change.Val as AlarmStateArray;
                     foreach (AlarmState alarmStateItem in alarmStateArray)
                     {
                        if (alarmStateItem.Entity is VirtualMachine && !newlyAddedVms.Contains(alarmStateItem.Entity) && !mFtEditor.IsInfoAvailable((VirtualMachine)alarmStateItem.Entity))
                        {
                           newlyAddedVms.Append((VirtualMachine)alarmStateItem.Entity);
                        }
                     }
                  }
                  else if (change.Val is AlarmState)
                  {
                     alarmState = change.Val as AlarmState;
                     if (alarmState.Entity is VirtualMachine && !newlyAddedVms.Contains(alarmState.Entity) && !mFtEditor.IsInfoAvailable((VirtualMachine)alarmState.Entity))
                     {
                        newlyAddedVms.Append((VirtualMachine)alarmState.Entity);
                     }
                  }
               }
            }
         }
         return newlyAddedVms;
      }

      /// <summary>
      /// Maps the entity type to an image. DistributedVirtualSwitch is tested before Network, and
      /// distributed port groups are split inside the Network branch, with uplink port groups
      /// getting their own image. VMs get only the plain, primary or secondary image. Unmatched
      /// types return -1, and the root node is tested last.
      /// </summary>
      private int GetObjectColumnImageIndex(ManagedEntity entity)
      {
         int imageIndex = -1;
         if (entity is VirtualMachine)
         {
            if (mFtEditor != null && mFtEditor.IsPrimaryVm(entity as VirtualMachine))
            {
               imageIndex = (int)OBjectColumnImageIndex.VirtualMachinePrimary;
            }
            else if (mFtEditor != null && mFtEditor.IsSecondaryVm(entity as VirtualMachine))
            {
               imageIndex = (int)OBjectColumnImageIndex.VirtualMachineSecondary;
            }
            else
            {
               imageIndex = (int)OBjectColumnImageIndex.VirtualMachine;
            }
         }
         else if (entity is HostSystem)
         {
            imageIndex = (int)OBjectColumnImageIndex.Host;
         }
         else if (entity is ClusterComputeResource)
         {
            imageIndex = (int)OBjectColumnImageIndex.Cluster;
         }
         else if (entity is Datastore)
         {
            imageIndex = (int)OBjectColumnImageIndex.Datastore;
         }
         else if (entity is Vmomi.StoragePod)
         {
             imageIndex = (int)OBjectColumnImageIndex.StoragePod;
         }
         else if (entity is Datacenter)
         {
            imageIndex = (int)OBjectColumnImageIndex.Datacenter;
         }
         else if (entity is DistributedVirtualSwitch)
         {
            imageIndex = (int)OBjectColumnImageIndex.DVS;
         }
         else if (entity is Network)
         {
            if (entity is Vmomi.Dvs.DistributedVirtualPortgroup)
            {
               if (VpxClientCommon.Util.Helper.IsUplinkPortGroup(entity as Vmomi.Dvs.DistributedVirtualPortgroup))
               {
                  imageIndex = (int)OBjectColumnImageIndex.UplinkPortGroup;
               }
               else
               {
                  imageIndex = (int)OBjectColumnImageIndex.DVPortGroup;
               }
            }
            else
            {
               imageIndex = (int)OBjectColumnImageIndex.Network;
            }
         }
         else if (Helper.IsRootNode(entity))
         {
            imageIndex = (int)OBjectColumnImageIndex.VirtualCenter;
         }

         return imageIndex;
      }

      /// <summary>
      /// Sends one acknowledge request per selected row to the alarm manager, for that row's alarm
      /// and entity pair; rows are not changed here.
      /// </summary>
      private void OnAcknowledgeAlarm(object sender, EventArgs e)
      {
         if (this.SelectedItems != null)
         {
            AlarmState alarmState;
            foreach (ListViewItem item in this.SelectedItems)
            {
               alarmState = (AlarmState)(item.Tag as AlarmItemInfo).Tag;
               (VimContext.Service as VcService).ServiceInstanceContent.AlarmManager.AcknowledgeAlarm(alarmState.Alarm, alarmState.Entity);
            }
         }
      }

      /// <summary>
      /// Sets each selected alarm and entity pair to green through the alarm manager; the menu item
      /// is enabled only when every row has the SetStatus privilege.
      /// </summary>
      private void OnResetAlarmStatus(object sender, EventArgs e)
      {
         if (this.SelectedItems != null)
         {
            AlarmState alarmState;
            foreach (ListViewItem item in this.SelectedItems)
            {
               alarmState = (AlarmState)(item.Tag as AlarmItemInfo).Tag;
               (VimContext.Service as VcService).ServiceInstanceContent.AlarmManager.SetAlarmStatus(alarmState.Alarm, alarmState.Entity, ManagedEntity.Status.green);
            }
         }
      }

      /// <summary>
      /// Acknowledged rows use gray text with italic style on the row's ItemInfo; others use window
      /// text with normal style.
      /// </summary>
      private void SetSpecialItemFont(ListViewItem item, bool acknowledgedAlarm)
      {
         if(acknowledgedAlarm)
         {
            item.ForeColor = SystemColors.GrayText;
            (item.Tag as ItemInfo).Style = ItemStyle.Italic;
         }
         else
         {
            item.ForeColor = SystemColors.WindowText;
            (item.Tag as ItemInfo).Style = ItemStyle.Normal;
         }
      }

      /// <summary>
      /// Creates the two menu items once, with localized text and their click handlers.
      /// </summary>
      private void InitializeContextMenuItems()
      {
         mMenuItemAcknowledgeAlarm = new ToolStripMenuItemEx();
         mMenuItemAcknowledgeAlarm.Text = Resource.GetString("vpxClient.AlarmTriggerList.AcknowledgeAlarm");
         mMenuItemAcknowledgeAlarm.Click += new EventHandler(OnAcknowledgeAlarm);

         mMenuItemResetAlarmStatus = new ToolStripMenuItemEx();
         mMenuItemResetAlarmStatus.Text = Resource.GetString("vpxClient.AlarmTriggerList.ResetAlarmStatus");
         mMenuItemResetAlarmStatus.Click += new EventHandler(OnResetAlarmStatus);
      }

      /// <summary>
      /// Returns whether Reset is shown and sets whether it is enabled. Show is false when a row is
      /// not an AlarmItemInfo or lacks AlarmInfo or Expression, and the scan stops there. Enable is
      /// false when a state is missing or the SetStatus privilege is lacking, but scanning
      /// continues. E.g. row 1 lacks privilege and row 2 lacks an expression: both results are
      /// false.
      /// </summary>
      private bool ShowResetAlarmStatusMenuItem(out bool enableMenuItem)
      {
         enableMenuItem = true;
         bool showMenuItem = true;
         if (this.SelectedItems != null)
         {
            AlarmState alarmState;
            foreach (ListViewItem selected in this.SelectedItems)
            {
               if (selected.Tag is AlarmItemInfo)
               {
                  alarmState = (selected.Tag as AlarmItemInfo).Tag as AlarmState;
                  AlarmInfo alarmInfo = (selected.Tag as AlarmItemInfo).AlarmInfo;

                  if (alarmInfo == null || alarmInfo.Expression == null)
                  {
                     showMenuItem = false;
                     break;
                  }

                  if (alarmState == null || !Helper.CheckPrivilegeOnEntity(alarmState.Entity, PrivilegeIds.Alarm.SetStatus))
                  {
                     enableMenuItem = false; 
                  }
               }
               else
               {
                  enableMenuItem = false;
                  showMenuItem = false;
                  break;
               }
			}
		 }
		else
         {
            enableMenuItem = false;
            showMenuItem = false;
         }
         return showMenuItem;
      }
      
      /// <summary>
      /// Alarm Acknowledging is disabled if alarms have been acknowledged or updating privilege is not enough on entity
      /// </summary>
      private bool EnabledAlarmAcknowledging()
      {
         // Every selected row must be an AlarmItemInfo with a state and the Acknowledge privilege,
         // and at least one must still be unacknowledged. An empty selection gives 0 == 0 and
         // disables the item; three selected with two acknowledged leaves it enabled.
         bool enabled = true;
         int acknowledgedCounts = 0;

         AlarmState alarmState;
         foreach (ListViewItem selected in this.SelectedItems)
         {
            if (!(selected.Tag is AlarmItemInfo))
            {
               enabled = false;
               break;
            }

            alarmState = (selected.Tag as AlarmItemInfo).Tag as AlarmState;
            if (alarmState == null || !Helper.CheckPrivilegeOnEntity(alarmState.Entity, PrivilegeIds.Alarm.Acknowledge))
            {
               enabled = false;
               break;
            }
           
            if (alarmState.Acknowledged.Value)
            {
               acknowledgedCounts++;
            }
         }
         //If all alarms have been acknowledged, disable this menu item
         if (enabled && acknowledgedCounts == this.SelectedItems.Count)
         {
            enabled = false;
         }
         return enabled;
      }

      /// <summary>
      /// Drops cached fault tolerance data, then restarts auto refresh at the five-minute interval
      /// with OnFtDataRetrieved as callback.
      /// </summary>
      private void RefreshFtEditor()
      {
         if (mFtEditor != null)
         {
            mFtEditor.Clear();          
         }
         mFtEditor.AutoRefreshEnabled(FT_POLLING_INTERVAL, OnFtDataRetrieved);
      }
   }
}
