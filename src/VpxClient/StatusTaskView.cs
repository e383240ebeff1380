/*
 * Shows the task history of the selected managed entity in a filterable StatusTaskList, with a
 * details pane docked below it behind a splitter. Selecting exactly one task fills the pane from
 * that task's info and the text of its list columns. The pane is cleared on every selection
 * change, when its header is closed and when the entity's data is cleaned up. The list refreshes
 * itself whenever the application's task and event page size changes.
 */
using System;
using System.Windows.Forms;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Common;
using VpxClientCommon.Util;
using Vmomi;

namespace VpxClient
{
   /// <summary>
   /// The tasks of an entity (the Tasks tab of TasksEventsView): the task history of the selected
   /// object in a StatusTaskList under a filter bar, and the details of the selected task below,
   /// as EventView shows events.
   /// </summary>
   public class StatusTaskView : VpxClientCommon.ViewData
   {
      private StatusTaskList mTaskList;
      private DetailsTaskView m_detailsView;
      private Splitter mSplitter;
      private ColumnHeaderEx mColumnName;
      private ColumnHeaderEx mColumnTarget;
      private ColumnHeaderEx mColumnStatus;
      private ColumnHeaderEx mColumnDetails;
      private ColumnHeaderEx mColumnInitiatedBy;
      private ColumnHeaderEx mColumnVirtualCenter;
      private ColumnHeaderEx mColumnRequested;
      private ColumnHeaderEx mColumnStarted;
      private ColumnHeaderEx mColumnCompleted;

      public StatusTaskView()
      {
         InitializeComponent();

         // Only the Name, Target and Status columns are offered to the filter bar, and these
         // defaults are set before CreateFilterControl receives the list.
         ColumnHeaderCollection columns = new ColumnHeaderCollection();
         columns.Add(mColumnName);
         columns.Add(mColumnTarget);
         columns.Add(mColumnStatus);
         mTaskList.DefaultFilterColumns = columns;
         mTaskList.DefaultShowFiltering = true;
         mTaskList.CacheFilteredItems = true;
         CreateFilterControl(mTaskList);
         CreateDetailsView();

         mTaskList.ItemSelectionChangedEx += new ItemSelectionChangedExEventHandler(OnItemSelectionChangedEx);
         Globals.TheApp.TaskAndEventPageSizeChangedEvent += delegate(object a, EventArgs b)
            {
               mTaskList.DoRefresh();
            };
      }

      public StatusTaskList TaskList
      {
         get { return mTaskList; }
      }

      /// <summary>
      /// Asks for the ManagedEntity properties as this view's context.
      /// </summary>
      public override DynamicPropertySpec VimContextSpec
      {
         get
         {
            var propSpec = new DynamicPropertySpecImpl();
            propSpec.AddPropertyId(typeof(ManagedEntity));
            return propSpec;
         }
      }

      /// <summary>
      /// Each column goes into both Columns and ColumnsEx in the same order, so the list's two
      /// column collections agree by index.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatusTaskView));
         this.mTaskList = new VpxClient.StatusTaskList();
         this.mColumnName = NewColumn(resources, "mColumnName");
         this.mColumnTarget = NewColumn(resources, "mColumnTarget");
         this.mColumnStatus = NewColumn(resources, "mColumnStatus");
         this.mColumnDetails = NewColumn(resources, "mColumnDetails");
         this.mColumnInitiatedBy = NewColumn(resources, "mColumnInitiatedBy");
         this.mColumnVirtualCenter = NewColumn(resources, "mColumnVirtualCenter");
         this.mColumnRequested = NewColumn(resources, "mColumnRequested");
         this.mColumnStarted = NewColumn(resources, "mColumnStarted");
         this.mColumnCompleted = NewColumn(resources, "mColumnCompleted");
         this.SuspendLayout();
         // 
         // mTaskList
         // 
         ColumnHeaderEx[] columns = new ColumnHeaderEx[] {
            this.mColumnName,
            this.mColumnTarget,
            this.mColumnStatus,
            this.mColumnDetails,
            this.mColumnInitiatedBy,
            this.mColumnVirtualCenter,
            this.mColumnRequested,
            this.mColumnStarted,
            this.mColumnCompleted};
         this.mTaskList.Columns.AddRange(columns);
         foreach (ColumnHeaderEx column in columns)
         {
            this.mTaskList.ColumnsEx.Add(column);
         }
         this.mTaskList.CollectionType = TaskType.Any;
         this.mTaskList.Content = this.mTaskList;
         this.mTaskList.Dock = DockStyle.Fill;
         this.mTaskList.BorderStyle = BorderStyle.None;
         this.mTaskList.FullRowSelect = true;
         this.mTaskList.View = View.Details;
         this.mTaskList.Name = "mTaskList";
         resources.ApplyResources(this.mTaskList, "mTaskList");
         // 
         // StatusTaskView
         // 
         this.BackColor = System.Drawing.Color.White;
         this.Controls.Add(this.mTaskList);
         this.Name = "StatusTaskView";
         resources.ApplyResources(this, "$this");
         this.ViewType = EvteTo.CustomControls.ViewType.Standard;
         this.ResumeLayout(false);
      }

      private static ColumnHeaderEx NewColumn(System.ComponentModel.ComponentResourceManager resources, string name)
      {
         ColumnHeaderEx column = new ColumnHeaderEx();
         resources.ApplyResources(column, name);
         return column;
      }

      private void CreateDetailsView()
      {
         this.m_detailsView = new DetailsTaskView();
         this.m_detailsView.Dock = DockStyle.Bottom;
         this.mSplitter = new Splitter();
         this.mSplitter.Dock = DockStyle.Bottom;
         // Splitter.MinSize limits how small the docked details pane can be dragged, here to its
         // header height so the header stays visible.
         this.mSplitter.MinSize = m_detailsView.HeaderLabel.Height;
         this.mSplitter.SplitterMoved += new SplitterEventHandler(OnSplitterMoved);
         this.m_detailsView.HeaderLabel.HeaderLabelClosed += new HeaderLabelClosedEventHandler(OnHeaderLabelClosed);
         // The splitter is added before the details view because Windows Forms docks the last
         // added control first. The pane therefore takes the bottom edge, the splitter sits just
         // above it and the list fills the rest.
         this.Controls.Add(mSplitter);
         this.Controls.Add(this.m_detailsView);
      }

      /// <summary>
      /// Shows the selected task in the details pane while one task is selected and the pane is
      /// open.
      /// </summary>
      private void OnItemSelectionChangedEx(ItemSelectionChangedEventArgs e)
      {
         try
         {
            // Clearing first means that a deselection, a multi-row selection or a closed pane all
            // leave the pane empty.
            m_detailsView.RemoveDetails();
            if (m_detailsView.HeaderLabel.Closed || !e.IsSelected || mTaskList.MultipleItemsSelection() != 1)
            {
               return;
            }
            ListViewItem item = e.Item;
            TaskItemInfo info = item.Tag as TaskItemInfo;
            // Rows whose Tag is not a TaskItemInfo with task info show nothing.
            if (info == null || info.TaskInfo == null)
            {
               return;
            }
            int target = (int)StatusTaskList.ColumnIndex.Target;
            m_detailsView.Path = mTaskList.ManagedObject;
            m_detailsView.ShowTask(info.TaskInfo,
               mTaskList.GetColumnText(item, (int)StatusTaskList.ColumnIndex.Name),
               mTaskList.GetColumnText(item, target),
               mTaskList.GetColumnLinkLabelText(item, target),
               item.SubItems[(int)StatusTaskList.ColumnIndex.Progress].Text,
               mTaskList.GetColumnText(item, (int)StatusTaskList.ColumnIndex.Reason));
         }
         catch (Exception ex)
         {
            // Errors are shown in a dialog, so none escapes the selection event.
            Dialogs.ShowException(ex);
         }
      }

      public override void ViewActivated()
      {
         base.ViewActivated();
         mTaskList.Select();
      }

      protected override void CleanupManagedObjectRelatedData()
      {
         if (m_detailsView != null)
         {
            m_detailsView.RemoveDetails();
         }
         base.CleanupManagedObjectRelatedData();
      }

      public override Control Selectable(bool ignoreCount)
      {
         // With ignoreCount false, an empty list is not offered for focus and null is returned.
         return (ignoreCount || mTaskList.Items.Count > 0) ? mTaskList : null;
      }

      private void OnSplitterMoved(object sender, SplitterEventArgs e)
      {
         m_detailsView.HeaderLabel.ParentSizeChanged();
      }

      private void OnHeaderLabelClosed()
      {
         // Replays the last selection through the normal handler, which clears the pane and then
         // stops because the header is now closed.
         OnItemSelectionChangedEx(mTaskList.ItemSelectionChangedEventArgs);
      }
   }
}
