namespace VpxClient.DVS
{
   partial class FormDvsHostProperties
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

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDvsHostProperties));
         this.mGroupHostProperties = new System.Windows.Forms.GroupBox();
         this.mHostPropertiesLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
         this.mPanelSettings = new System.Windows.Forms.Panel();
         this.mComboBoxNumPorts = new System.Windows.Forms.ComboBox();
         this.mLabelMaxNumPorts = new System.Windows.Forms.Label();
         this.mPanelRestartInfo = new System.Windows.Forms.Panel();
         this.mLabelRestartInfo = new System.Windows.Forms.Label();
         this.mPictRestartWarning = new System.Windows.Forms.PictureBox();
         this.mBtnOK = new System.Windows.Forms.Button();
         this.mBtnCancel = new System.Windows.Forms.Button();
         this.mBtnHelp = new System.Windows.Forms.Button();
         this.mFormLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
         this.mPanelHostsInfo = new System.Windows.Forms.Panel();
         this.mPictApplyToAllHostsInfo = new System.Windows.Forms.PictureBox();
         this.mLabelApplyToAllHostsInfo = new System.Windows.Forms.Label();
         this.mPanelButtons = new System.Windows.Forms.Panel();
         this.mGroupHostProperties.SuspendLayout();
         this.mHostPropertiesLayoutPanel.SuspendLayout();
         this.mPanelSettings.SuspendLayout();
         this.mPanelRestartInfo.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mPictRestartWarning)).BeginInit();
         this.mFormLayoutPanel.SuspendLayout();
         this.mPanelHostsInfo.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mPictApplyToAllHostsInfo)).BeginInit();
         this.mPanelButtons.SuspendLayout();
         this.SuspendLayout();
         // 
         // mGroupHostProperties
         // 
         resources.ApplyResources(this.mGroupHostProperties, "mGroupHostProperties");
         this.mGroupHostProperties.Controls.Add(this.mHostPropertiesLayoutPanel);
         this.mGroupHostProperties.MinimumSize = new System.Drawing.Size(434, 0);
         this.mGroupHostProperties.Name = "mGroupHostProperties";
         this.mGroupHostProperties.TabStop = false;
         // 
         // mHostPropertiesLayoutPanel
         // 
         resources.ApplyResources(this.mHostPropertiesLayoutPanel, "mHostPropertiesLayoutPanel");
         this.mHostPropertiesLayoutPanel.Controls.Add(this.mPanelSettings);
         this.mHostPropertiesLayoutPanel.Controls.Add(this.mPanelRestartInfo);
         this.mHostPropertiesLayoutPanel.Name = "mHostPropertiesLayoutPanel";
         // 
         // mPanelSettings
         // 
         this.mPanelSettings.Controls.Add(this.mComboBoxNumPorts);
         this.mPanelSettings.Controls.Add(this.mLabelMaxNumPorts);
         resources.ApplyResources(this.mPanelSettings, "mPanelSettings");
         this.mPanelSettings.Name = "mPanelSettings";
         // 
         // mComboBoxNumPorts
         // 
         this.mComboBoxNumPorts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mComboBoxNumPorts.FormattingEnabled = true;
         resources.ApplyResources(this.mComboBoxNumPorts, "mComboBoxNumPorts");
         this.mComboBoxNumPorts.Name = "mComboBoxNumPorts";
         // 
         // mLabelMaxNumPorts
         // 
         resources.ApplyResources(this.mLabelMaxNumPorts, "mLabelMaxNumPorts");
         this.mLabelMaxNumPorts.Name = "mLabelMaxNumPorts";
         // 
         // mPanelRestartInfo
         // 
         resources.ApplyResources(this.mPanelRestartInfo, "mPanelRestartInfo");
         this.mPanelRestartInfo.Controls.Add(this.mLabelRestartInfo);
         this.mPanelRestartInfo.Controls.Add(this.mPictRestartWarning);
         this.mPanelRestartInfo.MinimumSize = new System.Drawing.Size(421, 0);
         this.mPanelRestartInfo.Name = "mPanelRestartInfo";
         // 
         // mLabelRestartInfo
         // 
         resources.ApplyResources(this.mLabelRestartInfo, "mLabelRestartInfo");
         this.mLabelRestartInfo.MaximumSize = new System.Drawing.Size(400, 0);
         this.mLabelRestartInfo.Name = "mLabelRestartInfo";
         // 
         // mPictRestartWarning
         // 
         resources.ApplyResources(this.mPictRestartWarning, "mPictRestartWarning");
         this.mPictRestartWarning.Name = "mPictRestartWarning";
         this.mPictRestartWarning.TabStop = false;
         // 
         // mBtnOK
         // 
         resources.ApplyResources(this.mBtnOK, "mBtnOK");
         this.mBtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.mBtnOK.Name = "mBtnOK";
         this.mBtnOK.UseVisualStyleBackColor = true;
         this.mBtnOK.Click += new System.EventHandler(this.mBtnOK_Click);
         // 
         // mBtnCancel
         // 
         resources.ApplyResources(this.mBtnCancel, "mBtnCancel");
         this.mBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mBtnCancel.Name = "mBtnCancel";
         this.mBtnCancel.UseVisualStyleBackColor = true;
         // 
         // mBtnHelp
         // 
         resources.ApplyResources(this.mBtnHelp, "mBtnHelp");
         this.mBtnHelp.Name = "mBtnHelp";
         this.mBtnHelp.UseVisualStyleBackColor = true;
         this.mBtnHelp.Click += new System.EventHandler(this.mBtnHelp_Click);
         // 
         // mFormLayoutPanel
         // 
         resources.ApplyResources(this.mFormLayoutPanel, "mFormLayoutPanel");
         this.mFormLayoutPanel.Controls.Add(this.mGroupHostProperties);
         this.mFormLayoutPanel.Controls.Add(this.mPanelHostsInfo);
         this.mFormLayoutPanel.Controls.Add(this.mPanelButtons);
         this.mFormLayoutPanel.Name = "mFormLayoutPanel";
         // 
         // mPanelHostsInfo
         // 
         resources.ApplyResources(this.mPanelHostsInfo, "mPanelHostsInfo");
         this.mPanelHostsInfo.Controls.Add(this.mPictApplyToAllHostsInfo);
         this.mPanelHostsInfo.Controls.Add(this.mLabelApplyToAllHostsInfo);
         this.mPanelHostsInfo.MinimumSize = new System.Drawing.Size(454, 0);
         this.mPanelHostsInfo.Name = "mPanelHostsInfo";
         // 
         // mPictApplyToAllHostsInfo
         // 
         resources.ApplyResources(this.mPictApplyToAllHostsInfo, "mPictApplyToAllHostsInfo");
         this.mPictApplyToAllHostsInfo.Name = "mPictApplyToAllHostsInfo";
         this.mPictApplyToAllHostsInfo.TabStop = false;
         // 
         // mLabelApplyToAllHostsInfo
         // 
         resources.ApplyResources(this.mLabelApplyToAllHostsInfo, "mLabelApplyToAllHostsInfo");
         this.mLabelApplyToAllHostsInfo.MaximumSize = new System.Drawing.Size(420, 0);
         this.mLabelApplyToAllHostsInfo.Name = "mLabelApplyToAllHostsInfo";
         // 
         // mPanelButtons
         // 
         this.mPanelButtons.Controls.Add(this.mBtnHelp);
         this.mPanelButtons.Controls.Add(this.mBtnOK);
         this.mPanelButtons.Controls.Add(this.mBtnCancel);
         resources.ApplyResources(this.mPanelButtons, "mPanelButtons");
         this.mPanelButtons.Name = "mPanelButtons";
         // 
         // FormDvsHostProperties
         // 
         this.AcceptButton = this.mBtnOK;
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.mBtnCancel;
         this.Controls.Add(this.mFormLayoutPanel);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "FormDvsHostProperties";
         this.mGroupHostProperties.ResumeLayout(false);
         this.mGroupHostProperties.PerformLayout();
         this.mHostPropertiesLayoutPanel.ResumeLayout(false);
         this.mHostPropertiesLayoutPanel.PerformLayout();
         this.mPanelSettings.ResumeLayout(false);
         this.mPanelSettings.PerformLayout();
         this.mPanelRestartInfo.ResumeLayout(false);
         this.mPanelRestartInfo.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mPictRestartWarning)).EndInit();
         this.mFormLayoutPanel.ResumeLayout(false);
         this.mFormLayoutPanel.PerformLayout();
         this.mPanelHostsInfo.ResumeLayout(false);
         this.mPanelHostsInfo.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mPictApplyToAllHostsInfo)).EndInit();
         this.mPanelButtons.ResumeLayout(false);
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion

      private System.Windows.Forms.GroupBox mGroupHostProperties;
      private System.Windows.Forms.Button mBtnOK;
      private System.Windows.Forms.Button mBtnCancel;
      private System.Windows.Forms.Button mBtnHelp;
      private System.Windows.Forms.PictureBox mPictRestartWarning;
      private System.Windows.Forms.Label mLabelRestartInfo;
      private System.Windows.Forms.FlowLayoutPanel mFormLayoutPanel;
      private System.Windows.Forms.Panel mPanelHostsInfo;
      private System.Windows.Forms.Panel mPanelButtons;
      private System.Windows.Forms.PictureBox mPictApplyToAllHostsInfo;
      private System.Windows.Forms.Label mLabelApplyToAllHostsInfo;
      private System.Windows.Forms.FlowLayoutPanel mHostPropertiesLayoutPanel;
      private System.Windows.Forms.Panel mPanelSettings;
      private System.Windows.Forms.Label mLabelMaxNumPorts;
      private System.Windows.Forms.Panel mPanelRestartInfo;
      private System.Windows.Forms.ComboBox mComboBoxNumPorts;
   }
}
