/*
 * Lets the user edit one storage DRS schedule task in a dialog. The two-argument constructor
 * copies the task's fields into the controls. OK checks the week days and, when the name changed,
 * asks the editor whether the name is taken. Only then does it write every control value back into
 * the task and return DialogResult.OK, after which the caller reads ScheduleTask. The OK button
 * stays disabled while the description is blank.
 */
using System;
using System.Windows.Forms;
using VpxClientCommon.Util;
using pNaming = VpxClient.Common.Localization.Resource;

using VpxClient.StoragePod.Controls;
using VpxClient.Common.Util;


namespace VpxClient.StoragePod.EditStoragePodWizard.ScheduleTasks {
   public partial class ScheduleTaskEditForm : Form {

      /// <summary>
      /// Edited in place and returned by ScheduleTask; a new instance is created only when this is
      /// null at OK time.
      /// </summary>
      StorageDrsScheduleTask mScheduleTask;
      IScheduleTaskEditor mEditor;

      public ScheduleTaskEditForm(){
         InitializeComponent();
         DialogsDisplayParams.SetDialogDisplayParams(this);
      }

      public ScheduleTaskEditForm(IScheduleTaskEditor editor, StorageDrsScheduleTask task)
         : this() {
         mScheduleTask = task;
         mEditor = editor;

         PopulateControls();
      }

      public StorageDrsScheduleTask ScheduleTask {
         get { return mScheduleTask; }
      }

      void SyncOkButtonState(){
         // Whitespace-only text trims to empty, so for example "  " leaves OK disabled.
         mOkButton.Enabled = false;

         if (mDescriptionTextBox.Text.Trim() != string.Empty) {
            mOkButton.Enabled = true;
         }
      }

      void PopulateControls(){
         mDescriptionTextBox.Text = mScheduleTask.Name;
         mTimeTextBox.Text = mScheduleTask.Time.ToShortTimeString();
         mWeekDaysControl.SelectWeekDays(mScheduleTask.WeekDays);
         mSettingsControl.AutomationLevel = mScheduleTask.AutomationLevel;
         mSettingsControl.EnableIoMetrics = mScheduleTask.EnableIoMetrics;
         mSettingsControl.DisableIoStatsCollection = mScheduleTask.DisableIoStatsCollection;
         mSettingsControl.SpaceUtilization = mScheduleTask.SpaceUtilization;
         mSettingsControl.IoLatency = mScheduleTask.IoLatency;
         mSettingsControl.IoImbalanceLatency = mScheduleTask.ImbalanceLatency;
      }

      void PopulateScheduleTaskSettings() {
         if (mScheduleTask == null) {
            mScheduleTask = new StorageDrsScheduleTask();
         }

         // Both flags are set to true on every accepted OK, whether the task is new or existing.
         mScheduleTask.MarkForEdit = true;
         mScheduleTask.Exists = true;
         mScheduleTask.Name = mDescriptionTextBox.Text.Trim();

         mScheduleTask.EnableIoMetrics = mSettingsControl.EnableIoMetrics;
         mScheduleTask.DisableIoStatsCollection = mSettingsControl.DisableIoStatsCollection;
         mScheduleTask.SpaceUtilization = mSettingsControl.SpaceUtilization;
         mScheduleTask.IoLatency = mSettingsControl.IoLatency;
         mScheduleTask.AutomationLevel = mSettingsControl.AutomationLevel;
         mScheduleTask.ImbalanceLatency = mSettingsControl.IoImbalanceLatency;

         mScheduleTask.WeekDays = mWeekDaysControl.RetrieveWeekDays();
         // Stores whatever Util.ValidateDateTime returns for the trimmed time text.
         mScheduleTask.Time = Util.ValidateDateTime(mTimeTextBox.Text.Trim());
      }

      void mOkButton_Click(object sender, EventArgs e) {

         // Returning here leaves DialogResult unset, so the dialog stays open for correction.
         if (!mWeekDaysControl.ValidateWeekDays()) {
            return;
         }

         string newName = mDescriptionTextBox.Text.Trim();
         // The check runs only on a changed name, so a task keeping its own name never collides
         // with itself. The comparison is case-sensitive, so "Night" to "night" is still looked
         // up.
         if(!newName.Equals(this.mScheduleTask.Name)){
            bool nameExists = mEditor.NameExists(newName);
            string nameExistsString = pNaming.GetString("SDRS.ScheduleTask.NameExists");
            if (nameExists) {
               Dialogs.ShowError(nameExistsString);
               return;
            }
         }


         // Runs only after both checks pass, so a rejected OK leaves the task untouched.
         PopulateScheduleTaskSettings();

         DialogResult = DialogResult.OK;
      }

      void mCancelButton_Click(object sender, EventArgs e) {
         DialogResult = DialogResult.Cancel;
         Close();
      }

      void mHelpButton_Click(object sender, EventArgs e) {
         VmHelp.ShowHTMLHelp("IDH_POD_SCHED");
      }

      void mDateTimeTextBox_Leave(object sender, EventArgs e) {
         TextBox rTextBox = ((TextBox)sender);
         // The result is discarded, so the text box keeps its text.
         Util.ValidateDateTime(rTextBox.Text.Trim());
      }

      private void mDescriptionTextBox_TextChanged(object sender, EventArgs e) {
         SyncOkButtonState();
      }


   }
}
