/*
 * Edits a space utilization threshold with a numeric box and a track bar that are kept in step.
 * Attach binds the numeric box to the editor's SpaceUtilizationThreshold through a ControlBinder.
 * Each control's ValueChanged handler copies its value into the other, and the loop stops because
 * setting an unchanged value raises no event.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using VpxClient.Common.ControlBinding;

namespace VpxClient.StoragePod.Controls {
   public class SpaceUtilizationControl : System.Windows.Forms.UserControl {
      IStoragePodConfig mEditor;
      private IContainer components;
      private Label staticSpaceUnitLabel;
      private NumericUpDown mSpaceThresholdNumericUpDown;
      private TrackBar mSpaceThresholdTrackBar;
      private Label staticSpaceMinLabel;
      private Label mSpaceThresholdLabel;
      private Label staticSpaceMaxLabel;
      private readonly ControlBinder mControlBinder = new ControlBinder();

      public SpaceUtilizationControl() {
         InitializeComponent();
      }

      public void Attach(IStoragePodConfig editor) {
         mEditor = editor;
         // Only the numeric box is bound; the track bar follows it through the handlers.
         mControlBinder.Bind(mEditor.SpaceUtilizationThreshold, mSpaceThresholdNumericUpDown);
      }

      public int SpaceUtilization {
         // The cast drops any fraction of the decimal. In the setter, a value outside the box's
         // Minimum and Maximum throws ArgumentOutOfRangeException, and a changed value also moves
         // the track bar.
         get { return (int)mSpaceThresholdNumericUpDown.Value; }
         set { mSpaceThresholdNumericUpDown.Value = value; }
      }
      #region Event Handlers
      private void mSpaceUtilizationTrackBar_ValueChanged(object sender, EventArgs e) {
         // For example, dragging to 90 sets the box to 90, whose handler sets the track bar to 90
         // again, which raises nothing because the value is unchanged.
         mSpaceThresholdNumericUpDown.Value = mSpaceThresholdTrackBar.Value;
      }

      private void mSpaceThresholdNumericUpDown_ValueChanged(object sender, EventArgs e) {
         // The range check runs before the track bar is set, and the track bar's 50 to 100 range
         // would throw on a value outside it.
         Util.ValidateNumericValueInRange(mSpaceThresholdNumericUpDown, Util.SPACE_UTILIZATION_DEFAULT_MIN, Util.SPACE_UTILIZATION_DEFAULT_MAX);
         mSpaceThresholdTrackBar.Value = (int)mSpaceThresholdNumericUpDown.Value;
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
      private void InitializeComponent() {
         ComponentResourceManager resources = new ComponentResourceManager(typeof(SpaceUtilizationControl));
         this.staticSpaceUnitLabel = new Label();
         this.mSpaceThresholdNumericUpDown = new NumericUpDown();
         this.mSpaceThresholdTrackBar = new TrackBar();
         this.staticSpaceMinLabel = new Label();
         this.mSpaceThresholdLabel = new Label();
         this.staticSpaceMaxLabel = new Label();
         ((ISupportInitialize)(this.mSpaceThresholdNumericUpDown)).BeginInit();
         ((ISupportInitialize)(this.mSpaceThresholdTrackBar)).BeginInit();
         this.SuspendLayout();
         //
         // staticSpaceUnitLabel
         //
         resources.ApplyResources(this.staticSpaceUnitLabel, "staticSpaceUnitLabel");
         this.staticSpaceUnitLabel.Name = "staticSpaceUnitLabel";
         //
         // mSpaceThresholdNumericUpDown
         //
         resources.ApplyResources(this.mSpaceThresholdNumericUpDown, "mSpaceThresholdNumericUpDown");
         this.mSpaceThresholdNumericUpDown.Minimum = new decimal(new int[] { 50, 0, 0, 0 });
         this.mSpaceThresholdNumericUpDown.Name = "mSpaceThresholdNumericUpDown";
         this.mSpaceThresholdNumericUpDown.Value = new decimal(new int[] { 80, 0, 0, 0 });
         this.mSpaceThresholdNumericUpDown.ValueChanged += new EventHandler(this.mSpaceThresholdNumericUpDown_ValueChanged);
         //
         // mSpaceThresholdTrackBar
         //
         resources.ApplyResources(this.mSpaceThresholdTrackBar, "mSpaceThresholdTrackBar");
         this.mSpaceThresholdTrackBar.LargeChange = 1;
         this.mSpaceThresholdTrackBar.Maximum = 100;
         this.mSpaceThresholdTrackBar.Minimum = 50;
         this.mSpaceThresholdTrackBar.Name = "mSpaceThresholdTrackBar";
         this.mSpaceThresholdTrackBar.TickStyle = TickStyle.None;
         this.mSpaceThresholdTrackBar.Value = 80;
         this.mSpaceThresholdTrackBar.ValueChanged += new EventHandler(this.mSpaceUtilizationTrackBar_ValueChanged);
         //
         // staticSpaceMinLabel
         //
         resources.ApplyResources(this.staticSpaceMinLabel, "staticSpaceMinLabel");
         this.staticSpaceMinLabel.Name = "staticSpaceMinLabel";
         //
         // mSpaceThresholdLabel
         //
         resources.ApplyResources(this.mSpaceThresholdLabel, "mSpaceThresholdLabel");
         this.mSpaceThresholdLabel.Name = "mSpaceThresholdLabel";
         //
         // staticSpaceMaxLabel
         //
         resources.ApplyResources(this.staticSpaceMaxLabel, "staticSpaceMaxLabel");
         this.staticSpaceMaxLabel.Name = "staticSpaceMaxLabel";
         //
         // SpaceUtilizationControl
         //
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = AutoScaleMode.Font;
         this.Controls.Add(this.staticSpaceUnitLabel);
         this.Controls.Add(this.mSpaceThresholdNumericUpDown);
         this.Controls.Add(this.mSpaceThresholdTrackBar);
         this.Controls.Add(this.staticSpaceMinLabel);
         this.Controls.Add(this.mSpaceThresholdLabel);
         this.Controls.Add(this.staticSpaceMaxLabel);
         this.Name = "SpaceUtilizationControl";
         ((ISupportInitialize)(this.mSpaceThresholdNumericUpDown)).EndInit();
         ((ISupportInitialize)(this.mSpaceThresholdTrackBar)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();
      }
      #endregion
   }
}
