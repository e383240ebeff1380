using System.Collections.Generic;
using System.Windows.Forms;

using EvteTo.CustomControls;
using VpxClient.Common.Controls;

namespace VpxClient.HostConfig.EthernetVSwitches
{
   partial class IPv6SettingsReadOnly
   {
      private System.ComponentModel.IContainer components = null;

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      private void InitializeComponent()
      {
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IPv6SettingsReadOnly));
          this.mTitleGroupBox = new System.Windows.Forms.GroupBox();
          this.staticContentTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
          this.staticIPv6Addresses = new System.Windows.Forms.Label();
          this.mIPv6AddressList = new EvteTo.CustomControls.NetworkAddressList();
          this.mBtnRoutingInfo = new EvteTo.CustomControls.LinkLabelEx();
          this.mTitleGroupBox.SuspendLayout();
          this.staticContentTableLayoutPanel.SuspendLayout();
          this.SuspendLayout();
          // 
          // mTitleGroupBox
          // 
          resources.ApplyResources(this.mTitleGroupBox, "mTitleGroupBox");
          this.mTitleGroupBox.Controls.Add(this.staticContentTableLayoutPanel);
          this.mTitleGroupBox.MaximumSize = new System.Drawing.Size(400, 0);
          this.mTitleGroupBox.MinimumSize = new System.Drawing.Size(400, 0);
          this.mTitleGroupBox.Name = "mTitleGroupBox";
          this.mTitleGroupBox.TabStop = false;
          // 
          // staticContentTableLayoutPanel
          // 
          resources.ApplyResources(this.staticContentTableLayoutPanel, "staticContentTableLayoutPanel");
          this.staticContentTableLayoutPanel.Controls.Add(this.staticIPv6Addresses, 0, 0);
          this.staticContentTableLayoutPanel.Controls.Add(this.mIPv6AddressList, 1, 0);
          this.staticContentTableLayoutPanel.Controls.Add(this.mBtnRoutingInfo, 1, 1);
          this.staticContentTableLayoutPanel.Name = "staticContentTableLayoutPanel";
          // 
          // staticIPv6Addresses
          // 
          resources.ApplyResources(this.staticIPv6Addresses, "staticIPv6Addresses");
          this.staticIPv6Addresses.MinimumSize = new System.Drawing.Size(0, 22);
          this.staticIPv6Addresses.Name = "staticIPv6Addresses";
          // 
          // mIPv6AddressList
          // 
          resources.ApplyResources(this.mIPv6AddressList, "mIPv6AddressList");
          this.mIPv6AddressList.CompressIPv6Addresses = false;
          this.mIPv6AddressList.Cursor = System.Windows.Forms.Cursors.Arrow;
          this.mIPv6AddressList.Name = "mIPv6AddressList";
          this.mIPv6AddressList.NetworkAddresses = ((System.Collections.Generic.List<string>)(resources.GetObject("mIPv6AddressList.NetworkAddresses")));
          this.mIPv6AddressList.ShowLines = true;
          this.mIPv6AddressList.VisibleAddressesNumber = 1;
          // 
          // mBtnRoutingInfo
          // 
          resources.ApplyResources(this.mBtnRoutingInfo, "mBtnRoutingInfo");
          this.mBtnRoutingInfo.Name = "mBtnRoutingInfo";
          this.mBtnRoutingInfo.TabStop = true;
          this.mBtnRoutingInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mBtnRoutingInfo_LinkClicked);
          // 
          // IPv6SettingsReadOnly
          // 
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
          resources.ApplyResources(this, "$this");
          this.Controls.Add(this.mTitleGroupBox);
          this.Name = "IPv6SettingsReadOnly";
          this.mTitleGroupBox.ResumeLayout(false);
          this.mTitleGroupBox.PerformLayout();
          this.staticContentTableLayoutPanel.ResumeLayout(false);
          this.staticContentTableLayoutPanel.PerformLayout();
          this.ResumeLayout(false);
          this.PerformLayout();

      }

      #endregion

      private GroupBox mTitleGroupBox;
      private NetworkAddressList mIPv6AddressList;
      private Label staticIPv6Addresses;
      private TableLayoutPanel staticContentTableLayoutPanel;
      private LinkLabelEx mBtnRoutingInfo;
   }
}
