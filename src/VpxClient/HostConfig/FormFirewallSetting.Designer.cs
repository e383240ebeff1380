namespace VpxClient.HostConfig
{
   partial class FormFirewallSetting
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

      #region Windows Form Designer generated code

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFirewallSetting));
         this.mIpListGroupBox = new System.Windows.Forms.GroupBox();
         this.mInfoPictureBox = new System.Windows.Forms.PictureBox();
         this.mSampleLabel = new System.Windows.Forms.Label();
         this.mIpListTextBox = new EvteTo.CustomControls.ValidatingTextBox();
         this.mAllowListRadioButton = new System.Windows.Forms.RadioButton();
         this.mAllowAllRadioButton = new System.Windows.Forms.RadioButton();
         this.mIpListGroupBox.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mInfoPictureBox)).BeginInit();
         this.SuspendLayout();
         // 
         // mIpListGroupBox
         // 
         resources.ApplyResources(this.mIpListGroupBox, "mIpListGroupBox");
         this.mIpListGroupBox.Controls.Add(this.mInfoPictureBox);
         this.mIpListGroupBox.Controls.Add(this.mSampleLabel);
         this.mIpListGroupBox.Controls.Add(this.mIpListTextBox);
         this.mIpListGroupBox.Controls.Add(this.mAllowListRadioButton);
         this.mIpListGroupBox.Controls.Add(this.mAllowAllRadioButton);
         this.mIpListGroupBox.Name = "mIpListGroupBox";
         this.mIpListGroupBox.TabStop = false;
         // 
         // mInfoPictureBox
         // 
         resources.ApplyResources(this.mInfoPictureBox, "mInfoPictureBox");
         this.mInfoPictureBox.Name = "mInfoPictureBox";
         this.mInfoPictureBox.TabStop = false;
         // 
         // mSampleLabel
         // 
         this.mSampleLabel.ForeColor = System.Drawing.SystemColors.ControlText;
         resources.ApplyResources(this.mSampleLabel, "mSampleLabel");
         this.mSampleLabel.Name = "mSampleLabel";
         // 
         // mIpListTextBox
         // 
         resources.ApplyResources(this.mIpListTextBox, "mIpListTextBox");
         this.mIpListTextBox.FinalFormat = "";
         this.mIpListTextBox.InputFormat = "^([A-Fa-f0-9./,:\\s]*)$";
         this.mIpListTextBox.Name = "mIpListTextBox";
         // 
         // mAllowListRadioButton
         // 
         resources.ApplyResources(this.mAllowListRadioButton, "mAllowListRadioButton");
         this.mAllowListRadioButton.Name = "mAllowListRadioButton";
         this.mAllowListRadioButton.TabStop = true;
         this.mAllowListRadioButton.UseVisualStyleBackColor = true;
         this.mAllowListRadioButton.Click += new System.EventHandler(this.allowListRadio_Click);
         // 
         // mAllowAllRadioButton
         // 
         resources.ApplyResources(this.mAllowAllRadioButton, "mAllowAllRadioButton");
         this.mAllowAllRadioButton.Name = "mAllowAllRadioButton";
         this.mAllowAllRadioButton.TabStop = true;
         this.mAllowAllRadioButton.UseVisualStyleBackColor = true;
         this.mAllowAllRadioButton.Click += new System.EventHandler(this.allowAllRadio_Click);
         // 
         // FormFirewallSetting
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mIpListGroupBox);
         this.Name = "FormFirewallSetting";
         this.Controls.SetChildIndex(this.mIpListGroupBox, 0);
         this.mIpListGroupBox.ResumeLayout(false);
         this.mIpListGroupBox.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mInfoPictureBox)).EndInit();
         this.ResumeLayout(false);
      }

      #endregion

      private System.Windows.Forms.GroupBox mIpListGroupBox;
      private System.Windows.Forms.Label mSampleLabel;
      private EvteTo.CustomControls.ValidatingTextBox mIpListTextBox;
      private System.Windows.Forms.RadioButton mAllowListRadioButton;
      private System.Windows.Forms.RadioButton mAllowAllRadioButton;
      private System.Windows.Forms.PictureBox mInfoPictureBox;
   }
}
