/*
 * A Windows Forms panel that edits a cluster's power management settings through an
 * IClusterDPMEditor. Attach stores the editor and must run before the control loads. OnLoad tags
 * each radio button with its level and hands the buttons and the editor's Automation choice to a
 * ControlBinder. It then enables the rate slider unless the level is Disabled, and copies the
 * editor's rate into it. Afterwards, slider moves write the rate back to the editor, and the Off
 * button's CheckedChanged handler enables or disables the slider.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace VpxClient.Cluster.ClusterPropertiesPreLogan.DRS
{
    /// <summary>
    /// Power management panel: three radio buttons choose the DPM automation level, and a 1-to-5
    /// slider sets the DPM rate on the attached editor.
    /// </summary>
    public class ClusterDrsPowerManagementControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Null until Attach runs; OnLoad uses it without a check, while the slider handler tests
        /// for null.
        /// </summary>
        private IClusterDPMEditor mEditor;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox mPowerManagementGrpBox;
        private System.Windows.Forms.RadioButton mOffRadioBtn;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton mAutomaticRadioBtn;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton mManualRadioBtn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label mInstructionLabel;
        private System.Windows.Forms.Label staticLabelDescription;
        private System.Windows.Forms.TrackBar mThresholdTrackBar;
        private System.Windows.Forms.Label staticLabelThreshold;
        private System.Windows.Forms.Label staticLabelAggressive;
        private System.Windows.Forms.Label staticLabelConservative;
        private System.Windows.Forms.Label staticLabelThresholdTip;

        /// <summary>
        /// Created with the control and used once, in OnLoad, to tie the three radio buttons to
        /// mEditor.Automation.
        /// </summary>
        VpxClient.Common.ControlBinding.ControlBinder mControlBinder = new VpxClient.Common.ControlBinding.ControlBinder();

        public ClusterDrsPowerManagementControl()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before the control loads, because OnLoad reads mEditor without a null
        /// check.
        /// </summary>
        public void Attach(IClusterDPMEditor editor)
        {
            mEditor = editor;
        }

        protected override void OnLoad(EventArgs e)
        {
            // Each button's Tag holds the level it stands for, and is set before the buttons are
            // handed to the binder.
            this.mAutomaticRadioBtn.Tag = DpmAutomation.Level.Automated;
            this.mManualRadioBtn.Tag = DpmAutomation.Level.Manual;
            this.mOffRadioBtn.Tag = DpmAutomation.Level.Disabled;

            mControlBinder.Bind(mEditor.Automation, new RadioButton[]{this.mAutomaticRadioBtn, this.mManualRadioBtn, this.mOffRadioBtn});

            // The rate slider can only be used when power management is not Disabled. The Off
            // button's handler keeps this in step afterwards.
            mThresholdTrackBar.Enabled = (mEditor.Automation.GetChoice() != (int) DpmAutomation.Level.Disabled);
            // TrackBar throws ArgumentOutOfRangeException for values outside its 1 to 5 range, so
            // the stored rate must lie in it. A changed value raises ValueChanged, which writes
            // the same rate back: a rate of 3 moves the slider from the designer's 1, and
            // SetChoice(3) runs.
            mThresholdTrackBar.Value = mEditor.DPMRate.GetChoice();
            // base.OnLoad raises the Load event, so Load handlers see the buttons and slider
            // already set.
            base.OnLoad(e);
        }

        private void mThresholdTrackBar_ValueChanged(object sender, System.EventArgs e)
        {
            if (null != mThresholdTrackBar)
            {
                // I'm intentionally NOT doing any remapping here, as the DPMRate
                // is inverted from its enumerated value.
                int choice = mThresholdTrackBar.Value;
                // mEditor is null until Attach runs, so slider moves before then change only the
                // slider.
                if (null != mEditor)
                {
                    mEditor.DPMRate.SetChoice(choice);
                }
                SetMigrationThresholdTip();
            }
        }

        private void SetMigrationThresholdTip()
        {
        }

        private void mOffRadioBtn_CheckedChanged(object sender, System.EventArgs e)
        {
            // Checking Automatic or Manual unchecks Off and raises this handler too, so one
            // handler covers all three levels. The designer checks Off before this handler is
            // hooked, so the initial slider state comes from OnLoad instead.
            mThresholdTrackBar.Enabled = !mOffRadioBtn.Checked;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VpxClient.Cluster.ClusterPropertiesPreLogan.DRS.ClusterDrsPowerManagementControl));
            this.mPowerManagementGrpBox = new System.Windows.Forms.GroupBox();
            this.staticLabelDescription = new System.Windows.Forms.Label();
            this.mInstructionLabel = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.mAutomaticRadioBtn = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.mManualRadioBtn = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.mOffRadioBtn = new System.Windows.Forms.RadioButton();
            this.mThresholdTrackBar = new System.Windows.Forms.TrackBar();
            this.staticLabelThreshold = new System.Windows.Forms.Label();
            this.staticLabelConservative = new System.Windows.Forms.Label();
            this.staticLabelAggressive = new System.Windows.Forms.Label();
            this.staticLabelThresholdTip = new System.Windows.Forms.Label();
            this.mPowerManagementGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mThresholdTrackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // mPowerManagementGrpBox
            // 
            resources.ApplyResources(this.mPowerManagementGrpBox, "mPowerManagementGrpBox");
            this.mPowerManagementGrpBox.Controls.Add(this.staticLabelThresholdTip);
            this.mPowerManagementGrpBox.Controls.Add(this.staticLabelAggressive);
            this.mPowerManagementGrpBox.Controls.Add(this.staticLabelConservative);
            this.mPowerManagementGrpBox.Controls.Add(this.staticLabelThreshold);
            this.mPowerManagementGrpBox.Controls.Add(this.mThresholdTrackBar);
            this.mPowerManagementGrpBox.Controls.Add(this.staticLabelDescription);
            this.mPowerManagementGrpBox.Controls.Add(this.mInstructionLabel);
            this.mPowerManagementGrpBox.Controls.Add(this.label3);
            this.mPowerManagementGrpBox.Controls.Add(this.mAutomaticRadioBtn);
            this.mPowerManagementGrpBox.Controls.Add(this.label2);
            this.mPowerManagementGrpBox.Controls.Add(this.mManualRadioBtn);
            this.mPowerManagementGrpBox.Controls.Add(this.label1);
            this.mPowerManagementGrpBox.Controls.Add(this.mOffRadioBtn);
            this.mPowerManagementGrpBox.Name = "mPowerManagementGrpBox";
            this.mPowerManagementGrpBox.TabStop = false;
            // 
            // staticLabelDescription
            // 
            resources.ApplyResources(this.staticLabelDescription, "staticLabelDescription");
            this.staticLabelDescription.Name = "staticLabelDescription";
            // 
            // mInstructionLabel
            // 
            resources.ApplyResources(this.mInstructionLabel, "mInstructionLabel");
            this.mInstructionLabel.Name = "mInstructionLabel";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // mAutomaticRadioBtn
            // 
            resources.ApplyResources(this.mAutomaticRadioBtn, "mAutomaticRadioBtn");
            this.mAutomaticRadioBtn.Name = "mAutomaticRadioBtn";
            this.mAutomaticRadioBtn.TabStop = true;
            this.mAutomaticRadioBtn.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // mManualRadioBtn
            // 
            resources.ApplyResources(this.mManualRadioBtn, "mManualRadioBtn");
            this.mManualRadioBtn.Name = "mManualRadioBtn";
            this.mManualRadioBtn.TabStop = true;
            this.mManualRadioBtn.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // mOffRadioBtn
            // 
            resources.ApplyResources(this.mOffRadioBtn, "mOffRadioBtn");
            this.mOffRadioBtn.Checked = true;
            this.mOffRadioBtn.Name = "mOffRadioBtn";
            this.mOffRadioBtn.TabStop = true;
            this.mOffRadioBtn.UseVisualStyleBackColor = true;
            this.mOffRadioBtn.CheckedChanged += new System.EventHandler(this.mOffRadioBtn_CheckedChanged);
            // 
            // mThresholdTrackBar
            // 
            resources.ApplyResources(this.mThresholdTrackBar, "mThresholdTrackBar");
            this.mThresholdTrackBar.Maximum = 5;
            this.mThresholdTrackBar.Minimum = 1;
            this.mThresholdTrackBar.Name = "mThresholdTrackBar";
            this.mThresholdTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.mThresholdTrackBar.Value = 1;
            this.mThresholdTrackBar.ValueChanged += new System.EventHandler(this.mThresholdTrackBar_ValueChanged);
            // 
            // staticLabelThreshold
            // 
            resources.ApplyResources(this.staticLabelThreshold, "staticLabelThreshold");
            this.staticLabelThreshold.Name = "staticLabelThreshold";
            // 
            // staticLabelConservative
            // 
            resources.ApplyResources(this.staticLabelConservative, "staticLabelConservative");
            this.staticLabelConservative.Name = "staticLabelConservative";
            // 
            // staticLabelAggressive
            // 
            resources.ApplyResources(this.staticLabelAggressive, "staticLabelAggressive");
            this.staticLabelAggressive.Name = "staticLabelAggressive";
            // 
            // staticLabelThresholdTip
            // 
            resources.ApplyResources(this.staticLabelThresholdTip, "staticLabelThresholdTip");
            this.staticLabelThresholdTip.Name = "staticLabelThresholdTip";
            // 
            // ClusterDrsPowerManagementControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mPowerManagementGrpBox);
            this.Name = "ClusterDrsPowerManagementControl";
            this.mPowerManagementGrpBox.ResumeLayout(false);
            this.mPowerManagementGrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mThresholdTrackBar)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
