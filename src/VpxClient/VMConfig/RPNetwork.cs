/*
 * Edits the output spec's network shaper: whether traffic shaping is on, its average rate, and an
 * optional burst given by a peak rate and a burst size. Activate fills in default values when the
 * page is editable and copies the shaper into three bandwidth controls. It disables everything
 * when the VM is not powered off or the user lacks resource privileges. Change handlers keep the
 * controls consistent through UpdateDisplay and FixupBursts, and Deactivate writes the control
 * values back into the shaper. The enabled flag reaches the spec as soon as the checkbox changes,
 * so the summary tracks it before Deactivate.
 */
namespace VpxClient.VMConfig {
   using System;
   using System.ComponentModel;
   using System.Windows.Forms;

   using VpxClient.Common.Controls;
   using VpxClient.Common.Localization;

   using Vim = QuabeVia;
   using Vmodl = Vmomi;

   public class RPNetwork : GenericPage {
      /////////////////////////////////////////////////////////////////////////
      ///
      ///                          INITIALIZATION
      ///
      ///
      public RPNetwork() {
         // Required for Win Form Designer support
         InitializeComponent();
      }

      public RPNetwork(ConfigEditor ce) : base(ce) {
         // Required for Win Form Designer support
         InitializeComponent();

         // Initialize our member variables
         mName = Resource.GetString("CfgEdit.RPNetwork.Network");
         mSummaryOff = Resource.GetString("CfgEdit.RPNetwork.SummaryOff");
         mSummaryOn = Resource.GetString("CfgEdit.RPNetwork.SummaryOn");

         // Required for HELP
         mHelpID = "IDH_RSRC_NETWORK";
      }

      /////////////////////////////////////////////////////////////////////////
      ///
      ///                            SUMMARIZE
      ///
      ///
      public override String GetSummary() {
         VpxDebug.Assert(mCE.OutSpec.NetworkShaper != null, "Network page summarized with no shaper");
         if (mCE.OutSpec.NetworkShaper != null) {
            // Enabled is nullable, so comparing it with true treats null like false and shows the
            // off summary.
            if (mCE.OutSpec.NetworkShaper.Enabled == true) {
                  return mSummaryOn;
            }
         }
         return mSummaryOff;
      }

      /////////////////////////////////////////////////////////////////////////
      ///
      ///                            ACTIVATE
      ///
      ///
      public override void Activate(EvteTo.CustomControls.ListViewEx list, ListViewItem item) {
         // Initialize common page state
         base.Activate(list, item);

         // Initialize page controls
         VpxDebug.Assert(mCE.OutSpec.NetworkShaper != null, "Network page activated with no shaper");
         mShaper = mCE.OutSpec.NetworkShaper;

         // Is this control read-only?
         mReadOnly = mCE.VMPowerState != Vmomi.VirtualMachine.PowerState.poweredOff || !mCE.Privileges.Resource;

         // Sanity check
         if (mShaper.Enabled == true) {
            VpxDebug.Assert(mShaper.AverageBps != null, "Shaper enabled but no value for AverageBps");
            VpxDebug.Assert(mShaper.PeakBps != null, "Shaper enabled but no value for PeakBps");
            // A peak above the average means a burst is configured, and only then is a burst size
            // expected.
            if (mShaper.PeakBps != null && mShaper.PeakBps > mShaper.AverageBps) {
               VpxDebug.Assert(mShaper.BurstSize != null, "Shaper enabled, PeakBps>AverageBps, but no value for BurstSize");
            }
         }

         // Initialize shaper values:
         if (mReadOnly == false) {
            if (mShaper.AverageBps == null) {
               // The defaults build on each other. With nothing set, the average becomes 1024 and
               // the peak becomes ten times that, 10240. Since 10240 exceeds 1024, the burst size
               // is set to the peak, 10240. Read-only pages skip this step and show the spec as
               // found.
               mShaper.AverageBps = cDefaultAverageBps;
            }
            if (mShaper.PeakBps == null) {
               mShaper.PeakBps = (mShaper.AverageBps == null ? null : (long?)mShaper.AverageBps * 10);
            }
            if (mShaper.BurstSize == null) {
               if (mShaper.PeakBps > mShaper.AverageBps) {
                  mShaper.BurstSize = mShaper.PeakBps;
               }
            }
         }

         // Update controls
         mChkEnable.Checked     = (mShaper.Enabled == true);
         // Assigning control values here can raise their change handlers, which already read
         // mReadOnly, so mReadOnly has to be computed first.
         if (mShaper.AverageBps != null) {
            mBwAverage.Value    = (long)mShaper.AverageBps;
         }
         // Bursts show as on only when all three values are set and the peak exceeds the average;
         // a peak equal to the average means no burst.
         mChkBursts.Checked     = (mShaper.PeakBps != null && mShaper.AverageBps != null && mShaper.BurstSize != null && mShaper.PeakBps > mShaper.AverageBps);
         if (mChkBursts.Checked) {
            mBwBurstSpeed.Value  = (long)mShaper.PeakBps;
            mBwBurstDuration.Value = (long)mShaper.BurstSize;
         }

         // Take read-only into account
         if (mReadOnly) {
            // Once these are disabled, UpdateDisplay and FixupBursts change nothing, because
            // mReadOnly is true.
            foreach (Control control in Controls) {
               control.Enabled     = false;
            }
         }

         UpdateDisplay();
      }

      private void UpdateDisplay() {
         if (mReadOnly == false) {
            // Changing mChkBursts.Enabled raises OnBurstsEnabled, so turning shaping off also
            // disables the burst panel through FixupBursts.
            mBwAverage.Enabled      = (mChkEnable.Checked == true);
            mChkBursts.Enabled      = (mChkEnable.Checked == true);
            // Writes the flag straight into the spec so that the summary refreshed next reflects
            // the checkbox.
            mCE.OutSpec.NetworkShaper.Enabled = mChkEnable.Checked;
            mCE.UpdateSummary(mList, mListItem);
         }
      }

      protected void FixupBursts() {
         if (mReadOnly == false) {
            mPnlBurst.Enabled    = (mChkBursts.Enabled == true && mChkBursts.Checked == true);
            if (mChkBursts.Enabled == true && mChkBursts.Checked == true) {
               // Prevent peak speed from falling below average speed:
               if (mBwBurstSpeed.Value < mBwAverage.Value) {
                  mBwBurstSpeed.Value      = mBwAverage.Value;
               }

               // Prevent average speed from exceeding peak speed:
               mBwBurstSpeed.Minimum = (long)mBwAverage.Value;
            }
         }
      }

      /////////////////////////////////////////////////////////////////////////
      ///
      ///                            DEACTIVATE
      ///
      ///
      public override bool Deactivate() {
         // Update state:
         if (mReadOnly == false) {
            // When shaping is off, only the flag is saved and the rates keep their previous
            // values.
            mShaper.Enabled              = mChkEnable.Checked;
            if (mChkEnable.Checked == true) {
               mShaper.AverageBps        = mBwAverage.Value;
               if (mChkBursts.Checked == true) {
                  mShaper.PeakBps        = mBwBurstSpeed.Value;
                  mShaper.BurstSize      = mBwBurstDuration.Value;
               } else {
                  // Without bursts, the peak equals the average and the burst size is cleared,
                  // which Activate later reads as no burst.
                  mShaper.PeakBps        = mBwAverage.Value;
                  mShaper.BurstSize      = null;
               }
            }
         }
         return true;
      }

      /////////////////////////////////////////////////////////////////////////
      ///
      ///                       CONTROL GENERATOR CODE
      ///
      ///
      protected override void Dispose(bool disposing) {
         if (disposing) {
            if (components != null) {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RPNetwork));
         this.staticGrpShaping = new System.Windows.Forms.GroupBox();
         this.mPnlBurst = new System.Windows.Forms.Panel();
         this.staticBurstDuration1 = new System.Windows.Forms.Label();
         this.staticBurstSpeed1 = new System.Windows.Forms.Label();
         this.staticBurstDuration2 = new System.Windows.Forms.Label();
         this.mBwBurstDuration = new VpxClient.Common.Controls.BandwidthControl();
         this.mBwBurstSpeed = new VpxClient.Common.Controls.BandwidthControl();
         this.staticBurstSpeed2 = new System.Windows.Forms.Label();
         this.mChkBursts = new System.Windows.Forms.CheckBox();
         this.mBwAverage = new VpxClient.Common.Controls.BandwidthControl();
         this.staticAverage = new System.Windows.Forms.Label();
         this.mChkEnable = new System.Windows.Forms.CheckBox();
         this.staticGrpShaping.SuspendLayout();
         this.mPnlBurst.SuspendLayout();
         this.SuspendLayout();
         this.staticGrpShaping.Controls.Add(this.mPnlBurst);
         this.staticGrpShaping.Controls.Add(this.mChkBursts);
         this.staticGrpShaping.Controls.Add(this.mBwAverage);
         this.staticGrpShaping.Controls.Add(this.staticAverage);
         this.staticGrpShaping.Controls.Add(this.mChkEnable);
			resources.ApplyResources(this.staticGrpShaping, "staticGrpShaping");
         this.staticGrpShaping.Name = "staticGrpShaping";
         this.staticGrpShaping.TabStop = false;
         this.mPnlBurst.Controls.Add(this.staticBurstDuration1);
         this.mPnlBurst.Controls.Add(this.staticBurstSpeed1);
         this.mPnlBurst.Controls.Add(this.staticBurstDuration2);
         this.mPnlBurst.Controls.Add(this.mBwBurstDuration);
         this.mPnlBurst.Controls.Add(this.mBwBurstSpeed);
         this.mPnlBurst.Controls.Add(this.staticBurstSpeed2);
			resources.ApplyResources(this.mPnlBurst, "mPnlBurst");
         this.mPnlBurst.Name = "mPnlBurst";
			resources.ApplyResources(this.staticBurstDuration1, "staticBurstDuration1");
         this.staticBurstDuration1.Name = "staticBurstDuration1";
			resources.ApplyResources(this.staticBurstSpeed1, "staticBurstSpeed1");
         this.staticBurstSpeed1.Name = "staticBurstSpeed1";
			resources.ApplyResources(this.staticBurstDuration2, "staticBurstDuration2");
         this.staticBurstDuration2.Name = "staticBurstDuration2";
			resources.ApplyResources(this.mBwBurstDuration, "mBwBurstDuration");
         this.mBwBurstDuration.Maximum = ((long)(4398046510080));
         this.mBwBurstDuration.Minimum = ((long)(1024));
         this.mBwBurstDuration.Mode = VpxClient.Common.Controls.BandwidthControl.Units.PeakDuration;
         this.mBwBurstDuration.Name = "mBwBurstDuration";
         this.mBwBurstDuration.Value = ((long)(1048576));
			resources.ApplyResources(this.mBwBurstSpeed, "mBwBurstSpeed");
         this.mBwBurstSpeed.Maximum = ((long)(4398046510080));
         this.mBwBurstSpeed.Minimum = ((long)(1024));
         this.mBwBurstSpeed.Mode = VpxClient.Common.Controls.BandwidthControl.Units.Bandwidth;
         this.mBwBurstSpeed.Name = "mBwBurstSpeed";
         this.mBwBurstSpeed.Value = ((long)(104857600));
			resources.ApplyResources(this.staticBurstSpeed2, "staticBurstSpeed2");
         this.staticBurstSpeed2.Name = "staticBurstSpeed2";
			resources.ApplyResources(this.mChkBursts, "mChkBursts");
         this.mChkBursts.Name = "mChkBursts";
         this.mChkBursts.CheckedChanged += new System.EventHandler(this.OnBurstsChanged);
         this.mChkBursts.EnabledChanged += new System.EventHandler(this.OnBurstsEnabled);
			resources.ApplyResources(this.mBwAverage, "mBwAverage");
         this.mBwAverage.Maximum = ((long)(4398046510080));
         this.mBwAverage.Minimum = ((long)(1024));
         this.mBwAverage.Mode = VpxClient.Common.Controls.BandwidthControl.Units.Bandwidth;
         this.mBwAverage.Name = "mBwAverage";
         this.mBwAverage.Value = ((long)(1048576));
         this.mBwAverage.ValueChanged += new System.EventHandler(this.OnAverageChanged);
			resources.ApplyResources(this.staticAverage, "staticAverage");
         this.staticAverage.Name = "staticAverage";
			resources.ApplyResources(this.mChkEnable, "mChkEnable");
         this.mChkEnable.Name = "mChkEnable";
         this.mChkEnable.CheckedChanged += new System.EventHandler(this.OnEnabledChanged);
         this.Controls.Add(this.staticGrpShaping);
         this.Name = "RPNetwork";
			resources.ApplyResources(this, "$this");
         this.staticGrpShaping.ResumeLayout(false);
         this.mPnlBurst.ResumeLayout(false);
         this.ResumeLayout(false);

      }

      /////////////////////////////////////////////////////////////////////////
      ///
      ///                              SERVICES
      ///
      ///
      private void OnEnabledChanged(Object sender, EventArgs e) {
         UpdateDisplay();
      }

      private void OnAverageChanged(Object sender, EventArgs e) {
         FixupBursts();
      }

      private void OnBurstsChanged(Object sender, EventArgs e) {
         FixupBursts();
      }

      private void OnBurstsEnabled(Object sender, EventArgs e) {
         FixupBursts();
      }

      /////////////////////////////////////////////////////////////////////////
      ///
      ///                           INSTANCE DATA
      ///
      ///
      protected const int    cDefaultAverageBps = 1024;
      private IContainer     components = null;
      private GroupBox       staticGrpShaping;
      private CheckBox       mChkEnable;
      private Label          staticAverage;
      private BandwidthControl mBwAverage;
      private BandwidthControl mBwBurstSpeed;
      private BandwidthControl mBwBurstDuration;
      private CheckBox       mChkBursts;
      private Panel          mPnlBurst;
      private Label          staticBurstSpeed2;
      private Label          staticBurstDuration2;
      private Label          staticBurstSpeed1;
      private Label          staticBurstDuration1;
      protected Vmomi.Vm.NetworkShaperInfo mShaper;
      protected String       mSummaryOn;
      protected String       mSummaryOff;
      protected bool         mReadOnly;
   }
}
