namespace VpxClient.HostConfig.EthernetVSwitches
{
   partial class NICSettingsReadOnly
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
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NICSettingsReadOnly));
          this.mTitleGroupBox = new System.Windows.Forms.GroupBox();
          this.staticContentTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
          this.mMACAddress = new System.Windows.Forms.TextBox();
          this.staticMAC = new System.Windows.Forms.Label();
          this.staticMTU = new System.Windows.Forms.Label();
          this.mTextBoxMTU = new System.Windows.Forms.TextBox();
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
          this.staticContentTableLayoutPanel.Controls.Add(this.mTextBoxMTU, 1, 1);
          this.staticContentTableLayoutPanel.Controls.Add(this.mMACAddress, 1, 0);
          this.staticContentTableLayoutPanel.Controls.Add(this.staticMAC, 0, 0);
          this.staticContentTableLayoutPanel.Controls.Add(this.staticMTU, 0, 1);
          this.staticContentTableLayoutPanel.Name = "staticContentTableLayoutPanel";
          // 
          // mMACAddress
          // 
          this.mMACAddress.BorderStyle = System.Windows.Forms.BorderStyle.None;
          resources.ApplyResources(this.mMACAddress, "mMACAddress");
          this.mMACAddress.Name = "mMACAddress";
          this.mMACAddress.ReadOnly = true;
          // 
          // staticMAC
          // 
          resources.ApplyResources(this.staticMAC, "staticMAC");
          this.staticMAC.MinimumSize = new System.Drawing.Size(0, 22);
          this.staticMAC.Name = "staticMAC";
          // 
          // staticMTU
          // 
          resources.ApplyResources(this.staticMTU, "staticMTU");
          this.staticMTU.MinimumSize = new System.Drawing.Size(0, 22);
          this.staticMTU.Name = "staticMTU";
          // 
          // mTextBoxMTU
          // 
          this.mTextBoxMTU.BorderStyle = System.Windows.Forms.BorderStyle.None;
          resources.ApplyResources(this.mTextBoxMTU, "mTextBoxMTU");
          this.mTextBoxMTU.Name = "mTextBoxMTU";
          this.mTextBoxMTU.ReadOnly = true;
          // 
          // NICSettingsReadOnly
          // 
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
          resources.ApplyResources(this, "$this");
          this.Controls.Add(this.mTitleGroupBox);
          this.Name = "NICSettingsReadOnly";
          this.mTitleGroupBox.ResumeLayout(false);
          this.mTitleGroupBox.PerformLayout();
          this.staticContentTableLayoutPanel.ResumeLayout(false);
          this.staticContentTableLayoutPanel.PerformLayout();
          this.ResumeLayout(false);
          this.PerformLayout();

      }

      #endregion

      private System.Windows.Forms.GroupBox mTitleGroupBox;
      private System.Windows.Forms.TableLayoutPanel staticContentTableLayoutPanel;
      private System.Windows.Forms.TextBox mMACAddress;
      private System.Windows.Forms.Label staticMAC;
      private System.Windows.Forms.TextBox mTextBoxMTU;
      private System.Windows.Forms.Label staticMTU;
   }
}
