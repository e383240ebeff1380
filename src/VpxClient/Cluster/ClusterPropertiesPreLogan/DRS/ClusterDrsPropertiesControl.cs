/*
 * Shows a cluster's balancing settings and writes user changes back to an IClusterDrsEditor.
 * Attach stores the editor, and OnLoad reads it, so Attach has to be called before the control
 * loads. On load, the three radio buttons are tagged with automation levels and bound to the
 * editor's Automation setting, and the slider is placed at the flipped migration rate. After that,
 * each slider move stores the flipped value back through the editor and refreshes the description
 * label. The advanced options button opens a modal dialog and copies its options back only when it
 * closes with OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClient.Common.ControlBinding;
using VpxClient.Common.Localization;

namespace VpxClient.Cluster.ClusterPropertiesPreLogan.DRS
{
    /// <summary>
    /// Cluster balancing panel: radio buttons bound to the editor's automation level, a migration
    /// threshold slider that runs in reverse of the stored rate, and a button for advanced options.
    /// </summary>
    internal class ClusterDrsPropertiesControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Shared by OnLoad, the slider handler and the advanced options button. It is null until
        /// Attach runs, and only the slider handler checks it before use.
        /// </summary>
        private IClusterDrsEditor mEditor;
        private System.Windows.Forms.GroupBox mAutomationLevelGroupBox;
        private System.Windows.Forms.Button mAdvancedOptionsButton;
        private System.Windows.Forms.Label mStaticAggressive;
        private System.Windows.Forms.Label mStaticConservative;
        private System.Windows.Forms.TrackBar mMigrationThresholdTrackBar;
        private System.Windows.Forms.Label mStaticMigrationThreshold;
        private System.Windows.Forms.Label mStaticFullyAutomated;
        private System.Windows.Forms.Label mStaticPartiallyAutomated;
        private System.Windows.Forms.Label mStaticFullyManualDetails;
        private System.Windows.Forms.RadioButton mRadioButtonAutomated;
        private System.Windows.Forms.RadioButton mRadioButtonPartially;
        private System.Windows.Forms.RadioButton mRadioButtonManual;
        private System.Windows.Forms.Label mStaticMigrationThresholdDetails;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Used once, in OnLoad, to tie the three radio buttons to the editor's Automation setting.
        /// </summary>
        VpxClient.Common.ControlBinding.ControlBinder mControlBinder = new VpxClient.Common.ControlBinding.ControlBinder();

        public ClusterDrsPropertiesControl()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Only stores the reference. Nothing is read from the editor until OnLoad, so attaching
        /// after the control has loaded leaves the buttons and slider unbound.
        /// </summary>
        public void Attach(IClusterDrsEditor editor)
        {
            mEditor = editor;
        }


        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            VpxDebug.Assert(null != mEditor);
            if (null != mEditor)
            {
                // The tags are assigned before Bind, so each button already carries its automation
                // level when it is handed to the binder.
                mRadioButtonAutomated.Tag = DrsAutomation.Level.Automated;
                mRadioButtonPartially.Tag = DrsAutomation.Level.PartiallyAutomated;
                mRadioButtonManual.Tag = DrsAutomation.Level.Manual;
                mControlBinder.Bind(mEditor.Automation, new RadioButton[] { mRadioButtonAutomated, mRadioButtonPartially, mRadioButtonManual });
            }

            // The trackbar direction is reversed
            // Initialize the migration slider with the flipped rate
            mMigrationThresholdTrackBar.Value = RateThresholdConversion(mEditor.MigrationRate.GetChoice());
            // This call is needed because setting Value fires ValueChanged only when the value
            // changes. A stored rate of 5 maps to slider 1, the designer's starting value, so no
            // event fires and the tip would not be refreshed.
            SetMigrationThresholdTip();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClusterDrsPropertiesControl));
            this.mAutomationLevelGroupBox = new System.Windows.Forms.GroupBox();
            this.mStaticMigrationThresholdDetails = new System.Windows.Forms.Label();
            this.mStaticAggressive = new System.Windows.Forms.Label();
            this.mStaticConservative = new System.Windows.Forms.Label();
            this.mMigrationThresholdTrackBar = new System.Windows.Forms.TrackBar();
            this.mStaticMigrationThreshold = new System.Windows.Forms.Label();
            this.mStaticFullyAutomated = new System.Windows.Forms.Label();
            this.mRadioButtonAutomated = new System.Windows.Forms.RadioButton();
            this.mStaticPartiallyAutomated = new System.Windows.Forms.Label();
            this.mRadioButtonPartially = new System.Windows.Forms.RadioButton();
            this.mStaticFullyManualDetails = new System.Windows.Forms.Label();
            this.mRadioButtonManual = new System.Windows.Forms.RadioButton();
            this.mAdvancedOptionsButton = new System.Windows.Forms.Button();
            this.mAutomationLevelGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mMigrationThresholdTrackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // mAutomationLevelGroupBox
            // 
            resources.ApplyResources(this.mAutomationLevelGroupBox, "mAutomationLevelGroupBox");
            this.mAutomationLevelGroupBox.Controls.Add(this.mStaticMigrationThresholdDetails);
            this.mAutomationLevelGroupBox.Controls.Add(this.mStaticAggressive);
            this.mAutomationLevelGroupBox.Controls.Add(this.mStaticConservative);
            this.mAutomationLevelGroupBox.Controls.Add(this.mMigrationThresholdTrackBar);
            this.mAutomationLevelGroupBox.Controls.Add(this.mStaticMigrationThreshold);
            this.mAutomationLevelGroupBox.Controls.Add(this.mStaticFullyAutomated);
            this.mAutomationLevelGroupBox.Controls.Add(this.mRadioButtonAutomated);
            this.mAutomationLevelGroupBox.Controls.Add(this.mStaticPartiallyAutomated);
            this.mAutomationLevelGroupBox.Controls.Add(this.mRadioButtonPartially);
            this.mAutomationLevelGroupBox.Controls.Add(this.mStaticFullyManualDetails);
            this.mAutomationLevelGroupBox.Controls.Add(this.mRadioButtonManual);
            this.mAutomationLevelGroupBox.Name = "mAutomationLevelGroupBox";
            this.mAutomationLevelGroupBox.TabStop = false;
            // 
            // mStaticMigrationThresholdDetails
            // 
            resources.ApplyResources(this.mStaticMigrationThresholdDetails, "mStaticMigrationThresholdDetails");
            this.mStaticMigrationThresholdDetails.Name = "mStaticMigrationThresholdDetails";
            // 
            // mStaticAggressive
            // 
            resources.ApplyResources(this.mStaticAggressive, "mStaticAggressive");
            this.mStaticAggressive.Name = "mStaticAggressive";
            // 
            // mStaticConservative
            // 
            resources.ApplyResources(this.mStaticConservative, "mStaticConservative");
            this.mStaticConservative.Name = "mStaticConservative";
            // 
            // mMigrationThresholdTrackBar
            // 
            resources.ApplyResources(this.mMigrationThresholdTrackBar, "mMigrationThresholdTrackBar");
            this.mMigrationThresholdTrackBar.LargeChange = 1;
            this.mMigrationThresholdTrackBar.Maximum = 5;
            this.mMigrationThresholdTrackBar.Minimum = 1;
            this.mMigrationThresholdTrackBar.Name = "mMigrationThresholdTrackBar";
            this.mMigrationThresholdTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.mMigrationThresholdTrackBar.Value = 1;
            this.mMigrationThresholdTrackBar.ValueChanged += new System.EventHandler(this.mMigrationThresholdTrackBar_ValueChanged);
            // 
            // mStaticMigrationThreshold
            // 
            resources.ApplyResources(this.mStaticMigrationThreshold, "mStaticMigrationThreshold");
            this.mStaticMigrationThreshold.Name = "mStaticMigrationThreshold";
            // 
            // mStaticFullyAutomated
            // 
            resources.ApplyResources(this.mStaticFullyAutomated, "mStaticFullyAutomated");
            this.mStaticFullyAutomated.Name = "mStaticFullyAutomated";
            // 
            // mRadioButtonAutomated
            // 
            resources.ApplyResources(this.mRadioButtonAutomated, "mRadioButtonAutomated");
            this.mRadioButtonAutomated.Name = "mRadioButtonAutomated";
            // 
            // mStaticPartiallyAutomated
            // 
            resources.ApplyResources(this.mStaticPartiallyAutomated, "mStaticPartiallyAutomated");
            this.mStaticPartiallyAutomated.Name = "mStaticPartiallyAutomated";
            // 
            // mRadioButtonPartially
            // 
            resources.ApplyResources(this.mRadioButtonPartially, "mRadioButtonPartially");
            this.mRadioButtonPartially.Name = "mRadioButtonPartially";
            // 
            // mStaticFullyManualDetails
            // 
            resources.ApplyResources(this.mStaticFullyManualDetails, "mStaticFullyManualDetails");
            this.mStaticFullyManualDetails.Name = "mStaticFullyManualDetails";
            // 
            // mRadioButtonManual
            // 
            resources.ApplyResources(this.mRadioButtonManual, "mRadioButtonManual");
            this.mRadioButtonManual.Name = "mRadioButtonManual";
            // 
            // mAdvancedOptionsButton
            // 
            resources.ApplyResources(this.mAdvancedOptionsButton, "mAdvancedOptionsButton");
            this.mAdvancedOptionsButton.Name = "mAdvancedOptionsButton";
            this.mAdvancedOptionsButton.Click += new System.EventHandler(this.mAdvancedOptionsButton_Click);
            // 
            // ClusterDrsPropertiesControl
            // 
            this.Controls.Add(this.mAutomationLevelGroupBox);
            this.Controls.Add(this.mAdvancedOptionsButton);
            resources.ApplyResources(this, "$this");
            this.Name = "ClusterDrsPropertiesControl";
            this.mAutomationLevelGroupBox.ResumeLayout(false);
            this.mAutomationLevelGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mMigrationThresholdTrackBar)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Maps 1..5 onto 5..1 as 6 - x, so 2 becomes 4. Applying it twice gives back the input, so
        /// the same function converts both ways between slider position and stored rate.
        /// </summary>
        private static int RateThresholdConversion(int x)
        {
            // There is no range check. A rate of 0 maps to 6, which is outside the slider's 1..5
            // range, so OnLoad's assignment to the trackbar would be rejected.
            int newVal = 5 - x + 1;
            return newVal;
        }

        /// <summary>
        /// Called from OnLoad and from the slider handler. In both cases the text is rebuilt from
        /// two resource strings joined by a line break.
        /// </summary>
        private void SetMigrationThresholdTip()
        {
            // The tip follows the stored rate, not the slider position: slider 2 shows the texts
            // for rate 4. Any value outside 1..5 hits the assert and leaves the text unchanged.
            switch (RateThresholdConversion(mMigrationThresholdTrackBar.Value))
            {
                case 1: mStaticMigrationThresholdDetails.Text = Resource.GetString("DRS.MigrationThreshold.1") + Environment.NewLine + Resource.GetString("DRS.MigrationThresholdDescription.1");
                    break;
                case 2: mStaticMigrationThresholdDetails.Text = Resource.GetString("DRS.MigrationThreshold.2") + Environment.NewLine + Resource.GetString("DRS.MigrationThresholdDescription.2");
                    break;
                case 3: mStaticMigrationThresholdDetails.Text = Resource.GetString("DRS.MigrationThreshold.3") + Environment.NewLine + Resource.GetString("DRS.MigrationThresholdDescription.3");
                    break;
                case 4: mStaticMigrationThresholdDetails.Text = Resource.GetString("DRS.MigrationThreshold.4") + Environment.NewLine + Resource.GetString("DRS.MigrationThresholdDescription.4");
                    break;
                case 5: mStaticMigrationThresholdDetails.Text = Resource.GetString("DRS.MigrationThreshold.5") + Environment.NewLine + Resource.GetString("DRS.MigrationThresholdDescription.5");
                    break;
                // The slider's own range of 1..5 keeps a user move from reaching this branch. Only
                // a value set from code could get here.
                default: VpxDebug.Assert(false);
                    break;
            }
        }

        /// <summary>
        /// Runs for user moves and also for OnLoad's assignment whenever that changes the value. In
        /// the OnLoad case the stored rate is written back unchanged: rate 3 sets slider 3, which
        /// converts back to 3 for SetChoice.
        /// </summary>
        private void mMigrationThresholdTrackBar_ValueChanged(object sender, EventArgs e)
        {
            if (null != mMigrationThresholdTrackBar)
            {
                // The flipped value is what gets stored, so moving the slider right lowers the
                // stored rate.
                int value = RateThresholdConversion(mMigrationThresholdTrackBar.Value);
                // With no editor attached, the tip still updates, but the new position is not
                // stored anywhere.
                if (null != mEditor)
                {
                    mEditor.MigrationRate.SetChoice(value);
                }   
                SetMigrationThresholdTip();
            }
        }

        private void mAdvancedOptionsButton_Click(object sender, EventArgs e)
        {
            // Options are written back to the editor only on OK. Any other result leaves
            // mEditor.AdvancedOptions as it was.
            using (ClusterDrsAdvancedOptionsForm dlg = new ClusterDrsAdvancedOptionsForm())
            {
                // The dialog's designer title becomes the argument to the localized format string.
                dlg.Text = string.Format(Resource.GetString("DRS.ClusterDrsPropertiesControl.DRS"), dlg.Text);
                // The dialog is given the editor's current options before it is shown, so it opens
                // with the existing values.
                dlg.AdvancedOptions = mEditor.AdvancedOptions;
                // Passing this as the owner makes the dialog modal to this control's window. The
                // method blocks here until the dialog closes.
                DialogResult result = dlg.ShowDialog(this);
                if (DialogResult.OK == result)
                {
                    mEditor.AdvancedOptions = dlg.AdvancedOptions;
                }
            }
        }
    }
}
