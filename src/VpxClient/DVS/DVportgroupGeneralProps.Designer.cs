namespace VpxClient.DVS {
   partial class DVportgroupGeneralProps {
      private System.ComponentModel.IContainer components = null;

      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DVportgroupGeneralProps));
         this.mGroupGeneral = new System.Windows.Forms.GroupBox();
         this.mLabelPortBindingWarning = new System.Windows.Forms.Label();
         this.mPictureBoxWarn = new System.Windows.Forms.PictureBox();
         this.mCmbPortBinding = new System.Windows.Forms.ComboBox();
         this.staticPortBinding = new System.Windows.Forms.Label();
         this.mDescTxt = new System.Windows.Forms.RichTextBox();
         this.label1 = new System.Windows.Forms.Label();
         this.mNameTxt = new EvteTo.CustomControls.ValidatingTextBox();
         this.label2 = new System.Windows.Forms.Label();
         this.mNumPortsUpDn = new EvteTo.CustomControls.NumericUpdownEx();
         this.staticNumPorts = new System.Windows.Forms.Label();
         this.mPortConfigResetChk = new System.Windows.Forms.CheckBox();
         this.mOverrideChk = new System.Windows.Forms.CheckBox();
         this.mGroupAdvanced = new System.Windows.Forms.GroupBox();
         this.mGroupNameFormat = new System.Windows.Forms.GroupBox();
         this.label11 = new System.Windows.Forms.Label();
         this.label9 = new System.Windows.Forms.Label();
         this.label5 = new System.Windows.Forms.Label();
         this.mFormatCombo = new System.Windows.Forms.ComboBox();
         this.mFormatText = new EvteTo.CustomControls.ValidatingTextBox();
         this.mAddFormatBtn = new System.Windows.Forms.Button();
         this.label6 = new System.Windows.Forms.Label();
         this.mLinkEditOverrideSettings = new VpxClient.HostConfig.LinkButton();
         this.mGroupGeneral.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxWarn)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.mNumPortsUpDn)).BeginInit();
         this.mGroupAdvanced.SuspendLayout();
         this.mGroupNameFormat.SuspendLayout();
         this.SuspendLayout();
         // 
         // mGroupGeneral
         // 
         this.mGroupGeneral.Controls.Add(this.mLabelPortBindingWarning);
         this.mGroupGeneral.Controls.Add(this.mPictureBoxWarn);
         this.mGroupGeneral.Controls.Add(this.mCmbPortBinding);
         this.mGroupGeneral.Controls.Add(this.staticPortBinding);
         this.mGroupGeneral.Controls.Add(this.mDescTxt);
         this.mGroupGeneral.Controls.Add(this.label1);
         this.mGroupGeneral.Controls.Add(this.mNameTxt);
         this.mGroupGeneral.Controls.Add(this.label2);
         this.mGroupGeneral.Controls.Add(this.mNumPortsUpDn);
         this.mGroupGeneral.Controls.Add(this.staticNumPorts);
         resources.ApplyResources(this.mGroupGeneral, "mGroupGeneral");
         this.mGroupGeneral.Name = "mGroupGeneral";
         this.mGroupGeneral.TabStop = false;
         // 
         // mLabelPortBindingWarning
         // 
         resources.ApplyResources(this.mLabelPortBindingWarning, "mLabelPortBindingWarning");
         this.mLabelPortBindingWarning.MaximumSize = new System.Drawing.Size(400, 0);
         this.mLabelPortBindingWarning.Name = "mLabelPortBindingWarning";
         // 
         // mPictureBoxWarn
         // 
         resources.ApplyResources(this.mPictureBoxWarn, "mPictureBoxWarn");
         this.mPictureBoxWarn.Name = "mPictureBoxWarn";
         this.mPictureBoxWarn.TabStop = false;
         // 
         // mCmbPortBinding
         // 
         this.mCmbPortBinding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mCmbPortBinding.FormattingEnabled = true;
         resources.ApplyResources(this.mCmbPortBinding, "mCmbPortBinding");
         this.mCmbPortBinding.Name = "mCmbPortBinding";
         this.mCmbPortBinding.SelectedIndexChanged += new System.EventHandler(this.TypeChanged);
         // 
         // staticPortBinding
         // 
         resources.ApplyResources(this.staticPortBinding, "staticPortBinding");
         this.staticPortBinding.Name = "staticPortBinding";
         // 
         // mDescTxt
         // 
         this.mDescTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         resources.ApplyResources(this.mDescTxt, "mDescTxt");
         this.mDescTxt.Name = "mDescTxt";
         this.mDescTxt.TextChanged += new System.EventHandler(this.mDescTxt_TextChanged);
         // 
         // label1
         // 
         resources.ApplyResources(this.label1, "label1");
         this.label1.Name = "label1";
         // 
         // mNameTxt
         // 
         this.mNameTxt.FinalFormat = "";
         this.mNameTxt.InputFormat = "";
         resources.ApplyResources(this.mNameTxt, "mNameTxt");
         this.mNameTxt.Name = "mNameTxt";
         this.mNameTxt.TextChanged += new System.EventHandler(this.mNameTxt_TextChanged);
         // 
         // label2
         // 
         resources.ApplyResources(this.label2, "label2");
         this.label2.Name = "label2";
         // 
         // mNumPortsUpDn
         // 
         resources.ApplyResources(this.mNumPortsUpDn, "mNumPortsUpDn");
         this.mNumPortsUpDn.Maximum = new decimal(new int[] {
            4095,
            0,
            0,
            0});
         this.mNumPortsUpDn.Name = "mNumPortsUpDn";
         this.mNumPortsUpDn.ValueChanged += new System.EventHandler(this.mNumPortsUpDn_ValueChanged);
         this.mNumPortsUpDn.ValueAutocorrected += new EvteTo.CustomControls.StringEventHandler(this.mNumPortsUpDn_ValueAutocorrected);
         // 
         // staticNumPorts
         // 
         resources.ApplyResources(this.staticNumPorts, "staticNumPorts");
         this.staticNumPorts.Name = "staticNumPorts";
         // 
         // mPortConfigResetChk
         // 
         resources.ApplyResources(this.mPortConfigResetChk, "mPortConfigResetChk");
         this.mPortConfigResetChk.Name = "mPortConfigResetChk";
         this.mPortConfigResetChk.UseVisualStyleBackColor = true;
         this.mPortConfigResetChk.CheckedChanged += new System.EventHandler(this.mPortConfigResetChk_CheckedChanged);
         // 
         // mOverrideChk
         // 
         resources.ApplyResources(this.mOverrideChk, "mOverrideChk");
         this.mOverrideChk.Name = "mOverrideChk";
         this.mOverrideChk.UseVisualStyleBackColor = true;
         // 
         // mGroupAdvanced
         // 
         this.mGroupAdvanced.Controls.Add(this.mGroupNameFormat);
         this.mGroupAdvanced.Controls.Add(this.mOverrideChk);
         this.mGroupAdvanced.Controls.Add(this.mLinkEditOverrideSettings);
         this.mGroupAdvanced.Controls.Add(this.mPortConfigResetChk);
         resources.ApplyResources(this.mGroupAdvanced, "mGroupAdvanced");
         this.mGroupAdvanced.Name = "mGroupAdvanced";
         this.mGroupAdvanced.TabStop = false;
         // 
         // mGroupNameFormat
         // 
         this.mGroupNameFormat.Controls.Add(this.label11);
         this.mGroupNameFormat.Controls.Add(this.label9);
         this.mGroupNameFormat.Controls.Add(this.label5);
         this.mGroupNameFormat.Controls.Add(this.mFormatCombo);
         this.mGroupNameFormat.Controls.Add(this.mFormatText);
         this.mGroupNameFormat.Controls.Add(this.mAddFormatBtn);
         this.mGroupNameFormat.Controls.Add(this.label6);
         resources.ApplyResources(this.mGroupNameFormat, "mGroupNameFormat");
         this.mGroupNameFormat.Name = "mGroupNameFormat";
         this.mGroupNameFormat.TabStop = false;
         // 
         // label11
         // 
         resources.ApplyResources(this.label11, "label11");
         this.label11.Name = "label11";
         // 
         // label9
         // 
         resources.ApplyResources(this.label9, "label9");
         this.label9.Name = "label9";
         // 
         // label5
         // 
         resources.ApplyResources(this.label5, "label5");
         this.label5.Name = "label5";
         // 
         // mFormatCombo
         // 
         this.mFormatCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mFormatCombo.FormattingEnabled = true;
         this.mFormatCombo.Items.AddRange(new object[] {
            resources.GetString("mFormatCombo.Items"),
            resources.GetString("mFormatCombo.Items1"),
            resources.GetString("mFormatCombo.Items2")});
         resources.ApplyResources(this.mFormatCombo, "mFormatCombo");
         this.mFormatCombo.Name = "mFormatCombo";
         // 
         // mFormatText
         // 
         this.mFormatText.FinalFormat = "";
         this.mFormatText.InputFormat = "";
         resources.ApplyResources(this.mFormatText, "mFormatText");
         this.mFormatText.Name = "mFormatText";
         this.mFormatText.TextChanged += new System.EventHandler(this.mFormatText_TextChanged);
         this.mFormatText.Click += new System.EventHandler(this.mFormatText_TextChanged);
         // 
         // mAddFormatBtn
         // 
         resources.ApplyResources(this.mAddFormatBtn, "mAddFormatBtn");
         this.mAddFormatBtn.Name = "mAddFormatBtn";
         this.mAddFormatBtn.UseVisualStyleBackColor = true;
         this.mAddFormatBtn.Click += new System.EventHandler(this.mAddFormatBtn_Click);
         // 
         // label6
         // 
         resources.ApplyResources(this.label6, "label6");
         this.label6.Name = "label6";
         // 
         // mLinkEditOverrideSettings
         // 
         resources.ApplyResources(this.mLinkEditOverrideSettings, "mLinkEditOverrideSettings");
         this.mLinkEditOverrideSettings.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.mLinkEditOverrideSettings.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mLinkEditOverrideSettings.Name = "mLinkEditOverrideSettings";
         this.mLinkEditOverrideSettings.TabStop = true;
         this.mLinkEditOverrideSettings.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mLinkEditOverrideSettings.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mLinkEditOverrideSettings_LinkClicked);
         // 
         // DVportgroupGeneralProps
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mGroupAdvanced);
         this.Controls.Add(this.mGroupGeneral);
         this.Name = "DVportgroupGeneralProps";
         this.mGroupGeneral.ResumeLayout(false);
         this.mGroupGeneral.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxWarn)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.mNumPortsUpDn)).EndInit();
         this.mGroupAdvanced.ResumeLayout(false);
         this.mGroupAdvanced.PerformLayout();
         this.mGroupNameFormat.ResumeLayout(false);
         this.mGroupNameFormat.PerformLayout();
         this.ResumeLayout(false);
      }

      private System.Windows.Forms.GroupBox mGroupGeneral;
      private System.Windows.Forms.RichTextBox mDescTxt;
      private System.Windows.Forms.Label label1;
      private EvteTo.CustomControls.ValidatingTextBox mNameTxt;
      private System.Windows.Forms.Label label2;
      private EvteTo.CustomControls.NumericUpdownEx mNumPortsUpDn;
      private System.Windows.Forms.Label staticNumPorts;
      private System.Windows.Forms.GroupBox mGroupAdvanced;
      private System.Windows.Forms.CheckBox mOverrideChk;
      private VpxClient.HostConfig.LinkButton mLinkEditOverrideSettings;
      private System.Windows.Forms.CheckBox mPortConfigResetChk;
      private System.Windows.Forms.GroupBox mGroupNameFormat;
      private System.Windows.Forms.Label label9;
      private System.Windows.Forms.Label label5;
      private System.Windows.Forms.ComboBox mFormatCombo;
      private EvteTo.CustomControls.ValidatingTextBox mFormatText;
      private System.Windows.Forms.Button mAddFormatBtn;
      private System.Windows.Forms.Label label6;
      private System.Windows.Forms.Label label11;
      private System.Windows.Forms.ComboBox mCmbPortBinding;
      private System.Windows.Forms.Label staticPortBinding;
      private System.Windows.Forms.Label mLabelPortBindingWarning;
      private System.Windows.Forms.PictureBox mPictureBoxWarn;
   }
}
