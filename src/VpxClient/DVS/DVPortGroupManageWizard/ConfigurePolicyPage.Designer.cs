namespace VpxClient.DVS.DVPortGroupManageWizard {
   partial class ConfigurePolicyPage {
      private System.ComponentModel.IContainer components = null;

      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurePolicyPage));
         this.mPolicyContainer = new System.Windows.Forms.Panel();
         this.mPortPolicy = new PortPolicy();
         this.staticPolicyInfo = new System.Windows.Forms.Label();
         this.mInfoTable = new System.Windows.Forms.TableLayoutPanel();
         this.mInfoPictureBox = new System.Windows.Forms.PictureBox();
         this.mPolicyContainer.SuspendLayout();
         this.mInfoTable.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mInfoPictureBox)).BeginInit();
         this.SuspendLayout();
         // 
         // mPolicyContainer
         // 
         resources.ApplyResources(this.mPolicyContainer, "mPolicyContainer");
         this.mPolicyContainer.Controls.Add(this.mPortPolicy);
         this.mPolicyContainer.Name = "mPolicyContainer";
         // 
         // mPortPolicy
         // 
         resources.ApplyResources(this.mPortPolicy, "mPortPolicy");
         this.mPortPolicy.Name = "mPortPolicy";
         this.mPortPolicy.PortConfigPolicy = null;
         // 
         // staticPolicyInfo
         // 
         resources.ApplyResources(this.staticPolicyInfo, "staticPolicyInfo");
         this.staticPolicyInfo.Name = "staticPolicyInfo";
         // 
         // mInfoTable
         // 
         resources.ApplyResources(this.mInfoTable, "mInfoTable");
         this.mInfoTable.Controls.Add(this.staticPolicyInfo, 1, 0);
         this.mInfoTable.Controls.Add(this.mInfoPictureBox, 0, 0);
         this.mInfoTable.Name = "mInfoTable";
         // 
         // mInfoPictureBox
         // 
         resources.ApplyResources(this.mInfoPictureBox, "mInfoPictureBox");
         this.mInfoPictureBox.MaximumSize = new System.Drawing.Size(18, 18);
         this.mInfoPictureBox.MinimumSize = new System.Drawing.Size(18, 18);
         this.mInfoPictureBox.Name = "mInfoPictureBox";
         this.mInfoPictureBox.TabStop = false;
         // 
         // ConfigurePolicyPage
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mInfoTable);
         this.Controls.Add(this.mPolicyContainer);
         this.Name = "ConfigurePolicyPage";
         this.mPolicyContainer.ResumeLayout(false);
         this.mPolicyContainer.PerformLayout();
         this.mInfoTable.ResumeLayout(false);
         this.mInfoTable.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mInfoPictureBox)).EndInit();
         this.ResumeLayout(false);
      }

      private PortPolicy mPortPolicy;
      private System.Windows.Forms.Panel mPolicyContainer;
      private System.Windows.Forms.Label staticPolicyInfo;
      private System.Windows.Forms.TableLayoutPanel mInfoTable;
      private System.Windows.Forms.PictureBox mInfoPictureBox;
   }
}
