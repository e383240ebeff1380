/*
 * Loads a host's VM memory reservation and swap allocation policy into a dialog, lets the user
 * change them, and sends the result back to the host. The constructor turns the host's total bytes
 * into an MB limit, fits the slider and number box ranges to it, then loads the current
 * reservation and policy from the passed reservation info. Slider moves write the number box, and
 * number box changes write the slider, clamped to its range. ValidateForm checks the number box
 * against 16 to mTotalMem, and ApplyChanges builds a reservation spec from the number box and the
 * checked radio button and sends it through the memory manager.
 */
using System;
using System.Windows.Forms;

using Vmomi.Host;
using VirtualInfrastructure = global::QuabeVia;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;

namespace VpxClient.HostConfig {
    /// <summary>
    /// Edits a host's VM memory reservation in MB and its swap policy, keeping slider and number
    /// box in step.
    /// </summary>
    public class FormVirtualMachineReservedMemory : FormPropertiesBase {

        /// <summary>
        /// Target of the reconfigure call made in ApplyChanges.
        /// </summary>
        private Vmomi.Host.MemoryManagerSystem mMemMgr;
        /// <summary>
        /// Host memory in MB less 128; the upper bound used by the slider, by number box syncing
        /// and by validation.
        /// </summary>
        private int mTotalMem;
        /// <summary>
        /// Read only in the constructor, for the starting reservation and swap policy.
        /// </summary>
        private Vmomi.Host.MemoryManagerSystem.VirtualMachineReservationInfo mVmInfo;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GroupBox mAdditonalGrpBox;
        private Label label2;
        /// <summary>
        /// The three radio buttons map to swapMost, swapSome and swapNone, both when loading and
        /// when building the spec.
        /// </summary>
        private RadioButton mMostRadioBtn;
        private RadioButton mSomeRadioBtn;
        private RadioButton mNoneRadioBtn;
        private Label label1;
        private GroupBox mReservedMemoryGrpBox;
        private Label mMBLbl;
        /// <summary>
        /// The number box, not the slider, holds the value that ValidateForm checks and
        /// ApplyChanges sends, since it can hold values past the slider's range.
        /// </summary>
        private NumericUpDown mRAMUpDn;
        private TrackBar mRAMTrackBar;
        private Label mQuestionLbl;

        public FormVirtualMachineReservedMemory(Vmomi.Host.MemoryManagerSystem memMgr,
            long totalMem, Vmomi.Host.MemoryManagerSystem.VirtualMachineReservationInfo vmInfo) {
            InitializeComponent();

            // Designer range 16..384, kept to restore if the host total yields an unusable range.
            int tempTBmin = mRAMTrackBar.Minimum;
            int tempTBmax = mRAMTrackBar.Maximum;

            DialogsDisplayParams.SetDialogDisplayParams(this);
                        
            try {
                mHelpID = "IDH_HOST_MEMORY_PROP";

                mMemMgr = memMgr;
                mVmInfo = vmInfo;

                // Bytes to MB, less 128 MB: 4294967296 bytes gives 4096 - 128 = 3968. This is also
                // the upper bound ValidateForm enforces.
                mTotalMem = Convert.ToInt32((totalMem / 1048576) - 128);
                mRAMTrackBar.Maximum = mTotalMem;

                // Below 128 MB the result is negative; a TrackBar Maximum under Minimum drags
                // Minimum down too, so both are restored.
                if (mRAMTrackBar.Maximum < 0) {
                    mRAMTrackBar.Maximum = tempTBmax;
                }
                if (mRAMTrackBar.Minimum < 0) {
                    mRAMTrackBar.Minimum = tempTBmin;
                }
                // A 64 GB host gives 65536 - 128 = 65408, above the designer cap of 32768, so the
                // number box maximum is raised to match; smaller hosts keep 32768.
                if (Convert.ToDecimal(mRAMTrackBar.Maximum) > mRAMUpDn.Maximum) {
                    mRAMUpDn.Maximum = Convert.ToDecimal(mRAMTrackBar.Maximum);
                }

                // Clamp into the track bar range, as setting Value outside it throws.
                if (mVmInfo.VirtualMachineReserved < Convert.ToDecimal(mRAMTrackBar.Minimum)) {
                    mRAMTrackBar.Value = mRAMTrackBar.Minimum;
                    mRAMUpDn.Value = mRAMTrackBar.Value;
                }
                else if (mVmInfo.VirtualMachineReserved > Convert.ToDecimal(mRAMTrackBar.Maximum)) {
                    mRAMTrackBar.Value = mRAMTrackBar.Maximum;
                    mRAMUpDn.Value = mRAMTrackBar.Value;
                }
                else {
                    // Setting the number box raises its ValueChanged handler, which writes the
                    // same value back to the slider, so both controls end equal.
                    mRAMTrackBar.Value = Convert.ToInt32(mVmInfo.VirtualMachineReserved);
                    mRAMUpDn.Value = mVmInfo.VirtualMachineReserved;
                }

                // An unrecognized policy keeps the designer default, swapSome.
                switch (mVmInfo.AllocationPolicy_) {
                    case "swapMost":
                        mMostRadioBtn.Checked = true;
                        break;
                    case "swapSome":
                        mSomeRadioBtn.Checked = true;
                        break;
                    case "swapNone":
                        mNoneRadioBtn.Checked = true;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e) {
                // Setup errors, such as an int overflow above, are shown rather than thrown, so
                // the dialog still opens.
                VpxClientCommon.Util.Dialogs.ShowException(e);
            }
        }

        /// <summary>
        /// Scroll fires only on user moves, so the ValueChanged handler setting Value does not loop
        /// back here.
        /// </summary>
        private void mRAMTrackBar_Scroll(object sender, EventArgs e) {
         
                 // The constructor raised the number box maximum to at least the slider maximum,
                 // so a slider value copied here fits the box.
                 mRAMUpDn.Value = Convert.ToDecimal(mRAMTrackBar.Value);
        }

        /// <summary>
        /// The number box allows up to 32768, or the slider maximum if larger; the slider is clamped
        /// but the typed value stays for ValidateForm to reject.
        /// </summary>
        private void mRAMUpDn_ValueChanged(object sender, EventArgs e) {
            
            // With mTotalMem 3968, typing 5000 puts the slider at its maximum while the box keeps
            // 5000, and typing 10 puts the slider at its minimum.
            if (mRAMUpDn.Value > Convert.ToDecimal(mTotalMem)) {
                mRAMTrackBar.Value = mRAMTrackBar.Maximum;
            }
            else if (mRAMUpDn.Value < Convert.ToDecimal(16)) {
                mRAMTrackBar.Value = mRAMTrackBar.Minimum;
            }
            else {
                mRAMTrackBar.Value = Convert.ToInt32(mRAMUpDn.Value);
            }

        }

        /// <summary>
        /// Accepted range is 16 to mTotalMem MB inclusive.
        /// </summary>
        protected override bool ValidateForm() {
               if (mRAMUpDn.Value > Convert.ToDecimal(mTotalMem) ||
                mRAMUpDn.Value < Convert.ToDecimal(16)) {
                // The localized message gets 16 and mTotalMem as its two format arguments;
                // returning false here skips the base class checks.
                string str = string.Format(Resource.GetString("HostConfig.FormVirtualMachineReservedMemory.Value"), 16, mTotalMem);
                VpxClientCommon.Util.Dialogs.ShowError(str);
                return false;
            }

            return base.ValidateForm();
        }

        protected override void ApplyChanges() {
            Vmomi.Host.MemoryManagerSystem.VirtualMachineReservationSpec spec = new Vmomi.Host.MemoryManagerSystem.VirtualMachineReservationSpec();
            // With no button checked, AllocationPolicy is left unset.
            if (mMostRadioBtn.Checked) {
                spec.AllocationPolicy = "swapMost";
            }
            else if (mSomeRadioBtn.Checked) {
                spec.AllocationPolicy = "swapSome";
            }
            else if (mNoneRadioBtn.Checked) {
                spec.AllocationPolicy = "swapNone";
            }
            // The reservation is sent in MB, the same unit shown in the box, converted to a long.
            spec.VirtualMachineReserved = Convert.ToInt64(mRAMUpDn.Value);

            // AsyncError.Handler is passed as the handler for the call's return, and
            // base.ApplyChanges runs once the call has been issued.
            mMemMgr.ReconfigureVirtualMachineReservation(spec,
                                        new VirtualInfrastructure.MethodInvocationReturnHandler(AsyncError.Handler));
            base.ApplyChanges();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // InitializeComponent never assigns components, so it stays null and only the base
            // disposal runs.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVirtualMachineReservedMemory));
            this.mAdditonalGrpBox = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.mMostRadioBtn = new System.Windows.Forms.RadioButton();
            this.mSomeRadioBtn = new System.Windows.Forms.RadioButton();
            this.mNoneRadioBtn = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.mReservedMemoryGrpBox = new System.Windows.Forms.GroupBox();
            this.mMBLbl = new System.Windows.Forms.Label();
            this.mRAMUpDn = new System.Windows.Forms.NumericUpDown();
            this.mRAMTrackBar = new System.Windows.Forms.TrackBar();
            this.mQuestionLbl = new System.Windows.Forms.Label();
            this.mAdditonalGrpBox.SuspendLayout();
            this.mReservedMemoryGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mRAMUpDn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRAMTrackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // mAdditonalGrpBox
            // 
            this.mAdditonalGrpBox.Controls.Add(this.label2);
            this.mAdditonalGrpBox.Controls.Add(this.mMostRadioBtn);
            this.mAdditonalGrpBox.Controls.Add(this.mSomeRadioBtn);
            this.mAdditonalGrpBox.Controls.Add(this.mNoneRadioBtn);
            this.mAdditonalGrpBox.Controls.Add(this.label1);
            resources.ApplyResources(this.mAdditonalGrpBox, "mAdditonalGrpBox");
            this.mAdditonalGrpBox.Name = "mAdditonalGrpBox";
            this.mAdditonalGrpBox.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // mMostRadioBtn
            // 
            resources.ApplyResources(this.mMostRadioBtn, "mMostRadioBtn");
            this.mMostRadioBtn.Name = "mMostRadioBtn";
            this.mMostRadioBtn.UseVisualStyleBackColor = true;
            // 
            // mSomeRadioBtn
            // 
            resources.ApplyResources(this.mSomeRadioBtn, "mSomeRadioBtn");
            this.mSomeRadioBtn.Checked = true;
            this.mSomeRadioBtn.Name = "mSomeRadioBtn";
            this.mSomeRadioBtn.TabStop = true;
            this.mSomeRadioBtn.UseVisualStyleBackColor = true;
            // 
            // mNoneRadioBtn
            // 
            resources.ApplyResources(this.mNoneRadioBtn, "mNoneRadioBtn");
            this.mNoneRadioBtn.Name = "mNoneRadioBtn";
            this.mNoneRadioBtn.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // mReservedMemoryGrpBox
            // 
            this.mReservedMemoryGrpBox.Controls.Add(this.mMBLbl);
            this.mReservedMemoryGrpBox.Controls.Add(this.mRAMUpDn);
            this.mReservedMemoryGrpBox.Controls.Add(this.mRAMTrackBar);
            this.mReservedMemoryGrpBox.Controls.Add(this.mQuestionLbl);
            resources.ApplyResources(this.mReservedMemoryGrpBox, "mReservedMemoryGrpBox");
            this.mReservedMemoryGrpBox.Name = "mReservedMemoryGrpBox";
            this.mReservedMemoryGrpBox.TabStop = false;
            // 
            // mMBLbl
            // 
            resources.ApplyResources(this.mMBLbl, "mMBLbl");
            this.mMBLbl.Name = "mMBLbl";
            // 
            // mRAMUpDn
            // 
            resources.ApplyResources(this.mRAMUpDn, "mRAMUpDn");
            this.mRAMUpDn.Maximum = new decimal(new int[] {
            32768,
            0,
            0,
            0});
            this.mRAMUpDn.Name = "mRAMUpDn";
            this.mRAMUpDn.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.mRAMUpDn.ValueChanged += new System.EventHandler(this.mRAMUpDn_ValueChanged);
            // 
            // mRAMTrackBar
            // 
            resources.ApplyResources(this.mRAMTrackBar, "mRAMTrackBar");
            this.mRAMTrackBar.Maximum = 384;
            this.mRAMTrackBar.Minimum = 16;
            this.mRAMTrackBar.Name = "mRAMTrackBar";
            this.mRAMTrackBar.TickFrequency = 16;
            this.mRAMTrackBar.Value = 16;
            this.mRAMTrackBar.Scroll += new System.EventHandler(this.mRAMTrackBar_Scroll);
            // 
            // mQuestionLbl
            // 
            resources.ApplyResources(this.mQuestionLbl, "mQuestionLbl");
            this.mQuestionLbl.Name = "mQuestionLbl";
            // 
            // FormVirtualMachineReservedMemory
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.mAdditonalGrpBox);
            this.Controls.Add(this.mReservedMemoryGrpBox);
            this.Name = "FormVirtualMachineReservedMemory";
            this.Controls.SetChildIndex(this.mReservedMemoryGrpBox, 0);
            this.Controls.SetChildIndex(this.mAdditonalGrpBox, 0);
            this.mAdditonalGrpBox.ResumeLayout(false);
            this.mAdditonalGrpBox.PerformLayout();
            this.mReservedMemoryGrpBox.ResumeLayout(false);
            this.mReservedMemoryGrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mRAMUpDn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRAMTrackBar)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
