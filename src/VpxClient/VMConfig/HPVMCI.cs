using System;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClient.Common.Util;
using Vmomi.Vm.Device;
using VpxClientCommon.Util;
using VI = QuabeVia;

namespace VpxClient.VMConfig
{
   /// <summary>
   /// Settings page for the VMCI device. The unrestricted-communication flag is written to the
   /// device as soon as the check box changes.
   /// </summary>
   public class HPVMCI : HardwarePage
   {
      public static bool HandlesDevice(VirtualDevice dev)
      {
         return dev is VirtualVMCIDevice;
      }

      #region Form Code
      public HPVMCI()
      {
      
         InitializeComponent();
      }

      public HPVMCI(ConfigEditor ce, VirtualDevice device)
         : base(ce, device)
      {
         InitializeComponent();
         mPictureBoxWarning.Image = VpxClient.Common.Localization.Resource.GetImage("icons/warning");

         mSummaryRestricted = VpxClient.Common.Localization.Resource.GetString("CfgEdit.HPVMCI.SummaryRestricted");
         mSummaryUnrestricted = VpxClient.Common.Localization.Resource.GetString("CfgEdit.HPVMCI.SummaryUnrestricted");      
         // HandlesDevice limits this page to VMCI devices; any other type makes this cast throw
         // InvalidCastException.
         mVMCI = (VirtualVMCIDevice)device;
      }
      #endregion

      private string mSummaryUnrestricted;
      private string mSummaryRestricted;
      private VirtualVMCIDeviceOption mOption;
      private VirtualVMCIDevice mVMCI;

      public override string SummarizeDevice()
      {
         // A null flag counts as restricted.
         return (mVMCI.AllowUnrestrictedCommunication ?? false) ? mSummaryUnrestricted : mSummaryRestricted;
      }

      /// <summary>
      /// Scan options to determine if this device is supported by the host.
      /// This cannot fail.  The Option reference should be set to null if 
      /// the device is not supported by the host.
      /// </summary>
      public override void ScanOptions()
      {
         // The loop does not break, so the assert can catch a second VMCI option.
         foreach (VirtualDeviceOption opt in mCE.Options.HardwareOptions.VirtualDeviceOption)
         {
            if (opt is VirtualVMCIDeviceOption)
            {
               VpxDebug.Assert(null == mOption, "HPVMCI: Two VMCI options found!");
               mOption = (VirtualVMCIDeviceOption)opt;
            }
         }

         if (mOption == null)
         {
            VI.Utils.Log.Trace("HPVMCI: no option found.");
         }
         else if (0 < mOption.BackingOption_.Count)
         {
            // Backing options mark the option set invalid and return before base.ScanOptions.
            VI.Utils.Log.Trace("HPVMCI: Found backingoptions, didn't expect any.");
            mOptionsStatus = OptionsStatus.Invalid;
            return;
         }

         base.ScanOptions();
      }

      /// <summary>
      /// Check the device status to see if it is valid.  This should set the
      /// Status property.
      /// </summary>
      public override void CheckDeviceStatus()
      {
         // Invalid options take precedence over an unsupported device.
         if (mOptionsStatus == OptionsStatus.Invalid)
         {
            mStatus = DeviceStatus.InvalidOptions;
            return;
         }

         if (mOption == null)
         {
            mStatus = DeviceStatus.UnsupportedDevice;
            return;
         }

         mStatus = DeviceStatus.OK;
      }

      public override HardwareRemoveType RemoveType
      {
         get
         {
            return HardwareRemoveType.None;
         }
      }

      /// <summary>
      /// Determine the name that should be used for the cloned device.
      /// </summary>
      public override string NewDeviceName()
      {
         return VpxClient.Common.Localization.Resource.GetString("VMConfig.HPVMCI.NewDevice");
      }

      /// <summary>
      /// Activate hardware page for editing.  This should set all the controls
      /// on the page up to display the values from the device configuration.
      /// The device will already be valid for editing by being cloned if
      /// necessary.
      /// </summary>
      public override void Activate(object token)
      {
         base.Activate(token);

         // Clearing mIsActivated while the check box is set stops the handler from writing back to
         // the device or marking the page dirty.
         mIsActivated = false;

         mCheckBoxAllow.Checked = mVMCI.AllowUnrestrictedCommunication ?? false;

         mIsActivated = true;
      }

      /// <summary>
      /// The user selected or deselected the allow comm checkbox.
      /// Update the device.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void mCheckBoxAllow_CheckedChanged(object sender, EventArgs e)
      {
         if ( mIsActivated )
         {
            // Writes straight to the device on each change, rather than in a Deactivate step.
            mVMCI.AllowUnrestrictedCommunication = mCheckBoxAllow.Checked;
            mCE.MarkDirty(mToken);
         }
      }


      #region Form Layout

      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.CheckBox mCheckBoxAllow;
      private System.Windows.Forms.PictureBox mPictureBoxWarning;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         System.Windows.Forms.Label sLabelInstructions;
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HPVMCI));
         this.mPictureBoxWarning = new System.Windows.Forms.PictureBox();
         this.mCheckBoxAllow = new System.Windows.Forms.CheckBox();
         sLabelInstructions = new System.Windows.Forms.Label();
         System.Windows.Forms.GroupBox mGroupBox = new System.Windows.Forms.GroupBox();
         System.Windows.Forms.Label sLabelWarning = new System.Windows.Forms.Label();
         mGroupBox.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxWarning)).BeginInit();
         this.SuspendLayout();
         // 
         // sLabelInstructions
         // 
         resources.ApplyResources(sLabelInstructions, "sLabelInstructions");
         sLabelInstructions.Name = "sLabelInstructions";
         // 
         // mGroupBox
         // 
         mGroupBox.Controls.Add(this.mPictureBoxWarning);
         mGroupBox.Controls.Add(sLabelWarning);
         mGroupBox.Controls.Add(sLabelInstructions);
         resources.ApplyResources(mGroupBox, "groupBox");
         mGroupBox.Name = "groupBox";
         mGroupBox.TabStop = false;
         // 
         // mPictureBoxWarning
         // 
         resources.ApplyResources(this.mPictureBoxWarning, "mPictureBoxWarning");
         this.mPictureBoxWarning.Name = "mPictureBoxWarning";
         this.mPictureBoxWarning.TabStop = false;
         // 
         // sLabelWarning
         // 
         resources.ApplyResources(sLabelWarning, "sLabelWarning");
         sLabelWarning.Name = "sLabelWarning";
         // 
         // mCheckBoxAllow
         // 
         resources.ApplyResources(this.mCheckBoxAllow, "mCheckBoxAllow");
         this.mCheckBoxAllow.Name = "mCheckBoxAllow";
         this.mCheckBoxAllow.UseVisualStyleBackColor = true;
         this.mCheckBoxAllow.CheckedChanged += new System.EventHandler(this.mCheckBoxAllow_CheckedChanged);
         // 
         // HPVMCI
         // 
         this.Controls.Add(this.mCheckBoxAllow);
         this.Controls.Add(mGroupBox);
         this.Name = "HPVMCI";
         mGroupBox.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxWarning)).EndInit();
         this.ResumeLayout(false);

      }

      #endregion
   }
}
