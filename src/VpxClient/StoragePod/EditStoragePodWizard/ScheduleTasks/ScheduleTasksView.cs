/*
 * Shows the storage pod's scheduled Storage DRS tasks in a list and lets the user add, edit and
 * remove them. Attach stores the config, finds the scheduled task manager and starts an
 * asynchronous property retrieval. Its callback keeps only the tasks that belong to this pod,
 * hands them to the schedule task editor and fills the list. Selecting a row renders its details
 * and enables Edit and Remove, and the button handlers then change the list rows.
 */
namespace VpxClient.StoragePod.EditStoragePodWizard.ScheduleTasks
{
   using System;
   using System.Collections.Generic;
   using System.Windows.Forms;
   using EvteTo.CustomControls;
   using Vmomi;
   using Vmomi.Action;
   using static Vmomi.Core.PropertyCollector;
   using Vmomi.Scheduler;
   using VmomiSupport;
   using VpxClient.Common;
   using VpxClient.Common.Localization;
   using VpxClientCommon.Util;
   using QuabeVia;
   using QuabeVia.Utils;
   using MetaTypes = VmomiSupport.MetaTypes;

   public partial class ScheduleTasksView : UserControl
   {
      /// <summary>
      /// Set by Attach; CreateFilterSpec and OnRetrieveContents read its StoragePod, so the config
      /// must carry a pod.
      /// </summary>
      private IStoragePodConfigImpl mEditor;
      /// <summary>
      /// Becomes the root object of the property retrieval; it stays null when the config has no
      /// storage pod.
      /// </summary>
      private ScheduledTaskManager mSchedTaskManager = null;
      /// <summary>
      /// Holds the working set of tasks that the list rows mirror; Remove changes both the row and
      /// this set.
      /// </summary>
      private IScheduleTaskEditor mScheduleTaskEditor;

      #region CONSTRUCTORS

      public ScheduleTasksView()
      {
         InitializeComponent();

         // No row is selected yet, so only Add starts enabled.
         SyncButtonsState();
      }

      #endregion

      #region PUBLIC METHODS

      /// <summary>
      /// Precondition: editor must not be null, because its ScheduleTasksEditor is read before the
      /// null check below.
      /// </summary>
      public void Attach(IStoragePodConfigImpl editor)
      {
         mEditor = editor;
         mScheduleTaskEditor = mEditor.ScheduleTasksEditor;

         if (mEditor != null && mEditor.StoragePod != null) {
            mSchedTaskManager = mEditor.StoragePod.Service.ServiceInstanceContent.ScheduledTaskManager;
         }

         // Retrieval begins as soon as the config is attached, and results arrive later in
         // OnRetrieveContents.
         CreateFilterSpec();
      }

      #endregion

      #region PRIVATE METHODS

      /// <summary>
      /// Builds one filter that starts at the scheduled task manager, follows its ScheduledTask
      /// property to each task, and asks only for each task's Info.
      /// </summary>
      private void CreateFilterSpec()
      {
         ObjectSpec objSpec = ObjectSpec.NewInstance();
         objSpec.Obj = mSchedTaskManager;

         TraversalSpec traversalSpec = TraversalSpec.NewInstance();
         traversalSpec.Type = typeof(ScheduledTaskManager);
         traversalSpec.Path = (PropertyPath)MetaTypes.Vmomi.Scheduler.ScheduledTaskManager.PropertyPath.ScheduledTask;
         // Without this traversal the collector would report only the manager itself and never
         // reach its tasks.
         objSpec.SelectSet.Append(traversalSpec);

         FilterSpec filterSpec = FilterSpec.NewInstance();
         filterSpec.ObjectSet.Append(objSpec);

         filterSpec.PropSet = PropertyCollectorOps.ToPropSpecs(new PropertyPath[] {
            (PropertyPath)MetaTypes.Vmomi.Scheduler.ScheduledTask.PropertyPath.Info,
         });

         FilterSpecArray filterSpecArray = new FilterSpecArray(1);
         filterSpecArray.Append(filterSpec);

         // Returns at once; OnRetrieveContents runs with the result or the error.
         mEditor.StoragePod.Service.UpdatesManager.PropertyCollector.RetrieveContents(filterSpecArray, OnRetrieveContents);
      }

      private void OnRetrieveContents(MethodInvocation method)
      {
         // Keyed by task name; Dictionary.Add throws if two matching tasks share a name.
         Dictionary<string, StorageDrsScheduleTask> scheduleTasksTable = new Dictionary<string, StorageDrsScheduleTask>();

         // On failure the exception is shown, and neither the editor nor the list is filled.
         if (method.Error != null) {
            Dialogs.ShowException(method.Error);
            return;
         }

         ObjectContentArray objArray = method.ReturnValue as ObjectContentArray;
         if (objArray == null) {
            return;
         }

         foreach (ObjectContent objContent in objArray) {

            foreach (DynamicProperty dynProperty in objContent.PropSet) {

               ScheduledTaskInfo taskInfo = dynProperty.Val as ScheduledTaskInfo;
               if (taskInfo != null) {

                  MethodAction task = taskInfo.Action as MethodAction;
                  // Only method actions with at least one argument qualify, because the first
                  // argument is tested as the owning pod.
                  if (task != null && task.Argument != null && task.Argument.Count != 0) {

                     StoragePod pod = task.Argument[0].Value as StoragePod;
                     // Tasks match by Suid against the attached pod and must target a
                     // StorageResourceManager; all other scheduled tasks are skipped.
                     if (pod != null && pod.Suid.Equals(mEditor.StoragePod.Suid)
                        && taskInfo.TaskObject is StorageResourceManager) {

                        StorageDrsScheduleTask storageDrsTask = mScheduleTaskEditor.GetStorageDrsScheduleTask(taskInfo);
                        scheduleTasksTable.Add(taskInfo.Name ,storageDrsTask);
                     }
                  }
               }
            }
         }
         // Initialize list view.
         PopulateScheduleTaskListView(scheduleTasksTable);
      }
      private void CreateListViewItem(StorageDrsScheduleTask task)
      {
         // The columns are the time in short time format, the formatted weekdays and the task
         // name; the task is stored as the row tag for the handlers.
         ListViewItem item = new ListViewItem(task.Time.ToShortTimeString());
         mScheduledTaskListViewEx.SetItemTag(item, task);
         mScheduledTaskListViewEx.AddSimpleTextSubItem(item, string.Empty, 1, Util.WeekDaysStringFormatted(task.WeekDays, true));
         mScheduledTaskListViewEx.AddSimpleTextSubItem(item, string.Empty, 2, task.Name);
         mScheduledTaskListViewEx.Items.Add(item);
      }

      private void UpdateListViewItem(ListViewItem item, StorageDrsScheduleTask task)
      {
         mScheduledTaskListViewEx.SetItemTag(item, task);
         // Sub-item indices 0 to 2 follow the column order set in InitializeComponent, and the row
         // is rewritten in place so its position is kept.
         item.SubItems[0].Text = task.Time.ToShortTimeString();
         item.SubItems[1].Text = Util.WeekDaysStringFormatted(task.WeekDays, true);
         item.SubItems[2].Text = task.Name;
      }

      private void PopulateScheduleTaskListView(Dictionary<string, StorageDrsScheduleTask> scheduleTasksTable)
      {
         // Update local editing list
         mScheduleTaskEditor.InitializeStorageDrsScheduleTasks(scheduleTasksTable);

         foreach (string name in scheduleTasksTable.Keys) {
            CreateListViewItem(scheduleTasksTable[name]);
         }

         SyncButtonsState();
      }

      private void PopulateScheduleTaskDetailsControl(ListViewItem item)
      {
         // The tag is read with as, so RenderDetailsForScheduleTask can receive null for a row
         // without a task tag.
         StorageDrsScheduleTask storageDrsTask = mScheduledTaskListViewEx.GetItemTag(item) as StorageDrsScheduleTask;

         // Remove all items from property page
         mScheduleTaskDetailsList.RemoveItems(true);
         mScheduleTaskDetailsList.RenderDetailsForScheduleTask(storageDrsTask);
      }

      private void SyncButtonsState()
      {
         bool enable = false;
         if (mScheduledTaskListViewEx.SelectedItems != null && mScheduledTaskListViewEx.SelectedItems.Count > 0) {
            enable = true;
         }
         // Add never depends on selection; Edit and Remove need at least one selected row.
         mAddButton.Enabled = true;
         mEditButton.Enabled = enable;
         mRemoveButton.Enabled = enable;
      }

      #region Event Handlers

      private void mRemoveButton_Click(object sender, EventArgs e)
      {
         string caption = Resource.GetString("SDRS.ScheduleTask.Remove.Caption"); 
         string warningText = Resource.GetString("SDRS.ScheduleTask.Remove.WarningText"); 
         // Nothing is removed unless the user answers Yes.
         if (Dialogs.ShowWarning(warningText, caption, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1) == DialogResult.Yes) {
            foreach (ListViewItem item in mScheduledTaskListViewEx.SelectedItems) {
               StorageDrsScheduleTask storageDrsTask = mScheduledTaskListViewEx.GetItemTag(item) as StorageDrsScheduleTask;
               mScheduledTaskListViewEx.Items.Remove(item);
               mScheduleTaskEditor.RemoveStorageDrsScheduleTask(storageDrsTask);
            }
         }
      }

      private void mAddButton_Click(object sender, EventArgs e)
      {
         using (NewScheduleTaskWizard wizard = new NewScheduleTaskWizard(mEditor)) {
            if (wizard.Run(Globals.TheApp)) {
               // A successful wizard yields a pair of tasks, start and end, so two rows are
               // appended.
               CreateListViewItem(wizard.StartScheduleTask);
               CreateListViewItem(wizard.EndScheduleTask);
            }
         }
      }

      private void mEditButton_Click(object sender, EventArgs e)
      {
         // Edit is enabled only while a row is selected, and the list is single select, so index 0
         // is the one selected row.
         ListViewItem selectedItem = mScheduledTaskListViewEx.SelectedItems[0];
         StorageDrsScheduleTask storageDrsTask = (StorageDrsScheduleTask) mScheduledTaskListViewEx.GetItemTag(selectedItem);

         using(ScheduleTaskEditForm form = new ScheduleTaskEditForm(mScheduleTaskEditor, storageDrsTask)) {
            if (form.ShowDialog() == DialogResult.OK) {
               // Only on OK is the row refreshed, with the task the form returns.
               UpdateListViewItem(selectedItem, form.ScheduleTask);
            }
         }
      }

      private void mScheduledTaskListViewEx_SelectedIndexChanged(object sender, EventArgs e)
      {
         // If schedule task selected then fill the view with it details
         if (mScheduledTaskListViewEx.SelectedItems.Count > 0) {
            ListViewItem item = mScheduledTaskListViewEx.SelectedItems[0];
            PopulateScheduleTaskDetailsControl(item);
         } else {
            mScheduleTaskDetailsList.RemoveItems(true);
         }

         SyncButtonsState();
      }

      #endregion

      #endregion
   }
}
