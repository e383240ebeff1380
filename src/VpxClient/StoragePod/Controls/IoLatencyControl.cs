/*
 * Edits a storage pod's I/O latency threshold with a numeric box and a track bar that mirror each
 * other, both from 5 to 100 and starting at 15. Attach binds the box to the editor's
 * IoLatencyThreshold, so the box is the only control tied to the editor's value.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using VpxClient.Common.ControlBinding;

namespace VpxClient.StoragePod.Controls {
   /// <summary>
   /// The I/O latency threshold (milliseconds) of a storage pod: a numeric box and a track bar
   /// that follow each other, the box bound to the editor's IoLatencyThreshold.
   /// </summary>
   public class IoLatencyControl : System.Windows.Forms.UserControl {
      IStoragePodConfig mEditor;
      private IContainer components;
      private Label staticIoLatencyUnitLabel;
      private NumericUpDown mIoLatencyNumericUpDown;
      private TrackBar mIoLatencyTrackBar;
      private Label staticIoLatencyMinLabel;
      private Label mIoLatencyLabel;
      private Label staticIoLatencyMaxLabel;
      private readonly ControlBinder mControlBinder = new ControlBinder();

      public IoLatencyControl() {
         InitializeComponent();
      }

      public void Attach(IStoragePodConfig editor) {
         mEditor = editor;
         // Only the numeric box is bound. The track bar follows it through the ValueChanged
         // handlers.
         mControlBinder.Bind(mEditor.IoLatencyThreshold, mIoLatencyNumericUpDown);
      }

      public int IoLatency {
         get { return (int)mIoLatencyNumericUpDown.Value; }
         // The (int) cast in the getter drops any fraction of the decimal value, and a value
         // outside 5 to 100 makes the setter throw.
         set { mIoLatencyNumericUpDown.Value = value; }
      }
      #region Event Handlers
      private void mIoLatencyTrackBar_ValueChanged(object sender, EventArgs e) {
         mIoLatencyNumericUpDown.Value = mIoLatencyTrackBar.Value;
      }

      private void mIoLatencyNumericUpDown_ValueChanged(object sender, EventArgs e) {
         Util.ValidateNumericValueInRange(mIoLatencyNumericUpDown, Util.IO_LATENCY_TRESHOLD_MIN, Util.IO_LATENCY_TRESHOLD_MAX);
         // Setting the bar to the value it already holds raises no event, which ends the round
         // trip started by dragging the bar.
         mIoLatencyTrackBar.Value = (int)mIoLatencyNumericUpDown.Value;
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
      /// The box sets no Maximum, so NumericUpDown's default of 100 applies and matches the track
      /// bar's upper end.
      /// </summary>
      private void InitializeComponent() {
         ComponentResourceManager resources = new ComponentResourceManager(typeof(IoLatencyControl));
         this.staticIoLatencyUnitLabel = new Label();
         this.mIoLatencyNumericUpDown = new NumericUpDown();
         this.mIoLatencyTrackBar = new TrackBar();
         this.staticIoLatencyMinLabel = new Label();
         this.mIoLatencyLabel = new Label();
         this.staticIoLatencyMaxLabel = new Label();
         ((ISupportInitialize)(this.mIoLatencyNumericUpDown)).BeginInit();
         ((ISupportInitialize)(this.mIoLatencyTrackBar)).BeginInit();
         this.SuspendLayout();
         //
         // staticIoLatencyUnitLabel
         //
         resources.ApplyResources(this.staticIoLatencyUnitLabel, "staticIoLatencyUnitLabel");
         this.staticIoLatencyUnitLabel.Name = "staticIoLatencyUnitLabel";
         //
         // mIoLatencyNumericUpDown
         //
         resources.ApplyResources(this.mIoLatencyNumericUpDown, "mIoLatencyNumericUpDown");
         this.mIoLatencyNumericUpDown.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
         this.mIoLatencyNumericUpDown.Name = "mIoLatencyNumericUpDown";
         this.mIoLatencyNumericUpDown.Value = new decimal(new int[] { 15, 0, 0, 0 });
         this.mIoLatencyNumericUpDown.ValueChanged += new EventHandler(this.mIoLatencyNumericUpDown_ValueChanged);
         //
         // mIoLatencyTrackBar
         //
         resources.ApplyResources(this.mIoLatencyTrackBar, "mIoLatencyTrackBar");
         this.mIoLatencyTrackBar.LargeChange = 1;
         this.mIoLatencyTrackBar.Maximum = 100;
         this.mIoLatencyTrackBar.Minimum = 5;
         this.mIoLatencyTrackBar.Name = "mIoLatencyTrackBar";
         this.mIoLatencyTrackBar.TickStyle = TickStyle.None;
         this.mIoLatencyTrackBar.Value = 15;
         this.mIoLatencyTrackBar.ValueChanged += new EventHandler(this.mIoLatencyTrackBar_ValueChanged);
         //
         // staticIoLatencyMinLabel
         //
         resources.ApplyResources(this.staticIoLatencyMinLabel, "staticIoLatencyMinLabel");
         this.staticIoLatencyMinLabel.Name = "staticIoLatencyMinLabel";
         //
         // mIoLatencyLabel
         //
         resources.ApplyResources(this.mIoLatencyLabel, "mIoLatencyLabel");
         this.mIoLatencyLabel.Name = "mIoLatencyLabel";
         //
         // staticIoLatencyMaxLabel
         //
         resources.ApplyResources(this.staticIoLatencyMaxLabel, "staticIoLatencyMaxLabel");
         this.staticIoLatencyMaxLabel.Name = "staticIoLatencyMaxLabel";
         //
         // IoLatencyControl
         //
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = AutoScaleMode.Font;
         this.Controls.Add(this.staticIoLatencyUnitLabel);
         this.Controls.Add(this.mIoLatencyNumericUpDown);
         this.Controls.Add(this.mIoLatencyTrackBar);
         this.Controls.Add(this.staticIoLatencyMinLabel);
         this.Controls.Add(this.mIoLatencyLabel);
         this.Controls.Add(this.staticIoLatencyMaxLabel);
         this.Name = "IoLatencyControl";
         ((ISupportInitialize)(this.mIoLatencyNumericUpDown)).EndInit();
         ((ISupportInitialize)(this.mIoLatencyTrackBar)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();
      }
      #endregion
   }
}
