/*
 * Lets the user choose how a VMFS volume found on a SCSI device is mounted: keep its signature,
 * assign a new one, or format the disk. It also defines a plain record of datastore display
 * values. Each time the page is activated, it enables or disables options based on the parent
 * wizard's device and makes sure one option is checked. It then calls OnRadioChanged, which sets
 * the warning text and icon and writes the choice into the parent's MountOption. The
 * apply-to-all-hosts checkbox is hidden at construction, and the controls below it are moved up to
 * fill its space.
 */
using System;
using QuabeVia;
using QuabeVia.Utils;
using VpxClientCommon.WizardFramework;
using System.Collections.Generic;
using ED = Vmomi;
using System.Windows.Forms;
using EvteTo.CustomControls;
using EvteTo.CustomControls.Util;
using System.Drawing;
using VpxClientCommon.Util;


namespace VpxClient.HostConfig.DatastoresAndVolumes
{
   #region VMFS Mount Options Wizard Page

   public class VMFSMountOptions : VpxClientCommon.WizardFramework.TocWzPage
   {
      /// <summary>
      /// Mount choice written into the parent wizard. This page only ever sets the keep,
      /// new-signature or format values, never NOT_APPLICABLE.
      /// </summary>
      public enum MountOption
      {
         NOT_APPLICABLE,
         KEEP_SIGNATURE,
         NEW_SIGNATURE,
         FORMAT
      }

      /// <summary>
      /// Reads the checkbox directly. The constructor hides the checkbox and nothing here shows it
      /// again, so the user cannot change it on this page.
      /// </summary>
      public bool ApplyToAllHosts
      {
         get { return mBtnApplyToAllHosts.Checked; }
      }

      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.Label mTextWarning;
      private System.Windows.Forms.Label label4;
      private System.Windows.Forms.Label mFormatDiskDesc;
      private System.Windows.Forms.RadioButton mFormatDiskBtn;
      private System.Windows.Forms.Label mNewSignatureDesc;
      private System.Windows.Forms.RadioButton mNewSignatureBtn;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.RadioButton mKeepSignatureBtn;
      private PictureBox mIconWarning;
      private CheckBox mBtnApplyToAllHosts;
      /// <summary>
      /// The parent is cast to the concrete wizard so the page can read ScsiDevice and write
      /// MountOption. The explicit cast throws InvalidCastException if any other TocWizard is
      /// passed in.
      /// </summary>
      private AddDatastoreWizard mParent;


      public VMFSMountOptions(TocWizard parent)
         : base(parent)
      {
         InitializeComponent();
         mIconWarning.Image = VpxClient.Common.Localization.Resource.GetImage("icons/warning");
         mTitle = VpxClient.Common.Localization.Resource.GetString("AddDatastoreWizard.VMFSMountOptions.Title");
         mSubtitle = VpxClient.Common.Localization.Resource.GetString("AddDatastoreWizard.VMFSMountOptions.SubTitle");
         mTocEntry = VpxClient.Common.Localization.Resource.GetString("AddDatastoreWizard.VMFSMountOptions.TOCentry");
         mParent = (AddDatastoreWizard)parent;

         mGroupDepth = 1;

         // Moves each control below the hidden checkbox up by the checkbox's height to close the
         // gap. For example, a 17-pixel checkbox moves a button at Y 120 to Y 103.
         mNewSignatureBtn.Location = new System.Drawing.Point(mNewSignatureBtn.Location.X, mNewSignatureBtn.Location.Y - mBtnApplyToAllHosts.Height);
         mNewSignatureDesc.Location = new System.Drawing.Point(mNewSignatureDesc.Location.X, mNewSignatureDesc.Location.Y - mBtnApplyToAllHosts.Height);
         mFormatDiskBtn.Location = new System.Drawing.Point(mFormatDiskBtn.Location.X, mFormatDiskBtn.Location.Y - mBtnApplyToAllHosts.Height);
         mFormatDiskDesc.Location = new System.Drawing.Point(mFormatDiskDesc.Location.X, mFormatDiskDesc.Location.Y - mBtnApplyToAllHosts.Height);
         
         mBtnApplyToAllHosts.Visible = false;
      }

      #region Page implementation

        public override void OnActivate()
        {
            RadioButton mSelectedOption = null;

            // Keeping or renewing the signature is offered only for a head extent whose volume is
            // resolvable. Otherwise formatting is the only choice and it is preselected.
            if (!mParent.ScsiDevice.UnresolvedExtent.IsHeadExtent || !IsResolvableVolume(mParent.ScsiDevice))
            {
                mKeepSignatureBtn.Enabled = mNewSignatureBtn.Enabled = false;
                mFormatDiskBtn.Checked = true;
            }
            else
            {
                mKeepSignatureBtn.Enabled = true;
                mNewSignatureBtn.Enabled = true;
            }

            // Looks for a button that is already checked so a choice made on an earlier visit
            // survives a return to the page. If none is checked, keep signature becomes the
            // default.
            if (mKeepSignatureBtn.Checked)
            {
                mSelectedOption = mKeepSignatureBtn;
            }
            else if (mFormatDiskBtn.Checked)
            {
                mSelectedOption = mFormatDiskBtn;
            }
            else if (mNewSignatureBtn.Checked)
            {
                mSelectedOption = mNewSignatureBtn;
            }
            if (null == mSelectedOption)
            {
                mKeepSignatureBtn.Checked = true;
                mSelectedOption = mKeepSignatureBtn;
            }

            // Called directly because setting Checked in code does not raise Click, the only event
            // the buttons are wired to. Without this call, the warning and the parent's
            // MountOption would not match the checked button.
            OnRadioChanged(mSelectedOption, null);
            base.OnActivate();
        }


      /// <summary>
      /// A volume counts as resolvable unless the device has an unresolved
      /// extent whose resolve status says otherwise.
      /// </summary>
      bool IsResolvableVolume(ScsiDevice scsiDevice)
      {
         bool isResolvable = true;
         if ((scsiDevice.UnresolvedExtent != null) && (scsiDevice.ResolveStatus != null))
         {
            isResolvable = scsiDevice.ResolveStatus.Resolvable;
         }
         return isResolvable;
      }

      /// <summary>
      /// Maps the checked button to its warning and MountOption. Keep signature shows no warning
      /// and is the only choice that enables apply-to-all. If no button is checked, nothing
      /// changes.
      /// </summary>
      private void OnRadioChanged(object sender, EventArgs e)
      {
         if (mKeepSignatureBtn.Checked)
         {
            mTextWarning.Text = "";
            mIconWarning.Visible = false;
            mBtnApplyToAllHosts.Enabled = true;
            mParent.MountOption = MountOption.KEEP_SIGNATURE;
         }
         else if (mNewSignatureBtn.Checked)
         {
            mTextWarning.Text = VpxClient.Common.Localization.Resource.GetString("AddDatastoreWizard.VMFSMountOptions.NewSignature.Warning");
            mIconWarning.Visible = true;
            mBtnApplyToAllHosts.Enabled = false;
            mParent.MountOption = MountOption.NEW_SIGNATURE;
         }
         else if (mFormatDiskBtn.Checked)
         {
            mTextWarning.Text = VpxClient.Common.Localization.Resource.GetString("AddDatastoreWizard.VMFSMountOptions.Format.Warning");
            mIconWarning.Visible = true;
            mBtnApplyToAllHosts.Enabled = false;
            mParent.MountOption = MountOption.FORMAT;
         }
      }

      /// <summary>
      /// Adds no checks of its own, since OnActivate always leaves one option checked.
      /// </summary>
      public override PageValidationResult ValidateData()
      {
         return base.ValidateData();
      }

      #endregion

      #region Wizard Framework generated code

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VMFSMountOptions));
         this.mTextWarning = new System.Windows.Forms.Label();
         this.mBtnApplyToAllHosts = new System.Windows.Forms.CheckBox();
         this.label4 = new System.Windows.Forms.Label();
         this.mFormatDiskDesc = new System.Windows.Forms.Label();
         this.mFormatDiskBtn = new System.Windows.Forms.RadioButton();
         this.mNewSignatureDesc = new System.Windows.Forms.Label();
         this.mNewSignatureBtn = new System.Windows.Forms.RadioButton();
         this.label1 = new System.Windows.Forms.Label();
         this.mKeepSignatureBtn = new System.Windows.Forms.RadioButton();
         this.mIconWarning = new System.Windows.Forms.PictureBox();
         ((System.ComponentModel.ISupportInitialize)(this.mIconWarning)).BeginInit();
         this.SuspendLayout();
         // 
         // mTextWarning
         // 
         this.mTextWarning.ForeColor = System.Drawing.SystemColors.ControlText;
         resources.ApplyResources(this.mTextWarning, "mTextWarning");
         this.mTextWarning.Name = "mTextWarning";
         // 
         // mBtnApplyToAllHosts
         // 
         resources.ApplyResources(this.mBtnApplyToAllHosts, "mBtnApplyToAllHosts");
         this.mBtnApplyToAllHosts.Name = "mBtnApplyToAllHosts";
         this.mBtnApplyToAllHosts.UseVisualStyleBackColor = true;
         // 
         // label4
         // 
         resources.ApplyResources(this.label4, "label4");
         this.label4.Name = "label4";
         // 
         // mFormatDiskDesc
         // 
         resources.ApplyResources(this.mFormatDiskDesc, "mFormatDiskDesc");
         this.mFormatDiskDesc.Name = "mFormatDiskDesc";
         // 
         // mFormatDiskBtn
         // 
         resources.ApplyResources(this.mFormatDiskBtn, "mFormatDiskBtn");
         this.mFormatDiskBtn.Name = "mFormatDiskBtn";
         this.mFormatDiskBtn.TabStop = true;
         this.mFormatDiskBtn.Click += new System.EventHandler(this.OnRadioChanged);
         // 
         // mNewSignatureDesc
         // 
         resources.ApplyResources(this.mNewSignatureDesc, "mNewSignatureDesc");
         this.mNewSignatureDesc.Name = "mNewSignatureDesc";
         // 
         // mNewSignatureBtn
         // 
         resources.ApplyResources(this.mNewSignatureBtn, "mNewSignatureBtn");
         this.mNewSignatureBtn.Name = "mNewSignatureBtn";
         this.mNewSignatureBtn.TabStop = true;
         this.mNewSignatureBtn.Click += new System.EventHandler(this.OnRadioChanged);
         // 
         // label1
         // 
         resources.ApplyResources(this.label1, "label1");
         this.label1.Name = "label1";
         // 
         // mKeepSignatureBtn
         // 
         resources.ApplyResources(this.mKeepSignatureBtn, "mKeepSignatureBtn");
         this.mKeepSignatureBtn.Name = "mKeepSignatureBtn";
         this.mKeepSignatureBtn.TabStop = true;
         this.mKeepSignatureBtn.Click += new System.EventHandler(this.OnRadioChanged);
         // 
         // mIconWarning
         // 
         resources.ApplyResources(this.mIconWarning, "mIconWarning");
         this.mIconWarning.Name = "mIconWarning";
         this.mIconWarning.TabStop = false;
         // 
         // VMFSMountOptions
         // 
         this.Controls.Add(this.mBtnApplyToAllHosts);
         this.Controls.Add(this.label4);
         this.Controls.Add(this.mFormatDiskDesc);
         this.Controls.Add(this.mFormatDiskBtn);
         this.Controls.Add(this.mNewSignatureDesc);
         this.Controls.Add(this.mNewSignatureBtn);
         this.Controls.Add(this.label1);
         this.Controls.Add(this.mKeepSignatureBtn);
         this.Controls.Add(this.mIconWarning);
         this.Controls.Add(this.mTextWarning);
         this.Name = "VMFSMountOptions";
         resources.ApplyResources(this, "$this");
         ((System.ComponentModel.ISupportInitialize)(this.mIconWarning)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion
   }

   #endregion

   #region DatastoreData
   /// <summary>
   /// Plain holder for one datastore's display values. Capacities are kept both as float values and
   /// as preformatted strings, and path counts as strings. Both dictionaries start empty so callers
   /// can add entries without null checks.
   /// </summary>
   public class DatastoreData
   {
      public ED.Datastore datastore;
      public string Name;
      public string VmfsName;
      public string FileSystem;
      public string BlockSize;
      public string Path;
      public string CapacityUnit;
      public float MaxCapacityValue;
      public string MaxCapacity;
      public float FreeCapacityValue;
      public string FreeCapacity;
      public float UsedCapacityValue;
      public string UsedCapacity;
      public string Accessible;
      public string PathSelectionPolicy;
      public string TotalPaths;
      public string DisabledPaths;
      public string DeadPaths;

      public long TotalCapacity;
      public Dictionary<string, Vmomi.Host.DiskPartitionInfo> PartitionMap = new Dictionary<string, ED.Host.DiskPartitionInfo>();
      public Dictionary<string, long> Extents = new Dictionary<string, long>();
   }

   #endregion
}
