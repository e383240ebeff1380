using System;
using System.Windows.Forms;
using VpxClient.Common.Localization;

namespace VpxClient.StoragePod.EditStoragePodWizard.ScheduleTasks {
   public partial class NWzSettingsPage {
      private System.ComponentModel.IContainer components = null;
      private GroupBox mSettingsGroupBox;
      private ScheduleTaskSettingsControl mSettingsControl;
      private CheckBox mRestoreSettingsCheckBox;
      private Label mTimeInfoLabel;
      private GroupBox mDescriptionGroupBox;
      private TextBox mDescriptionTextBox;

      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent() {
         this.mSettingsGroupBox = new GroupBox();
         this.mSettingsControl = new ScheduleTaskSettingsControl();
         this.mRestoreSettingsCheckBox = new CheckBox();
         this.mTimeInfoLabel = new Label();
         this.mDescriptionGroupBox = new System.Windows.Forms.GroupBox();
         this.mDescriptionTextBox = new System.Windows.Forms.TextBox();
         this.mSettingsGroupBox.SuspendLayout();
         this.mDescriptionGroupBox.SuspendLayout();
         this.SuspendLayout();

         this.mSettingsGroupBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
         this.mSettingsGroupBox.Controls.Add(this.mSettingsControl);
         this.mSettingsGroupBox.Controls.Add(this.mRestoreSettingsCheckBox);
         this.mSettingsGroupBox.Controls.Add(this.mTimeInfoLabel);
         this.mSettingsGroupBox.Location = new System.Drawing.Point(5, 54);
         this.mSettingsGroupBox.Name = "mSettingsGroupBox";
         this.mSettingsGroupBox.Size = new System.Drawing.Size(505, 380);
         this.mSettingsGroupBox.TabIndex = 4;
         this.mSettingsGroupBox.TabStop = false;
         this.mSettingsGroupBox.Text = "Settings";

         this.mSettingsControl.AutomationLevel = StoragePodAutomationLevel.Level.Automated;
         this.mSettingsControl.DisableIoStatsCollection = false;
         this.mSettingsControl.EnableIoMetrics = true;
         this.mSettingsControl.IoImbalanceLatency = 8;
         this.mSettingsControl.IoLatency = 15;
         this.mSettingsControl.Location = new System.Drawing.Point(15, 82);
         this.mSettingsControl.Name = "mSettingsControl";
         this.mSettingsControl.Size = new System.Drawing.Size(461, 286);
         this.mSettingsControl.SpaceUtilization = 80;
         this.mSettingsControl.TabIndex = 0;

         this.mRestoreSettingsCheckBox.AutoSize = true;
         this.mRestoreSettingsCheckBox.Checked = true;
         this.mRestoreSettingsCheckBox.CheckState = CheckState.Checked;
         this.mRestoreSettingsCheckBox.ImeMode = ImeMode.NoControl;
         this.mRestoreSettingsCheckBox.Location = new System.Drawing.Point(18, 58);
         this.mRestoreSettingsCheckBox.Name = "mRestoreSettingsCheckBox";
         this.mRestoreSettingsCheckBox.Size = new System.Drawing.Size(240, 17);
         this.mRestoreSettingsCheckBox.TabIndex = 7;
         this.mRestoreSettingsCheckBox.Text = "Restore settings to the original configuration";
         this.mRestoreSettingsCheckBox.UseVisualStyleBackColor = true;

         this.mRestoreSettingsCheckBox.CheckedChanged +=
            new System.EventHandler(this.mRestoreSettingsCheckBox_CheckedChanged);

         this.mTimeInfoLabel.ImeMode = ImeMode.NoControl;
         this.mTimeInfoLabel.Location = new System.Drawing.Point(12, 19);
         this.mTimeInfoLabel.Name = "mTimeInfoLabel";
         this.mTimeInfoLabel.Size = new System.Drawing.Size(464, 35);
         this.mTimeInfoLabel.TabIndex = 6;
         this.mTimeInfoLabel.Text = "Time information";

         this.mDescriptionGroupBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
         this.mDescriptionGroupBox.Controls.Add(this.mDescriptionTextBox);
         this.mDescriptionGroupBox.Location = new System.Drawing.Point(5, 5);
         this.mDescriptionGroupBox.Name = "mDescriptionGroupBox";
         this.mDescriptionGroupBox.Size = new System.Drawing.Size(505, 50);
         this.mDescriptionGroupBox.TabIndex = 3;
         this.mDescriptionGroupBox.TabStop = false;
         this.mDescriptionGroupBox.Text = "Description";

         this.mDescriptionTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
         this.mDescriptionTextBox.Location = new System.Drawing.Point(15, 19);
         this.mDescriptionTextBox.Name = "mDescriptionTextBox";
         this.mDescriptionTextBox.Size = new System.Drawing.Size(472, 21);
         this.mDescriptionTextBox.TabIndex = 0;

         this.mDescriptionTextBox.TextChanged +=
            new System.EventHandler(this.mDescriptionTextBox_TextChanged);

         this.Controls.Add(this.mSettingsGroupBox);
         this.Controls.Add(this.mDescriptionGroupBox);
         this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular,
            System.Drawing.GraphicsUnit.Point, ((byte)(0)));

         this.Name = "NWzSettingsPage";
         this.Size = new System.Drawing.Size(520, 437);

         this.mSettingsGroupBox.ResumeLayout(false);
         this.mSettingsGroupBox.PerformLayout();
         this.mDescriptionGroupBox.ResumeLayout(false);
         this.mDescriptionGroupBox.PerformLayout();
         this.ResumeLayout(false);
      }
   }
}
