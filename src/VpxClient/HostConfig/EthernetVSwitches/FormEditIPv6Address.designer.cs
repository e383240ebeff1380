using System;
using System.Windows.Forms;

using EvteTo.CustomControls;

namespace VpxClient.HostConfig.EthernetVSwitches
{
   partial class FormEditIPv6Address
   {
      private System.ComponentModel.IContainer components = null;
      private NetworkAddressInput mNetworkAddresInput;
      private NumericTextBox mSubnetPrefixLength;
      private Label staticNetworkAddressLabel;
      private GroupBox staticGroupBox;
      private Label staticSubnetPrefixLabel;
      private Panel staticButtonsPanel;
      private Button mButtonOK;
      private Button mButtonCancel;

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      private void InitializeComponent()
      {
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditIPv6Address));
          this.mNetworkAddresInput = new EvteTo.CustomControls.NetworkAddressInput();
          this.mSubnetPrefixLength = new EvteTo.CustomControls.NumericTextBox();
          this.staticNetworkAddressLabel = new System.Windows.Forms.Label();
          this.staticSubnetPrefixLabel = new System.Windows.Forms.Label();
          this.staticGroupBox = new System.Windows.Forms.GroupBox();
          this.staticButtonsPanel = new System.Windows.Forms.Panel();
          this.mButtonOK = new System.Windows.Forms.Button();
          this.mButtonCancel = new System.Windows.Forms.Button();
          this.staticGroupBox.SuspendLayout();
          this.staticButtonsPanel.SuspendLayout();
          this.SuspendLayout();
          // 
          // mNetworkAddresInput
          // 
          resources.ApplyResources(this.mNetworkAddresInput, "mNetworkAddresInput");
          this.mNetworkAddresInput.Name = "mNetworkAddresInput";
          this.mNetworkAddresInput.NetworkAddress = "";
          this.mNetworkAddresInput.Type = EvteTo.CustomControls.Util.NetworkAddressType.IPv6;
          // 
          // mSubnetPrefixLength
          // 
          this.mSubnetPrefixLength.Default = 128;
          this.mSubnetPrefixLength.DontShowDefaultIfBlankText = false;
          resources.ApplyResources(this.mSubnetPrefixLength, "mSubnetPrefixLength");
          this.mSubnetPrefixLength.Max = 128;
          this.mSubnetPrefixLength.Min = 0;
          this.mSubnetPrefixLength.Name = "mSubnetPrefixLength";
          this.mSubnetPrefixLength.Value = 128;
          // 
          // staticNetworkAddressLabel
          // 
          resources.ApplyResources(this.staticNetworkAddressLabel, "staticNetworkAddressLabel");
          this.staticNetworkAddressLabel.Name = "staticNetworkAddressLabel";
          // 
          // staticSubnetPrefixLabel
          // 
          resources.ApplyResources(this.staticSubnetPrefixLabel, "staticSubnetPrefixLabel");
          this.staticSubnetPrefixLabel.Name = "staticSubnetPrefixLabel";
          // 
          // staticGroupBox
          // 
          this.staticGroupBox.Controls.Add(this.staticNetworkAddressLabel);
          this.staticGroupBox.Controls.Add(this.staticSubnetPrefixLabel);
          this.staticGroupBox.Controls.Add(this.mNetworkAddresInput);
          this.staticGroupBox.Controls.Add(this.mSubnetPrefixLength);
          resources.ApplyResources(this.staticGroupBox, "staticGroupBox");
          this.staticGroupBox.Name = "staticGroupBox";
          this.staticGroupBox.TabStop = false;
          // 
          // staticButtonsPanel
          // 
          this.staticButtonsPanel.BackColor = System.Drawing.SystemColors.Control;
          this.staticButtonsPanel.CausesValidation = false;
          this.staticButtonsPanel.Controls.Add(this.mButtonOK);
          this.staticButtonsPanel.Controls.Add(this.mButtonCancel);
          resources.ApplyResources(this.staticButtonsPanel, "staticButtonsPanel");
          this.staticButtonsPanel.Name = "staticButtonsPanel";
          // 
          // mButtonOK
          // 
          resources.ApplyResources(this.mButtonOK, "mButtonOK");
          this.mButtonOK.Name = "mButtonOK";
          // 
          // mButtonCancel
          // 
          resources.ApplyResources(this.mButtonCancel, "mButtonCancel");
          this.mButtonCancel.CausesValidation = false;
          this.mButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
          this.mButtonCancel.Name = "mButtonCancel";
          // 
          // FormEditIPv6Address
          // 
          resources.ApplyResources(this, "$this");
          this.Controls.Add(this.staticButtonsPanel);
          this.Controls.Add(this.staticGroupBox);
          this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
          this.MaximizeBox = false;
          this.MinimizeBox = false;
          this.Name = "FormEditIPv6Address";
          this.staticGroupBox.ResumeLayout(false);
          this.staticGroupBox.PerformLayout();
          this.staticButtonsPanel.ResumeLayout(false);
          this.ResumeLayout(false);

      }
      #endregion
   }
}
