namespace VpxClient.Voe
{
   partial class IPAllocationControl
   {
      private System.ComponentModel.IContainer components = null;

      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IPAllocationControl));
         this.mFixedDescriptionLabel = new System.Windows.Forms.Label();
         this.mTransientDescriptionLabel = new System.Windows.Forms.Label();
         this.mDhcpDescriptionLabel = new System.Windows.Forms.Label();
         this.rbFixed = new System.Windows.Forms.RadioButton();
         this.rbTransient = new System.Windows.Forms.RadioButton();
         this.rbDhcp = new System.Windows.Forms.RadioButton();
         this.mWarningLabel = new System.Windows.Forms.Label();
         this.mDescriptionLabel = new System.Windows.Forms.Label();
         this.mProtocolLabel = new System.Windows.Forms.Label();
         this.mProtocolComboBox = new System.Windows.Forms.ComboBox();
         this.SuspendLayout();
         // 
         // mFixedDescriptionLabel
         // 
         resources.ApplyResources(this.mFixedDescriptionLabel, "mFixedDescriptionLabel");
         this.mFixedDescriptionLabel.Name = "mFixedDescriptionLabel";
         // 
         // mTransientDescriptionLabel
         // 
         resources.ApplyResources(this.mTransientDescriptionLabel, "mTransientDescriptionLabel");
         this.mTransientDescriptionLabel.Name = "mTransientDescriptionLabel";
         // 
         // mDhcpDescriptionLabel
         // 
         resources.ApplyResources(this.mDhcpDescriptionLabel, "mDhcpDescriptionLabel");
         this.mDhcpDescriptionLabel.Name = "mDhcpDescriptionLabel";
         // 
         // rbFixed
         // 
         resources.ApplyResources(this.rbFixed, "rbFixed");
         this.rbFixed.Name = "rbFixed";
         this.rbFixed.TabStop = true;
         this.rbFixed.UseVisualStyleBackColor = true;
         this.rbFixed.CheckedChanged += new System.EventHandler(this.CheckedChanged);
         // 
         // rbTransient
         // 
         resources.ApplyResources(this.rbTransient, "rbTransient");
         this.rbTransient.Name = "rbTransient";
         this.rbTransient.TabStop = true;
         this.rbTransient.UseVisualStyleBackColor = true;
         this.rbTransient.CheckedChanged += new System.EventHandler(this.CheckedChanged);
         // 
         // rbDhcp
         // 
         resources.ApplyResources(this.rbDhcp, "rbDhcp");
         this.rbDhcp.Name = "rbDhcp";
         this.rbDhcp.TabStop = true;
         this.rbDhcp.UseVisualStyleBackColor = true;
         this.rbDhcp.CheckedChanged += new System.EventHandler(this.CheckedChanged);
         // 
         // mWarningLabel
         // 
         resources.ApplyResources(this.mWarningLabel, "mWarningLabel");
         this.mWarningLabel.ForeColor = System.Drawing.Color.Red;
         this.mWarningLabel.Name = "mWarningLabel";
         // 
         // mDescriptionLabel
         // 
         resources.ApplyResources(this.mDescriptionLabel, "mDescriptionLabel");
         this.mDescriptionLabel.Name = "mDescriptionLabel";
         // 
         // mProtocolLabel
         // 
         resources.ApplyResources(this.mProtocolLabel, "mProtocolLabel");
         this.mProtocolLabel.Name = "mProtocolLabel";
         // 
         // mProtocolComboBox
         // 
         this.mProtocolComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mProtocolComboBox.FormattingEnabled = true;
         resources.ApplyResources(this.mProtocolComboBox, "mProtocolComboBox");
         this.mProtocolComboBox.Name = "mProtocolComboBox";
         this.mProtocolComboBox.SelectedIndexChanged += new System.EventHandler(this.mProtocolComboBox_SelectedIndexChanged);
         // 
         // IPAllocationControl
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mProtocolComboBox);
         this.Controls.Add(this.mProtocolLabel);
         this.Controls.Add(this.mFixedDescriptionLabel);
         this.Controls.Add(this.mTransientDescriptionLabel);
         this.Controls.Add(this.mDhcpDescriptionLabel);
         this.Controls.Add(this.rbFixed);
         this.Controls.Add(this.rbTransient);
         this.Controls.Add(this.rbDhcp);
         this.Controls.Add(this.mWarningLabel);
         this.Controls.Add(this.mDescriptionLabel);
         this.Name = "IPAllocationControl";
         this.Load += new System.EventHandler(this.IPAllocationControl_Load);
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      #endregion

      private System.Windows.Forms.Label mFixedDescriptionLabel;
      private System.Windows.Forms.Label mTransientDescriptionLabel;
      private System.Windows.Forms.Label mDhcpDescriptionLabel;
      private System.Windows.Forms.RadioButton rbFixed;
      private System.Windows.Forms.RadioButton rbTransient;
      private System.Windows.Forms.RadioButton rbDhcp;
      private System.Windows.Forms.Label mWarningLabel;
      private System.Windows.Forms.Label mDescriptionLabel;
      private System.Windows.Forms.Label mProtocolLabel;
      private System.Windows.Forms.ComboBox mProtocolComboBox;
   }
}
