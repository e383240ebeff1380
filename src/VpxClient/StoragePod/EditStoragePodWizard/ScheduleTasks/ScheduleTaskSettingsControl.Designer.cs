using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VpxClient.StoragePod.Controls;
using VpxClient.Common;

namespace VpxClient.StoragePod.EditStoragePodWizard.ScheduleTasks {
   partial class ScheduleTaskSettingsControl : UserControl {
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      private ComboBox mAutomationLevelComboBox;
      private IoImbalanceLatencyControl mImbalanceLatencyControl;
      private CheckBox mEnableIoMetricsCheckBox;
      private SpaceUtilizationControl mSpaceUtilizationControl;
      private CheckBox mDisableIoStatsCheckBox;
      private IoLatencyControl mIoLatencyControl;
      private System.Windows.Forms.Label staticAutomationLevelLabel;

      public ScheduleTaskSettingsControl(){
         InitializeComponent();
         InitAutomationLevelComboBox();
         mDisableIoStatsCheckBox.Visible = false;
      }

      private void InitAutomationLevelComboBox() {
         mAutomationLevelComboBox.Items.Add(StoragePodAutomationLevel.GetShortDisplayName(StoragePodAutomationLevel.Level.Manual));
         mAutomationLevelComboBox.Items.Add(StoragePodAutomationLevel.GetShortDisplayName(StoragePodAutomationLevel.Level.Automated));
         mAutomationLevelComboBox.SelectedIndex = Convert.ToInt32(StoragePodAutomationLevel.Level.Automated);
      }

      public StoragePodAutomationLevel.Level AutomationLevel {
         get { 
            return StoragePodAutomationLevel.GetStoragePodBehaviour(mAutomationLevelComboBox.SelectedIndex); 
         }

         set {
            mAutomationLevelComboBox.SelectedIndex = (int)value;
         }
      }

      public bool EnableIoMetrics {
         get {
            return mEnableIoMetricsCheckBox.Checked;
         }

         set {
            mEnableIoMetricsCheckBox.Checked = value;
         }
      }

      public bool DisableIoStatsCollection {
         get {
            return mDisableIoStatsCheckBox.Checked;
         }

         set {
            mDisableIoStatsCheckBox.Checked = value;
         }
      }


      public int SpaceUtilization {
         get {
            return mSpaceUtilizationControl.SpaceUtilization;
         }
         set {
            mSpaceUtilizationControl.SpaceUtilization = value;
         }
      }


      public int IoLatency {
         get {
            return mIoLatencyControl.IoLatency;
         }
         set{
            mIoLatencyControl.IoLatency = value;
         }
      }

      public int IoImbalanceLatency {
         get {
            return mImbalanceLatencyControl.IoImbalanceLatency;
         }
         set {
            mImbalanceLatencyControl.IoImbalanceLatency = value;
         }
      }

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VpxClient.StoragePod.EditStoragePodWizard.ScheduleTasks.ScheduleTaskSettingsControl));
         this.mAutomationLevelComboBox = new System.Windows.Forms.ComboBox();
         this.mImbalanceLatencyControl = new VpxClient.StoragePod.Controls.IoImbalanceLatencyControl();
         this.mEnableIoMetricsCheckBox = new System.Windows.Forms.CheckBox();
         this.mSpaceUtilizationControl = new VpxClient.StoragePod.Controls.SpaceUtilizationControl();
         this.mDisableIoStatsCheckBox = new System.Windows.Forms.CheckBox();
         this.mIoLatencyControl = new VpxClient.StoragePod.Controls.IoLatencyControl();
         this.staticAutomationLevelLabel = new System.Windows.Forms.Label();
         this.SuspendLayout();
         // 
         // mAutomationLevelComboBox
         // 
         this.mAutomationLevelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mAutomationLevelComboBox.FormattingEnabled = true;
         resources.ApplyResources(this.mAutomationLevelComboBox, "mAutomationLevelComboBox");
         this.mAutomationLevelComboBox.Name = "mAutomationLevelComboBox";
         // 
         // mImbalanceLatencyControl
         // 
         this.mImbalanceLatencyControl.IoImbalanceLatency = 5;
         resources.ApplyResources(this.mImbalanceLatencyControl, "mImbalanceLatencyControl");
         this.mImbalanceLatencyControl.Name = "mImbalanceLatencyControl";
         // 
         // mEnableIoMetricsCheckBox
         // 
         resources.ApplyResources(this.mEnableIoMetricsCheckBox, "mEnableIoMetricsCheckBox");
         this.mEnableIoMetricsCheckBox.Name = "mEnableIoMetricsCheckBox";
         this.mEnableIoMetricsCheckBox.UseVisualStyleBackColor = true;
         // 
         // mSpaceUtilizationControl
         // 
         resources.ApplyResources(this.mSpaceUtilizationControl, "mSpaceUtilizationControl");
         this.mSpaceUtilizationControl.Name = "mSpaceUtilizationControl";
         this.mSpaceUtilizationControl.SpaceUtilization = 80;
         // 
         // mDisableIoStatsCheckBox
         // 
         resources.ApplyResources(this.mDisableIoStatsCheckBox, "mDisableIoStatsCheckBox");
         this.mDisableIoStatsCheckBox.Name = "mDisableIoStatsCheckBox";
         this.mDisableIoStatsCheckBox.UseVisualStyleBackColor = true;
         // 
         // mIoLatencyControl
         // 
         this.mIoLatencyControl.IoLatency = 15;
         resources.ApplyResources(this.mIoLatencyControl, "mIoLatencyControl");
         this.mIoLatencyControl.Name = "mIoLatencyControl";
         // 
         // staticAutomationLevelLabel
         // 
         resources.ApplyResources(this.staticAutomationLevelLabel, "staticAutomationLevelLabel");
         this.staticAutomationLevelLabel.Name = "staticAutomationLevelLabel";
         // 
         // ScheduleTaskSettingsControl
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mAutomationLevelComboBox);
         this.Controls.Add(this.mImbalanceLatencyControl);
         this.Controls.Add(this.mEnableIoMetricsCheckBox);
         this.Controls.Add(this.mSpaceUtilizationControl);
         this.Controls.Add(this.mDisableIoStatsCheckBox);
         this.Controls.Add(this.mIoLatencyControl);
         this.Controls.Add(this.staticAutomationLevelLabel);
         this.Name = "ScheduleTaskSettingsControl";
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion

   }
}
