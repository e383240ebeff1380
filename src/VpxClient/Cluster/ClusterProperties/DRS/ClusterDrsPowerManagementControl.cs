/*
 * Hosts the power-management settings of a cluster editor: three radio buttons bound to the
 * editor's DPM automation choice, and a five-step trackbar for the power-on threshold. Attach must
 * supply the editor before the control loads. OnLoad then tags and binds the buttons and copies
 * the stored rate onto the trackbar through RateThresholdConversion. Moving the trackbar writes
 * the converted rate back to the editor and refreshes the tip label, and choosing Off recentres
 * and disables the trackbar. The trackbar position and the model rate run in opposite directions,
 * so every crossing between them goes through the conversion.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using VpxClient.Common.ControlBinding;

namespace VpxClient.Cluster.ClusterProperties.DRS
{
    public class ClusterDrsPowerManagementControl : UserControl
    {
        /// <summary>
        /// Set only by Attach. It stays null while the control is hosted in the designer, and then
        /// no binding or rate write-back happens.
        /// </summary>
        private IClusterDPMEditor mEditor;
        private ControlBinder mControlBinder = new ControlBinder();
        private System.ComponentModel.IContainer components;
        private GroupBox mPowerManagementGrpBox;
        private RadioButton mOffRadioBtn;
        private Label mAutomaticLabel;
        private RadioButton mAutomaticRadioBtn;
        private Label mManualLabel;
        private RadioButton mManualRadioBtn;
        private Label mOffLabel;
        private Label mInstructionLabel;
        private Label staticLabelDescription;
        private TrackBar mThresholdTrackBar;
        private Label staticLabelThreshold;
        private Label staticLabelAggressive;
        private Label staticLabelConservative;
        private Label mLabelThresholdTip;

        /// <summary>
        /// Returns the localized short name for a model rate of 1 to 5. Any other value asserts in
        /// debug builds and yields an empty string. It is public and static, so code outside this
        /// control can label a rate the same way.
        /// </summary>
        public static string GetMigrationThresholdTip(int rate)
        {
            switch (rate)
            {
                case 1:
                    return Resource.GetString("DPM.PowerOnThreshold.1");
                case 2:
                    return Resource.GetString("DPM.PowerOnThreshold.2");
                case 3:
                    return Resource.GetString("DPM.PowerOnThreshold.3");
                case 4:
                    return Resource.GetString("DPM.PowerOnThreshold.4");
                case 5:
                    return Resource.GetString("DPM.PowerOnThreshold.5");
                default:
                    VpxDebug.Assert(false, "Invalid DPM threshold value");
                    return string.Empty;
            }
        }


        public ClusterDrsPowerManagementControl()
        {
            InitializeComponent();
        }

        public void Attach(IClusterDPMEditor editor)
        {
            mEditor = editor;
        }

        /// <summary>
        /// Does the setup that needs the editor, so Attach has to be called before the control is
        /// first shown. The tags are assigned before Bind is called on the same buttons.
        /// base.OnLoad runs last, after the trackbar and tip already reflect the model.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            //  We want these tags to be private here so that the current control doesn't depend on DpmAutomationLevel class
            mAutomaticRadioBtn.Tag = DpmAutomation.Level.Automated;
            mManualRadioBtn.Tag = DpmAutomation.Level.Manual;
            mOffRadioBtn.Tag = DpmAutomation.Level.Disabled;

            //  only do this if we are running normally, not in the designer
            VpxDebug.Assert(this.DesignMode || mEditor != null, "Editor for the DPM control is null");
            if (mEditor != null)
            {
                mControlBinder.Bind(mEditor.Automation, mAutomaticRadioBtn, mManualRadioBtn, mOffRadioBtn);
                // Enabled is computed here from the model rather than left to
                // mOffRadioBtn_CheckedChanged. Off is already checked at design time, and a button
                // that stays checked raises no CheckedChanged event.
                mThresholdTrackBar.Enabled = (mEditor.Automation.GetChoice() == (int)DpmAutomation.Level.Disabled) ? false : true;                
                // Turns the stored rate into a trackbar position: with Maximum 5, a rate of 2 puts
                // the thumb at 4. If that changes Value, ValueChanged fires and stores 5 - 4 + 1 =
                // 2 again, so the model keeps its value.
                mThresholdTrackBar.Value = RateThresholdConversion(mEditor.DPMRate.GetChoice());
            }
            // Called even without an editor, so the label matches the current thumb position. That
            // position is 3 from the designer when nothing was loaded.
            SetMigrationThresholdTip();
            base.OnLoad(e);
        }

        /// <summary>
        /// Fires on every Value change, whether it comes from the user or from code such as OnLoad
        /// and the Off handler. Each time, the new position is converted and pushed into the
        /// editor's DPM rate before the tip is rebuilt.
        /// </summary>
        private void mThresholdTrackBar_ValueChanged(object sender, EventArgs e)
        {
            if (mThresholdTrackBar != null)
            {
                int newDpmRate = RateThresholdConversion(mThresholdTrackBar.Value);

                if (mEditor != null)
                {
                    mEditor.DPMRate.SetChoice(newDpmRate);
                }

                SetMigrationThresholdTip();
            }
        }

        /// <summary>
        /// The underlying models are expecting a different scale for the threshold setting
        /// instead of 1-5 from left to right, they expect it to go from 5-1 (based on tolerance reasons)
        /// </summary>
        private int RateThresholdConversion(int x)
        {
            // Mirrors a value across the trackbar range and assumes Minimum is 1. With Maximum 5,
            // 1 becomes 5, 3 stays 3 and 5 becomes 1. Applying it twice returns the input, so the
            // same method converts in both directions.
            int y = mThresholdTrackBar.Maximum - x + 1;//if trackbar becomes something different, this should be safer
            return y;
        }

        /// <summary>
        /// Builds a two-line tip from the model rate behind the thumb position: the short name from
        /// GetMigrationThresholdTip, a newline, then the matching description. A rate outside 1 to
        /// 5 asserts and leaves only the first line.
        /// </summary>
        private void SetMigrationThresholdTip()
        {
            String tipText = GetMigrationThresholdTip(RateThresholdConversion(mThresholdTrackBar.Value))
                             + Environment.NewLine;

            switch (RateThresholdConversion(mThresholdTrackBar.Value))
            {
                case 1:
                    tipText += Resource.GetString("DPM.PowerOnThresholdDescription.1");
                    break;
                case 2:
                    tipText += Resource.GetString("DPM.PowerOnThresholdDescription.2");
                    break;
                case 3:
                    tipText += Resource.GetString("DPM.PowerOnThresholdDescription.3");
                    break;
                case 4:
                    tipText += Resource.GetString("DPM.PowerOnThresholdDescription.4");
                    break;
                case 5:
                    tipText += Resource.GetString("DPM.PowerOnThresholdDescription.5");
                    break;
                default:
                    VpxDebug.Assert(false);
                    break;
            }
            mLabelThresholdTip.Text = tipText;
        }

        /// <summary>
        /// Choosing Off moves the thumb to the middle: Round(5 / 2.0 = 2.5, away from zero) = 3.
        /// Through ValueChanged, that stores rate 3 in the editor. Picking another button in the
        /// same group unchecks Off, which raises this handler again and re-enables the trackbar.
        /// </summary>
        private void mOffRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (mOffRadioBtn.Checked)
            {
                mThresholdTrackBar.Value = (int)Math.Round((mThresholdTrackBar.Maximum / 2.0), MidpointRounding.AwayFromZero);//go to 3 if not possible to be changed 
            }

            mThresholdTrackBar.Enabled = (mOffRadioBtn.Checked == true) ? false : true;
        }


        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's components container is released here; base.Dispose handles the
            // child controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClusterDrsPowerManagementControl));
            this.mPowerManagementGrpBox = new System.Windows.Forms.GroupBox();
            this.mLabelThresholdTip = new System.Windows.Forms.Label();
            this.staticLabelAggressive = new System.Windows.Forms.Label();
            this.staticLabelConservative = new System.Windows.Forms.Label();
            this.staticLabelThreshold = new System.Windows.Forms.Label();
            this.mThresholdTrackBar = new System.Windows.Forms.TrackBar();
            this.staticLabelDescription = new System.Windows.Forms.Label();
            this.mInstructionLabel = new System.Windows.Forms.Label();
            this.mAutomaticLabel = new System.Windows.Forms.Label();
            this.mAutomaticRadioBtn = new System.Windows.Forms.RadioButton();
            this.mManualLabel = new System.Windows.Forms.Label();
            this.mManualRadioBtn = new System.Windows.Forms.RadioButton();
            this.mOffLabel = new System.Windows.Forms.Label();
            this.mOffRadioBtn = new System.Windows.Forms.RadioButton();
            this.mPowerManagementGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mThresholdTrackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // mPowerManagementGrpBox
            // 
            this.mPowerManagementGrpBox.Controls.Add(this.mLabelThresholdTip);
            this.mPowerManagementGrpBox.Controls.Add(this.staticLabelAggressive);
            this.mPowerManagementGrpBox.Controls.Add(this.staticLabelConservative);
            this.mPowerManagementGrpBox.Controls.Add(this.staticLabelThreshold);
            this.mPowerManagementGrpBox.Controls.Add(this.mThresholdTrackBar);
            this.mPowerManagementGrpBox.Controls.Add(this.staticLabelDescription);
            this.mPowerManagementGrpBox.Controls.Add(this.mInstructionLabel);
            this.mPowerManagementGrpBox.Controls.Add(this.mAutomaticLabel);
            this.mPowerManagementGrpBox.Controls.Add(this.mAutomaticRadioBtn);
            this.mPowerManagementGrpBox.Controls.Add(this.mManualLabel);
            this.mPowerManagementGrpBox.Controls.Add(this.mManualRadioBtn);
            this.mPowerManagementGrpBox.Controls.Add(this.mOffLabel);
            this.mPowerManagementGrpBox.Controls.Add(this.mOffRadioBtn);
            resources.ApplyResources(this.mPowerManagementGrpBox, "mPowerManagementGrpBox");
            this.mPowerManagementGrpBox.Name = "mPowerManagementGrpBox";
            this.mPowerManagementGrpBox.TabStop = false;
            // 
            // mLabelThresholdTip
            // 
            resources.ApplyResources(this.mLabelThresholdTip, "mLabelThresholdTip");
            this.mLabelThresholdTip.Name = "mLabelThresholdTip";
            // 
            // staticLabelAggressive
            // 
            resources.ApplyResources(this.staticLabelAggressive, "staticLabelAggressive");
            this.staticLabelAggressive.Name = "staticLabelAggressive";
            // 
            // staticLabelConservative
            // 
            resources.ApplyResources(this.staticLabelConservative, "staticLabelConservative");
            this.staticLabelConservative.Name = "staticLabelConservative";
            // 
            // staticLabelThreshold
            // 
            resources.ApplyResources(this.staticLabelThreshold, "staticLabelThreshold");
            this.staticLabelThreshold.Name = "staticLabelThreshold";
            // 
            // mThresholdTrackBar
            // 
            this.mThresholdTrackBar.LargeChange = 1;
            resources.ApplyResources(this.mThresholdTrackBar, "mThresholdTrackBar");
            this.mThresholdTrackBar.Maximum = 5;
            this.mThresholdTrackBar.Minimum = 1;
            this.mThresholdTrackBar.Name = "mThresholdTrackBar";
            this.mThresholdTrackBar.Value = 3;
            this.mThresholdTrackBar.ValueChanged += new System.EventHandler(this.mThresholdTrackBar_ValueChanged);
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
            // mAutomaticLabel
            // 
            resources.ApplyResources(this.mAutomaticLabel, "mAutomaticLabel");
            this.mAutomaticLabel.Name = "mAutomaticLabel";
            // 
            // mAutomaticRadioBtn
            // 
            resources.ApplyResources(this.mAutomaticRadioBtn, "mAutomaticRadioBtn");
            this.mAutomaticRadioBtn.Name = "mAutomaticRadioBtn";
            this.mAutomaticRadioBtn.TabStop = true;
            this.mAutomaticRadioBtn.UseVisualStyleBackColor = true;
            // 
            // mManualLabel
            // 
            resources.ApplyResources(this.mManualLabel, "mManualLabel");
            this.mManualLabel.Name = "mManualLabel";
            // 
            // mManualRadioBtn
            // 
            resources.ApplyResources(this.mManualRadioBtn, "mManualRadioBtn");
            this.mManualRadioBtn.Name = "mManualRadioBtn";
            this.mManualRadioBtn.TabStop = true;
            this.mManualRadioBtn.UseVisualStyleBackColor = true;
            // 
            // mOffLabel
            // 
            resources.ApplyResources(this.mOffLabel, "mOffLabel");
            this.mOffLabel.Name = "mOffLabel";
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
