using System;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClientCommon.Util;

namespace VpxClient.HostConfig {
   /// <summary>
   /// This control is used for the configuring the mtu feature.
   /// </summary>
   public class MTUConfig : UserControl {
      /// <summary>
      /// Minimum MTU value.
      /// </summary>
      const int MIN_MTU_VALUE = 1280;

      /// <summary>
      /// Dirty flag for the control.
      /// </summary>
      bool mIsDirty = false;

      /// <summary>
      /// Flag that control the setting of the mtu value from ui or source.
      /// </summary>
      bool mCancelMTUChangedEvent = false;

      private System.ComponentModel.IContainer components;
      private EvteTo.CustomControls.NumericUpdownEx mNumMTU;
      private System.Windows.Forms.Label staticMTU;

      /// <summary>
      /// MTU change event.
      /// </summary>
      public event EventHandler MtuChanged;

      /// <summary>
      /// Is control dirty.
      /// </summary>
      public bool IsDirty {
         get { return mIsDirty; }
         // Only ValueChanged sets this to true; clearing it is left to the caller.
         set { mIsDirty = value; }
      }

      /// <summary>
      /// Specifies the left position of the up-down control used to specify MTU value.
      /// </summary>
      [System.ComponentModel.Localizable(true)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
      [System.ComponentModel.Description(
         "The distance from the left border to the numeric up/down control used to enter MTU.")]
      public int MtuNumericControlLeft {
         get { return mNumMTU.Left; }
         set { mNumMTU.Left = value; }
      }

      /// <summary>
      /// MTU
      /// </summary>
      /// <remarks>
      /// Get/Set the MTU value from/to ui.
      /// </remarks>
      public int Mtu {
         get { return (int) mNumMTU.Value; }
         set {
            // Setting the value from code suppresses MtuChanged and leaves the dirty flag alone. A
            // value above Maximum 9000 makes the setter throw, and the finally still re-enables
            // the event.
            mCancelMTUChangedEvent = true;
            try {
               mNumMTU.Value = value;
            }
            finally {
               mCancelMTUChangedEvent = false;
            }
         }
      }

      public MTUConfig() {
         InitializeComponent();
      }

      /// <summary>
      /// MTU value changed.
      /// </summary>
      /// <param name="sender">NumericUpDownEx control.</param>
      /// <param name="e">Event data.</param>
      private void mNumMTU_ValueChanged(object sender, System.EventArgs e) {
         if (!mCancelMTUChangedEvent) {
            mIsDirty = true;
            if (MtuChanged != null) {
               MtuChanged(this, e);
            }
         }
      }

      private void mNumMTU_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
         // Values below 1280 are clamped when focus leaves the control; for example, 1000 becomes
         // 1280. This assignment is not suppressed, so it marks the control dirty and raises
         // MtuChanged.
         if (mNumMTU.Value < MIN_MTU_VALUE) {
            mNumMTU.Value = MIN_MTU_VALUE;
         }
      }   

      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MTUConfig));
         this.mNumMTU = new EvteTo.CustomControls.NumericUpdownEx();
         this.staticMTU = new System.Windows.Forms.Label();
         ((System.ComponentModel.ISupportInitialize)(this.mNumMTU)).BeginInit();
         this.SuspendLayout();
         // 
         // mNumMTU
         // 
         resources.ApplyResources(this.mNumMTU, "mNumMTU");
         this.mNumMTU.Maximum = new decimal(new int[] {
            9000,
            0,
            0,
            0});
         this.mNumMTU.Name = "mNumMTU";
         this.mNumMTU.Value = new decimal(new int[] {
            1500,
            0,
            0,
            0});
         this.mNumMTU.ValueChanged += new System.EventHandler(this.mNumMTU_ValueChanged);
         this.mNumMTU.Validating += new System.ComponentModel.CancelEventHandler(this.mNumMTU_Validating);
         // 
         // staticMTU
         // 
         resources.ApplyResources(this.staticMTU, "staticMTU");
         this.staticMTU.Name = "staticMTU";
         // 
         // MTUConfig
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mNumMTU);
         this.Controls.Add(this.staticMTU);
         this.Name = "MTUConfig";
         ((System.ComponentModel.ISupportInitialize)(this.mNumMTU)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();
      }
   }
}
