using System.Collections.Generic;
using System.Windows.Forms;


using EvteTo.CustomControls;
using VpxClient.Common.Controls;

namespace VpxClient.HostConfig.EthernetVSwitches
{
   partial class NetworkHintsControl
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
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkHintsControl));
          this.mIPv4NetworksList = new EvteTo.CustomControls.NetworkAddressList();
          this.mIPv6NetworksList = new EvteTo.CustomControls.NetworkAddressList();
          this.mNetworkHintsFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
          this.mNamedNetworksList = new EvteTo.CustomControls.NetworkAddressList();
          this.mNetworkHintsFlowLayoutPanel.SuspendLayout();
          this.SuspendLayout();
          // 
          // mIPv4NetworksList
          // 
          resources.ApplyResources(this.mIPv4NetworksList, "mIPv4NetworksList");
          this.mIPv4NetworksList.CompressIPv6Addresses = false;
          this.mIPv4NetworksList.Cursor = System.Windows.Forms.Cursors.Arrow;
          this.mIPv4NetworksList.Name = "mIPv4NetworksList";
          this.mIPv4NetworksList.NetworkAddresses = ((System.Collections.Generic.List<string>)(resources.GetObject("mIPv4NetworksList.NetworkAddresses")));
          this.mIPv4NetworksList.ShowLines = true;
          this.mIPv4NetworksList.VisibleAddressesNumber = 1;
          // 
          // mIPv6NetworksList
          // 
          resources.ApplyResources(this.mIPv6NetworksList, "mIPv6NetworksList");
          this.mIPv6NetworksList.CompressIPv6Addresses = false;
          this.mIPv6NetworksList.Cursor = System.Windows.Forms.Cursors.Arrow;
          this.mIPv6NetworksList.Name = "mIPv6NetworksList";
          this.mIPv6NetworksList.NetworkAddresses = ((System.Collections.Generic.List<string>)(resources.GetObject("mIPv6NetworksList.NetworkAddresses")));
          this.mIPv6NetworksList.ShowLines = true;
          this.mIPv6NetworksList.VisibleAddressesNumber = 1;
          // 
          // mNetworkHintsFlowLayoutPanel
          // 
          resources.ApplyResources(this.mNetworkHintsFlowLayoutPanel, "mNetworkHintsFlowLayoutPanel");
          this.mNetworkHintsFlowLayoutPanel.Controls.Add(this.mIPv4NetworksList);
          this.mNetworkHintsFlowLayoutPanel.Controls.Add(this.mIPv6NetworksList);
          this.mNetworkHintsFlowLayoutPanel.Controls.Add(this.mNamedNetworksList);
          this.mNetworkHintsFlowLayoutPanel.Name = "mNetworkHintsFlowLayoutPanel";
          // 
          // mNamedNetworksList
          // 
          resources.ApplyResources(this.mNamedNetworksList, "mNamedNetworksList");
          this.mNamedNetworksList.CompressIPv6Addresses = false;
          this.mNamedNetworksList.Cursor = System.Windows.Forms.Cursors.Arrow;
          this.mNamedNetworksList.Name = "mNamedNetworksList";
          this.mNamedNetworksList.NetworkAddresses = ((System.Collections.Generic.List<string>)(resources.GetObject("mNamedNetworksList.NetworkAddresses")));
          this.mNamedNetworksList.ShowLines = true;
          this.mNamedNetworksList.VisibleAddressesNumber = 1;
          // 
          // NetworkHintsControl
          // 
          resources.ApplyResources(this, "$this");
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.Controls.Add(this.mNetworkHintsFlowLayoutPanel);
          this.Name = "NetworkHintsControl";
          this.mNetworkHintsFlowLayoutPanel.ResumeLayout(false);
          this.mNetworkHintsFlowLayoutPanel.PerformLayout();
          this.ResumeLayout(false);
          this.PerformLayout();

      }

      #endregion

      private NetworkAddressList mNamedNetworksList;
      private NetworkAddressList mIPv4NetworksList;
      private NetworkAddressList mIPv6NetworksList;
      private FlowLayoutPanel mNetworkHintsFlowLayoutPanel;
   }
}
