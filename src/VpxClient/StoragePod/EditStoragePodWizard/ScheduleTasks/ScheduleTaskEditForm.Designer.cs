using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VpxClient.StoragePod.Controls;
using VpxClient.StoragePod.EditStoragePodWizard.ScheduleTasks;

namespace VpxClient.StoragePod.EditStoragePodWizard.ScheduleTasks {
   partial class ScheduleTaskEditForm {


      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;
      private System.Windows.Forms.Button mHelpButton;
      private System.Windows.Forms.Button mOkButton;
      private System.Windows.Forms.Button mCancelButton;
      private System.Windows.Forms.Label staticTimeLabel;
      private System.Windows.Forms.Label staticLabel1;
      private System.Windows.Forms.TextBox mTimeTextBox;
      private System.Windows.Forms.GroupBox mScheduleGroupBox;
      private System.Windows.Forms.GroupBox mSettingsGroupBox;
      private VpxClient.StoragePod.EditStoragePodWizard.ScheduleTasks.ScheduleTaskSettingsControl mSettingsControl;
      private GroupBox mDescriptionGroupBox;
      private TextBox mDescriptionTextBox;
      private WeekDaysControl mWeekDaysControl;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing){
         if (disposing && (components != null)){
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VpxClient.StoragePod.EditStoragePodWizard.ScheduleTasks.ScheduleTaskEditForm));
         this.mHelpButton = new System.Windows.Forms.Button();
         this.mOkButton = new System.Windows.Forms.Button();
         this.mCancelButton = new System.Windows.Forms.Button();
         this.staticTimeLabel = new System.Windows.Forms.Label();
         this.staticLabel1 = new System.Windows.Forms.Label();
         this.mTimeTextBox = new System.Windows.Forms.TextBox();
         this.mScheduleGroupBox = new System.Windows.Forms.GroupBox();
         this.mWeekDaysControl = new WeekDaysControl();
         this.mSettingsGroupBox = new System.Windows.Forms.GroupBox();
         this.mSettingsControl = new VpxClient.StoragePod.EditStoragePodWizard.ScheduleTasks.ScheduleTaskSettingsControl();
         this.mDescriptionGroupBox = new System.Windows.Forms.GroupBox();
         this.mDescriptionTextBox = new System.Windows.Forms.TextBox();
         this.mScheduleGroupBox.SuspendLayout();
         this.mSettingsGroupBox.SuspendLayout();
         this.mDescriptionGroupBox.SuspendLayout();
         this.SuspendLayout();
         // 
         // mHelpButton
         // 
         resources.ApplyResources(this.mHelpButton, "mHelpButton");
         this.mHelpButton.Name = "mHelpButton";
         this.mHelpButton.UseVisualStyleBackColor = true;
         this.mHelpButton.Click += new System.EventHandler(this.mHelpButton_Click);
         // 
         // mOkButton
         // 
         resources.ApplyResources(this.mOkButton, "mOkButton");
         this.mOkButton.Name = "mOkButton";
         this.mOkButton.UseVisualStyleBackColor = true;
         this.mOkButton.Click += new System.EventHandler(this.mOkButton_Click);
         // 
         // mCancelButton
         // 
         resources.ApplyResources(this.mCancelButton, "mCancelButton");
         this.mCancelButton.Name = "mCancelButton";
         this.mCancelButton.UseVisualStyleBackColor = true;
         this.mCancelButton.Click += new System.EventHandler(this.mCancelButton_Click);
         // 
         // staticTimeLabel
         // 
         resources.ApplyResources(this.staticTimeLabel, "staticTimeLabel");
         this.staticTimeLabel.Name = "staticTimeLabel";
         // 
         // staticLabel1
         // 
         resources.ApplyResources(this.staticLabel1, "staticLabel1");
         this.staticLabel1.Name = "staticLabel1";
         // 
         // mTimeTextBox
         // 
         resources.ApplyResources(this.mTimeTextBox, "mTimeTextBox");
         this.mTimeTextBox.Name = "mTimeTextBox";
         this.mTimeTextBox.Leave += new System.EventHandler(this.mDateTimeTextBox_Leave);
         // 
         // mScheduleGroupBox
         // 
         resources.ApplyResources(this.mScheduleGroupBox, "mScheduleGroupBox");
         this.mScheduleGroupBox.Controls.Add(this.mTimeTextBox);
         this.mScheduleGroupBox.Controls.Add(this.staticLabel1);
         this.mScheduleGroupBox.Controls.Add(this.mWeekDaysControl);
         this.mScheduleGroupBox.Controls.Add(this.staticTimeLabel);
         this.mScheduleGroupBox.Name = "mScheduleGroupBox";
         this.mScheduleGroupBox.TabStop = false;
         // 
         // mWeekDaysControl
         // 
         resources.ApplyResources(this.mWeekDaysControl, "mWeekDaysControl");
         this.mWeekDaysControl.Name = "mWeekDaysControl";
         // 
         // mSettingsGroupBox
         // 
         resources.ApplyResources(this.mSettingsGroupBox, "mSettingsGroupBox");
         this.mSettingsGroupBox.Controls.Add(this.mSettingsControl);
         this.mSettingsGroupBox.Name = "mSettingsGroupBox";
         this.mSettingsGroupBox.TabStop = false;
         // 
         // mSettingsControl
         // 
         this.mSettingsControl.AutomationLevel = StoragePodAutomationLevel.Level.Automated;
         this.mSettingsControl.DisableIoStatsCollection = false;
         this.mSettingsControl.EnableIoMetrics = true;
         this.mSettingsControl.IoImbalanceLatency = 8;
         this.mSettingsControl.IoLatency = 15;
         resources.ApplyResources(this.mSettingsControl, "mSettingsControl");
         this.mSettingsControl.Name = "mSettingsControl";
         this.mSettingsControl.SpaceUtilization = 80;
         // 
         // mDescriptionGroupBox
         // 
         resources.ApplyResources(this.mDescriptionGroupBox, "mDescriptionGroupBox");
         this.mDescriptionGroupBox.Controls.Add(this.mDescriptionTextBox);
         this.mDescriptionGroupBox.Name = "mDescriptionGroupBox";
         this.mDescriptionGroupBox.TabStop = false;
         // 
         // mDescriptionTextBox
         // 
         resources.ApplyResources(this.mDescriptionTextBox, "mDescriptionTextBox");
         this.mDescriptionTextBox.Name = "mDescriptionTextBox";
         this.mDescriptionTextBox.TextChanged += new System.EventHandler(this.mDescriptionTextBox_TextChanged);
         // 
         // ScheduleTaskEditForm
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mSettingsGroupBox);
         this.Controls.Add(this.mDescriptionGroupBox);
         this.Controls.Add(this.mCancelButton);
         this.Controls.Add(this.mOkButton);
         this.Controls.Add(this.mHelpButton);
         this.Controls.Add(this.mScheduleGroupBox);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
         this.Name = "ScheduleTaskEditForm";
         this.mScheduleGroupBox.ResumeLayout(false);
         this.mScheduleGroupBox.PerformLayout();
         this.mSettingsGroupBox.ResumeLayout(false);
         this.mDescriptionGroupBox.ResumeLayout(false);
         this.mDescriptionGroupBox.PerformLayout();
         this.ResumeLayout(false);

      }

      #endregion
   }
}
