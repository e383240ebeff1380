/*
 * Wizard page that edits one of the parent wizard's two schedule tasks, the start task or the end
 * task, as picked by the startSettings flag. The constructor loads the task's values into the
 * settings control. The description text box decides whether Next is enabled, and the restore
 * check box decides whether the settings control can be edited. ValidateData checks the name and,
 * only when it passes, copies the trimmed description and the control values back into the task.
 * AddSummaryItems then renders that task into the wizard's summary list.
 */
using System;
using System.Windows.Forms;

using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;

using VpxClient.Common.Localization;

namespace VpxClient.StoragePod.EditStoragePodWizard.ScheduleTasks {
   public partial class NWzSettingsPage : TocWzPage {
      private NewScheduleTaskWizard mParent;
      /// <summary>
      /// True for the start-task page and false for the end-task page; it picks the titles, the
      /// help context ID, the restore check box state and whether the summary list is cleared.
      /// </summary>
      private bool mConfigureStartSettings;
      private StorageDrsScheduleTask mScheduleTask;

      // Constructors
      public NWzSettingsPage() {
         InitializeComponent();
      }

      public NWzSettingsPage(TocWizard parent, bool startSettings) : base(parent) {
         InitializeComponent();

         mConfigureStartSettings = startSettings;
         mParent = (NewScheduleTaskWizard)parent;
         mScheduleTask = mParent.GetScheduleTask(startSettings);

         mGroupDepth = 0;
         if (mConfigureStartSettings) {
            mTitle = Resource.GetString("NewScheduleTaskWizard.StartSettings.Title");
            mSubtitle = Resource.GetString("NewScheduleTaskWizard.StartSettings.SubTitle");
            mTocEntry = Resource.GetString("NewScheduleTaskWizard.StartSettings.TOCentry");
         } else {
            mTitle = Resource.GetString("NewScheduleTaskWizard.EndSettings.Title");
            mSubtitle = Resource.GetString("NewScheduleTaskWizard.EndSettings.SubTitle");
            mTocEntry = Resource.GetString("NewScheduleTaskWizard.EndSettings.TOCentry");
         }

         // Prepare the controls using the schedule task values
         PopulateControls();

         // Runs after PopulateControls so the loaded values are already in place when the
         // control's enabled state is set.
         UpdateRestoreCheckBoxState();

         mPageContextID = mConfigureStartSettings ? "IDH_POD_START_SET" : "IDH_POD_END_SET";
      }

      /// <summary>
      /// Next stays disabled unless the trimmed description is non-empty; for example, "   " trims
      /// to "" and leaves Next off.
      /// </summary>
      private void SyncNextButtonState() {
         mWizard.NextEnabled = false;
         if (GetTaskDescription() != string.Empty) {
            mWizard.NextEnabled = true;
         }
      }

      /// <summary>
      /// Called only from ValidateData after the name checks pass, so a failed validation leaves
      /// the task unchanged.
      /// </summary>
      private void PopulateScheduleTask() {     
         mScheduleTask.Name = GetTaskDescription();
         mScheduleTask.EnableIoMetrics = mSettingsControl.EnableIoMetrics;
         mScheduleTask.DisableIoStatsCollection = mSettingsControl.DisableIoStatsCollection;
         mScheduleTask.SpaceUtilization = mSettingsControl.SpaceUtilization;
         mScheduleTask.IoLatency = mSettingsControl.IoLatency;
         mScheduleTask.AutomationLevel = mSettingsControl.AutomationLevel;
         mScheduleTask.ImbalanceLatency = mSettingsControl.IoImbalanceLatency;
      }

      private void PopulateControls() {
         mSettingsControl.EnableIoMetrics = mScheduleTask.EnableIoMetrics;
         mSettingsControl.DisableIoStatsCollection = mScheduleTask.DisableIoStatsCollection;
         mSettingsControl.SpaceUtilization = mScheduleTask.SpaceUtilization;
         mSettingsControl.IoLatency = mScheduleTask.IoLatency;
         mSettingsControl.IoImbalanceLatency = mScheduleTask.ImbalanceLatency;
         mSettingsControl.AutomationLevel = mScheduleTask.AutomationLevel;
      }

      // Tests user input
      public override PageValidationResult ValidateData() {
         string name = GetTaskDescription();
         // A name fails if the editor already has it, or if it equals the other task of this
         // wizard; string.Equals compares ordinally, so "Night" and "night" count as different.
         bool fail = mParent.ScheduleTaskEditor.NameExists(name);

         if (mConfigureStartSettings) {
            fail |= name.Equals(mParent.EndScheduleTask.Name);
         } else {
            fail |= name.Equals(mParent.StartScheduleTask.Name);
         }

         string error = Resource.GetString("SDRS.ScheduleTask.NameExists");
         if (fail) {
            Dialogs.ShowError(error);
            return (PageValidationResult.Failure);
         }

         // The task is written only after validation has passed.
         PopulateScheduleTask();
         return (PageValidationResult.Success);
      }

      // Prepares the wizard page
      public override void OnActivate() {
         base.OnActivate();

         // Set a good initial focus
         mDescriptionTextBox.Focus();
         // Puts the caret at the start of the text with nothing selected.
         mDescriptionTextBox.Select();
         mDescriptionTextBox.SelectionStart = 0;
         mDescriptionTextBox.SelectionLength = 0;

         // Refreshed on each activation rather than once in the constructor, so the label shows
         // the task's time as it is when the page is shown.
         mTimeInfoLabel.Text = mScheduleTask.GetScheduleTimeInfo();
         SyncNextButtonState();
      }

      public override void AddSummaryItems(ListView listView) {
         ScheduleTaskDetailsListViewEx optionsListView = (ScheduleTaskDetailsListViewEx)listView;
         // Only the start-settings page clears the list, so when the end-settings page renders
         // after it, its rows are appended instead of wiping the start task's rows.
         if (mConfigureStartSettings) {
            // The first time we navigate to the summary page, clear its previous contents.
            optionsListView.RemoveItems(true);
         }
         optionsListView.RenderDetailsForScheduleTask(mScheduleTask);
      }

      private void EnableSettingsControls(bool enable) {
         mSettingsControl.Enabled = enable;
      }

      private string GetTaskDescription() {
         return mDescriptionTextBox.Text.Trim();
      }

      /// <summary>
      /// The designer leaves the box checked. On the start page, unchecking it fires CheckedChanged
      /// and enables the settings. On the end page it stays checked, so no event fires, and the
      /// explicit EnableSettingsControls call disables the settings.
      /// </summary>
      private void UpdateRestoreCheckBoxState() {
         mRestoreSettingsCheckBox.Enabled = !mConfigureStartSettings;
         mRestoreSettingsCheckBox.Checked = !mConfigureStartSettings;
         EnableSettingsControls(mConfigureStartSettings);
      }

      private void mDescriptionTextBox_TextChanged(object sender, EventArgs e) {
         SyncNextButtonState();
      }

      /// <summary>
      /// While restore is checked, the settings control is disabled.
      /// </summary>
      private void mRestoreSettingsCheckBox_CheckedChanged(object sender, EventArgs e) {
         EnableSettingsControls(!mRestoreSettingsCheckBox.Checked);
      }
   }
}
