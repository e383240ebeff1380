namespace VpxClient.Voe
{
   partial class IpV6ConfigControl
   {
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;
      private EvteTo.CustomControls.LinkLabelEx llView;
      private System.Windows.Forms.Label staticRangeDescription;
      private System.Windows.Forms.TextBox mRange;
      private System.Windows.Forms.Label mAddressRangeLabel;
      private System.Windows.Forms.Label staticSlash;
      private EvteTo.CustomControls.NumericTextBox mSubnetBits;
      private EvteTo.CustomControls.NetworkAddressInput mGateway;
      private System.Windows.Forms.Label mGatewayLabel;
      private System.Windows.Forms.Label mStartRangeLabel;
      private System.Windows.Forms.Label mNetmaskLabel;
      private System.Windows.Forms.Label mSubnetLabel;
      private EvteTo.CustomControls.NetworkAddressInput mSubnet;
      private System.Windows.Forms.CheckBox mEnableIpPoolCheckBox;

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code
      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IpV6ConfigControl));
         this.llView = new EvteTo.CustomControls.LinkLabelEx();
         this.staticRangeDescription = new System.Windows.Forms.Label();
         this.mRange = new System.Windows.Forms.TextBox();
         this.mAddressRangeLabel = new System.Windows.Forms.Label();
         this.staticSlash = new System.Windows.Forms.Label();
         this.mSubnetBits = new EvteTo.CustomControls.NumericTextBox();
         this.mGateway = new EvteTo.CustomControls.NetworkAddressInput();
         this.mGatewayLabel = new System.Windows.Forms.Label();
         this.mStartRangeLabel = new System.Windows.Forms.Label();
         this.mNetmaskLabel = new System.Windows.Forms.Label();
         this.mSubnetLabel = new System.Windows.Forms.Label();
         this.mSubnet = new EvteTo.CustomControls.NetworkAddressInput();
         this.mEnableIpPoolCheckBox = new System.Windows.Forms.CheckBox();
         this.SuspendLayout();
         // 
         // llView
         // 
         resources.ApplyResources(this.llView, "llView");
         this.llView.Name = "llView";
         this.llView.TabStop = true;
         this.llView.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llView_LinkClicked);
         // 
         // staticRangeDescription
         // 
         resources.ApplyResources(this.staticRangeDescription, "staticRangeDescription");
         this.staticRangeDescription.Name = "staticRangeDescription";
         // 
         // mRange
         // 
         resources.ApplyResources(this.mRange, "mRange");
         this.mRange.Name = "mRange";
         this.mRange.Validated += new System.EventHandler(this.Range_Validated);
         this.mRange.Validating += new System.ComponentModel.CancelEventHandler(this.mRange_Validating);
         // 
         // mAddressRangeLabel
         // 
         resources.ApplyResources(this.mAddressRangeLabel, "mAddressRangeLabel");
         this.mAddressRangeLabel.Name = "mAddressRangeLabel";
         // 
         // staticSlash
         // 
         resources.ApplyResources(this.staticSlash, "staticSlash");
         this.staticSlash.Name = "staticSlash";
         // 
         // mSubnetBits
         // 
         resources.ApplyResources(this.mSubnetBits, "mSubnetBits");
         this.mSubnetBits.Default = 24;
         this.mSubnetBits.DontShowDefaultIfBlankText = false;
         this.mSubnetBits.Max = 128;
         this.mSubnetBits.Min = 1;
         this.mSubnetBits.Name = "mSubnetBits";
         this.mSubnetBits.Value = 24;
         this.mSubnetBits.Validated += new System.EventHandler(this.Subnet_Validated);
         this.mSubnetBits.Validating += new System.ComponentModel.CancelEventHandler(this.mSubnetBits_Validating);
         // 
         // mGateway
         // 
         resources.ApplyResources(this.mGateway, "mGateway");
         this.mGateway.Name = "mGateway";
         this.mGateway.NetworkAddress = "";
         this.mGateway.Type = EvteTo.CustomControls.Util.NetworkAddressType.IPv6;
         // 
         // mGatewayLabel
         // 
         resources.ApplyResources(this.mGatewayLabel, "mGatewayLabel");
         this.mGatewayLabel.Name = "mGatewayLabel";
         // 
         // mStartRangeLabel
         // 
         resources.ApplyResources(this.mStartRangeLabel, "mStartRangeLabel");
         this.mStartRangeLabel.Name = "mStartRangeLabel";
         // 
         // mNetmaskLabel
         // 
         resources.ApplyResources(this.mNetmaskLabel, "mNetmaskLabel");
         this.mNetmaskLabel.Name = "mNetmaskLabel";
         // 
         // mSubnetLabel
         // 
         resources.ApplyResources(this.mSubnetLabel, "mSubnetLabel");
         this.mSubnetLabel.Name = "mSubnetLabel";
         // 
         // mSubnet
         // 
         resources.ApplyResources(this.mSubnet, "mSubnet");
         this.mSubnet.Name = "mSubnet";
         this.mSubnet.NetworkAddress = "";
         this.mSubnet.Type = EvteTo.CustomControls.Util.NetworkAddressType.IPv6;
         this.mSubnet.Validated += new System.EventHandler(this.Subnet_Validated);
         // 
         // mEnableIpPoolCheckBox
         // 
         resources.ApplyResources(this.mEnableIpPoolCheckBox, "mEnableIpPoolCheckBox");
         this.mEnableIpPoolCheckBox.Name = "mEnableIpPoolCheckBox";
         this.mEnableIpPoolCheckBox.UseVisualStyleBackColor = true;
         this.mEnableIpPoolCheckBox.CheckedChanged += new System.EventHandler(this.EnableIpPoolCheckBox_CheckedChanged);
         // 
         // IpV6ConfigControl
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.llView);
         this.Controls.Add(this.staticRangeDescription);
         this.Controls.Add(this.mRange);
         this.Controls.Add(this.mAddressRangeLabel);
         this.Controls.Add(this.staticSlash);
         this.Controls.Add(this.mSubnetBits);
         this.Controls.Add(this.mGateway);
         this.Controls.Add(this.mGatewayLabel);
         this.Controls.Add(this.mStartRangeLabel);
         this.Controls.Add(this.mNetmaskLabel);
         this.Controls.Add(this.mSubnetLabel);
         this.Controls.Add(this.mSubnet);
         this.Controls.Add(this.mEnableIpPoolCheckBox);
         this.Name = "IpV6ConfigControl";
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion
   }
}
