namespace VpxClient.Voe
{
   partial class NetworkConfiguration
   {
      private System.ComponentModel.IContainer components = null;

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkConfiguration));
         this.staticDescription2Label = new System.Windows.Forms.Label();
         this.staticDescriptionLabel = new System.Windows.Forms.Label();
         this.btOk = new System.Windows.Forms.Button();
         this.btCancel = new System.Windows.Forms.Button();
         this.cbDhcp = new System.Windows.Forms.CheckBox();
         this.cbOvf = new System.Windows.Forms.CheckBox();
         this.mAllocationSchemeGroupBox = new System.Windows.Forms.GroupBox();
         this.mProtocolGroupBox = new System.Windows.Forms.GroupBox();
         this.mProtocolComboBox = new System.Windows.Forms.ComboBox();
         this.staticProtocolLabel = new System.Windows.Forms.Label();
         this.mButtonHelp = new System.Windows.Forms.Button();
         this.mAllocationSchemeGroupBox.SuspendLayout();
         this.mProtocolGroupBox.SuspendLayout();
         this.SuspendLayout();
         // 
         // staticDescription2Label
         // 
         resources.ApplyResources(this.staticDescription2Label, "staticDescription2Label");
         this.staticDescription2Label.Name = "staticDescription2Label";
         // 
         // staticDescriptionLabel
         // 
         resources.ApplyResources(this.staticDescriptionLabel, "staticDescriptionLabel");
         this.staticDescriptionLabel.Name = "staticDescriptionLabel";
         // 
         // btOk
         // 
         resources.ApplyResources(this.btOk, "btOk");
         this.btOk.Name = "btOk";
         this.btOk.UseVisualStyleBackColor = true;
         this.btOk.Click += new System.EventHandler(this.btOk_Click);
         // 
         // btCancel
         // 
         resources.ApplyResources(this.btCancel, "btCancel");
         this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.btCancel.Name = "btCancel";
         this.btCancel.UseVisualStyleBackColor = true;
         // 
         // cbDhcp
         // 
         resources.ApplyResources(this.cbDhcp, "cbDhcp");
         this.cbDhcp.Name = "cbDhcp";
         this.cbDhcp.UseVisualStyleBackColor = true;
         // 
         // cbOvf
         // 
         resources.ApplyResources(this.cbOvf, "cbOvf");
         this.cbOvf.Name = "cbOvf";
         this.cbOvf.UseVisualStyleBackColor = true;
         // 
         // mAllocationSchemeGroupBox
         // 
         this.mAllocationSchemeGroupBox.Controls.Add(this.staticDescriptionLabel);
         this.mAllocationSchemeGroupBox.Controls.Add(this.cbOvf);
         this.mAllocationSchemeGroupBox.Controls.Add(this.cbDhcp);
         this.mAllocationSchemeGroupBox.Controls.Add(this.staticDescription2Label);
         resources.ApplyResources(this.mAllocationSchemeGroupBox, "mAllocationSchemeGroupBox");
         this.mAllocationSchemeGroupBox.Name = "mAllocationSchemeGroupBox";
         this.mAllocationSchemeGroupBox.TabStop = false;
         // 
         // mProtocolGroupBox
         // 
         this.mProtocolGroupBox.Controls.Add(this.mProtocolComboBox);
         this.mProtocolGroupBox.Controls.Add(this.staticProtocolLabel);
         resources.ApplyResources(this.mProtocolGroupBox, "mProtocolGroupBox");
         this.mProtocolGroupBox.Name = "mProtocolGroupBox";
         this.mProtocolGroupBox.TabStop = false;
         // 
         // mProtocolComboBox
         // 
         this.mProtocolComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mProtocolComboBox.FormattingEnabled = true;
         this.mProtocolComboBox.Items.AddRange(new object[] {
            resources.GetString("mProtocolComboBox.Items"),
            resources.GetString("mProtocolComboBox.Items1"),
            resources.GetString("mProtocolComboBox.Items2")});
         resources.ApplyResources(this.mProtocolComboBox, "mProtocolComboBox");
         this.mProtocolComboBox.Name = "mProtocolComboBox";
         // 
         // staticProtocolLabel
         // 
         resources.ApplyResources(this.staticProtocolLabel, "staticProtocolLabel");
         this.staticProtocolLabel.Name = "staticProtocolLabel";
         // 
         // mButtonHelp
         // 
         resources.ApplyResources(this.mButtonHelp, "mButtonHelp");
         this.mButtonHelp.Name = "mButtonHelp";
         this.mButtonHelp.UseVisualStyleBackColor = true;
         this.mButtonHelp.Click += new System.EventHandler(this.mButtonHelp_Click);
         // 
         // NetworkConfiguration
         // 
         this.AcceptButton = this.btOk;
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.btCancel;
         this.Controls.Add(this.mButtonHelp);
         this.Controls.Add(this.mProtocolGroupBox);
         this.Controls.Add(this.mAllocationSchemeGroupBox);
         this.Controls.Add(this.btCancel);
         this.Controls.Add(this.btOk);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.Name = "NetworkConfiguration";
         this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
         this.mAllocationSchemeGroupBox.ResumeLayout(false);
         this.mAllocationSchemeGroupBox.PerformLayout();
         this.mProtocolGroupBox.ResumeLayout(false);
         this.ResumeLayout(false);
      }

      private System.Windows.Forms.Label staticDescription2Label;
      private System.Windows.Forms.Label staticDescriptionLabel;
      private System.Windows.Forms.Button btOk;
      private System.Windows.Forms.Button btCancel;
      private System.Windows.Forms.CheckBox cbDhcp;
      private System.Windows.Forms.CheckBox cbOvf;
      private System.Windows.Forms.GroupBox mAllocationSchemeGroupBox;
      private System.Windows.Forms.GroupBox mProtocolGroupBox;
      private System.Windows.Forms.ComboBox mProtocolComboBox;
      private System.Windows.Forms.Label staticProtocolLabel;
      private System.Windows.Forms.Button mButtonHelp;
   }
}
