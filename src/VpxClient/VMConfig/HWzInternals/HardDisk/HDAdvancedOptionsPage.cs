/*
 * Wizard page where the user picks a new virtual disk's disk mode and virtual device node, both
 * stored on the shared DiskBuilder. OnLoad hooks the mode control so each change is written back
 * to DiskBuilder. On each activation, the page asks DiskBuilder to check node availability and
 * attaches the node control to it. It then sets which disk modes are offered, or hides the mode
 * control for mapped LUNs not in virtual compatibility. Next and ValidateData both require
 * DiskBuilder to report a selected virtual node.
 */
using System;
using System.Text;
using VpxClientCommon.WizardFramework;

namespace VpxClient.VMConfig.HWzInternals.HardDisk {
   internal class HDAdvancedOptionsPage : VirtualDiskBasePage {
      private System.Windows.Forms.Label mStaticPageTitle;
      private DiskModeControl mDiskModeControl;
      private VirtualDeviceNodesControl mVirtualDeviceNodes;
      
      private System.ComponentModel.IContainer components;

      public HDAdvancedOptionsPage() {
         // This call is required by the Windows Form Designer.
         InitializeComponent();
         LoadStrings();
      }

      private void LoadStrings()
      {
         mTitle = Common.Localization.Resource.GetString("HWz.VirtualDiskAdvancedPage.Title");
         mSubtitle = Common.Localization.Resource.GetString("HWz.VirtualDiskAdvancedPage.SubTitle");
         mTocEntry = Common.Localization.Resource.GetString("HWz.VirtualDiskAdvancedPage.TocEntry");
         mSummaryOption = String.Empty; // wizard page doesn't have summary information
      }

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing ) {
         if ( disposing ) {
            if ( components != null ) {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

      #region Component Designer generated code
      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HDAdvancedOptionsPage));
         this.mStaticPageTitle = new System.Windows.Forms.Label();
         this.mDiskModeControl = new VpxClient.VMConfig.DiskModeControl();
         this.mVirtualDeviceNodes = new VpxClient.VMConfig.HWzInternals.VirtualDeviceNodesControl();
         this.SuspendLayout();
         // 
         // mStaticPageTitle
         // 
         resources.ApplyResources(this.mStaticPageTitle, "mStaticPageTitle");
         this.mStaticPageTitle.Name = "mStaticPageTitle";
         // 
         // mDiskModeControl
         // 
         resources.ApplyResources(this.mDiskModeControl, "mDiskModeControl");
         this.mDiskModeControl.ModesAllowed = VpxClient.VMConfig.DiskModeSet.OldESX;
         this.mDiskModeControl.Name = "mDiskModeControl";
         this.mDiskModeControl.Value = Vmomi.Vm.Device.VirtualDiskOption.DiskMode.persistent;
         // 
         // mVirtualDeviceNodes
         // 
         resources.ApplyResources(this.mVirtualDeviceNodes, "mVirtualDeviceNodes");
         this.mVirtualDeviceNodes.Name = "mVirtualDeviceNodes";
         // 
         // HDAdvancedOptionsPage
         // 
         this.Controls.Add(this.mStaticPageTitle);
         this.Controls.Add(this.mVirtualDeviceNodes);
         this.Controls.Add(this.mDiskModeControl);
         this.Name = "HDAdvancedOptionsPage";
         resources.ApplyResources(this, "$this");
         this.ResumeLayout(false);

      }
      #endregion

      protected override void OnLoad( EventArgs e ) {
         // The help context ID is set here only when the hosting wizard is an NWz.
         if (mWizard is NWz)
         {
            mPageContextID = "IDH_NEW_VM_DISKADV";
         }
         base.OnLoad( e );
         mDiskModeControl.ValueChanged += new EventHandler( mDiskModeControl_ValueChanged );
      }

      public override PageValidationResult ValidateData() {
         return ValidateVirtualNode()
            ? PageValidationResult.Success: PageValidationResult.Failure;
      }
      /// <summary>
      /// Returns true only when DiskBuilder exists and its SelectedVirtualNode is non-null, so a
      /// missing builder counts as a failure.
      /// </summary>
      private bool ValidateVirtualNode() {
         bool validationResult = false;
         if(DiskBuilder != null)
         {
            object virtualNode = DiskBuilder.SelectedVirtualNode;
            if ( virtualNode != null )
            {
               validationResult = true;
            }
         }
         return validationResult;
      }

      public override void OnActivate() {
         base.OnActivate();
         // Next is turned off before the builder and controls are refreshed, and turned back on at
         // the end only if a node is already selected.
         this.EnableNextPageButton(false);
         DiskBuilder.CheckNodeAvailability();
         mVirtualDeviceNodes.Attach(DiskBuilder);
         if (VirtualDiskBuilder.CreateDiskOptions.MappedLun == DiskBuilder.CreateDiskOption)
         {
            // Mode is NOT configurable for ESX RDMs (i.e. Physical/virtual).
            bool enabled = VirtualDiskBuilder.CompatibilityType.Virtual == DiskBuilder.CompatibilityMode;
            // When the control is hidden and disabled, ModesAllowed is left as it was.
            if (enabled) mDiskModeControl.ModesAllowed = DiskBuilder.GetDiskModeSet();
            mDiskModeControl.Visible = mDiskModeControl.Enabled = enabled;
         }
         else
         {
            mDiskModeControl.ModesAllowed = DiskBuilder.GetDiskModeSet();
         }
         // Controls are enabled according to the builder's VmDiskInfo.
         mVirtualDeviceNodes.EnableDiskControls(DiskBuilder.VmDiskInfo);
         this.EnableNextPageButton(ValidateVirtualNode());
      }

      void mDiskModeControl_ValueChanged( object sender, EventArgs e ) {
         // Without a builder, a mode change is dropped.
         if(DiskBuilder != null)
         {
            DiskBuilder.DiskMode = mDiskModeControl.Value;
         }

      }
   }
}
