/*
 * Edits three runtime settings of a storage pod held by an IStoragePodConfig. The space difference
 * and I/O threshold boxes are bound straight to the editor through a ControlBinder once Attach is
 * called. The load balance interval is kept by hand, because the editor holds minutes while the
 * screen shows a count and a unit. ShowLoadBalanceInterval writes the editor's minutes into the
 * controls under the mShowingInterval flag, and the change handlers call StoreLoadBalanceInterval
 * to write the controls back as minutes. The flag keeps these two directions from feeding each
 * other, and Attach must run before any edit is kept.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using VpxClient.Common.Localization;
using VpxClient.Common.ControlBinding;

namespace VpxClient.StoragePod.Controls {
   /// <summary>
   /// The advanced runtime options of a storage pod: the least space utilization difference
   /// (percent), the load balance interval (a number of minutes, hours or days; the editor keeps
   /// minutes) and the I/O imbalance threshold.
   /// </summary>
   public class RuntimeAdvancedOptionsControl : System.Windows.Forms.UserControl {
      /// <summary>
      /// Null until Attach; while null, interval changes stay on screen and are written nowhere.
      /// </summary>
      IStoragePodConfig mEditor;
      private IContainer components;
      private TableLayoutPanel mTableLayoutPanel;
      private Label staticMinSpaceDifferenceLabel;
      private NumericUpDown mMinSpaceDifferenceNumericUpDown;
      private Label staticLoadBalanceIntervalLabel;
      private NumericUpDown mLoadBalanceIntervalNumericUpDown;
      private ComboBox mLoadBalanceIntervalUnitComboBox;
      private Label staticIoImbalanceLabel;
      private NumericUpDown mIoImbalanceNumericUpDown;
      private readonly ControlBinder mControlBinder = new ControlBinder();
      /// <summary>
      /// True only while ShowLoadBalanceInterval sets the unit, range and value, whose events would
      /// otherwise write a half-updated interval back to the editor.
      /// </summary>
      private bool mShowingInterval;

      public RuntimeAdvancedOptionsControl() {
         InitializeComponent();

         staticMinSpaceDifferenceLabel.Text = Resource.GetString("NewPodWizard.RuntimeOptions.MinSpaceDifference");
         staticLoadBalanceIntervalLabel.Text = Resource.GetString("NewPodWizard.RuntimeOptions.LoadBalanceInterval");
         staticIoImbalanceLabel.Text = Resource.GetString("StoragePod.RuntimeOptions.StorageIoLoadImbalanceThreshold");
         // Units are added in Enum.GetValues order, so a combo index equals (int)unit only while
         // the enum's values run 0, 1, 2 in that order; ShowLoadBalanceInterval and
         // StoreLoadBalanceInterval both rely on this.
         foreach (Util.DateTimeUnits unit in Enum.GetValues(typeof(Util.DateTimeUnits))) {
            mLoadBalanceIntervalUnitComboBox.Items.Add(Resource.GetString("StatIntervals.TimeUnits." + unit));
         }
         // Shows the default before any editor is attached; nothing is stored, because mEditor is
         // still null.
         ShowLoadBalanceInterval(Util.LOAD_BALANCE_INTERVAL_DEFAULT_MINUTES);
      }

      public void Attach(IStoragePodConfig editor) {
         mEditor = editor;
         mControlBinder.Bind(mEditor.MinSpaceUtilizationDifference, mMinSpaceDifferenceNumericUpDown);
         mControlBinder.Bind(mEditor.IoLoadImbalanceThreshold, mIoImbalanceNumericUpDown);
         // The interval is not bound like the other two because its box holds a count in the
         // chosen unit, not the editor's minutes.
         ShowLoadBalanceInterval(mEditor.LoadBalanceInterval.Value);
      }

      /// <summary>
      /// The load balance interval as shown: its number and unit.
      /// </summary>
      public string GetLoadBalanceIntervalText() {
         // The count is truncated to int and the unit is the combo's localized text, so 3 with the
         // hours item gives "3" followed by that item's text.
         return string.Format("{0} {1}", (int)mLoadBalanceIntervalNumericUpDown.Value, mLoadBalanceIntervalUnitComboBox.Text);
      }

      #region Private methods
      private static int MinutesOf(Util.DateTimeUnits unit) {
         return Util.ConvertTimeIntoMinutes(1, (int)unit);
      }

      /// <summary>
      /// The number box takes the interval's range (LOAD_BALANCE_INTERVAL_MIN..MAX minutes) in
      /// the unit.
      /// </summary>
      private void SetIntervalRange(Util.DateTimeUnits unit) {
         int minutes = MinutesOf(unit);
         // Ceiling division keeps the smallest shown count at or above the minimum in minutes, and
         // Math.Max keeps it at least 1; e.g. a 90-minute minimum in 60-minute hours gives (90 +
         // 59) / 60 = 2. The maximum uses floor division, so the largest count stays at or under
         // the limit.
         mLoadBalanceIntervalNumericUpDown.Minimum = Math.Max(1, (Util.LOAD_BALANCE_INTERVAL_MIN + minutes - 1) / minutes);
         mLoadBalanceIntervalNumericUpDown.Maximum = Util.LOAD_BALANCE_INTERVAL_MAX / minutes;
      }

      /// <summary>
      /// Shows an interval of minutes in the largest unit that holds it whole.
      /// </summary>
      private void ShowLoadBalanceInterval(int minutes) {
         Util.DateTimeUnits unit = Util.DateTimeUnits.Minutes;
         // Zero minutes also passes this test, since 0 % n is 0, and is shown in days. For
         // example, 180 with 60-minute hours and 1440-minute days is not a whole day count but is
         // a whole hour count, so it shows as 3 hours.
         if (minutes % Util.DAY_IN_MINUTES == 0) {
            unit = Util.DateTimeUnits.Days;
         } else if (minutes % Util.HOURS_IN_MINUTES == 0) {
            unit = Util.DateTimeUnits.Hours;
         }
         mShowingInterval = true;
         try {
            // The unit is set before the range, and the range before the value, because a
            // NumericUpDown refuses a Value outside its Minimum and Maximum.
            mLoadBalanceIntervalUnitComboBox.SelectedIndex = (int)unit;
            SetIntervalRange(unit);
            // The division is exact for days and hours, since that unit was picked because it
            // divides the minutes.
            decimal value = minutes / MinutesOf(unit);
            // A stored interval outside the range is shown clamped; with the flag set, the clamped
            // count is not written back.
            mLoadBalanceIntervalNumericUpDown.Value = Math.Min(Math.Max(value, mLoadBalanceIntervalNumericUpDown.Minimum),
                                                               mLoadBalanceIntervalNumericUpDown.Maximum);
         } finally {
            // Cleared in finally so that an exception does not leave the handlers muted.
            mShowingInterval = false;
         }
      }

      private void StoreLoadBalanceInterval() {
         if (mShowingInterval || mEditor == null) {
            return;
         }
         // Relies on the combo index being the unit value, so a count of 3 with the hours item
         // stores ConvertTimeIntoMinutes(3, hours).
         mEditor.LoadBalanceInterval.Value = Util.ConvertTimeIntoMinutes((int)mLoadBalanceIntervalNumericUpDown.Value,
                                                                         mLoadBalanceIntervalUnitComboBox.SelectedIndex);
      }
      #endregion

      #region Event Handlers
      private void mLoadBalanceIntervalUnitComboBox_SelectedIndexChanged(object sender, EventArgs e) {
         if (mShowingInterval) {
            return;
         }
         // The count is kept and read in the new unit, so 3 hours switched to days becomes 3 days,
         // clamped if past the day range. If the new range moves the value, ValueChanged already
         // stores it with the new unit.
         SetIntervalRange((Util.DateTimeUnits)mLoadBalanceIntervalUnitComboBox.SelectedIndex);
         // Stores even when the count itself is unchanged, since a new unit alone changes the
         // minutes.
         StoreLoadBalanceInterval();
      }

      private void mLoadBalanceIntervalNumericUpDown_ValueChanged(object sender, EventArgs e) {
         StoreLoadBalanceInterval();
      }

      private void mMinSpaceDifferenceNumericUpDown_ValueChanged(object sender, EventArgs e) {
         Util.ValidateNumericValueInRange(mMinSpaceDifferenceNumericUpDown, Util.MIN_SPACE_UTILIZATION_DEFAULT_MIN, Util.MIN_SPACE_UTILIZATION_DEFAULT_MAX);
      }

      private void mIoImbalanceNumericUpDown_ValueChanged(object sender, EventArgs e) {
         Util.ValidateNumericValueInRange(mIoImbalanceNumericUpDown, Util.IO_IMBALANCE_THRESHOLD_MIN, Util.IO_IMBALANCE_THRESHOLD_MAX);
      }
      #endregion

      #region DisPose
      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }
      #endregion

      #region Component Designer generated code
      /// <summary>
      /// The interval box gets no Minimum or Maximum here; SetIntervalRange sets them from the
      /// chosen unit.
      /// </summary>
      private void InitializeComponent() {
         ComponentResourceManager resources = new ComponentResourceManager(typeof(RuntimeAdvancedOptionsControl));
         this.mTableLayoutPanel = new TableLayoutPanel();
         this.staticMinSpaceDifferenceLabel = new Label();
         this.mMinSpaceDifferenceNumericUpDown = new NumericUpDown();
         this.staticLoadBalanceIntervalLabel = new Label();
         this.mLoadBalanceIntervalNumericUpDown = new NumericUpDown();
         this.mLoadBalanceIntervalUnitComboBox = new ComboBox();
         this.staticIoImbalanceLabel = new Label();
         this.mIoImbalanceNumericUpDown = new NumericUpDown();
         this.mTableLayoutPanel.SuspendLayout();
         ((ISupportInitialize)(this.mMinSpaceDifferenceNumericUpDown)).BeginInit();
         ((ISupportInitialize)(this.mLoadBalanceIntervalNumericUpDown)).BeginInit();
         ((ISupportInitialize)(this.mIoImbalanceNumericUpDown)).BeginInit();
         this.SuspendLayout();
         //
         // mTableLayoutPanel
         //
         resources.ApplyResources(this.mTableLayoutPanel, "mTableLayoutPanel");
         this.mTableLayoutPanel.ColumnCount = 3;
         this.mTableLayoutPanel.RowCount = 3;
         this.mTableLayoutPanel.Dock = DockStyle.Fill;
         this.mTableLayoutPanel.Controls.Add(this.staticMinSpaceDifferenceLabel, 0, 0);
         this.mTableLayoutPanel.Controls.Add(this.mMinSpaceDifferenceNumericUpDown, 1, 0);
         this.mTableLayoutPanel.Controls.Add(this.staticLoadBalanceIntervalLabel, 0, 1);
         this.mTableLayoutPanel.Controls.Add(this.mLoadBalanceIntervalNumericUpDown, 1, 1);
         this.mTableLayoutPanel.Controls.Add(this.mLoadBalanceIntervalUnitComboBox, 2, 1);
         this.mTableLayoutPanel.Controls.Add(this.staticIoImbalanceLabel, 0, 2);
         this.mTableLayoutPanel.Controls.Add(this.mIoImbalanceNumericUpDown, 1, 2);
         this.mTableLayoutPanel.Name = "mTableLayoutPanel";
         //
         // staticMinSpaceDifferenceLabel
         //
         resources.ApplyResources(this.staticMinSpaceDifferenceLabel, "staticMinSpaceDifferenceLabel");
         this.staticMinSpaceDifferenceLabel.AutoSize = true;
         this.staticMinSpaceDifferenceLabel.Name = "staticMinSpaceDifferenceLabel";
         //
         // mMinSpaceDifferenceNumericUpDown
         //
         resources.ApplyResources(this.mMinSpaceDifferenceNumericUpDown, "mMinSpaceDifferenceNumericUpDown");
         this.mMinSpaceDifferenceNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
         this.mMinSpaceDifferenceNumericUpDown.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
         this.mMinSpaceDifferenceNumericUpDown.Name = "mMinSpaceDifferenceNumericUpDown";
         this.mMinSpaceDifferenceNumericUpDown.Value = new decimal(new int[] { 5, 0, 0, 0 });
         this.mMinSpaceDifferenceNumericUpDown.ValueChanged += new EventHandler(this.mMinSpaceDifferenceNumericUpDown_ValueChanged);
         //
         // staticLoadBalanceIntervalLabel
         //
         resources.ApplyResources(this.staticLoadBalanceIntervalLabel, "staticLoadBalanceIntervalLabel");
         this.staticLoadBalanceIntervalLabel.AutoSize = true;
         this.staticLoadBalanceIntervalLabel.Name = "staticLoadBalanceIntervalLabel";
         //
         // mLoadBalanceIntervalNumericUpDown
         //
         resources.ApplyResources(this.mLoadBalanceIntervalNumericUpDown, "mLoadBalanceIntervalNumericUpDown");
         this.mLoadBalanceIntervalNumericUpDown.Name = "mLoadBalanceIntervalNumericUpDown";
         this.mLoadBalanceIntervalNumericUpDown.ValueChanged += new EventHandler(this.mLoadBalanceIntervalNumericUpDown_ValueChanged);
         //
         // mLoadBalanceIntervalUnitComboBox
         //
         resources.ApplyResources(this.mLoadBalanceIntervalUnitComboBox, "mLoadBalanceIntervalUnitComboBox");
         this.mLoadBalanceIntervalUnitComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
         this.mLoadBalanceIntervalUnitComboBox.Name = "mLoadBalanceIntervalUnitComboBox";
         this.mLoadBalanceIntervalUnitComboBox.SelectedIndexChanged += new EventHandler(this.mLoadBalanceIntervalUnitComboBox_SelectedIndexChanged);
         //
         // staticIoImbalanceLabel
         //
         resources.ApplyResources(this.staticIoImbalanceLabel, "staticIoImbalanceLabel");
         this.staticIoImbalanceLabel.AutoSize = true;
         this.staticIoImbalanceLabel.Name = "staticIoImbalanceLabel";
         //
         // mIoImbalanceNumericUpDown
         //
         resources.ApplyResources(this.mIoImbalanceNumericUpDown, "mIoImbalanceNumericUpDown");
         this.mIoImbalanceNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
         this.mIoImbalanceNumericUpDown.Maximum = new decimal(new int[] { 25, 0, 0, 0 });
         this.mIoImbalanceNumericUpDown.Name = "mIoImbalanceNumericUpDown";
         this.mIoImbalanceNumericUpDown.Value = new decimal(new int[] { 5, 0, 0, 0 });
         this.mIoImbalanceNumericUpDown.ValueChanged += new EventHandler(this.mIoImbalanceNumericUpDown_ValueChanged);
         //
         // RuntimeAdvancedOptionsControl
         //
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = AutoScaleMode.Font;
         this.Controls.Add(this.mTableLayoutPanel);
         this.Name = "RuntimeAdvancedOptionsControl";
         this.mTableLayoutPanel.ResumeLayout(false);
         this.mTableLayoutPanel.PerformLayout();
         ((ISupportInitialize)(this.mMinSpaceDifferenceNumericUpDown)).EndInit();
         ((ISupportInitialize)(this.mLoadBalanceIntervalNumericUpDown)).EndInit();
         ((ISupportInitialize)(this.mIoImbalanceNumericUpDown)).EndInit();
         this.ResumeLayout(false);
      }
      #endregion
   }
}
