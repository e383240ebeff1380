/*
 * Sets the DRS automation level and migration threshold for a new cluster, writing each choice
 * straight into the wizard's cluster DrsConfig as the controls change. The three radio buttons
 * feed AutomationLevelCheckedChanged, which records the level in mAutomationLevel and maps it to
 * DefaultVmBehavior. The track bar position is mirrored by RateThresholdConversion into
 * VmotionRate, and the same function maps a stored rate back to a position. OnActivate reloads the
 * controls from DrsConfig and writes the rate back. ValidateData only requires a checked button,
 * and AddSummaryItems reads DrsConfig rather than the controls.
 */
using System;
using Vmomi.Cluster;
using EvteTo.Vim;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClientCommon.WizardFramework;
using VpxClient.Cluster.ClusterPropertiesPreLogan.DRS;
using System.Windows.Forms;
using VpxClient.Cluster;

namespace VpxClient.Cluster.NewClusterWizardPreLogan
{
	/// <summary>
	/// Summary description for DRSPg.
	/// </summary>
	public class DRSPg : TocWzPage
	{
		private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox mAutomationLevelGroupBox;
        private System.Windows.Forms.RadioButton mFullyManualRadioButton;
        private System.Windows.Forms.Label staticFullyManualDetails;
        private System.Windows.Forms.RadioButton mPartiallyAutomatedRadioButton;
        private System.Windows.Forms.Label staticPartiallyAutomatedDetails;
        private System.Windows.Forms.RadioButton mFullyAutomatedRadioButton;
        private System.Windows.Forms.Label staticFullyAutomatedDetails;
        private System.Windows.Forms.Label staticConservative;
        private System.Windows.Forms.Label staticAggressive;
        private NewClusterWizard mParent;
        private System.Windows.Forms.Label mStaticMigrationThresholdDetails;
        private System.Windows.Forms.TrackBar mMigrationThresholdTrackBar;
        private System.Windows.Forms.Label staticMigrationThreshold;
		
		/// <summary>
		/// Holds the last level picked by a radio button. Its default 0 matches no member, so
		/// SetAutomationLevel writes nothing until a button event has run.
		/// </summary>
		private AutomationLevelValue mAutomationLevel;
        public enum AutomationLevelValue
		{
			FullyManual = 1,
			PartiallyAutomated,
			FullyAutomated
		}

        /// <summary>
        /// Builds the controls only and mParent stays unset, so the members that reach the cluster
        /// config need the other constructor.
        /// </summary>
        public DRSPg()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            mFullyAutomatedRadioButton.Checked = true;
            mMigrationThresholdTrackBar.Enabled = mFullyAutomatedRadioButton.Checked;
        }

		public DRSPg(VpxClientCommon.WizardFramework.TocWizard parent)
			: base(parent)
		{
			InitializeComponent();
			// The cast throws InvalidCastException unless the wizard is a NewClusterWizard.
			mParent = (NewClusterWizard)parent;
			
			mGroupDepth = 0;
			mTitle = Resource.GetString("NewClusterWizard.DRS.Title");
			mSubtitle = Resource.GetString("NewClusterWizard.DRS.SubTitle");
			mTocEntry = Resource.GetString("NewClusterWizard.DRS.TOCentry");
			
		
			mFullyManualRadioButton.CheckedChanged+=new EventHandler(AutomationLevelCheckedChanged);
			mPartiallyAutomatedRadioButton.CheckedChanged +=new EventHandler(AutomationLevelCheckedChanged);
			mFullyAutomatedRadioButton.CheckedChanged +=new EventHandler(AutomationLevelCheckedChanged);
			mMigrationThresholdTrackBar.ValueChanged += new EventHandler(mMigrationThresholdTrackBar_ValueChanged);
			
			//drs is fully automated
			mMigrationThresholdTrackBar.Value = 3;
			// Together with the track bar value of 3 set above, which the ValueChanged handler
			// turns into VmotionRate 6 - 3 = 3, this check raises AutomationLevelCheckedChanged.
			// That sets DefaultVmBehavior to fullyAutomated and also enables the track bar.
			mFullyAutomatedRadioButton.Checked = true;
		}

		public override void OnActivate()
		{
			// Order matters. The stored rate is loaded into the track bar first. The tip is then
			// refreshed in case the value did not change and so raised no event. Last, the radio
			// buttons follow DefaultVmBehavior.
			SetMigrationThresholdTrackBarValue();
			SetMigrationThresholdTip();
			SetAutomationLevelRadioButton();
			// Writing the rate back fills VmotionRate from the current position when it was null;
			// for example, position 3 gives 3.
			mParent.Cluster.DrsConfig.VmotionRate = RateThresholdConversion(mMigrationThresholdTrackBar.Value);
		}


		public override PageValidationResult ValidateData()
		{
			// Fails only when no button is checked; otherwise the base class decides.
			if (mFullyAutomatedRadioButton.Checked == false &&
				mFullyManualRadioButton.Checked == false &&
				mPartiallyAutomatedRadioButton.Checked == false)
			{
				return PageValidationResult.Failure;
			}
			return base.ValidateData ();

		}
		
		private void SetAutomationLevel()
		{
			switch( mAutomationLevel )
			{
				case AutomationLevelValue.FullyManual:
					mParent.Cluster.DrsConfig.DefaultVmBehavior = DrsConfigInfo.DrsBehavior.manual;
					break;
				case AutomationLevelValue.PartiallyAutomated:
                    mParent.Cluster.DrsConfig.DefaultVmBehavior = DrsConfigInfo.DrsBehavior.partiallyAutomated;
					break;
				case AutomationLevelValue.FullyAutomated:
                    mParent.Cluster.DrsConfig.DefaultVmBehavior = DrsConfigInfo.DrsBehavior.fullyAutomated;
					break;
			}
		}

		/// <summary>
		/// Sets Automation radio button appropriately
		/// </summary>
		private void SetAutomationLevelRadioButton()
		{
			// A behavior other than these three leaves the buttons as they are. Checking a button
			// raises AutomationLevelCheckedChanged, which writes the same behavior back.
			if(mParent.Cluster.DrsConfig.DefaultVmBehavior == DrsConfigInfo.DrsBehavior.manual)
				mFullyManualRadioButton.Checked = true;
			else
				if(mParent.Cluster.DrsConfig.DefaultVmBehavior == DrsConfigInfo.DrsBehavior.partiallyAutomated)
					mPartiallyAutomatedRadioButton.Checked = true;
				else
					if(mParent.Cluster.DrsConfig.DefaultVmBehavior == DrsConfigInfo.DrsBehavior.fullyAutomated)
						mFullyAutomatedRadioButton.Checked = true;
		}
  
		// Set the migration threshold by conversion. The second printed in the list has
		// a conversion value of 4. The conversion simply uses mirrored coordinates on
		// a vertical line in generic coordinate system. The center point of symmetry
		// is (5-1)/2 + 1. So a point with coordinate 1 reflects to the point 5

		private static Int32 RateThresholdConversion(Int32 x)
		{
			Int32	y;

			// The mapping is its own inverse: 2 gives 4 and 4 gives 2, so one function converts
			// positions to rates and rates to positions.
			y = 5 - x + 1;

			return y;
		}
        
        private void SetMigrationThresholdTrackBarValue()
		{
			// A null rate leaves the track bar where it is. A non-null rate must be 1 to 5,
			// because a mirrored value outside the bar's Minimum 1 to Maximum 5 makes the Value
			// setter throw ArgumentOutOfRangeException.
			if(mParent.Cluster.DrsConfig.VmotionRate == null)
				return;
			mMigrationThresholdTrackBar.Value = RateThresholdConversion((Int32)mParent.Cluster.DrsConfig.VmotionRate);
		}


		private void SetMigrationThresholdTip()
		{
			// Switches on the stored rate, not the position, so the leftmost position 1 selects
			// the texts keyed for rate 5.
			switch (RateThresholdConversion(mMigrationThresholdTrackBar.Value))
			{
				case 1: 
				{
					mStaticMigrationThresholdDetails.Text = Resource.GetString("DRS.MigrationThreshold.1") + Environment.NewLine + Resource.GetString("DRS.MigrationThresholdDescription.1");
					break;

				}
				
				case 2: 
				{
					mStaticMigrationThresholdDetails.Text = Resource.GetString("DRS.MigrationThreshold.2") + Environment.NewLine + Resource.GetString("DRS.MigrationThresholdDescription.2");
					break;

				}
				
				case 3: 
				{
					mStaticMigrationThresholdDetails.Text = Resource.GetString("DRS.MigrationThreshold.3") + Environment.NewLine + Resource.GetString("DRS.MigrationThresholdDescription.3");
					break;

				}

				case 4: 
				{
					mStaticMigrationThresholdDetails.Text = Resource.GetString("DRS.MigrationThreshold.4") + Environment.NewLine + Resource.GetString("DRS.MigrationThresholdDescription.4");
					break;

				}
				
				case 5: 
				{
					mStaticMigrationThresholdDetails.Text = Resource.GetString("DRS.MigrationThreshold.5") + Environment.NewLine + Resource.GetString("DRS.MigrationThresholdDescription.5");
					break;

				}

				default: VpxDebug.Assert(false);
					break;
			}			
		}

		private void AutomationLevelCheckedChanged(object sender, EventArgs e)
		{
			// check to see which section on this page raised the event
			if ( mFullyManualRadioButton.Checked == true)
			{
				mAutomationLevel = AutomationLevelValue.FullyManual;
			}
			else if ( mPartiallyAutomatedRadioButton.Checked == true)
			{
				mAutomationLevel = AutomationLevelValue.PartiallyAutomated;
			}
			else if ( mFullyAutomatedRadioButton.Checked == true)
			{
				mAutomationLevel = AutomationLevelValue.FullyAutomated;
			}
			// set the default vm behavior in the drs config info.
			SetAutomationLevel();
		}

        private void mMigrationThresholdTrackBar_ValueChanged(object sender, EventArgs e)
        {
            // Position 4, for example, stores VmotionRate 2 before the tip is refreshed.
            mParent.Cluster.DrsConfig.VmotionRate = RateThresholdConversion(mMigrationThresholdTrackBar.Value);
            SetMigrationThresholdTip();
        }

        public override void AddSummaryItems(ListView listView)
        {
            DrsConfigInfo  dc = mParent.Cluster.DrsConfig;
            DrsAutomation.Level level;
            // Nothing is listed while DRS is disabled.
            if(dc.Enabled == true)
            {			
                // Spacer
                AddSummaryItem(listView, string.Empty, string.Empty);
				
                AddSummaryItem(listView, Resource.GetString ("NewClusterWizard.DRSPg.DRS"), Resource.GetString ("NewClusterWizard.DRSPg.Enabled"));
				
                // Without a stored rate, neither the automation level row nor the threshold row is
                // added.
                if (dc.VmotionRate != null)
                {
                    level = DrsAutomation.EnumFromDrsBehavior(dc.DefaultVmBehavior, null);
                    string strDrsDispname = DrsAutomation.GetShortDisplayName( level );
                    AddSummaryItem(listView, Resource.GetString ("NewClusterWizard.DRSPg.DRSAutomationLevel"), strDrsDispname );
                    string strMigrationThresh = null;
                    // A threshold is shown only for fullyAutomated; for other behaviors the row
                    // falls back to the not-applicable text.
                    if ( dc.DefaultVmBehavior == DrsConfigInfo.DrsBehavior.fullyAutomated )
                    {
                        // Passes the stored rate, so the label matches the one
                        // SetMigrationThresholdTip shows for the same rate.
                        strMigrationThresh = GetMigrationThresholdText( (int )dc.VmotionRate );
                    }
					
                    if( string.IsNullOrEmpty( strMigrationThresh) )
                    {
                        strMigrationThresh = Resource.GetString("vpxClient.NA");
                    }
					
                    AddSummaryItem(listView, Resource.GetString ("NewClusterWizard.DRSPg.DRSMigrationThreshold"), strMigrationThresh );
                }
            }

        }

        private string GetMigrationThresholdText( int n )
        {
            switch( n )
            {
                case 1:
                    return Resource.GetString("DRS.MigrationThreshold.1");
                case 2:
                    return Resource.GetString("DRS.MigrationThreshold.2");
                case 3:
                    return Resource.GetString("DRS.MigrationThreshold.3");
                case 4:
                    return Resource.GetString("DRS.MigrationThreshold.4");
                case 5:
                    return Resource.GetString("DRS.MigrationThreshold.5");
                // Other values are reported through VpxDebug.Assert and fall back to the number
                // itself; for example, 7 gives "7".
                default:
                    VpxDebug.Assert( false, "Invalid MigrationThreshold value");
                    return n.ToString();
            }
        }

        private void AddSummaryItem(ListView listView, string text1, string text2)
        {
            ListViewItem item = new ListViewItem(text1);
            item.SubItems.Add(text2);
            listView.Items.Add(item);
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container, which may be null, is released here before the base
			// cleanup runs.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DRSPg));
            this.mAutomationLevelGroupBox = new System.Windows.Forms.GroupBox();
            this.mStaticMigrationThresholdDetails = new System.Windows.Forms.Label();
            this.staticAggressive = new System.Windows.Forms.Label();
            this.staticConservative = new System.Windows.Forms.Label();
            this.mMigrationThresholdTrackBar = new System.Windows.Forms.TrackBar();
            this.staticMigrationThreshold = new System.Windows.Forms.Label();
            this.staticFullyAutomatedDetails = new System.Windows.Forms.Label();
            this.mFullyAutomatedRadioButton = new System.Windows.Forms.RadioButton();
            this.staticPartiallyAutomatedDetails = new System.Windows.Forms.Label();
            this.mPartiallyAutomatedRadioButton = new System.Windows.Forms.RadioButton();
            this.staticFullyManualDetails = new System.Windows.Forms.Label();
            this.mFullyManualRadioButton = new System.Windows.Forms.RadioButton();
            this.mAutomationLevelGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mMigrationThresholdTrackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // mAutomationLevelGroupBox
            // 
            resources.ApplyResources(this.mAutomationLevelGroupBox, "mAutomationLevelGroupBox");
            this.mAutomationLevelGroupBox.Controls.Add(this.mStaticMigrationThresholdDetails);
            this.mAutomationLevelGroupBox.Controls.Add(this.staticAggressive);
            this.mAutomationLevelGroupBox.Controls.Add(this.staticConservative);
            this.mAutomationLevelGroupBox.Controls.Add(this.mMigrationThresholdTrackBar);
            this.mAutomationLevelGroupBox.Controls.Add(this.staticMigrationThreshold);
            this.mAutomationLevelGroupBox.Controls.Add(this.staticFullyAutomatedDetails);
            this.mAutomationLevelGroupBox.Controls.Add(this.mFullyAutomatedRadioButton);
            this.mAutomationLevelGroupBox.Controls.Add(this.staticPartiallyAutomatedDetails);
            this.mAutomationLevelGroupBox.Controls.Add(this.mPartiallyAutomatedRadioButton);
            this.mAutomationLevelGroupBox.Controls.Add(this.staticFullyManualDetails);
            this.mAutomationLevelGroupBox.Controls.Add(this.mFullyManualRadioButton);
            this.mAutomationLevelGroupBox.Name = "mAutomationLevelGroupBox";
            this.mAutomationLevelGroupBox.TabStop = false;
            // 
            // mStaticMigrationThresholdDetails
            // 
            resources.ApplyResources(this.mStaticMigrationThresholdDetails, "mStaticMigrationThresholdDetails");
            this.mStaticMigrationThresholdDetails.Name = "mStaticMigrationThresholdDetails";
            // 
            // staticAggressive
            // 
            resources.ApplyResources(this.staticAggressive, "staticAggressive");
            this.staticAggressive.Name = "staticAggressive";
            // 
            // staticConservative
            // 
            resources.ApplyResources(this.staticConservative, "staticConservative");
            this.staticConservative.Name = "staticConservative";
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
            // staticMigrationThreshold
            // 
            resources.ApplyResources(this.staticMigrationThreshold, "staticMigrationThreshold");
            this.staticMigrationThreshold.Name = "staticMigrationThreshold";
            // 
            // staticFullyAutomatedDetails
            // 
            resources.ApplyResources(this.staticFullyAutomatedDetails, "staticFullyAutomatedDetails");
            this.staticFullyAutomatedDetails.Name = "staticFullyAutomatedDetails";
            // 
            // mFullyAutomatedRadioButton
            // 
            resources.ApplyResources(this.mFullyAutomatedRadioButton, "mFullyAutomatedRadioButton");
            this.mFullyAutomatedRadioButton.Name = "mFullyAutomatedRadioButton";
            this.mFullyAutomatedRadioButton.CheckedChanged += new System.EventHandler(this.mFullyAutomatedRadioButton_CheckedChanged);
            // 
            // staticPartiallyAutomatedDetails
            // 
            resources.ApplyResources(this.staticPartiallyAutomatedDetails, "staticPartiallyAutomatedDetails");
            this.staticPartiallyAutomatedDetails.Name = "staticPartiallyAutomatedDetails";
            // 
            // mPartiallyAutomatedRadioButton
            // 
            resources.ApplyResources(this.mPartiallyAutomatedRadioButton, "mPartiallyAutomatedRadioButton");
            this.mPartiallyAutomatedRadioButton.Name = "mPartiallyAutomatedRadioButton";
            // 
            // staticFullyManualDetails
            // 
            resources.ApplyResources(this.staticFullyManualDetails, "staticFullyManualDetails");
            this.staticFullyManualDetails.Name = "staticFullyManualDetails";
            // 
            // mFullyManualRadioButton
            // 
            resources.ApplyResources(this.mFullyManualRadioButton, "mFullyManualRadioButton");
            this.mFullyManualRadioButton.Name = "mFullyManualRadioButton";
            // 
            // DRSPg
            // 
            this.Controls.Add(this.mAutomationLevelGroupBox);
            resources.ApplyResources(this, "$this");
            this.Name = "DRSPg";
            this.mAutomationLevelGroupBox.ResumeLayout(false);
            this.mAutomationLevelGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mMigrationThresholdTrackBar)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        private void mFullyAutomatedRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // The track bar is usable only in fully automated mode. Disabling it keeps its value
            // and VmotionRate unchanged.
            mMigrationThresholdTrackBar.Enabled = mFullyAutomatedRadioButton.Checked;
        }
	}
}
