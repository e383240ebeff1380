/*
 * Collects the name, description and daily schedule of a scheduled task. InitFrom loads an
 * existing task's spec into the controls, and ValidateData requires a non-blank name before the
 * wizard moves on. FillSpec writes the controls back into a spec.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;

namespace VpxClientCommon.SchedulableWizardFramework
{
   /// <summary>
   /// The page a schedulable wizard threads in while scheduling: the task's name and description
   /// and when it runs (every so many days, at a time of day).
   /// </summary>
   public class SchedulePage : TocWzPage
   {
      private Label mLabelName;
      private TextBox mTextName;
      private Label mLabelDescription;
      private TextBox mTextDescription;
      private Label mLabelInterval;
      private NumericUpDown mInterval;
      private Label mLabelTime;
      private DateTimePicker mTime;

      public SchedulePage(TocWizard myBoss) : base(myBoss)
      {
         InitializeComponent();
         mTitle = "Schedule";
         mTocEntry = "Schedule";
         mSummaryOption = mLabelName.Text;
      }

      public override PageValidationResult ValidateData()
      {
         // A name of only spaces counts as empty; the error shows and focus returns to the name
         // box.
         if (mTextName.Text.Trim().Length == 0)
         {
            VpxClientCommon.Util.Dialogs.ShowError(mLabelName.Text, mTitle);
            mTextName.Focus();
            return PageValidationResult.Failure;
         }
         // The summary value is set only once the name passes.
         mSummaryValue = mTextName.Text.Trim();
         return PageValidationResult.Success;
      }

      /// <summary>
      /// Shows the name, description and schedule of an existing task.
      /// </summary>
      internal void InitFrom(Vmomi.Scheduler.ScheduledTaskSpec spec)
      {
         mTextName.Text = spec.Name;
         mTextDescription.Text = spec.Description;
         // A scheduler of any other kind leaves the interval and time controls as they are.
         Vmomi.Scheduler.DailyTaskScheduler daily = spec.Scheduler as Vmomi.Scheduler.DailyTaskScheduler;
         if (daily != null)
         {
            // Clamped to the control's 1 to 365 range, so an interval of 500 shows as 365 and 0
            // shows as 1.
            mInterval.Value = Math.Max(mInterval.Minimum, Math.Min(mInterval.Maximum, daily.Interval));
            // Only the hour and minute matter; today's date just gives the picker a valid value.
            mTime.Value = DateTime.Today.AddHours(daily.Hour).AddMinutes(daily.Minute);
         }
      }

      /// <summary>
      /// Writes the name, description and schedule into spec; the task is enabled.
      /// </summary>
      internal void FillSpec(Vmomi.Scheduler.ScheduledTaskSpec spec)
      {
         // A new daily scheduler always replaces whatever scheduler spec had.
         Vmomi.Scheduler.DailyTaskScheduler daily = new Vmomi.Scheduler.DailyTaskScheduler();
         daily.Interval = (int)mInterval.Value;
         daily.Hour = mTime.Value.Hour;
         daily.Minute = mTime.Value.Minute;
         spec.Name = mTextName.Text.Trim();
         // The description is kept untrimmed, unlike the name.
         spec.Description = mTextDescription.Text;
         spec.Enabled = true;
         spec.Scheduler = daily;
      }

      private void InitializeComponent()
      {
         mLabelName = new Label();
         mTextName = new TextBox();
         mLabelDescription = new Label();
         mTextDescription = new TextBox();
         mLabelInterval = new Label();
         mInterval = new NumericUpDown();
         mLabelTime = new Label();
         mTime = new DateTimePicker();
         SuspendLayout();

         mLabelName.Text = "Task name";
         mLabelName.SetBounds(12, 12, 120, 20);
         mTextName.Name = "mTextName";
         mTextName.SetBounds(140, 10, 300, 20);
         mLabelDescription.Text = "Description";
         mLabelDescription.SetBounds(12, 44, 120, 20);
         mTextDescription.Name = "mTextDescription";
         mTextDescription.Multiline = true;
         mTextDescription.SetBounds(140, 42, 300, 60);
         mLabelInterval.Text = "Run every (days)";
         mLabelInterval.SetBounds(12, 116, 120, 20);
         mInterval.Name = "mInterval";
         mInterval.Minimum = 1;
         mInterval.Maximum = 365;
         mInterval.Value = 1;
         mInterval.SetBounds(140, 114, 60, 20);
         mLabelTime.Text = "At";
         mLabelTime.SetBounds(12, 148, 120, 20);
         mTime.Name = "mTime";
         mTime.Format = DateTimePickerFormat.Time;
         mTime.ShowUpDown = true;
         mTime.SetBounds(140, 146, 100, 20);

         Controls.AddRange(new Control[] { mLabelName, mTextName, mLabelDescription, mTextDescription,
                                           mLabelInterval, mInterval, mLabelTime, mTime });
         Name = "SchedulePage";
         ResumeLayout(false);
      }
   }
}
