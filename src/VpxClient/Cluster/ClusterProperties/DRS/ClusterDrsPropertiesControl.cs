/*
 * Edits a cluster's DRS automation level and migration threshold through an IClusterDrsEditor
 * supplied by Attach. OnLoad tags the three radio buttons with automation levels, binds them to
 * the editor's Automation choice, and places the trackbar from the stored migration rate. Trackbar
 * moves are converted to the model's reversed 1-to-5 scale, written to the editor and shown in the
 * details label. The advanced options button edits a copy of the editor's option array in a modal
 * dialog and stores it back only when the dialog returns OK.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using VpxClient.Common.ControlBinding;
using VpxClient.Common.Localization;
using VmomiResource = Vmomi.Option;

namespace VpxClient.Cluster.ClusterProperties.DRS
{
    internal class ClusterDrsPropertiesControl : UserControl
    {
        /// <summary>
        /// Supplied by Attach, which must be called before the control loads; OnLoad asserts when
        /// it is missing.
        /// </summary>
        private IClusterDrsEditor mEditor;
        private ControlBinder mControlBinder = new ControlBinder();
        private GroupBox mAutomationLevelGroupBox;
        private Button mAdvancedOptionsButton;
        private Label mStaticAggressive;
        private Label mStaticConservative;
        private TrackBar mMigrationThresholdTrackBar;
        private Label mStaticMigrationThreshold;
        private Label mStaticFullyAutomated;
        private Label mStaticPartiallyAutomated;
        private Label mStaticFullyManualDetails;
        private RadioButton mRadioButtonAutomated;
        private RadioButton mRadioButtonPartially;
        private RadioButton mRadioButtonManual;
        private Label mStaticMigrationThresholdDetails;
        private System.ComponentModel.Container components = null;

        public ClusterDrsPropertiesControl()
        {
            InitializeComponent();
        }

        public void Attach(IClusterDrsEditor editor)
        {
            mEditor = editor;
        }

        protected override void OnLoad(EventArgs e)
        {
            // Unlike the power management control, this calls the base handler first, before any
            // binding or trackbar setup.
            base.OnLoad(e);

            VpxDebug.Assert(!(null == mEditor));
            if (mEditor != null)
            {
                //  We want these tags to be private here so that the current control doesn't depend on DrsAutomationLevel class
                mRadioButtonAutomated.Tag = DrsAutomation.Level.Automated;
                mRadioButtonPartially.Tag = DrsAutomation.Level.PartiallyAutomated;
                mRadioButtonManual.Tag = DrsAutomation.Level.Manual;

                mControlBinder.Bind(mEditor.Automation, mRadioButtonAutomated, mRadioButtonPartially, mRadioButtonManual);
            }

            // Maps the model rate onto the trackbar: a stored rate of 4 puts the thumb at 2. Every
            // stored rate except 5 moves the thumb off its designer value of 1 and so raises
            // ValueChanged, which writes the same rate back after reconverting it.
            mMigrationThresholdTrackBar.Value = RateThresholdConversion(mEditor.MigrationRate.GetChoice());
            // Called explicitly because a stored rate of 5 leaves the thumb at 1 and raises no
            // ValueChanged. Without this call the label would keep its designer text.
            SetMigrationThresholdTip();
        }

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
        /// Works on a fixed 1-to-5 range whatever the trackbar's Minimum and Maximum are: 1 and 5
        /// swap, 2 and 4 swap, and 3 maps to itself. Because it is its own inverse, it serves both
        /// directions.
        /// </summary>
        static private int RateThresholdConversion(int x)
        {
            // The underlying models are expecting a different scale for the threshold setting
            // instead of 1-5 from left to right, they expect it to go from 5-1

            int y = 5 + 1 - x;
            return y;
        }

        /// <summary>
        /// Shows the threshold's short name and description, on two lines, for the model rate
        /// behind the current thumb position. An unexpected rate asserts and leaves the label's
        /// previous text unchanged.
        /// </summary>
        private void SetMigrationThresholdTip()
        {
            switch (RateThresholdConversion(mMigrationThresholdTrackBar.Value))
            {
                case 1:
                    mStaticMigrationThresholdDetails.Text = Resource.GetString("DRS.MigrationThreshold.1") + Environment.NewLine + Resource.GetString("DRS.MigrationThresholdDescription.1");
                    break;
                case 2:
                    mStaticMigrationThresholdDetails.Text = Resource.GetString("DRS.MigrationThreshold.2") + Environment.NewLine + Resource.GetString("DRS.MigrationThresholdDescription.2");
                    break;
                case 3:
                    mStaticMigrationThresholdDetails.Text = Resource.GetString("DRS.MigrationThreshold.3") + Environment.NewLine + Resource.GetString("DRS.MigrationThresholdDescription.3");
                    break;
                case 4:
                    mStaticMigrationThresholdDetails.Text = Resource.GetString("DRS.MigrationThreshold.4") + Environment.NewLine + Resource.GetString("DRS.MigrationThresholdDescription.4");
                    break;
                case 5:
                    mStaticMigrationThresholdDetails.Text = Resource.GetString("DRS.MigrationThreshold.5") + Environment.NewLine + Resource.GetString("DRS.MigrationThresholdDescription.5");
                    break;
                default:
                    VpxDebug.Assert(false);
                    break;
            }
        }

        /// <summary>
        /// Converts each new thumb position into the model scale and stores it in the editor's
        /// migration rate, then refreshes the details label. The label still updates when no editor
        /// is attached.
        /// </summary>
        private void mMigrationThresholdTrackBar_ValueChanged(object sender, System.EventArgs e)
        {
            if (mMigrationThresholdTrackBar != null)
            {
                int newRateThreshold = RateThresholdConversion(mMigrationThresholdTrackBar.Value);

                if (mEditor != null)
                {
                    mEditor.MigrationRate.SetChoice(newRateThreshold);
                }

                SetMigrationThresholdTip();
            }
        }

        /// <summary>
        /// The dialog works on a clone made by ValueClone, so cancelling leaves the editor's
        /// options untouched. Only an OK result replaces them with the dialog's array. The using
        /// block disposes the dialog once it closes.
        /// </summary>
        private void mAdvancedOptionsButton_Click(object sender, EventArgs e)
        {
            using (ClusterDrsAdvancedOptionsForm advancedOptionsDialog = new ClusterDrsAdvancedOptionsForm())
            {
                // The title resource is formatted with the dialog's existing title as its only
                // argument.
                advancedOptionsDialog.Text = String.Format(Resource.GetString("DRS.ClusterDrsPropertiesControl.DRS"), advancedOptionsDialog.Text);
                advancedOptionsDialog.AdvancedOptions = (VmomiResource.OptionValueArray) (((QuabeVia.ArrayObject) mEditor.AdvancedOptions).ValueClone());
            
                DialogResult result = advancedOptionsDialog.ShowDialog(this);
            
                if (DialogResult.OK == result)
                {
                    mEditor.AdvancedOptions = advancedOptionsDialog.AdvancedOptions;
                }
            }
        }
    }
}
