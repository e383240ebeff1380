/*
 * Collects the IPv6 settings for the new virtual NIC in the Add Virtual NIC wizard, mirroring the
 * IPv4 page. On each activation it rebuilds the editor control from the wizard's current state,
 * then picks the heading by port group type. On validation it copies the address list, DHCPv6 flag
 * and autoconfiguration flag into the wizard's NewVnic spec. Only then does it let the editor
 * check its entries.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;


using IPv4Settings = VpxClient.HostConfig.EthernetVSwitches.VNicIPv4SettingsEdit;
using IPv6Settings = VpxClient.HostConfig.EthernetVSwitches.VNicIPv6SettingsEdit;
using PortGroupType = VpxClient.HostConfig.EthernetVSwitches.Util.PortGroupType;

using VpxClient.Common.Localization;
using VpxClient.HostConfig.EthernetVSwitches;
using Host = VpxClient.Common.Util.Helper;


namespace VpxClient.HostConfig.DVS.AddVirtualNicWizard {
   // Represents the IPv6 network settings page inside the Add Virtual Nic Wizard.
   internal class IPv6SettingsPage : VpxClientCommon.WizardFramework.TocWzPage {
      private AddVirtualNicWizard mParent;

      private IPv6Settings mVNicIPv6SettingsEdit;

      private System.ComponentModel.IContainer components = null;

      public IPv6SettingsPage(AddVirtualNicWizard owner)
         : base(owner) {
         InitializeComponent();
         mParent = owner;
         mGroupDepth = 1;
         mTocEntry = Resource.GetString("AddVirtualNicWizard.IPv6SettingsPage.TOCentry");
      }

      /// <summary>
      /// Re-created on every activation so the editor matches the wizard's current type and spec,
      /// and the previous control is disposed first. Unlike the IPv4 page, no DHCP-support flag is
      /// passed.
      /// </summary>
      public override void OnActivate() {
         this.SuspendLayout();
         if (mVNicIPv6SettingsEdit != null) {
            mVNicIPv6SettingsEdit.Dispose();
         }
         mVNicIPv6SettingsEdit = new IPv6Settings(mParent.Type, mParent.NewVnic, mParent.NewIpRouteConfig,
            mParent.NetworkInfo, mParent.Capabilities, Common.Util.Helper.IsEmbeddedESXHost(mParent.Host), false);
         this.Controls.Add(mVNicIPv6SettingsEdit);
         // Only vMotion and ServiceConsole get a page-specific title and subtitle; other types
         // keep the existing heading text.
         switch (mParent.Type) {
            case PortGroupType.vMotion:
               mTitle = Resource.GetString("AddVirtualNicWizard.VMotionIPv6SettingsPage.Title");
               mSubtitle = Resource.GetString("AddVirtualNicWizard.VMotionIPv6SettingsPage.SubTitle");
               break;
            case PortGroupType.ServiceConsole:
               mTitle = Resource.GetString("AddVirtualNicWizard.ServiceConsoleIPv6SettingsPage.Title");
               mSubtitle = Resource.GetString("AddVirtualNicWizard.ServiceConsoleIPv6SettingsPage.SubTitle");
               break;
         }
         mParent.RefreshHeading();
         
         this.ResumeLayout();
         base.OnActivate();
      }

      /// <summary>
      /// The order differs from the IPv4 page: the values are written into
      /// NewVnic.Spec.Ip.IpV6Config before validation, so they stay in the spec even when Failure
      /// is returned. Requires OnActivate to have created the editor.
      /// </summary>
      public override VpxClientCommon.WizardFramework.PageValidationResult ValidateData() {
         mParent.NewVnic.Spec.Ip.IpV6Config.IpV6Address = mVNicIPv6SettingsEdit.ModifiedNetworkAddresses;
         mParent.NewVnic.Spec.Ip.IpV6Config.DhcpV6Enabled = mVNicIPv6SettingsEdit.UseDHCPv6;
         mParent.NewVnic.Spec.Ip.IpV6Config.AutoConfigurationEnabled = mVNicIPv6SettingsEdit.UseAutoConfig;
         // The IPv6 settings control validates its own entries
         if (!mVNicIPv6SettingsEdit.ValidateData()) {
            return VpxClientCommon.WizardFramework.PageValidationResult.Failure;
         }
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IPv6SettingsPage));
         this.SuspendLayout();
         // 
         // IPv6SettingsPage
         // 
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
         resources.ApplyResources(this, "$this");
         this.Name = "IPv6SettingsPage";
         this.ResumeLayout(false);
      }
      #endregion
   }
}
