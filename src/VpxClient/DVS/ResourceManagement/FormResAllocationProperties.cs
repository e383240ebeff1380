/*
 * Dialog that lets a caller see and change whether resource allocation is enabled, reporting back
 * only a real change. The caller sets CurrResManEnabled before showing it, then reads
 * NewResManEnabled after OK or Cancel closes it through DialogResult.
 */
using System;
using System.Windows.Forms;
using VpxClient.Common.Util;
using VpxClientCommon.Util;

namespace VpxClient.DVS.ResourceManagement
{
   public class FormResAllocationProperties : Form
   {
      /// <summary>
      /// Baseline for change detection; stays false if CurrResManEnabled is never set.
      /// </summary>
      private bool mCurrResManEnabled;
      private System.ComponentModel.IContainer components;
      private Button mBtnHelp;
      private Button mBtnOK;
      private Button mBtnCancel;
      private CheckBox mResAllocEnableChk;
      private GroupBox mResAllocGroup;

      public FormResAllocationProperties()
      {
         InitializeComponent();
         DialogsDisplayParams.SetDialogDisplayParams(this);
      } 
      
      public bool CurrResManEnabled
      {
         set 
         {
            mCurrResManEnabled = value;
            mResAllocEnableChk.Checked = mCurrResManEnabled;
         }
      }

      /// <summary>
      /// Returns the checkbox state only when it differs from the baseline, otherwise null. With a
      /// baseline of true, unchecking gives false, and leaving it checked gives null.
      /// </summary>
      public bool? NewResManEnabled
      {
         get
         {
            if (mCurrResManEnabled != mResAllocEnableChk.Checked)
            {
               return mResAllocEnableChk.Checked;
            }
            else
            {
               return null;
            }
         }
      }

      private void mBtnHelp_Click(object sender, EventArgs e)
      {
         VmHelp.ShowHTMLHelp("IDH_VDSRESOURCE_ENABLE");
      }

      #region Dispose
      /// <summary>
      /// Disposes designer components only on explicit disposal, then lets the base form release
      /// its controls.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }
      #endregion

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormResAllocationProperties));
         this.mBtnHelp = new System.Windows.Forms.Button();
         this.mBtnOK = new System.Windows.Forms.Button();
         this.mBtnCancel = new System.Windows.Forms.Button();
         this.mResAllocEnableChk = new System.Windows.Forms.CheckBox();
         this.mResAllocGroup = new System.Windows.Forms.GroupBox();
         this.mResAllocGroup.SuspendLayout();
         this.SuspendLayout();
         // 
         // mBtnHelp
         // 
         resources.ApplyResources(this.mBtnHelp, "mBtnHelp");
         this.mBtnHelp.Name = "mBtnHelp";
         this.mBtnHelp.Tag = "ami ";
         this.mBtnHelp.UseVisualStyleBackColor = true;
         this.mBtnHelp.Click += new System.EventHandler(this.mBtnHelp_Click);
         // 
         // mBtnOK
         // 
         resources.ApplyResources(this.mBtnOK, "mBtnOK");
         this.mBtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.mBtnOK.Name = "mBtnOK";
         this.mBtnOK.UseVisualStyleBackColor = true;
         // 
         // mBtnCancel
         // 
         resources.ApplyResources(this.mBtnCancel, "mBtnCancel");
         this.mBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mBtnCancel.Name = "mBtnCancel";
         this.mBtnCancel.UseVisualStyleBackColor = true;
         // 
         // mResAllocEnableChk
         // 
         resources.ApplyResources(this.mResAllocEnableChk, "mResAllocEnableChk");
         this.mResAllocEnableChk.Name = "mResAllocEnableChk";
         this.mResAllocEnableChk.UseVisualStyleBackColor = true;
         // 
         // mResAllocGroup
         // 
         resources.ApplyResources(this.mResAllocGroup, "mResAllocGroup");
         this.mResAllocGroup.Controls.Add(this.mResAllocEnableChk);
         this.mResAllocGroup.Name = "mResAllocGroup";
         this.mResAllocGroup.TabStop = false;
         // 
         // FormResAllocationProperties
         // 
         this.AcceptButton = this.mBtnOK;
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.mBtnCancel;
         this.Controls.Add(this.mResAllocGroup);
         this.Controls.Add(this.mBtnCancel);
         this.Controls.Add(this.mBtnOK);
         this.Controls.Add(this.mBtnHelp);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "FormResAllocationProperties";
         this.mResAllocGroup.ResumeLayout(false);
         this.mResAllocGroup.PerformLayout();
         this.ResumeLayout(false);

      }
   }
}
