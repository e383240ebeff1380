/*
 * Shows scheduled tasks as list rows with four columns: name, description, previous run time and
 * next run time. The property collector reaches each task from ScheduledTaskManager and fetches
 * only its Info property. AddSubItems builds a row from the first change it receives, and
 * UpdateItem rewrites the same four cells when a later change arrives. Each row's tag keeps the
 * latest ScheduledTaskInfo, and the context menu, delete and reschedule actions read it back
 * through GetSelectedItemTaskInfo. Column widths are saved to and read from the same preferences
 * entry.
 */
#pragma warning disable 169
using VpxClient.Common.Localization;
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using QuabeVia.Utils;
using EvteTo.CustomControls;
using PropertyCollector = Vmomi.Core.PropertyCollector;
using Vmomi.Scheduler;

namespace VpxClient
{
    /// <summary>
    /// Summary description for TaskList.
    /// </summary>
    public class TaskList : VpxClientCommon.ListViewData
    {
        #region Constructor and Override methods

        public TaskList()
            : base()
        {
            m_view = "schedule";
        }

        #region CreateItemInfo

        public override EvteTo.CustomControls.ItemInfo CreateItemInfo(object tag)
        {
            // The casts of item.Tag in UpdateItem and AddSubItems, and the foreach in
            // GetSelectedItemTaskInfo, all expect ScheduleTaskItemInfo, so rows must be created
            // with this type.
            return new ScheduleTaskItemInfo { Tag = tag, ID = this.GetItemID(tag) };
        }

        #endregion

        #region SaveHeaderProp

        /*==========================================*/
        /// <summary>
        /// TaskList.SaveHeaderProp
        /// </summary>
        /// <remarks>Save the column width</remarks>
        /*==========================================*/
        public override void SaveHeaderProp()
        {
            // Writes under the Preferences key, section "UI", value "TaskHeaderColumnsProp";
            // GetHeaderProp reads the same three names, so they must stay identical in both
            // methods.
            SaveHeaderProp(VpxClient.Common.Util.Helper.VpxClientKey.Preferences,
                           "UI",
                           "TaskHeaderColumnsProp");
        }

        #endregion

        #region GetHeaderProp

        /*==========================================*/
        /// <summary>
        /// TaskList.GetHeaderProp
        /// </summary>
        /// <remarks>Get the column witht from perferences</remarks>
        /*==========================================*/
        public override void GetHeaderProp()
        {
            // Reads the entry that SaveHeaderProp writes.
            GetHeaderProp(VpxClient.Common.Util.Helper.VpxClientKey.Preferences,
                            "UI",
                            "TaskHeaderColumnsProp");
        }


        #endregion

        #region UpdateItem
        /*==========================================*/
        /// <summary>
        /// UpdateItem
        /// </summary>
        /*==========================================*/
        protected override void UpdateItem(ListViewItem item, PropertyCollector.Change change)
        {
            // The value must be a ScheduledTaskInfo; any other type gives null here, and reading
            // info.PrevRunTime below then throws.
            ScheduledTaskInfo info = change.Val as ScheduledTaskInfo;

            ((ScheduleTaskItemInfo)item.Tag).TaskInfo = info;

            // A run time with no value, or one that fails to format, comes back null and is shown
            // as the localized unknown text instead.
            string prevat = GetOptDateTime(info.PrevRunTime);
            string nextat = GetOptDateTime(info.NextRunTime);
            if (prevat == null)
            {
                prevat = Resource.GetString("vpxClient.TaskList.Unknown");
            }
            if (nextat == null)
            {
                nextat = Resource.GetString("vpxClient.TaskList.Unknown");
            }

            // Cells 0 to 3 are name, description, previous run and next run, the same order
            // AddSubItems uses. The TextObject's text and the cell's Text are both set so they
            // stay in step. A cell that has no TextObject is left as it was.
            TextObject obj = GetObject(item.SubItems[0]) as TextObject;
            if (obj != null)
            {
                obj.TextList[0] = info.Name;
                item.SubItems[0].Text = info.Name;
            }


            obj = GetObject(item.SubItems[1]) as TextObject;
            if (obj != null)
            {
                obj.TextList[0] = info.Description;
                item.SubItems[1].Text = info.Description;
            }

            obj = GetObject(item.SubItems[2]) as TextObject;
            if (obj != null)
            {
                obj.TextList[0] = prevat;
                item.SubItems[2].Text = prevat;
            }

            obj = GetObject(item.SubItems[3]) as TextObject;
            if (obj != null)
            {
                obj.TextList[0] = nextat;
                item.SubItems[3].Text = nextat;
            }

            // The base update runs only after all four cells hold the new values.
            base.UpdateItem(item, change);
        }

        #endregion

        #region VimObject

        /// <summary>
        /// Tells the collector to walk from ScheduledTaskManager along its ScheduledTask property,
        /// so every scheduled task object is visited.
        /// </summary>
        protected override PropertyCollector.SelectionSpecArray TraversalSpecs
        {
            get
            {
                var t = PropertyCollector.TraversalSpec.NewInstance();
                t.Type = typeof(ScheduledTaskManager);
                t.Path = VmomiSupport.MetaTypes.Vmomi.Scheduler.ScheduledTaskManager.PropertyPath.ScheduledTask;
                var tspecs = new PropertyCollector.SelectionSpecArray();
                tspecs.Append(t);
                return tspecs;
            }
        }

        /// <summary>
        /// Info is the only property requested, so each change carries a ScheduledTaskInfo value,
        /// which UpdateItem and AddSubItems rely on.
        /// </summary>
        protected override PropertyCollector.PropertySpecArray PropertySpecs
        {
            get
            {
                return PropertyCollectorOps.ToPropSpecs(
                    new QuabeVia.PropertyPath[] { VmomiSupport.MetaTypes.Vmomi.Scheduler.ScheduledTask.PropertyPath.Info }
                );
            }
        }

        #endregion VimObject

        #endregion Constructor and Override methods

        #region Helper Methods

        /// <summary>
        /// Returns null both for a missing value and for a formatting exception, so callers handle
        /// the two cases with one fallback. A present value is formatted by DateTime.ToString with
        /// the current culture.
        /// </summary>
        private string GetOptDateTime(DateTime? date)
        {
            if (!date.HasValue)
            {
                return null;
            }
            try
            {
                return date.ToString();
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Reads only element 0 of the change array, and any further changes are ignored. Any
        /// exception, such as a wrong object type, an empty array or a null info, is logged with
        /// the tag "listerror" and the method returns false. On success it returns true.
        /// </summary>
        public override bool AddSubItems(ListViewItem item, object obj)
        {
            try
            {
                var propertyChangeArray = (PropertyCollector.ChangeArray)obj;
                PropertyCollector.Change change = propertyChangeArray[0];

                ScheduledTaskInfo info = change.Val as ScheduledTaskInfo;

                ((ScheduleTaskItemInfo)item.Tag).TaskInfo = info;

                string prevat = GetOptDateTime(info.PrevRunTime);
                string nextat = GetOptDateTime(info.NextRunTime);

                if (prevat == null)
                {
                    prevat = Resource.GetString("vpxClient.TaskList.Unknown");
                }

                if (nextat == null)
                {
                    nextat = Resource.GetString("vpxClient.TaskList.Unknown");
                }

                // Indexes 0 to 3 must match the cell indexes that UpdateItem writes to.
                AddTextSubItem(item, string.Empty, 0, info.Name);
                AddTextSubItem(item, string.Empty, 1, info.Description);
                AddTextSubItem(item, string.Empty, 2, prevat);
                AddTextSubItem(item, string.Empty, 3, nextat);

                return true;
            }
            catch (Exception e)
            {
                Log.Trace(e, "listerror");
            }

            return false;
        }

        /*==========================================*/
        /// <summary>
        /// DoContextMenu
        /// </summary>
        /*==========================================*/
        public override void DoContextMenu(ListViewItem item, Point pt)
        {
            // Null when nothing is selected, and in that case no menu is shown.
            var objSelection = GetSelectedItemTaskInfo();
            if (objSelection != null)
            {
                InventoryContextMenus contextMenu = InventoryContextMenus.Instance;
                // The handler is attached to the static event only while the shared menu instance
                // is shown for this list, and it is detached right after ShowScheduledTasksMenu
                // returns.
                InventoryContextMenus.BeforeShowingContextMenu += OnBeforeShowingContextMenu;
                contextMenu.VimContext = ConstructVimContextFrom(objSelection);
                contextMenu.ShowScheduledTasksMenu(pt);
                InventoryContextMenus.BeforeShowingContextMenu -= OnBeforeShowingContextMenu;
            }
        }

        /// <summary>
        /// The context carries this list's service and a property set. The set holds the list's
        /// managed object when there is one, plus the whole selection list as a single property.
        /// </summary>
        private EvteTo.Vim.Ui.Framework.VimContext ConstructVimContextFrom(ArrayList selection)
        {
            var ctx = new EvteTo.Vim.Ui.Framework.VimContextImpl();
            ctx.Service = VimContext.Service;
            var pset = new EvteTo.Vim.Ui.Framework.DynamicPropertySetImpl();
            if (ManagedObject != null)
                pset.AddProperty( ManagedObject ) ;
            if ( selection != null )
                pset.AddProperty( selection ) ;
            ctx.Data = pset;
            return ctx;
        }

        /// <summary>
        /// Returns null rather than an empty list when nothing is selected, and callers test for
        /// null. Every selected item info must be a ScheduleTaskItemInfo, or the foreach cast
        /// throws.
        /// </summary>
        public ArrayList GetSelectedItemTaskInfo()
        {
            ArrayList objSelectedTaskInfoArray = null;

            ArrayList objSelItemInfo = GetSelectionItemInfo();
            if (objSelItemInfo != null && objSelItemInfo.Count > 0)
            {
                objSelectedTaskInfoArray = new ArrayList();
                foreach (ScheduleTaskItemInfo taskinfo in objSelItemInfo)
                {
                    objSelectedTaskInfoArray.Add(taskinfo.TaskInfo);
                }
            }

            return objSelectedTaskInfoArray;
        }

        /*==========================================*/
        /// <summary>
        /// DoDefaultContextMenu
        /// </summary>
        /*==========================================*/
        public override void DoDefaultContextMenu(Point pt)
        {
            // The menu holds the new scheduled task item with id 1 and MenuOnClick as its handler,
            // then a separator, then whatever AddDefaultContextMenu adds.
            ContextMenuStrip contextMenu = new ContextMenuStripEx();

            EventHandler handler = new EventHandler(MenuOnClick);
            ToolStripMenuItemEx menuItem = new ToolStripMenuItemEx(VpxClient.Common.Localization.Resource.GetString("vpxClient.TaskList.NewScheduledTask"), null, handler, 1);
            contextMenu.Items.Add(menuItem);
            contextMenu.Items.Add(new ToolStripSeparator());

            AddDefaultContextMenu(contextMenu);

            contextMenu.Show(this, pt);
        }

        public void MenuOnClick(object sender, EventArgs e)
        {
            ToolStripMenuItemEx menuEx = (ToolStripMenuItemEx)sender;
            // Dispatches on the id given when the item was created. Id 1 calls DoNew on the
            // parent, which must be a TaskView for the cast to succeed.
            switch (menuEx.Id)
            {
                case 1:
                    ((TaskView)Parent).DoNew();
                    break;
            }
        }

        public override bool DoDelete()
        {
            // Passes the current selection, which is null when nothing is selected, and returns
            // the helper's result.
            return VpxClient.Common.Util.Helper.DestroyScheduledTask(GetSelectedItemTaskInfo());
        }

        /*==========================================*/
        /// <summary>
        /// DoReschedule
        /// </summary>
        /*==========================================*/
        public void DoReschedule()
        {
            ArrayList objSelectedTaskInfoArray = GetSelectedItemTaskInfo();
            if (objSelectedTaskInfoArray != null)
            {
                // When several tasks are selected, only the first one is rescheduled.
                ScheduledTaskInfo taskInfo = (ScheduledTaskInfo)objSelectedTaskInfoArray[0];
                VpxClient.Common.Util.TaskScheduler.RescheduleTask(taskInfo);
            }
        }

        #endregion
    }
}
