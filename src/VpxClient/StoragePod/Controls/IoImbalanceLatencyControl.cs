/*
 * Edits the I/O imbalance threshold with a numeric box and a track bar that mirror each other,
 * both limited to 1 through 25 and starting at 5. IoImbalanceLatency reads and writes the box, and
 * the track bar follows it through the change handlers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using VpxClient.Common.Localization;

namespace VpxClient.StoragePod.Controls {
   /// <summary>
   /// The I/O load imbalance threshold of a storage pod: a numeric box and a track bar that follow
   /// each other, within Util.IO_IMBALANCE_THRESHOLD_MIN and _MAX.
   /// </summary>
   public class IoImbalanceLatencyControl : System.Windows.Forms.UserControl {
      private IContainer components;
      private Label staticIoImbalanceLabel;
      private NumericUpDown mIoImbalanceNumericUpDown;
      private TrackBar mIoImbalanceTrackBar;

      public IoImbalanceLatencyControl() {
         InitializeComponent();

         staticIoImbalanceLabel.Text = Resource.GetString("StoragePod.RuntimeOptions.StorageIoLoadImbalanceThreshold");
      }

      public int IoImbalanceLatency {
         get { return (int)mIoImbalanceNumericUpDown.Value; }
         // NumericUpDown throws ArgumentOutOfRangeException for a value outside its Minimum and
         // Maximum, so setting 30 fails here.
         set { mIoImbalanceNumericUpDown.Value = value; }
      }

      #region Event Handlers
      private void mIoImbalanceTrackBar_ValueChanged(object sender, EventArgs e) {
         // The two handlers stop bouncing because neither control raises ValueChanged when given
         // the value it already holds. Dragging to 7 sets the box to 7, the box's handler sets the
         // bar to 7 again, and the exchange ends there.
         mIoImbalanceNumericUpDown.Value = mIoImbalanceTrackBar.Value;
      }

      private void mIoImbalanceNumericUpDown_ValueChanged(object sender, EventArgs e) {
         Util.ValidateNumericValueInRange(mIoImbalanceNumericUpDown, Util.IO_IMBALANCE_THRESHOLD_MIN, Util.IO_IMBALANCE_THRESHOLD_MAX);
         mIoImbalanceTrackBar.Value = (int)mIoImbalanceNumericUpDown.Value;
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
         ComponentResourceManager resources = new ComponentResourceManager(typeof(IoImbalanceLatencyControl));
         this.staticIoImbalanceLabel = new Label();
         this.mIoImbalanceNumericUpDown = new NumericUpDown();
         this.mIoImbalanceTrackBar = new TrackBar();
         ((ISupportInitialize)(this.mIoImbalanceNumericUpDown)).BeginInit();
         ((ISupportInitialize)(this.mIoImbalanceTrackBar)).BeginInit();
         this.SuspendLayout();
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
         // mIoImbalanceTrackBar
         //
         resources.ApplyResources(this.mIoImbalanceTrackBar, "mIoImbalanceTrackBar");
         this.mIoImbalanceTrackBar.LargeChange = 1;
         this.mIoImbalanceTrackBar.Maximum = 25;
         this.mIoImbalanceTrackBar.Minimum = 1;
         this.mIoImbalanceTrackBar.Name = "mIoImbalanceTrackBar";
         this.mIoImbalanceTrackBar.TickStyle = TickStyle.None;
         this.mIoImbalanceTrackBar.Value = 5;
         this.mIoImbalanceTrackBar.ValueChanged += new EventHandler(this.mIoImbalanceTrackBar_ValueChanged);
         //
         // IoImbalanceLatencyControl
         //
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = AutoScaleMode.Font;
         this.Controls.Add(this.staticIoImbalanceLabel);
         this.Controls.Add(this.mIoImbalanceNumericUpDown);
         this.Controls.Add(this.mIoImbalanceTrackBar);
         this.Name = "IoImbalanceLatencyControl";
         ((ISupportInitialize)(this.mIoImbalanceNumericUpDown)).EndInit();
         ((ISupportInitialize)(this.mIoImbalanceTrackBar)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();
      }
      #endregion
   }
}
