/*
 * A page of the VM configuration editor that edits two flags of the output spec, record/replay and
 * VAsserts, through two checkboxes. Activate copies the spec values into the checkboxes while
 * change handling is suppressed. After that, the CheckedChanged handlers write each user edit
 * straight back to the spec. Only the record/replay flag feeds the page summary.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClient.Common.Localization;

namespace VpxClient.VMConfig
{
	public class OPRecordReplay : GenericPage
	{
        /// <summary>
        /// The parameterless form only builds the controls; no editor or localized text is
        /// attached.
        /// </summary>
        public OPRecordReplay()
         : base()
		{
         InitializeComponent();
		}

      public OPRecordReplay(ConfigEditor ce)
	     : base(ce)
		{
         InitializeComponent();
         mName = Resource.GetString("CfgEdit.OPRecordReplayVAssert.Title");
         mPicBoxVAsserts.Image = Resource.GetImage("icons/dialogBulletInfo");
         mRecordReplayPictureBox.Image = Resource.GetImage("icons/dialogBulletInfo");
         mSummaryEnabled = Resource.GetString("CfgEdit.OPRecordReplay.SummaryEnabled");
         mSummaryDisabled = Resource.GetString("CfgEdit.OPRecordReplay.SummaryDisabled");
         mLabelVAsserts.Text = Resource.GetString("CfgEdit.OPRecordReplay.VAssertText");
         mLabelRecordReplaySummary.Text = Resource.GetString("CfgEdit.OPRecordReplay.mLabelRecordReplaySummary");
         mHelpID = "IDH_OPT_RECORD";
		}

      public override void Activate(ListViewEx list, ListViewItem item)
      {
         base.Activate(list, item);

         // Setting Checked below raises CheckedChanged. Clearing the flag first stops those
         // handlers from writing the loaded values back into the spec.
         mIsActivated = false;

         // A null flag in the spec is shown as unchecked.
         mChkRecordReplay.Checked = mCE.OutSpec.Flags.RecordReplayEnabled ?? false;
         mChkVAsserts.Checked = mCE.OutSpec.VAssertsEnabled ?? false;
         // The VM is null-checked before its inventory node is read. When the node's fault
         // tolerance info reports role 1, the whole page is disabled, so neither flag can be
         // edited.
         if (null != mCE.VM)
         {
            VmomiSupport.VirtualMachineNode node = mCE.VM.Service.Inventory.GetNode(mCE.VM) as VmomiSupport.VirtualMachineNode;
            VmomiSupport.FaultToleranceInfo ft = node.FaultToleranceInfo;
            if (null != ft)
            {
               switch(ft.Role)
               {
                  case 1:
                     this.Enabled = false;
                     break;
               }
            }
         }
         mIsActivated = true;
      }

      public override string GetSummary()
      {
         // A null flag summarizes as disabled.
         return mCE.OutSpec.Flags.RecordReplayEnabled ?? false ? mSummaryEnabled : mSummaryDisabled;
      }

      private void mChkRecordReplay_CheckedChanged(object sender, EventArgs e)
      {
         if (mIsActivated)
         {
            mCE.OutSpec.Flags.RecordReplayEnabled = this.mChkRecordReplay.Checked;
            // Only this handler refreshes the summary, because GetSummary ignores the VAssert
            // flag.
            mCE.UpdateSummary(mList, mListItem);
         }
      }

      private void mChkVAssert_CheckedChanged(object sender, EventArgs e)
      {
         if (mIsActivated)
         {
            mCE.OutSpec.VAssertsEnabled = this.mChkVAsserts.Checked;
         }
      }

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
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OPRecordReplay));
         this.mGroupBoxRR = new System.Windows.Forms.GroupBox();
         this.mRecordReplayPictureBox = new System.Windows.Forms.PictureBox();
         this.mChkRecordReplay = new System.Windows.Forms.CheckBox();
         this.mLabelRecordReplaySummary = new System.Windows.Forms.Label();
         this.mGroupBoxVAssert = new System.Windows.Forms.GroupBox();
         this.mPicBoxVAsserts = new System.Windows.Forms.PictureBox();
         this.mLabelVAsserts = new System.Windows.Forms.Label();
         this.mChkVAsserts = new System.Windows.Forms.CheckBox();
         this.mGroupBoxRR.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mRecordReplayPictureBox)).BeginInit();
         this.mGroupBoxVAssert.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mPicBoxVAsserts)).BeginInit();
         this.SuspendLayout();
         // 
         // mGroupBoxRR
         // 
         resources.ApplyResources(this.mGroupBoxRR, "mGroupBoxRR");
         this.mGroupBoxRR.Controls.Add(this.mRecordReplayPictureBox);
         this.mGroupBoxRR.Controls.Add(this.mChkRecordReplay);
         this.mGroupBoxRR.Controls.Add(this.mLabelRecordReplaySummary);
         this.mGroupBoxRR.Name = "mGroupBoxRR";
         this.mGroupBoxRR.TabStop = false;
         // 
         // mRecordReplayPictureBox
         // 
         resources.ApplyResources(this.mRecordReplayPictureBox, "mRecordReplayPictureBox");
         this.mRecordReplayPictureBox.Name = "mRecordReplayPictureBox";
         this.mRecordReplayPictureBox.TabStop = false;
         // 
         // mChkRecordReplay
         // 
         resources.ApplyResources(this.mChkRecordReplay, "mChkRecordReplay");
         this.mChkRecordReplay.Name = "mChkRecordReplay";
         this.mChkRecordReplay.UseVisualStyleBackColor = true;
         this.mChkRecordReplay.CheckedChanged += new System.EventHandler(this.mChkRecordReplay_CheckedChanged);
         // 
         // mLabelRecordReplaySummary
         // 
         resources.ApplyResources(this.mLabelRecordReplaySummary, "mLabelRecordReplaySummary");
         this.mLabelRecordReplaySummary.Name = "mLabelRecordReplaySummary";
         // 
         // mGroupBoxVAssert
         // 
         resources.ApplyResources(this.mGroupBoxVAssert, "mGroupBoxVAssert");
         this.mGroupBoxVAssert.Controls.Add(this.mPicBoxVAsserts);
         this.mGroupBoxVAssert.Controls.Add(this.mLabelVAsserts);
         this.mGroupBoxVAssert.Controls.Add(this.mChkVAsserts);
         this.mGroupBoxVAssert.Name = "mGroupBoxVAssert";
         this.mGroupBoxVAssert.TabStop = false;
         // 
         // mPicBoxVAsserts
         // 
         resources.ApplyResources(this.mPicBoxVAsserts, "mPicBoxVAsserts");
         this.mPicBoxVAsserts.Name = "mPicBoxVAsserts";
         this.mPicBoxVAsserts.TabStop = false;
         // 
         // mLabelVAsserts
         // 
         resources.ApplyResources(this.mLabelVAsserts, "mLabelVAsserts");
         this.mLabelVAsserts.Name = "mLabelVAsserts";
         // 
         // mChkVAsserts
         // 
         resources.ApplyResources(this.mChkVAsserts, "mChkVAsserts");
         this.mChkVAsserts.Name = "mChkVAsserts";
         this.mChkVAsserts.UseVisualStyleBackColor = true;
         this.mChkVAsserts.CheckedChanged += new System.EventHandler(this.mChkVAssert_CheckedChanged);
         // 
         // OPRecordReplay
         // 
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.mGroupBoxVAssert);
         this.Controls.Add(this.mGroupBoxRR);
         this.Name = "OPRecordReplay";
         this.mGroupBoxRR.ResumeLayout(false);
         this.mGroupBoxRR.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mRecordReplayPictureBox)).EndInit();
         this.mGroupBoxVAssert.ResumeLayout(false);
         this.mGroupBoxVAssert.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mPicBoxVAsserts)).EndInit();
         this.ResumeLayout(false);

      }
		#endregion


        /// <summary>
        /// Localized summary texts chosen by GetSummary.
        /// </summary>
        private string mSummaryEnabled;
        private string mSummaryDisabled;
        private IContainer components;
        private GroupBox mGroupBoxRR;
        private GroupBox mGroupBoxVAssert;
        private CheckBox mChkRecordReplay;
        private CheckBox mChkVAsserts;
        private Label mLabelVAsserts;
        private Label mLabelRecordReplaySummary;
        private PictureBox mPicBoxVAsserts;
        private PictureBox mRecordReplayPictureBox;
   }
}
