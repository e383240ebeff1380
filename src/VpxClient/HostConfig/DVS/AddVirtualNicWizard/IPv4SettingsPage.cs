/*
 * Collects the IPv4 address settings for the new virtual NIC in the Add Virtual NIC wizard. Each
 * activation discards any previous editor control and builds a fresh one from the wizard's current
 * type, NIC spec, route config, network info and capabilities. The page heading is chosen by port
 * group type. On validation the editor checks its own entries first. Only after that passes are
 * DHCP, IP address and subnet mask copied into the wizard's NewVnic spec.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;


using IPv4Settings = VpxClient.HostConfig.EthernetVSwitches.VNicIPv4SettingsEdit;
using PortGroupType = VpxClient.HostConfig.EthernetVSwitches.Util.PortGroupType;

using VpxClient.Common.Localization;
using VpxClient.HostConfig.EthernetVSwitches;
using Host = VpxClient.Common.Util.Helper;


namespace VpxClient.HostConfig.DVS.AddVirtualNicWizard {
   // Represents the IPv4 network settings page inside the Add Virtual Nic Wizard.
   internal class IPv4SettingsPage : VpxClientCommon.WizardFramework.TocWzPage {
      private AddVirtualNicWizard mParent;

      private IPv4Settings mVNicIPv4SettingsEdit;

      private System.ComponentModel.IContainer components = null;

      public IPv4SettingsPage(AddVirtualNicWizard owner)
         : base(owner) {
         InitializeComponent();
         mParent = owner;
         mGroupDepth = 1;
         mTocEntry = Resource.GetString("AddVirtualNicWizard.IPv4SettingsPage.TOCentry");
      }

      /// <summary>
      /// Rebuilding on every activation lets the editor reflect choices made on earlier pages, such
      /// as the port group type. The old control is disposed so repeated visits do not stack
      /// controls on the page. Layout is suspended while it is replaced.
      /// </summary>
      public override void OnActivate() {
         this.SuspendLayout();
         if (mVNicIPv4SettingsEdit != null) {
            mVNicIPv4SettingsEdit.Dispose();
         }
         // DHCP availability is computed from the port group type and capabilities. The host's
         // embedded flag is also passed to the editor.
         mVNicIPv4SettingsEdit = new IPv4Settings(mParent.Type, mParent.NewVnic, mParent.NewIpRouteConfig,
            mParent.NetworkInfo, mParent.Capabilities, Common.Util.Helper.IsEmbeddedESXHost(mParent.Host), 
            VpxClient.HostConfig.EthernetVSwitches.Util.IsDHCPSupported(mParent.Type, mParent.Capabilities), false);
         this.Controls.Add(mVNicIPv4SettingsEdit);
         // Only vMotion and ServiceConsole set a title and subtitle here; any other type keeps
         // whatever mTitle and mSubtitle already held.
         switch (mParent.Type) {
            case PortGroupType.vMotion:
               mTitle = Resource.GetString("AddVirtualNicWizard.VMotionIPv4SettingsPage.Title");
               mSubtitle = Resource.GetString("AddVirtualNicWizard.VMotionIPv4SettingsPage.SubTitle");
               break;
            case PortGroupType.ServiceConsole:
               mTitle = Resource.GetString("AddVirtualNicWizard.ServiceConsoleIPv4SettingsPage.Title");
               mSubtitle = Resource.GetString("AddVirtualNicWizard.ServiceConsoleIPv4SettingsPage.SubTitle");
               break;
         }
         // Asks the wizard to redraw its header so the title set just above is shown.
         mParent.RefreshHeading();
         
         this.ResumeLayout();
         base.OnActivate();
      }

      /// <summary>
      /// Depends on OnActivate having created the editor. The spec is written only when validation
      /// succeeds, so a failure leaves NewVnic.Spec.Ip as it was.
      /// </summary>
      public override VpxClientCommon.WizardFramework.PageValidationResult ValidateData() {
         // The IPv4 settings control validates its own entries
         if (!mVNicIPv4SettingsEdit.ValidateData()) {
            return VpxClientCommon.WizardFramework.PageValidationResult.Failure;
         }
         mParent.NewVnic.Spec.Ip.Dhcp = mVNicIPv4SettingsEdit.Dhcp;
         mParent.NewVnic.Spec.Ip.IpAddress = mVNicIPv4SettingsEdit.IpAddress;
         mParent.NewVnic.Spec.Ip.SubnetMask = mVNicIPv4SettingsEdit.SubnetMask;
         return VpxClientCommon.WizardFramework.PageValidationResult.Success;
      }

      public override void AddSummaryItems(ListView list) {
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IPv4SettingsPage));
         this.SuspendLayout();
         // 
         // IPv4SettingsPage
         // 
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
         resources.ApplyResources(this, "$this");
         this.Name = "IPv4SettingsPage";
         this.ResumeLayout(false);
      }
      #endregion
   }
}
