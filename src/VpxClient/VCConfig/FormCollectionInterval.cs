/*
 * Lets the user edit a single statistics interval object passed in by the caller. The constructor
 * builds the controls, stores the interval and calls PopulateUi. PopulateUi reads the interval's
 * seconds values and its key, then either shows combos or fixed labels. It selects the matching
 * combo items, and each selection fires a handler that converts the chosen minutes, days or years
 * back to seconds and stores them on the interval. The string properties read back whatever combo
 * or label PopulateUi made visible, for callers that display a summary.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClient.Common.ControlBinding;

namespace VpxClient.VCConfig
{
   /// <summary>
   /// Dialog that edits one statistics interval. Every selection change writes straight into the
   /// passed IStatisticsSampling, and the form keeps no copy, so Cancel does not roll those changes
   /// back.
   /// </summary>
   public class FormCollectionInterval : Form
   {
      private Button mButtonOK;
      private Button mButtonCancel;
      private Container components;
      /// <summary>
      /// These are boxed ints. PopulateUi matches SelectedItem against int values and the handlers
      /// cast SelectedItem back to int, so the items must stay ints. The largest keep-for choice, 5
      /// years, is 157,680,000 seconds, which fits in an int.
      /// </summary>
      private static object[] sKeepForTimes = new object[] { 1, 2, 3, 4, 5 };
      /// <summary>
      /// Realtime sampling choices in minutes, so the largest is 5 * 60 = 300 seconds. As with the
      /// keep-for list, the items must stay boxed ints, because the duration handler casts
      /// SelectedItem to int.
      /// </summary>
      private static object[] sIntervalDurations = new object[] { 1, 2, 3, 5 };

      private NumericalField mFrequency = new NumericalField(1);
      private NumericalField mCollectionSize = new NumericalField(1);
      private Label staticLabelIntervalName;
      private ComboBox mComboBoxIntervalDuration;
      private Label staticLabelCollectionSize;
      private Label staticLabelFrequency;
      private ControlBinder mControlBinder = new ControlBinder();
      private ComboBox mComboBoxStatisticsLevel;
      private Label label1;
      private Button mHelpButton;

      /// <summary>
      /// The interval being edited, set once in the constructor. PopulateUi, every change handler
      /// and the string properties all read it, and the handlers write their converted values into
      /// it.
      /// </summary>
      private IStatisticsSampling mHistoricalInterval;
      public IStatisticsSampling HistoricalInterval
      {
         get
         {
            return mHistoricalInterval;
         }
      }

      private Label mLabelDescription;

      /// <summary>
      /// Returns display text, not seconds. For realtime with 5 selected it is "5" followed by a
      /// space and the minutes unit label.
      /// </summary>
      public string IntervalDuration
      {
         get
         {
            // Only the realtime interval has an editable duration. The others report their fixed
            // label text.
            if (mHistoricalInterval.Key.Value == (int)PerfInterval.IntervalVals.realtime)
               return mComboBoxIntervalDuration.SelectedItem.ToString() + " " +
                  mLabelIntervalDurationUnits.Text;
            else return mLabelIntervalDuration.Text;
         }
      }

      /// <summary>
      /// For a year interval with 2 selected this is "2" plus the years unit label, while the
      /// stored SamplesLength is 63,072,000 seconds.
      /// </summary>
      public string KeepForTime
      {
         get
         {
            // Realtime and year intervals show the keep-for combo. Day and month show a fixed
            // label.
            if (mHistoricalInterval.Key.Value ==
                   (int)PerfInterval.IntervalVals.realtime ||
                mHistoricalInterval.Key.Value ==
                   (int)PerfInterval.IntervalVals.year)
               return mComboKeepForTime.SelectedItem.ToString() + " " +
                  mLabelKeepForUnits.Text;
            else return mLabelKeepFor.Text;
         }
      }

      /// <summary>
      /// Reads the level from the interval rather than the combo, so it shows the value last
      /// written by the level handler.
      /// </summary>
      public string StatisticsLevel
      {
         get { return mHistoricalInterval.StatisticsLevel.Value.ToString();}
      }

      private Label mLabelIntervalDuration;
      private Label mLabelKeepFor;
      private Label mLabelIntervalDurationUnits;
      private Label mLabelKeepForUnits;
      private ComboBox mComboKeepForTime;

      /// <summary>
      /// No leap days are counted, so one keep-for year is always 365 * 86400 = 31,536,000 seconds.
      /// </summary>
      private int DAYS_IN_YEAR = 365;
      private int SECONDS_IN_DAY = 86400;

      /// <summary>
      /// mHistoricalInterval must be set before PopulateUi, because selecting items there fires the
      /// change handlers, which read and write it.
      /// </summary>
      public FormCollectionInterval(IStatisticsSampling histInt)
      {
         InitializeComponent();
         mHistoricalInterval = histInt;
         PopulateUi();
         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);
      }

      private void PopulateUi()
      {         
         // Items must be added before SelectedItem is set, or there is nothing to match.
         mComboKeepForTime.Items.AddRange(sKeepForTimes);
         mComboBoxIntervalDuration.Items.AddRange(sIntervalDurations);

         // Integer division truncates: 300 s gives 5 minutes and 90000 s gives 1 day. Once the
         // selection fires its handler, the truncated value is stored back (1 day becomes 86400
         // s).
         int intervalInMinutes = mHistoricalInterval.SamplingInterval.Value / 60;
         int periodInDays = mHistoricalInterval.SamplesLength.Value / SECONDS_IN_DAY;

         // The interval key decides which controls show and which handlers write values. A key
         // matching no case keeps the designer's visibility and text, and selects nothing here
         // apart from the level below.
         switch (mHistoricalInterval.Key.Value)
         {
            case (int)PerfInterval.IntervalVals.realtime:
               // Realtime is the only case where both values can be edited, so both combos and
               // both unit labels are shown.
               mComboBoxIntervalDuration.Visible = mComboKeepForTime.Visible = true;
               mLabelIntervalDuration.Visible = mLabelKeepFor.Visible = false;
               mLabelIntervalDurationUnits.Visible =
                  mLabelKeepForUnits.Visible = true;

               // Fires mComboBoxIntervalDuration_SelectedIndexChanged, which writes the minutes
               // back as seconds (5 becomes 300).
               mComboBoxIntervalDuration.SelectedItem = intervalInMinutes;
               mLabelIntervalDurationUnits.Text =
                  Resource.GetString("StatIntervals.TimeUnits.Minutes");

               // This fires the keep-for handler, which stores days * 86400. For example, 172,800
               // s gives 2 days, and 2 is written back as 172,800.
               mComboKeepForTime.SelectedItem = periodInDays;
               mLabelKeepForUnits.Text =
                  Resource.GetString("StatIntervals.TimeUnits.Days");
               break;

            // Past-day and past-month intervals are fixed. Only labels show, and no handler writes
            // their values.
            case (int)PerfInterval.IntervalVals.day:
               // For day and month intervals nothing on the form changes duration or retention.
               // Both combos are hidden, so their handlers never fire for these keys.
               mComboBoxIntervalDuration.Visible = mComboKeepForTime.Visible = false;
               mLabelIntervalDuration.Visible = mLabelKeepFor.Visible = true;
               mLabelIntervalDurationUnits.Visible =
                  mLabelKeepForUnits.Visible = false;

               mLabelIntervalDuration.Text = Resource.GetString(
                  "StatIntervals.PastWeekIntervalDuration");
               mLabelKeepFor.Text = Resource.GetString(
                  "StatIntervals.PastWeekIntervalLength");
               break;

            case (int)PerfInterval.IntervalVals.month:
               mComboBoxIntervalDuration.Visible = mComboKeepForTime.Visible = false;
               mLabelIntervalDuration.Visible = mLabelKeepFor.Visible = true;
               mLabelIntervalDurationUnits.Visible =
                  mLabelKeepForUnits.Visible = false;
               mLabelIntervalDuration.Text = Resource.GetString(
                  "StatIntervals.PastMonthIntervalDuration");
               mLabelKeepFor.Text = Resource.GetString(
                  "StatIntervals.PastMonthIntervalLength");
               break;

            case (int)PerfInterval.IntervalVals.year:
               // For year intervals the duration is a fixed label, while keep-for is chosen in
               // whole years. That is why the visibility is mixed here.
               mComboBoxIntervalDuration.Visible = false;
               mComboKeepForTime.Visible = true;
               mLabelIntervalDuration.Visible = true;
               mLabelKeepFor.Visible = false;
               mLabelIntervalDurationUnits.Visible = false;
               mLabelKeepForUnits.Visible = true;

               mLabelIntervalDuration.Text = Resource.GetString(
                  "StatIntervals.PastYearIntervalDuration");

               // 31,536,000 s is 365 days, so 1 year. Writing 1 back gives the same number of
               // seconds.
               mComboKeepForTime.SelectedItem = periodInDays / DAYS_IN_YEAR;
               mLabelKeepForUnits.Text =
                  Resource.GetString("StatIntervals.TimeUnits.Years");
               break;
         }

         // Combo index 0-3 stands for level 1-4. Setting it fires the level handler, which fills
         // the description and writes the level back.
         mComboBoxStatisticsLevel.SelectedIndex =
            mHistoricalInterval.StatisticsLevel.Value - 1;
      }

      /// <summary>
      /// Disposes the designer component container when one exists, before the base form releases
      /// its controls.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCollectionInterval));
        this.mButtonOK = new System.Windows.Forms.Button();
        this.mButtonCancel = new System.Windows.Forms.Button();
        this.staticLabelIntervalName = new System.Windows.Forms.Label();
        this.mComboBoxIntervalDuration = new System.Windows.Forms.ComboBox();
        this.staticLabelCollectionSize = new System.Windows.Forms.Label();
        this.staticLabelFrequency = new System.Windows.Forms.Label();
        this.mComboBoxStatisticsLevel = new System.Windows.Forms.ComboBox();
        this.label1 = new System.Windows.Forms.Label();
        this.mHelpButton = new System.Windows.Forms.Button();
        this.mLabelDescription = new System.Windows.Forms.Label();
        this.mLabelIntervalDuration = new System.Windows.Forms.Label();
        this.mLabelKeepFor = new System.Windows.Forms.Label();
        this.mLabelIntervalDurationUnits = new System.Windows.Forms.Label();
        this.mLabelKeepForUnits = new System.Windows.Forms.Label();
        this.mComboKeepForTime = new System.Windows.Forms.ComboBox();
        this.SuspendLayout();
        // 
        // mButtonOK
        // 
        resources.ApplyResources(this.mButtonOK, "mButtonOK");
        this.mButtonOK.Name = "mButtonOK";
        this.mButtonOK.Click += new System.EventHandler(this.mButtonOK_Click);
        // 
        // mButtonCancel
        // 
        resources.ApplyResources(this.mButtonCancel, "mButtonCancel");
        this.mButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.mButtonCancel.Name = "mButtonCancel";
        // 
        // staticLabelIntervalName
        // 
        resources.ApplyResources(this.staticLabelIntervalName, "staticLabelIntervalName");
        this.staticLabelIntervalName.Name = "staticLabelIntervalName";
        // 
        // mComboBoxIntervalDuration
        // 
        this.mComboBoxIntervalDuration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        resources.ApplyResources(this.mComboBoxIntervalDuration, "mComboBoxIntervalDuration");
        this.mComboBoxIntervalDuration.Name = "mComboBoxIntervalDuration";
        this.mComboBoxIntervalDuration.SelectedIndexChanged += new System.EventHandler(this.mComboBoxIntervalDuration_SelectedIndexChanged);
        // 
        // staticLabelCollectionSize
        // 
        resources.ApplyResources(this.staticLabelCollectionSize, "staticLabelCollectionSize");
        this.staticLabelCollectionSize.Name = "staticLabelCollectionSize";
        // 
        // staticLabelFrequency
        // 
        resources.ApplyResources(this.staticLabelFrequency, "staticLabelFrequency");
        this.staticLabelFrequency.Name = "staticLabelFrequency";
        // 
        // mComboBoxStatisticsLevel
        // 
        this.mComboBoxStatisticsLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        resources.ApplyResources(this.mComboBoxStatisticsLevel, "mComboBoxStatisticsLevel");
        this.mComboBoxStatisticsLevel.Items.AddRange(new object[] {
            resources.GetString("mComboBoxStatisticsLevel.Items"),
            resources.GetString("mComboBoxStatisticsLevel.Items1"),
            resources.GetString("mComboBoxStatisticsLevel.Items2"),
            resources.GetString("mComboBoxStatisticsLevel.Items3")});
        this.mComboBoxStatisticsLevel.Name = "mComboBoxStatisticsLevel";
        this.mComboBoxStatisticsLevel.SelectedIndexChanged += new System.EventHandler(this.mComboBoxStatisticsLevel_SelectedIndexChanged);
        // 
        // label1
        // 
        resources.ApplyResources(this.label1, "label1");
        this.label1.Name = "label1";
        // 
        // mHelpButton
        // 
        resources.ApplyResources(this.mHelpButton, "mHelpButton");
        this.mHelpButton.Name = "mHelpButton";
        this.mHelpButton.Click += new System.EventHandler(this.mHelpButton_Click);
        // 
        // mLabelDescription
        // 
        resources.ApplyResources(this.mLabelDescription, "mLabelDescription");
        this.mLabelDescription.Name = "mLabelDescription";
        // 
        // mLabelIntervalDuration
        // 
        resources.ApplyResources(this.mLabelIntervalDuration, "mLabelIntervalDuration");
        this.mLabelIntervalDuration.Name = "mLabelIntervalDuration";
        // 
        // mLabelKeepFor
        // 
        resources.ApplyResources(this.mLabelKeepFor, "mLabelKeepFor");
        this.mLabelKeepFor.Name = "mLabelKeepFor";
        // 
        // mLabelIntervalDurationUnits
        // 
        resources.ApplyResources(this.mLabelIntervalDurationUnits, "mLabelIntervalDurationUnits");
        this.mLabelIntervalDurationUnits.Name = "mLabelIntervalDurationUnits";
        // 
        // mLabelKeepForUnits
        // 
        resources.ApplyResources(this.mLabelKeepForUnits, "mLabelKeepForUnits");
        this.mLabelKeepForUnits.Name = "mLabelKeepForUnits";
        // 
        // mComboKeepForTime
        // 
        this.mComboKeepForTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        resources.ApplyResources(this.mComboKeepForTime, "mComboKeepForTime");
        this.mComboKeepForTime.Name = "mComboKeepForTime";
        this.mComboKeepForTime.SelectedIndexChanged += new System.EventHandler(this.mComboKeepForTime_SelectedIndexChanged);
        // 
        // FormCollectionInterval
        // 
        this.AcceptButton = this.mButtonOK;
        resources.ApplyResources(this, "$this");
        this.CancelButton = this.mButtonCancel;
        this.Controls.Add(this.mComboKeepForTime);
        this.Controls.Add(this.mLabelKeepForUnits);
        this.Controls.Add(this.mLabelIntervalDurationUnits);
        this.Controls.Add(this.mLabelKeepFor);
        this.Controls.Add(this.mLabelIntervalDuration);
        this.Controls.Add(this.mLabelDescription);
        this.Controls.Add(this.mHelpButton);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.mComboBoxStatisticsLevel);
        this.Controls.Add(this.staticLabelIntervalName);
        this.Controls.Add(this.mComboBoxIntervalDuration);
        this.Controls.Add(this.staticLabelCollectionSize);
        this.Controls.Add(this.staticLabelFrequency);
        this.Controls.Add(this.mButtonCancel);
        this.Controls.Add(this.mButtonOK);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FormCollectionInterval";
        this.ResumeLayout(false);
        this.PerformLayout();

      }
      #endregion

      /// <summary>
      /// Nothing needs to be committed here, because the change handlers have already written every
      /// value into the interval.
      /// </summary>
      private void mButtonOK_Click(object sender, System.EventArgs e)
      {
         try 
         {
            bool bol = mComboBoxIntervalDuration.Enabled;
            bol = mComboKeepForTime.Enabled;
            // Setting DialogResult on a modal form closes it, and ShowDialog returns OK.
            this.DialogResult = DialogResult.OK;
         }
         catch (Exception ex)
         {
            // Any exception is shown in a dialog titled with the form's caption, and because
            // DialogResult stays unset the form remains open.
            VpxClientCommon.Util.Dialogs.ShowException(ex, this.Text);
         }
      }

      /// <summary>
      /// This fires both from PopulateUi and from user choice, so the description label is filled
      /// on first display as well.
      /// </summary>
      private void mComboBoxStatisticsLevel_SelectedIndexChanged(object sender, System.EventArgs e)
      {
         int selIndex = mComboBoxStatisticsLevel.SelectedIndex;
         // Index 0 is level 1, matching the mapping in PopulateUi.
         int level = selIndex + 1;

         String description = GetFilterLevelDescription(level);

         mLabelDescription.Text = description;
         // The level is stored at once, not on OK, which matches how the other handlers behave.
         mHistoricalInterval.StatisticsLevel.Value = level;
      }

      /// <summary>
      /// Levels 1-4 have their own text. Any other value gets the general level description.
      /// </summary>
      private String GetFilterLevelDescription(int level)
      {
         switch (level)
         {
            case 1:
               return Resource.GetString(
                  "VCConfig.VCStatisticsPage.AverageUsageCPU");
            case 2:
               return Resource.GetString(
                  "VCConfig.VCStatisticsPage.MetricsCpuMemory");
            case 3:
               return Resource.GetString(
                  "VCConfig.VCStatisticsPage.CounterGroups");
            case 4:
               return Resource.GetString(
                  "VCConfig.VCStatisticsPage.VCMetrics");
            default:
               return Resource.GetString(
                  "VCConfig.VCStatisticsPage.LevelDescription");
         }
      }

      /// <summary>
      /// Realtime keep-for is in days and year keep-for in years, and both are stored in seconds.
      /// For example, 2 years is 2*365*86400 = 63,072,000.
      /// </summary>
      private void mComboKeepForTime_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Only realtime and year have a visible keep-for combo. For any other key this handler
         // changes nothing.
         if (mHistoricalInterval.Key.Value ==
             (int)PerfInterval.IntervalVals.realtime)
            mHistoricalInterval.SamplesLength.Value =
               (int)mComboKeepForTime.SelectedItem * SECONDS_IN_DAY;
         else if (mHistoricalInterval.Key.Value ==
             (int)PerfInterval.IntervalVals.year)
            mHistoricalInterval.SamplesLength.Value =
               (int)mComboKeepForTime.SelectedItem * DAYS_IN_YEAR * SECONDS_IN_DAY;
      }

      /// <summary>
      /// Minutes to seconds: 5 becomes 300. Only realtime has an editable duration.
      /// </summary>
      private void mComboBoxIntervalDuration_SelectedIndexChanged(object sender, EventArgs e)
      {
         // SamplingInterval stays unchanged for all non-realtime keys, even if this fires.
         if (mHistoricalInterval.Key.Value ==
             (int)PerfInterval.IntervalVals.realtime)
            mHistoricalInterval.SamplingInterval.Value =
               (int)mComboBoxIntervalDuration.SelectedItem * 60;
      }

      /// <summary>
      /// Opens the HTML help topic for this dialog. Nothing on the form or the interval changes.
      /// </summary>
      private void mHelpButton_Click(object sender, System.EventArgs e)
      {
        VpxClientCommon.Util.VmHelp.ShowHTMLHelp("IDH_EDITINTERVAL");
      }
   }
}
