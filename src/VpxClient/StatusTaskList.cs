/*
 * Lists tasks in a list view, taken from one of two sources chosen by CollectionType: each
 * service's TaskManager recent tasks, or the pages of a TaskHistoryCollector filtered on the
 * current managed object. PropertySpecs and TraversalSpecs choose what the base ListViewData
 * watches. AddItem and AddSubItems build a nine-column row from a TaskInfo kept on the row's
 * TaskItemInfo. UpdateItem merges later property changes into that TaskInfo and redraws the
 * Target, Progress, time and Description cells. OnUpdate then recounts queued and running tasks in
 * Recent mode, or prunes the oldest finished rows above the page size otherwise. DoContextMenu
 * gathers cancellable tasks into m_cancelledTask for MenuOnClick, and link clicks navigate or open
 * error details.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Vmomi;
using Vmomi.Core;
using Vmomi.Dvs;
using VmomiSupport;
using QuabeVia;
using QuabeVia.Utils;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Common;
using VpxClient.RAS;
using VpxClientCommon;
using VpxClientCommon.Util;
using static VpxClientCommon.Util.Inventory;
using VpxClient.Common.Localization;
using EvteTo.VIClient.Plugins2;
using MetaTypes = VmomiSupport.MetaTypes;
using PrivilegeIds = VmomiSupport.PrivilegeIds;

namespace VpxClient
{
   /// <summary>
   /// Each row's Tag is a TaskItemInfo whose TaskInfo field is filled by AddSubItems and replaced
   /// or patched by UpdateItem; most members cast the row tag this way and read that TaskInfo.
   /// </summary>
   public class StatusTaskList : ListViewData
   {
      /// <summary>
      /// Number of queued or running rows. It is recomputed only in Recent mode by OnUpdate, so in
      /// history mode it keeps its last value, which starts at 0.
      /// </summary>
      private int mCountRunningTasks = 0;
      /// <summary>
      /// Tasks the Cancel menu item acts on. DoContextMenu fills it for the current selection,
      /// MenuOnClick cancels them, and SetManagedObject clears it.
      /// </summary>
      protected ArrayList m_cancelledTask = new ArrayList();

      /// <summary>
      /// Selects Recent mode or history-collector mode; AddItem, AddSubItems, AddItems, OnUpdate,
      /// DoRefresh and both spec properties branch on it.
      /// </summary>
      private TaskType mCollectionType;
      /// <summary>
      /// Null admits every task. A non-null list admits only tasks whose DescriptionId is in it, so
      /// an empty list admits none.
      /// </summary>
      private List<string> mDescriptionIdFilter;

      public StatusTaskList()
      {
         // UpdateItem is written for partial changes: either a whole TaskInfo or a nested path
         // under Task.info or latestPage.
         RequestsPartialUpdates = true;
      }

      public List<string> TaskDescriptionIdFilter
      {
         get { return mDescriptionIdFilter; }
         set { mDescriptionIdFilter = value; }
      }

      /// <summary>
      /// Clearing first means a Cancel click after the list switches objects cannot act on tasks
      /// gathered for the previous object.
      /// </summary>
      override protected void SetManagedObject(ManagedObject mo) {
        m_cancelledTask.Clear();
         base.SetManagedObject(mo);
      }

      /// <summary>
      /// Values are the sub item positions AddSubItems creates, in that order. UpdateItem also
      /// addresses Target, Progress and Description by the literals 1, 2 and 3, so reordering these
      /// breaks updates. Names become column tags that OnLinkLabelClicked compares against.
      /// </summary>
      public enum ColumnIndex
      {
         Name = 0,
         Target = 1,
         Progress = 2,
         Description = 3,
         Reason = 4,
         VirtualCenter = 5,
         Time = 6,
         StartTime = 7,
         CompleteTime = 8
      };

      [System.ComponentModel.Browsable(false)]
      public TaskType CollectionType
      {
         get
         {
            return mCollectionType;
         }
         set
         {
            // Disable the ListsDataObjectArray for Status Recent Tasks
            // to avoid getting an incorrect number of running tasks.
            ListsDataObjectArray = (value != TaskType.Recent);
            mCollectionType = value;
         }
      }

      public override void SaveHeaderProp()
      {
         // Column layout is saved and loaded under the same Preferences/UI key, so SaveHeaderProp
         // and GetHeaderProp must change together.
         SaveHeaderProp(VpxClient.Common.Util.Helper.VpxClientKey.Preferences, "UI", "StatusTasksHeaderColumnsProp");
      }

      public override void GetHeaderProp() 
      {
         GetHeaderProp(VpxClient.Common.Util.Helper.VpxClientKey.Preferences, "UI", "StatusTasksHeaderColumnsProp");
      }  

      protected override bool CanRemoveItem(ListViewItem item )
      {
        // Only Recent rows can be removed individually; history rows come from collector pages and
        // are cleared in bulk by AddItems or trimmed by PruneExcessItems.
        return (CollectionType == TaskType.Recent);
      }

      override public ItemInfo CreateItemInfo(object tag)
      {
        // The ID comes from GetItemID, so a TaskInfo tag is keyed by its Key.
        return new TaskItemInfo { Tag = tag, ID = GetItemID(tag) };
      }

      /// <summary>
      /// In Recent mode obj is a change array whose first change carries the TaskInfo. In history
      /// mode the tag itself is the TaskInfo. Returning null adds no row, which happens when no
      /// TaskInfo is found or the description id filter rejects it.
      /// </summary>
      override public ListViewItem AddItem(object tag, object obj) {
         TaskInfo ti = null;
         if (CollectionType == TaskType.Recent) {
            PropertyCollector.Change change = ((PropertyCollector.ChangeArray)obj)[0];
            ti = change.Val as TaskInfo;
         }
         else {
            ti = tag as TaskInfo;
         }
         VpxDebug.Assert(ti != null, "StatusTaskList.AddItem: change.Val is assumed to be TaskInfo");
         if (ti == null) {
            return null;
         }
         // Do not add this task if it's not in the description id filter.
         if (mDescriptionIdFilter != null &&
             !mDescriptionIdFilter.Contains(ti.DescriptionId)) {
            return null;
         }
         return base.AddItem(tag, obj);
      }

      /// <summary>
      /// Re-resolves Target cells left disabled because their entity was not yet in the inventory.
      /// Only tasks of the service whose topology was just built are touched. BeginUpdate and
      /// EndUpdate batch the redraw.
      /// </summary>
      protected override void TopologyConstructed(Service service) {
         BeginUpdate();
         foreach (ListViewItem item in Items) {
            TaskItemInfo itemInfo = item.Tag as TaskItemInfo;
            if (itemInfo != null) {
              TaskInfo ti = itemInfo.TaskInfo;
              if (ti != null && ti.Task != null && ti.Task.Service == service) {
                TextObject textObject = GetObject(item.SubItems[1]) as TextObject;
                if (textObject != null && textObject.Disabled) {
                  UpdateTargetColumnForItem(item, textObject, ti);
                }
              }
            }
         }
         // Restores the arrow cursor that UpdateTargetColumnForItem switched to AppStarting. With
         // multi-server enabled, this waits until the whole multi-service group topology is built.
         if(!MultiServerEnabled || VmomiSupport.Inventory.Utils.IsMultiServiceGroupTopologyConstructed(service)) {
            this.Cursor = Cursors.Arrow;
         }
         this.EndUpdate();
      }

      /// <summary>
      /// Maps a task state to the Progress cell image: error 3, queued and running share 2, success
      /// 1, any other state 0.
      /// </summary>
      private int GetTaskStatusImageIndex(TaskInfo.State status)
      {
         switch (status)
         {
            case TaskInfo.State.error:
                return 3;
            case TaskInfo.State.queued:
            case TaskInfo.State.running:
                return 2;
            case TaskInfo.State.success:
                return 1;
            default:
                return 0;
         }
      }
      
      /// <summary>
      /// Unknown states give "", which UpdateTaskStatus compares against the cell's current text.
      /// </summary>
      private string GetTaskStatusText(TaskInfo.State status)
      {
         switch (status)
         {
            case TaskInfo.State.error:
                return Resource.GetString("Common.Util.Error");
            case TaskInfo.State.success:
                return Resource.GetString("vpxClient.StatusTaskList.Compltd");
            case TaskInfo.State.running:
                return Resource.GetString("vpxClient.StatusTaskList.InProg");
            case TaskInfo.State.queued:
                return Resource.GetString("vpxClient.StatusTaskList.Queued");
            default:
                return "";
         }
      }

      /// <summary>
      /// When the base text is empty but the progress level is not -1, the cell is drawing a bar
      /// without text. For example, a running task at 40% has Level 40 and text "", so this returns
      /// the in-progress string instead of an empty one.
      /// </summary>
      public string GetColumnProgressTextEx(ListViewItem item, int index)
      {
        string result = GetColumnProgressText(item, index);
        if (result == "") {
           ProgressObject objProgress = GetObject(item.SubItems[index]) as ProgressObject;
           if (objProgress != null && objProgress.Level != -1) {
              // In progress task without %, probably in initialization phase
              result = Resource.GetString("vpxClient.StatusTaskList.InProg");
           }
        }
        return result;
      }

      /// <summary>
      /// Turns the Progress cell from a bar into status text. Text and image are rewritten only
      /// when the current text differs from the state's text. An error cell shows the fault message
      /// flattened onto one line, which differs from the state text, so it is recomputed on each
      /// update. Level -1 hides the bar. Any exception is logged with the old and new text and not
      /// rethrown.
      /// </summary>
      private void UpdateTaskStatus( TaskInfo ti, ProgressObject p, ListViewItem.ListViewSubItem subItem )
      {
         string taskStatus = "";
         string originalTaskStatus = p.TextList[0];
         try {
            int imageIndex = -1;
            taskStatus = GetTaskStatusText(ti.State_);
            if (p.TextList[0] != taskStatus) {
               imageIndex = GetTaskStatusImageIndex(ti.State_);
               if (ti.State_ == TaskInfo.State.error && ti.Error != null) {
                  taskStatus = ti.Error.Message;
                  VpxClient.Common.Util.Helper.ReplaceNewLine(ref taskStatus, ' ');
               }
               // A null fault message leaves the previous text in place.
               if (taskStatus != null) {
                  p.TextList[0] = taskStatus;
                  subItem.Text = p.TextList[0];
               }
            }
            if (imageIndex != -1 && p.ImageIndex != imageIndex) {
               p.ImageIndex = imageIndex;
            }
            p.Level = -1;
         } catch(Exception e) {
           Log.Trace(e, " - Unable to update task status. Old status: " + originalTaskStatus + " - New status: " + taskStatus);
         }
      }

      /// <summary>
      /// A change whose value is a whole TaskInfo replaces the stored one. Other changes are merged
      /// into the stored TaskInfo through their nested path, but only when their branch is
      /// Task.info or the collector's latestPage. Every derived cell is then refreshed before
      /// base.UpdateItem runs.
      /// </summary>
      protected override void UpdateItem(ListViewItem item, PropertyCollector.Change change)
      {
         if (item == null)
         {
            return;
         }
         TaskItemInfo itemInfo = item.Tag as TaskItemInfo;       
         TaskInfo ti = itemInfo.TaskInfo;
         if (change.Val is TaskInfo) {
            // All properties has been invalidated
            ti = change.Val as TaskInfo;
            itemInfo.TaskInfo = ti;
         } else {
            PropertyPath change_branch = change.Name.Top.Super;
            if (change_branch == MetaTypes.Vmomi.Task.PropertyPath.Info ||
                change_branch == MetaTypes.Vmomi.TaskHistoryCollector.PropertyPath.LatestPage) {
               PropertyPath nested = change.Name.NestedProperty;
               PropertyCollectorOps.ApplyChangeToDataObject(nested, change.Val, ti);
            }
         }
         Service service = ti.Task.Service;
          
         TextObject textObject = GetObject(item.SubItems[1]) as TextObject;
         UpdateTargetColumnForItem(item, textObject, ti);
         
         ProgressObject objProgress = GetObject(item.SubItems[2]) as ProgressObject;
         
         // A running task with a progress value shows a bar: text and image are cleared and Level
         // takes the percentage. This is reset only when the percentage changed. Any other state
         // goes through UpdateTaskStatus, which sets Level back to -1.
         if (ti.State_ == TaskInfo.State.running && ti.Progress != null) {
            if (objProgress.Level != ti.Progress.Value) {
               objProgress.TextList[0] = "";
               item.SubItems[2].Text = objProgress.TextList[0];
               objProgress.ImageIndex = -1;
               objProgress.Level = ti.Progress.Value;
            }
         } else {
            UpdateTaskStatus( ti, objProgress, item.SubItems[2] );
         }
         objProgress.Invalidate();
         // The cell text is a string, but the sort value is set to the DateTime so that sorting
         // follows time order and not string order. The sort value is written only when it is
         // missing or different.
         if (ti.StartTime != null) {
            UpdateTextSubitem(item, (int)ColumnIndex.StartTime, ti.StartTime.ToString());
            ListViewSubItemEx lvStartTime = (ListViewSubItemEx)item.SubItems[(int)ColumnIndex.StartTime];
            if (lvStartTime.SortValue == null || (DateTime)lvStartTime.SortValue != ti.StartTime)
               lvStartTime.SortValue = ti.StartTime;
         }
         if (ti.CompleteTime != null) {
            UpdateTextSubitem(item, (int)ColumnIndex.CompleteTime, ti.CompleteTime.ToString());
            ListViewSubItemEx lvCompleteTime = (ListViewSubItemEx)item.SubItems[(int)ColumnIndex.CompleteTime];
            if (lvCompleteTime.SortValue == null || (DateTime)lvCompleteTime.SortValue != ti.CompleteTime)
               lvCompleteTime.SortValue = ti.CompleteTime;
         }
         // UpdateDescriptionColumnForItem returns at once if the cell already holds a details
         // link, so a linked description is never rewritten.
         TextObject objItem = GetObject(item.SubItems[(int)ColumnIndex.Description]) as TextObject;
         UpdateDescriptionColumnForItem(item, objItem, ti);
         base.UpdateItem(item, change);
      }

      /// <summary>
      /// Once LinkData is set, the description stays frozen. When the task error has details, the
      /// text is built from a format whose details word becomes a link carrying ti.Entity, and
      /// OnLinkLabelClicked uses that link to open the error. Otherwise the localized task
      /// description is shown, or "" if there is none.
      /// </summary>
      private void UpdateDescriptionColumnForItem(ListViewItem item, TextObject textObject, TaskInfo ti)
      {
        if (textObject.LinkData != null)
          return;
        string description = "";
        bool hasDetails = ErrorHasDetails(ti.Error);
        if (hasDetails) {
           string format = Resource.GetString("StatusTaskList.Description");
           string details = Resource.GetString("StatusTaskList.Details");
           description = string.Format(format, details);
           VpxClient.Common.Util.Helper.CreateLinksInTextObject(textObject, format, new string[1] { details }, new object[1] { ti.Entity });
           textObject.LinkData = ti.Entity;
        } else if (ti.Description != null) {
           description = GetLocalizedMessage(ti.Description);
        }
        textObject.TextList[0] = description;
        item.SubItems[3].Text = textObject.TextList[0];
        textObject.Invalidate();
      }

      /// <summary>
      /// If the task entity is not yet in the topology, the raw entity is kept and the cell is
      /// disabled. The cursor becomes AppStarting until TopologyConstructed runs this again.
      /// Otherwise the entity and its display name come from RemapEntityForLinkDisplay, and the
      /// link counts as live only when that entity exists in the topology.
      /// </summary>
      private void UpdateTargetColumnForItem(ListViewItem item, TextObject t, TaskInfo ti)
      {
          string entityName = string.Empty;
          VmomiSupport.Service svc = ti.Task.Service;
          ManagedEntity entity;
          bool isRemapped = false;

          if (VpxClientCommon.Util.Helper.EntityStillNotInTopology(ti.Entity)) {
              entity = ti.Entity;
              isRemapped = false;
              Cursor = Cursors.AppStarting;
          } else {
              entity = VpxClientCommon.Util.EventHelper.RemapEntityForLinkDisplay(ti, out entityName);
              isRemapped = svc.Inventory.Topology.Exists(entity);
          }


          // Disabled must be the inverse of isRemapped, so it is flipped and redrawn only when the
          // two are equal.
          if (t.Disabled == isRemapped) {
             t.Disabled = !isRemapped;
             t.Invalidate();
          }

          // Root nodes show the root's displayable name and not the remapped name.
          if (isRemapped && VpxClient.Common.Util.Helper.IsRootNode(entity))
              entityName =
                  VpxClientCommon.Util.Helper.GetRootDisplayableName((ManagedObject)entity);

          entityName = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(entityName);

          // Link fields and the icon below are refreshed only when the displayed name changes.
          if (t.TextList[0] == entityName)
              return;

          t.TextList[0] = entityName;
          item.SubItems[1].Text = t.TextList[0];
          if (isRemapped) {
              t.LinkLabelText = entity.Guid;
              t.LinkLabelTextEx = ti.Task.Guid;
              t.LinkData = entity;
          }
          // GetTaskImageIndex gives -1 for a null entity.
          t.ImageIndex = GetTaskImageIndex(entity);
          t.Invalidate();
      }

      /// <summary>
      /// Adds sub items in ColumnIndex order, because later code finds them by position. A null obj
      /// means history mode, where the TaskInfo is the row tag's Tag. Otherwise obj is the Recent
      /// change array. The TaskInfo is stored on the row tag before any cell is built so that
      /// updates can patch it. Any exception is logged and reported as false.
      /// </summary>
      override public bool AddSubItems(ListViewItem item, object obj) {
        try
        {
          TaskInfo ti;
          if (obj == null)
          {  // CollectionType != recent - Task data added from Task History Collector
             VpxDebug.Assert(CollectionType != TaskType.Recent);
             ti = (TaskInfo)((TaskItemInfo)item.Tag).Tag;
          }
          else
          {  // CollectionType == recent - Task data added from Task properties in TaskManager
             VpxDebug.Assert(CollectionType == TaskType.Recent);
             PropertyCollector.Change change = ((PropertyCollector.ChangeArray)obj)[0];
             VpxDebug.Assert(change.Name == MetaTypes.Vmomi.Task.PropertyPath.Info);
             VpxDebug.Assert(change.Val is TaskInfo);
             ti = change.Val as TaskInfo;
          }
          ((TaskItemInfo)item.Tag).TaskInfo = ti;
          Service svc = ti.Task.Service;
          // The Name cell shows the task metadata label for the DescriptionId, taken from the
          // service's entity descriptions.
          VimDescriptions desctiptions = (svc as VmomiSupport.VcService).EntityDescriptions;
          TextObject textObject = AddTextSubItem(item, ColumnIndex.Name.ToString(), (int)ColumnIndex.Name,
                                                 desctiptions.GetTaskMetaDataLabel(ti.DescriptionId));
          textObject.ImageIndex = 0;
          textObject = AddTextSubItem(item, ColumnIndex.Target.ToString(), (int)ColumnIndex.Target, "");
          UpdateTargetColumnForItem(item, textObject, ti);

          string text = "";
          ProgressObject objProgress = AddProgressSubItem(item, ColumnIndex.Progress.ToString(), (int)ColumnIndex.Progress);
          // Same bar-or-status rule as UpdateItem, applied to a new cell.
          if (ti.Progress != null && ti.State_ == TaskInfo.State.running) {
             objProgress.Level = ti.Progress.Value;
          } else {
             text = GetTaskStatusText(ti.State_);
             objProgress.ImageIndex = GetTaskStatusImageIndex(ti.State_);
             if (ti.State_ == TaskInfo.State.error && ti.Error != null) {
                text = ti.Error.Message;
                VpxClient.Common.Util.Helper.ReplaceNewLine(ref text, ' ');                
             }
             if (text != null) {
                objProgress.TextList[0] = text;
                item.SubItems[2].Text = objProgress.TextList[0];
             }
          }
          
          // The details text is placed first; UpdateDescriptionColumnForItem then rewrites it as a
          // link, or uses the localized description when there are no details.
          string description = "";
          bool hasDetails = ErrorHasDetails(ti.Error);
          if (hasDetails) {
             description = String.Format(Resource.GetString("StatusTaskList.Description"),
                                         Resource.GetString("StatusTaskList.Details"));
          }
          TextObject objItem = AddTextSubItem(item, ColumnIndex.Description.ToString(), (int)ColumnIndex.Description, description);
          UpdateDescriptionColumnForItem(item, objItem, ti);

          // The Reason cell shows a user name, the system text, an alarm name linked to the
          // alarm's entity, or a scheduled task name linked to that task. reasonType names the sub
          // item by reason kind; any other reason keeps "reason" and empty text.
          text = "";
          string reasonType = "reason";
          ManagedObject linkTarget = null;
          string linkText = "";
          TaskReason taskReason = ti.Reason;
          if (taskReason is TaskReasonUser) {
             text = ((TaskReasonUser)taskReason).UserName;
          } else if (taskReason is TaskReasonSystem) {
             text = Resource.GetString("vpxClient.StatusTaskList.System");;
          } else if (taskReason is TaskReasonAlarm) {
             TaskReasonAlarm taskReasonAlarm = (TaskReasonAlarm)taskReason;
             text = taskReasonAlarm.AlarmName;
             if (taskReasonAlarm.Entity != null) {
                linkTarget = taskReasonAlarm.Entity;
                linkText = taskReasonAlarm.Entity.Guid;
             }
             reasonType = "alarm";
          } else if (taskReason is TaskReasonSchedule) {
             TaskReasonSchedule taskReasonSchedule = (TaskReasonSchedule)taskReason;
             text = taskReasonSchedule.Name;
             if(taskReasonSchedule.ScheduledTask != null){
                linkTarget = taskReasonSchedule.ScheduledTask;
                linkText = taskReasonSchedule.ScheduledTask.Guid;
             }
             reasonType = "scheduledTask";
          }
          TextObject textReason = AddTextSubItem(item, (reasonType), (int)ColumnIndex.Reason, text);
          if (linkTarget != null) {
             textReason.LinkData = linkTarget;
          }
          if (linkText.Length > 0) {
             textReason.LinkLabelText = linkText;
          }

          // The VirtualCenter cell links to the service's inventory root object, which
          // OnLinkLabelClicked navigates to.
          string vcDisplayName = Helper.GetRootDisplayableName(svc);
          TextObject t = AddTextSubItem(item, ColumnIndex.VirtualCenter.ToString(), (int)ColumnIndex.VirtualCenter, vcDisplayName);
          t.LinkLabelText = svc.Inventory.Root.ManagedObject.Guid;
          t.LinkLabelTextEx = svc.Inventory.Root.ManagedObject.Guid;
          t.LinkData = svc.Inventory.Root.ManagedObject;
          t.ImageIndex = 0;

          // Queue, start and complete time cells carry their DateTime as sort value. A missing
          // start or complete time gives empty text.
          AddSubItemEx(item, ti.QueueTime.ToString(), ti.QueueTime, -1);
          text = "";
          if (ti.StartTime != null) {
             text = ti.StartTime.ToString();
          }
          AddSubItemEx(item, text, ti.StartTime, -1);

          text = "";
          if (ti.CompleteTime != null) {
             text = ti.CompleteTime.ToString();
          }
          AddSubItemEx(item, text, ti.CompleteTime, 0);
        }
        catch (Exception e) {
          Log.Trace(e, "listerror");
          return false;
        }
        return true;
      }
   
      /// <summary>
      /// The Cancel item, named "0" for MenuOnClick, is enabled only when every selected
      /// non-integral task is in the same state, is queued or running, is cancelable and not yet
      /// cancelled, has its entity in the topology, and the user holds the CancelTask privilege on
      /// the service root. Tasks without the privilege are skipped. A mixed selection disables the
      /// item and empties the list. Extension menus for tasks and clipboard items are added after
      /// it.
      /// </summary>
      public override void DoContextMenu(ListViewItem item, Point pt)
      {
         ContextMenuStripEx popupMenu = new ContextMenuStripEx();

         EventHandler EvtMenu = new EventHandler(MenuOnClick);

         ToolStripMenuItemEx menuItem;
         menuItem = new ToolStripMenuItemEx(Resource.GetString("vpxClient.StatusTaskList.Cancel"), null, EvtMenu, 0.ToString());
         popupMenu.Items.Add(menuItem);
         menuItem.Enabled = false;

         // A fresh list per menu, so only tasks from this selection can be cancelled.
         m_cancelledTask = new ArrayList();
         TaskInfo theTi = null;
         foreach (ListViewItem lvitem in SelectedItems) {
            if (IsIntegralItem(lvitem))
               continue;
            TaskInfo ti = ((TaskItemInfo)lvitem.Tag).TaskInfo;

            if ( theTi != null ) {
               if (!theTi.State_.Equals(ti.State_)) {
                  menuItem.Enabled = false;
                  m_cancelledTask.Clear();
                  break;
               }
            } else {
               theTi = ti;
            }

            Service taskService = ti.Task.Service;
            bool taskEntityExistsInTopology = taskService.Inventory.Topology.Exists(ti.Entity);
            ManagedEntity rootEntity = (ManagedEntity)taskService.Inventory.Root.ManagedObject;
            if (!VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(rootEntity, PrivilegeIds.Global.CancelTask)) {
               continue;
            }
            if (taskEntityExistsInTopology && ti.Cancelable && !ti.Cancelled) {
               if (ti.State_ == TaskInfo.State.queued || ti.State_ == TaskInfo.State.running) {
                  menuItem.Enabled = true;
                  m_cancelledTask.Add(ti);
               }
            }
         }
         
         //Get selection
         ArrayList sel = GetSelection();

         InventoryContextMenus inventoryContextMenus = InventoryContextMenus.Instance;
         inventoryContextMenus.VimContext = ConstructVimContextFrom(sel);
            
         inventoryContextMenus.AddExtensionChildMenus(popupMenu, ExtensionPoints.Menus.Inventory.Tasks);
         AddClipboardContextMenu(popupMenu, null, true, false);
         // The screen point is converted to client coordinates here; DoDefaultContextMenu passes
         // its point as given.
         popupMenu.Show(this, VpxClient.Common.Util.Helper.PointToClient(this,pt));
      }

      /// <summary>
      /// The context takes its service from the current VimContext. The data holds the list's
      /// managed object and the selection list, each added only when not null.
      /// </summary>
      private VimContext ConstructVimContextFrom(ArrayList selection) {
         VimContextImpl vimContext = new VimContextImpl();
         vimContext.Service = VimContext.Service;
         DynamicPropertySetImpl data = new DynamicPropertySetImpl();

         if (base.ManagedObject != null){
            data.AddProperty(base.ManagedObject);
         }
         if (selection != null) {
            data.AddProperty(selection);
         }        
         vimContext.Data = data;
         return vimContext;
      }

      public override void DoDefaultContextMenu( Point pt )
      {
         ContextMenuStrip  popupMenu = new ContextMenuStripEx();

         AddDefaultContextMenu(popupMenu);

         popupMenu.Show(this, pt);
      }      

      /// <summary>
      /// The item id is parsed from the menu item's Name, so any item routed here needs a numeric
      /// name. Id 0 cancels every task in m_cancelledTask after the user answers Yes.
      /// </summary>
      public void MenuOnClick(Object sender, EventArgs e)
      {
         ToolStripMenuItemEx item = (ToolStripMenuItemEx) sender;
         int id = Convert.ToInt32(item.Name);

         switch (id)
         {
            case 0:
               if (Dialogs.ShowYesNoQs(Resource.GetString("vpxClient.StatusTaskList.CancelPrompt"),
                                       Resource.GetString("vpxClient.StatusTaskList.CancelCaption")) == DialogResult.Yes) {
                  foreach (TaskInfo ti in m_cancelledTask)
                          ti.Task.Cancel();
               }
               break;
         }
      }

      public void DoRemoveItems()
      {
         base.RemoveItems( true );
      }

      /// <summary>
      /// Marking the hierarchy changed makes AddItems destroy and recreate the history collector.
      /// In history mode the page size is reloaded, and OnUpdate prunes against it.
      /// </summary>
      override public void DoRefresh()
      {
         m_hierarchyChanged = true;
         if (CollectionType != TaskType.Recent) {
           m_pageSize = Helper.GetTasksEventsPageSize();
         }
         base.DoRefresh();
      }

      /// <summary>
      /// Compute resource folders, clusters, datacenters and datacenter folders can always filter
      /// by hierarchy; other owner types defer to the base.
      /// </summary>
      override public bool CanFilterHierarchy
      {
         get 
         {
            if (ManagedOwnerType == (Types.ComputeResourceFolder) ||
               ManagedOwnerType == Types.Cluster ||
               ManagedOwnerType == Types.Datacenter ||
               ManagedOwnerType == Types.DatacenterFolder) {
               return true;
            }
            return base.CanFilterHierarchy;
         }
      }

      /// <summary>
      /// The column tag is read from the link's header. A Description link opens the FT fault
      /// dialog for an FT multi-fault, or the task error dialog otherwise. Other links need a
      /// running app and a ManagedObject, and are disabled when their entity has left the topology.
      /// Target and VirtualCenter links open Hosts and Clusters. Scheduled task and alarm links
      /// navigate only when the inventory is not a single host.
      /// </summary>
      override protected void OnLinkLabelClicked(LinkObject linkObject)
      {
         string theTag = ( string ) (( ColumnHeaderEx ) linkObject.Tag).Tag;
        if( theTag == ColumnIndex.Description.ToString() ) {
          ListViewItem lvi = Items[linkObject.Row];
          if (lvi != null) {
            TaskInfo ti = ((TaskItemInfo)lvi.Tag).TaskInfo;
            if (ti != null && VmHelper.IsFtMutiFault(ti.Error)) {
              VpxClientCommon.FormFtFaultDetails f = new VpxClientCommon.FormFtFaultDetails(ti.Error as Vmomi.Fault.VmFaultToleranceIssue, "IDH_FT_ERRORS");
              f.ShowDialog();
            } else {
              ShowTaskError(ti);
            }
            return;
          }
          return;
        }
        if (Globals.TheApp == null || ! (linkObject.LinkData is ManagedObject)) {
           linkObject.Disabled = true;
           return;
        }
        ManagedObject item = (ManagedObject)linkObject.LinkData;
        if (item is ManagedEntity && !item.Service.Inventory.Topology.Exists(item as ManagedEntity)) {
           linkObject.Disabled = true;
           return;
        }
        if (theTag == ColumnIndex.Target.ToString() || theTag == ColumnIndex.VirtualCenter.ToString()) {
           if (mVimContext.Service.Inventory.IsSingleHost) {
              Globals.TheApp.NavigateTo(item, ViewID.HostsAndClustersView);
           } else {
              Globals.TheApp.NavigateTo(item, ViewID.RootFolder, ViewID.HostsAndClustersView);
           }
        } else if (item is Vmomi.Scheduler.ScheduledTask) {
           if (!mVimContext.Service.Inventory.IsSingleHost) {
              Globals.TheApp.SetActiveView(item, ViewID.ScheduledTasks);
           }
        } else if (ReleaseFeatures.Alarms && theTag == "alarm") {
           if (!mVimContext.Service.Inventory.IsSingleHost) {
              Globals.TheApp.NavigateTo(item, ViewID.Summary, ViewID.AlarmsView);
           }
        }
      }

      /// <summary>
      /// Recent mode follows TaskManager.recentTask to each Task; history mode uses the base
      /// traversal.
      /// </summary>
      override protected PropertyCollector.SelectionSpecArray TraversalSpecs
      {
         get {
            if (CollectionType == TaskType.Recent) {  
               return PropertyCollectorOps.ToSelectSpecs(MetaTypes.Vmomi.TaskManager.PropertyPath.RecentTask);  
            }
            return base.TraversalSpecs;
         }

      }
      /// <summary>
      /// Watches Task.info in Recent mode or the collector's latestPage otherwise; these are the
      /// two branches UpdateItem merges.
      /// </summary>
      override protected PropertyCollector.PropertySpecArray PropertySpecs 
      {
         get {
            if (CollectionType == TaskType.Recent) {  // For Status Recent Tasks
               return PropertyCollectorOps.ToPropSpecs(new PropertyPath [] 
               { MetaTypes.Vmomi.Task.PropertyPath.Info });
            } else {// For Status Tasks/Task History Collector
               return PropertyCollectorOps.ToPropSpecs(new PropertyPath [] 
               { MetaTypes.Vmomi.TaskHistoryCollector.PropertyPath.LatestPage });
            }
         }
      }

      /// <summary>
      /// TaskInfo.Key identifies rows, so a task seen again maps to the same row.
      /// </summary>
      override public object GetItemID(object tag)
      {
         TaskInfo ti = tag as TaskInfo;
         if (ti !=null){
            return ti.Key;
         }
         return base.GetItemID(tag);
      }

      /// <summary>
      /// Recent mode defers to the base. In history mode, a hierarchy change destroys the
      /// collector. A missing collector is then created for the current managed object, with
      /// TaskRecursionOption and all four task states. An existing collector instead clears the
      /// rows and reloads. Errors stop loading and are shown to the user.
      /// </summary>
      override public void AddItems()
      {
         if (CollectionType == TaskType.Recent) {
            base.AddItems();
            return;
         }

         try {
            if (m_hierarchyChanged) {
               // The task history is enables to monitor tasks on a entity hierarchy.
               // Doc for TaskHistoryCollector.SetCollectorPageSize states - 
               // "While adding new task history via SetCollectionPageSize, the task collector is 
               // removed and recreated with a new filter spec matching the current inventory."
               // If hierarchy is changed, the task history needs to be recreated to match the
               // new hierarchy.
               DestroyHistoryCollector();
            }

            if (mHistoryCollector == null) {
               TaskFilterSpec taskFilter = new TaskFilterSpec();
               taskFilter.State = new TaskInfo.StateArray();
               taskFilter.Entity = new TaskFilterSpec.ByEntity();
               taskFilter.Entity.Entity = (ManagedEntity)ManagedObject;

               taskFilter.Entity.Recursion = TaskRecursionOption;
               taskFilter.State.Append(TaskInfo.State.error);
               taskFilter.State.Append(TaskInfo.State.success);
               taskFilter.State.Append(TaskInfo.State.queued);
               taskFilter.State.Append(TaskInfo.State.running);
               TaskManager taskManager = VIService.ServiceInstanceContent.TaskManager;
               CreateHistoryCollector(taskManager, taskFilter);
            } else {
               RemoveItems(true);
               base.AddItems();
            }
         } catch (Exception e) {
            Loading = false;
            Dialogs.ShowException(e);
         }
      }

      /// <summary>
      /// Matches a row whose task Suid equals the tag string; rows without a TaskInfo never match.
      /// </summary>
      override protected bool CompareTag(ListViewItem item, object tag)
      {
         TaskInfo ti = ((TaskItemInfo)item.Tag).TaskInfo;
         return ti != null && ti.Task.Suid == (string)tag;
      }

      /// <summary>
      /// Meaningful only in Recent mode, where OnUpdate recounts it after each update.
      /// </summary>
      public int CountRunningTasks
      {
         get
         {
            return mCountRunningTasks;
         }
      }

      /// <summary>
      /// Runs after the base has applied the updates. Recent mode recounts queued and running
      /// tasks, skipping integral rows, and tells a ViewEx parent that content changed. History
      /// mode prunes when a page size is set and the row count exceeds it.
      /// </summary>
      override protected void OnUpdate(PropertyCollector.FilterUpdateArray fUpdates)
      {
         base.OnUpdate(fUpdates);

         if (CollectionType == TaskType.Recent) {
            mCountRunningTasks = 0;
            foreach (ListViewItem item in Items) {
               if (IsIntegralItem(item))
                  continue;

               TaskInfo ti = ((TaskItemInfo)item.Tag).TaskInfo;
               if (ti.State_ == TaskInfo.State.running || ti.State_ == TaskInfo.State.queued) {
                     mCountRunningTasks++;
               }
            }
            
            if (Parent != null && Parent is ViewEx) {
               ((ViewEx)Parent).DoContentChanged(this,"update");
            }
         } else {
            if (m_pageSize != -1 && GetItemsCount() > m_pageSize) {
               PruneExcessItems();
            }
         }
      }

      /// <summary>
      /// Counts rows that are not integral items, which is the count compared with the page size.
      /// </summary>
      private int GetItemsCount() {
         int count = 0;
         foreach (ListViewItem item in Items) {
            if (IsIntegralItem(item))
               continue;
            ++count;
         }
         return count;
      }

      /// <summary>
      /// Removes rows minus page size rows, each pass taking the row with the earliest CompleteTime
      /// not later than now. For example, with a page size of 100 and 103 rows, three passes each
      /// remove the earliest finished task. Tasks without a completion time are never removed, and
      /// the loop stops early when none is left.
      /// </summary>
      private void PruneExcessItems() {
        int count = GetItemsCount() - m_pageSize;
        for (int i = 0; i < count; i++) {
           ListViewItem oldestItem = null;
           DateTime oldestTime = DateTime.Now;
           for (int j = 0; j < Items.Count; ++j) {
             ListViewItem item = Items[j];
             if (IsIntegralItem(item)) continue;
             TaskInfo ti = ((TaskItemInfo)item.Tag).TaskInfo;
             if (ti.CompleteTime != null) {
                DateTime time = (DateTime)ti.CompleteTime;
                // Using <= means that on equal times the later row in list order is chosen.
                if (time.CompareTo(oldestTime) <= 0) {
                   oldestItem = item;
                   oldestTime = time;
                }
             }
          }
          if (oldestItem == null) break;
          RemoveItem(oldestItem, true);
        }
      }

      /// <summary>
      /// Adds or removes each service's TaskManager as a watched container; services without
      /// instance content are skipped.
      /// </summary>
      override protected void OnServicesAddedOrRemoved(ServiceAddRemoveEventArgs args)
      {
         foreach (Service service in args.Services) {
            if (service.ServiceInstanceContent != null) {
               TaskManager taskManager = service.ServiceInstanceContent.TaskManager;
               AddRemoveContainer(taskManager, args.AreServicesAdded);
            }
         }
      }

      /// <summary>
      /// Uses the catalog of the VimContext service. A result that still contains the message key
      /// is treated as not found and falls back to the raw message, or "" if that is null. A null
      /// message gives "".
      /// </summary>
      private string GetLocalizedMessage(LocalizableMessage message)
      {
         string localizeMessage = String.Empty;
            if(message != null) {
            CatalogManager cm = VimContext.Service.CatalogManager;
            localizeMessage = cm.LocalizedMessageFor(message.Key, message.Arg);
            if (localizeMessage.Contains(message.Key)) {
               localizeMessage = message.Message != null ? message.Message : "";
            }
            }
        return localizeMessage;

      }

      /// <summary>
      /// Returns -1 for a null entity or an unmatched type. The order of tests matters: the root
      /// folder is checked first, ClusterComputeResource before ComputeResource, VirtualApp inside
      /// ResourcePool, StoragePod inside Folder, and port groups inside Network. A plain resource
      /// pool shows its parent cluster or host icon.
      /// </summary>
      private static int GetTaskImageIndex(ManagedEntity entity)
      {
         TasksImageIndex entityIndex = (TasksImageIndex)(-1);
         if (entity == null) {
            return (int)entityIndex;
         }
         if (entity == entity.Service.Inventory.RootFolder) {
            entityIndex = TasksImageIndex.VirtualCenter;
         } else if (entity is ClusterComputeResource) {
            entityIndex = TasksImageIndex.Cluster;
         } else if (entity is HostSystem || entity is ComputeResource) {
            entityIndex = TasksImageIndex.Host;
         } else if (entity is VirtualMachine) {
            entityIndex = TasksImageIndex.VirtualMachine;
         } else if (entity is ResourcePool) {
            if (entity is VirtualApp) {
               entityIndex = TasksImageIndex.VApp;
            } else {
               ManagedEntity parent = entity.Service.Inventory.Topology.ParentOf(entity);
               if (parent is ClusterComputeResource) {
                  entityIndex = TasksImageIndex.Cluster;
               } else if (parent is ComputeResource) {
                  entityIndex = TasksImageIndex.Host;
               } else {
                  entityIndex = TasksImageIndex.ResourcePool;
               }
            }
         } else if (entity is Datacenter) {
            entityIndex = TasksImageIndex.Datacenter;
         } else if (entity is Folder) {
            if (entity is Vmomi.StoragePod) {
                entityIndex = TasksImageIndex.StoragePod;
            } else {
                entityIndex = TasksImageIndex.Folder;
            }
         } else if (entity is Datastore) {
            entityIndex = TasksImageIndex.Datastore;
         } else if (entity is DistributedVirtualSwitch) {
            entityIndex = TasksImageIndex.DVSwitch;
         } else if (entity is Network) {
            if (entity is DistributedVirtualPortgroup) {
               DistributedVirtualPortgroup dvGroup = (DistributedVirtualPortgroup)entity;
               if (Helper.IsUplinkPortGroup(dvGroup)) {
                  entityIndex = TasksImageIndex.UplinkPortGroup;
               } else {
                  entityIndex = TasksImageIndex.DVPortGroup;
               }
            } else {
               entityIndex = TasksImageIndex.Network;
            }
         }
         return (int)entityIndex;
      }
 
    /// <summary>
    /// True for an FT multi-fault, or when the parser's full text differs from the fault Message
    /// after trimming. For example, "Failed" against "Failed\r\n" is false, while "Failed\nDisk
    /// full" is true. Exceptions are logged and give false.
    /// </summary>
    private bool ErrorHasDetails(MethodFault fault) {
      bool hasDetails = false;
      try {
        if (fault != null) {
          if (VmHelper.IsFtMutiFault(fault)) {
            hasDetails = true;
          } else {
            string msg = fault.Message;
            string text = FaultParser.GetFullText(fault);
            TrimTrimTrim(ref msg);
            TrimTrimTrim(ref text);
            if (text != msg) {
              hasDetails = true;
            }
          }
        }
      } catch (Exception ex) {
        Log.Trace(ex);
      }
      return hasDetails;
    }

    /// <summary>
    /// Trims whitespace, then newline characters, then whitespace again. A null string throws here,
    /// and ErrorHasDetails catches that and reports no details.
    /// </summary>
    private static void TrimTrimTrim(ref string text) {
      text = text.Trim();
      text = text.Trim(Environment.NewLine.ToCharArray());
      text = text.Trim();
    }

    /// <summary>
    /// A null task is ignored. Otherwise the task is passed to AddFakeMessage before the error
    /// dialog opens with an asterisk icon.
    /// </summary>
    private void ShowTaskError(TaskInfo taskInfo)
    {
        if (taskInfo != null)
        {
            DetailsTaskViewController.AddFakeMessage(taskInfo);
            Dialogs.ShowException(new ErrorInfo { TaskInfo = taskInfo, Icon = MessageBoxIcon.Asterisk });
        }
    }
  }
}
