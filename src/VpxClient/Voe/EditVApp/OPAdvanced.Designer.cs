namespace VpxClient.Voe.EditVApp
{
   partial class OPAdvanced
   {
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OPAdvanced));
         this.staticVendorUrlLink = new EvteTo.CustomControls.LinkLabelEx();
         this.staticProductUrlLink = new EvteTo.CustomControls.LinkLabelEx();
         this.staticProductLabel = new System.Windows.Forms.Label();
         this.mProductName = new System.Windows.Forms.TextBox();
         this.mApplicationUrl = new System.Windows.Forms.TextBox();
         this.staticApplicationUrlLabel = new System.Windows.Forms.Label();
         this.mFullVersion = new System.Windows.Forms.TextBox();
         this.staticFullVersionLabel = new System.Windows.Forms.Label();
         this.mVersion = new System.Windows.Forms.TextBox();
         this.staticVersionLabel = new System.Windows.Forms.Label();
         this.staticVendorLabel = new System.Windows.Forms.Label();
         this.mProductUrl = new System.Windows.Forms.TextBox();
         this.mVendor = new System.Windows.Forms.TextBox();
         this.staticProductUrlLabel = new System.Windows.Forms.Label();
         this.staticVendorUrlLabel = new System.Windows.Forms.Label();
         this.mVendorUrl = new System.Windows.Forms.TextBox();
         this.mPropertiesButton = new System.Windows.Forms.Button();
         this.staticPropertiesGroupBox = new System.Windows.Forms.GroupBox();
         this.staticPropertiesLabel = new System.Windows.Forms.Label();
         this.staticIpAllocationGroupBox = new System.Windows.Forms.GroupBox();
         this.staticIpConfigurationLabel = new System.Windows.Forms.Label();
         this.mIpAllocationButton = new System.Windows.Forms.Button();
         this.staticPropertiesGroupBox.SuspendLayout();
         this.staticIpAllocationGroupBox.SuspendLayout();
         this.SuspendLayout();
         // 
         // staticVendorUrlLink
         // 
         resources.ApplyResources(this.staticVendorUrlLink, "staticVendorUrlLink");
         this.staticVendorUrlLink.Name = "staticVendorUrlLink";
         this.staticVendorUrlLink.TabStop = true;
         this.staticVendorUrlLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.staticVendorUrlLink_LinkClicked);
         // 
         // staticProductUrlLink
         // 
         resources.ApplyResources(this.staticProductUrlLink, "staticProductUrlLink");
         this.staticProductUrlLink.Name = "staticProductUrlLink";
         this.staticProductUrlLink.TabStop = true;
         this.staticProductUrlLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.staticProductUrlLink_LinkClicked);
         // 
         // staticProductLabel
         // 
         resources.ApplyResources(this.staticProductLabel, "staticProductLabel");
         this.staticProductLabel.Name = "staticProductLabel";
         // 
         // mProductName
         // 
         resources.ApplyResources(this.mProductName, "mProductName");
         this.mProductName.Name = "mProductName";
         this.mProductName.TextChanged += new System.EventHandler(this.mProductInfo_TextChanged);
         // 
         // mApplicationUrl
         // 
         resources.ApplyResources(this.mApplicationUrl, "mApplicationUrl");
         this.mApplicationUrl.Name = "mApplicationUrl";
         this.mApplicationUrl.TextChanged += new System.EventHandler(this.mProductInfo_TextChanged);
         // 
         // staticApplicationUrlLabel
         // 
         resources.ApplyResources(this.staticApplicationUrlLabel, "staticApplicationUrlLabel");
         this.staticApplicationUrlLabel.Name = "staticApplicationUrlLabel";
         // 
         // mFullVersion
         // 
         resources.ApplyResources(this.mFullVersion, "mFullVersion");
         this.mFullVersion.Name = "mFullVersion";
         this.mFullVersion.TextChanged += new System.EventHandler(this.mProductInfo_TextChanged);
         // 
         // staticFullVersionLabel
         // 
         resources.ApplyResources(this.staticFullVersionLabel, "staticFullVersionLabel");
         this.staticFullVersionLabel.Name = "staticFullVersionLabel";
         // 
         // mVersion
         // 
         resources.ApplyResources(this.mVersion, "mVersion");
         this.mVersion.Name = "mVersion";
         this.mVersion.TextChanged += new System.EventHandler(this.mProductInfo_TextChanged);
         // 
         // staticVersionLabel
         // 
         resources.ApplyResources(this.staticVersionLabel, "staticVersionLabel");
         this.staticVersionLabel.Name = "staticVersionLabel";
         // 
         // staticVendorLabel
         // 
         resources.ApplyResources(this.staticVendorLabel, "staticVendorLabel");
         this.staticVendorLabel.Name = "staticVendorLabel";
         // 
         // mProductUrl
         // 
         resources.ApplyResources(this.mProductUrl, "mProductUrl");
         this.mProductUrl.Name = "mProductUrl";
         this.mProductUrl.TextChanged += new System.EventHandler(this.mProductInfo_TextChanged);
         // 
         // mVendor
         // 
         resources.ApplyResources(this.mVendor, "mVendor");
         this.mVendor.Name = "mVendor";
         this.mVendor.TextChanged += new System.EventHandler(this.mProductInfo_TextChanged);
         // 
         // staticProductUrlLabel
         // 
         resources.ApplyResources(this.staticProductUrlLabel, "staticProductUrlLabel");
         this.staticProductUrlLabel.Name = "staticProductUrlLabel";
         // 
         // staticVendorUrlLabel
         // 
         resources.ApplyResources(this.staticVendorUrlLabel, "staticVendorUrlLabel");
         this.staticVendorUrlLabel.Name = "staticVendorUrlLabel";
         // 
         // mVendorUrl
         // 
         resources.ApplyResources(this.mVendorUrl, "mVendorUrl");
         this.mVendorUrl.Name = "mVendorUrl";
         this.mVendorUrl.TextChanged += new System.EventHandler(this.mProductInfo_TextChanged);
         // 
         // mPropertiesButton
         // 
         resources.ApplyResources(this.mPropertiesButton, "mPropertiesButton");
         this.mPropertiesButton.Name = "mPropertiesButton";
         this.mPropertiesButton.UseVisualStyleBackColor = true;
         this.mPropertiesButton.Click += new System.EventHandler(this.mPropertiesButton_Click);
         // 
         // staticPropertiesGroupBox
         // 
         resources.ApplyResources(this.staticPropertiesGroupBox, "staticPropertiesGroupBox");
         this.staticPropertiesGroupBox.Controls.Add(this.staticPropertiesLabel);
         this.staticPropertiesGroupBox.Controls.Add(this.mPropertiesButton);
         this.staticPropertiesGroupBox.Name = "staticPropertiesGroupBox";
         this.staticPropertiesGroupBox.TabStop = false;
         // 
         // staticPropertiesLabel
         // 
         resources.ApplyResources(this.staticPropertiesLabel, "staticPropertiesLabel");
         this.staticPropertiesLabel.AutoEllipsis = true;
         this.staticPropertiesLabel.Name = "staticPropertiesLabel";
         // 
         // staticIpAllocationGroupBox
         // 
         resources.ApplyResources(this.staticIpAllocationGroupBox, "staticIpAllocationGroupBox");
         this.staticIpAllocationGroupBox.Controls.Add(this.staticIpConfigurationLabel);
         this.staticIpAllocationGroupBox.Controls.Add(this.mIpAllocationButton);
         this.staticIpAllocationGroupBox.Name = "staticIpAllocationGroupBox";
         this.staticIpAllocationGroupBox.TabStop = false;
         // 
         // staticIpConfigurationLabel
         // 
         resources.ApplyResources(this.staticIpConfigurationLabel, "staticIpConfigurationLabel");
         this.staticIpConfigurationLabel.AutoEllipsis = true;
         this.staticIpConfigurationLabel.Name = "staticIpConfigurationLabel";
         // 
         // mIpAllocationButton
         // 
         resources.ApplyResources(this.mIpAllocationButton, "mIpAllocationButton");
         this.mIpAllocationButton.Name = "mIpAllocationButton";
         this.mIpAllocationButton.UseVisualStyleBackColor = true;
         this.mIpAllocationButton.Click += new System.EventHandler(this.mIpAllocationButton_Click);
         // 
         // OPAdvanced
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.staticIpAllocationGroupBox);
         this.Controls.Add(this.staticPropertiesGroupBox);
         this.Controls.Add(this.staticVendorUrlLink);
         this.Controls.Add(this.staticProductUrlLink);
         this.Controls.Add(this.staticProductLabel);
         this.Controls.Add(this.mProductName);
         this.Controls.Add(this.mApplicationUrl);
         this.Controls.Add(this.staticApplicationUrlLabel);
         this.Controls.Add(this.mFullVersion);
         this.Controls.Add(this.staticFullVersionLabel);
         this.Controls.Add(this.mVersion);
         this.Controls.Add(this.staticVersionLabel);
         this.Controls.Add(this.staticVendorLabel);
         this.Controls.Add(this.mProductUrl);
         this.Controls.Add(this.mVendor);
         this.Controls.Add(this.staticProductUrlLabel);
         this.Controls.Add(this.staticVendorUrlLabel);
         this.Controls.Add(this.mVendorUrl);
         this.Name = "OPAdvanced";
         this.Load += new System.EventHandler(this.OPAdvanced_Load);
         this.staticPropertiesGroupBox.ResumeLayout(false);
         this.staticIpAllocationGroupBox.ResumeLayout(false);
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion

      private EvteTo.CustomControls.LinkLabelEx staticVendorUrlLink;
      private EvteTo.CustomControls.LinkLabelEx staticProductUrlLink;
      private System.Windows.Forms.Label staticProductLabel;
      private System.Windows.Forms.TextBox mProductName;
      private System.Windows.Forms.TextBox mApplicationUrl;
      private System.Windows.Forms.Label staticApplicationUrlLabel;
      private System.Windows.Forms.TextBox mFullVersion;
      private System.Windows.Forms.Label staticFullVersionLabel;
      private System.Windows.Forms.TextBox mVersion;
      private System.Windows.Forms.Label staticVersionLabel;
      private System.Windows.Forms.Label staticVendorLabel;
      private System.Windows.Forms.TextBox mProductUrl;
      private System.Windows.Forms.TextBox mVendor;
      private System.Windows.Forms.Label staticProductUrlLabel;
      private System.Windows.Forms.Label staticVendorUrlLabel;
      private System.Windows.Forms.TextBox mVendorUrl;
      private System.Windows.Forms.Button mPropertiesButton;
      private System.Windows.Forms.GroupBox staticPropertiesGroupBox;
      private System.Windows.Forms.Label staticPropertiesLabel;
      private System.Windows.Forms.GroupBox staticIpAllocationGroupBox;
      private System.Windows.Forms.Label staticIpConfigurationLabel;
      private System.Windows.Forms.Button mIpAllocationButton;
   }
}
