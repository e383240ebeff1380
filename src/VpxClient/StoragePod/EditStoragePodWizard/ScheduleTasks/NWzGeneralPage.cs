/*
 * Wizard page that collects one shared weekday set and two clock times, start and end, for a pair
 * of Storage DRS schedule tasks. Both boxes are prefilled with 1:30 and 5:30 in the current
 * culture's short time pattern. On validation the parsed times and the weekday list are written
 * into the parent wizard's start and end tasks.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.Localization;
using VpxClient.Common.Controls;

using VpxClient.Common.Util;

namespace VpxClient.StoragePod.EditStoragePodWizard.ScheduleTasks
{
   /// <summary>
   /// General settings page for the Schedule creation Wizard
   /// </summary>
   public class NWzGeneralPage : TocWzPage
   {
      /// <summary>
      /// Only the time of day matters; today's date is used so the value can be formatted.
      /// </summary>
      private readonly DateTime DEFAULT_START_TIME = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 1, 30, 0);
      private readonly DateTime DEFAULT_END_TIME = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 5, 30, 0);


      private NewScheduleTaskWizard mParent;
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.GroupBox mScheduleGroupBox;
      private System.Windows.Forms.GroupBox mFrequencyGroupBox;
      private System.Windows.Forms.TextBox mEndTimeTextBox;
      private System.Windows.Forms.TextBox mStartTimeTextBox;
      private System.Windows.Forms.Label staticEndTimeLabel;
      private System.Windows.Forms.Label staticStartTimeLabel;
      private WeekDaysControl mWeekDaysControl;

      /// <summary>
      /// Constructor
      /// </summary>
      public NWzGeneralPage()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="parent">Reference to the parent wizard</param>
      public NWzGeneralPage(TocWizard parent) : base(parent)
      {
         InitializeComponent();
         // The cast throws InvalidCastException unless the parent is a NewScheduleTaskWizard,
         // whose start and end tasks ValidateData writes.
         mParent = (NewScheduleTaskWizard)parent;
         mGroupDepth = 0;
         mTitle = Resource.GetString("NewScheduleTaskWizard.General.Title");
         mSubtitle = Resource.GetString("NewScheduleTaskWizard.General.SubTitle");
         mTocEntry = Resource.GetString("NewScheduleTaskWizard.General.TOCentry");         
         mStartTimeTextBox.Text = DEFAULT_START_TIME.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern);
         mEndTimeTextBox.Text = DEFAULT_END_TIME.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern);
         mPageContextID = "IDH_POD_TIME";        
      }

      /// <summary>
      /// ValidateData override
      /// </summary>
      /// <returns>True if the data is valid, otherwise false</returns>
      public override PageValidationResult ValidateData()
      {
         // Weekdays are checked first, so a failure leaves both parent tasks untouched.
         if(!mWeekDaysControl.ValidateWeekDays())
         {
            return PageValidationResult.Failure;
         }
         ArrayList weekDays = mWeekDaysControl.RetrieveWeekDays();
         DateTime startTime = Util.ValidateDateTime(mStartTimeTextBox.Text);
         mParent.StartScheduleTask.Time = startTime;
         // Both tasks receive the same ArrayList instance, so changing one task's WeekDays list
         // changes the other's.
         mParent.StartScheduleTask.WeekDays = weekDays;
         DateTime endTime = Util.ValidateDateTime(mEndTimeTextBox.Text);
         mParent.EndScheduleTask.Time = endTime;
         mParent.EndScheduleTask.WeekDays = weekDays;
         return PageValidationResult.Success;
      }

      /// <summary>
      /// AddSummaryItems override
      /// </summary>
      /// <param name="listView">ListView to add summary entries into</param>
      /// <remarks>
      /// This function is called by the base class "AccumulateSummaryItems" in a recursive manner
      /// on all the group members within a group and on all the pages of the toc wizard. You need
      /// to override it to provide the additional summary entries.
      /// </remarks>
      public override void AddSummaryItems(ListView listView)
      {
      }

      /// <summary>
      /// Runs the shared time parsing when either time box loses focus; ValidateData parses the
      /// text again and stores the result.
      /// </summary>
      private void mDateTimeTextBox_Leave(object sender, EventArgs e)
      {
         TextBox textBox = (TextBox)sender;
         // Validate
         DateTime dateTime = Util.ValidateDateTime(textBox.Text.Trim());
      }

      /// <summary>
      /// Dispose
      /// </summary>
      protected override void Dispose( Boolean disposing )
      {
         if(disposing)
         {
            if(components != null)
            {
               components.Dispose();
            }
         }

         base.Dispose(disposing);
      }

      #region Windows Designer generated code
      /// <summary>
      /// InitializeComponent
      /// </summary>
      private void InitializeComponent()
      {
         ComponentResourceManager resources = new ComponentResourceManager(typeof(NWzGeneralPage));
         this.mScheduleGroupBox = new System.Windows.Forms.GroupBox();
         this.mEndTimeTextBox = new System.Windows.Forms.TextBox();
         this.mStartTimeTextBox = new System.Windows.Forms.TextBox();
         this.staticEndTimeLabel = new System.Windows.Forms.Label();
         this.staticStartTimeLabel = new System.Windows.Forms.Label();
         this.mFrequencyGroupBox = new System.Windows.Forms.GroupBox();
         this.mWeekDaysControl = new VpxClient.StoragePod.EditStoragePodWizard.ScheduleTasks.WeekDaysControl();
         this.mScheduleGroupBox.SuspendLayout();
         this.mFrequencyGroupBox.SuspendLayout();
         this.SuspendLayout();
         // 
         // mScheduleGroupBox
         // 
         resources.ApplyResources(this.mScheduleGroupBox, "mScheduleGroupBox");
         this.mScheduleGroupBox.Controls.Add(this.mEndTimeTextBox);
         this.mScheduleGroupBox.Controls.Add(this.mStartTimeTextBox);
         this.mScheduleGroupBox.Controls.Add(this.staticEndTimeLabel);
         this.mScheduleGroupBox.Controls.Add(this.staticStartTimeLabel);
         this.mScheduleGroupBox.Name = "mScheduleGroupBox";
         this.mScheduleGroupBox.TabStop = false;
         // 
         // mEndTimeTextBox
         // 
         resources.ApplyResources(this.mEndTimeTextBox, "mEndTimeTextBox");
         this.mEndTimeTextBox.Name = "mEndTimeTextBox";
         this.mEndTimeTextBox.Leave += new System.EventHandler(this.mDateTimeTextBox_Leave);
         // 
         // mStartTimeTextBox
         // 
         resources.ApplyResources(this.mStartTimeTextBox, "mStartTimeTextBox");
         this.mStartTimeTextBox.Name = "mStartTimeTextBox";
         this.mStartTimeTextBox.Leave += new System.EventHandler(this.mDateTimeTextBox_Leave);
         // 
         // staticEndTimeLabel
         // 
         resources.ApplyResources(this.staticEndTimeLabel, "staticEndTimeLabel");
         this.staticEndTimeLabel.Name = "staticEndTimeLabel";
         // 
         // staticStartTimeLabel
         // 
         resources.ApplyResources(this.staticStartTimeLabel, "staticStartTimeLabel");
         this.staticStartTimeLabel.Name = "staticStartTimeLabel";
         // 
         // mFrequencyGroupBox
         // 
         resources.ApplyResources(this.mFrequencyGroupBox, "mFrequencyGroupBox");
         this.mFrequencyGroupBox.Controls.Add(this.mWeekDaysControl);
         this.mFrequencyGroupBox.Name = "mFrequencyGroupBox";
         this.mFrequencyGroupBox.TabStop = false;
         // 
         // mWeekDaysControl
         // 
         resources.ApplyResources(this.mWeekDaysControl, "mWeekDaysControl");
         this.mWeekDaysControl.Name = "mWeekDaysControl";
         // 
         // NWzGeneralPage
         // 
         this.Controls.Add(this.mFrequencyGroupBox);
         this.Controls.Add(this.mScheduleGroupBox);
         resources.ApplyResources(this, "$this");
         this.Name = "NWzGeneralPage";
         this.mScheduleGroupBox.ResumeLayout(false);
         this.mScheduleGroupBox.PerformLayout();
         this.mFrequencyGroupBox.ResumeLayout(false);
         this.ResumeLayout(false);
      }
      #endregion
   }
}
