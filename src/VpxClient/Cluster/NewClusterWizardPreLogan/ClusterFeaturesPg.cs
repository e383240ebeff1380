/*
 * Collects a cluster name and two feature switches for a new-cluster wizard, and writes the
 * switches into the owning wizard's cluster data and table of contents. OnLoad turns Next off, and
 * the name box's text handler turns it back on only for non-blank text, keeping that text for
 * OnActivate to restore. OnActivate pushes the checkbox state to the wizard and then sets
 * mIsActivated, and ValidateData clears it. Checkbox changes therefore reach the cluster's DRS and
 * HA config only between those two calls, while the table of contents follows every change.
 */
using System;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;
using EvteTo.Vim;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClientCommon.WizardFramework;
using VpxClient.Cluster;

namespace VpxClient.Cluster.NewClusterWizardPreLogan
{
	/// <summary>
	/// Wizard page for the cluster name and the cluster features.
	/// </summary>
	public class ClusterFeaturesPg : TocWzPage
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label mStaticDetails;
		private System.Windows.Forms.GroupBox mClusterFeaturesGroupBox;
		private System.Windows.Forms.CheckBox mDistributedWorkloadManagementCheckBox;
		private System.Windows.Forms.Label mStaticDWMDetails;
		private System.Windows.Forms.CheckBox mHighAvailabilityCheckBox;
		private System.Windows.Forms.Label mStaticHADetails;
		private System.Windows.Forms.GroupBox mClusterNameGroupBox;
		private System.Windows.Forms.TextBox mTextClusterName;
		private NewClusterWizard mParent;
		private System.Windows.Forms.Label mStaticHAWarningLabel;
		/// <summary>
		/// True only from the end of OnActivate until ValidateData; the checkbox handlers write
		/// cluster config only while it is set.
		/// </summary>
		private bool mIsActivated = false;
		/// <summary>
		/// Holds the last non-blank name. If the box was cleared to "" after "abc" was typed,
		/// OnActivate puts "abc" back.
		/// </summary>
		private string mClusterName = "";

		/// <summary>
		/// Builds the controls only. mParent stays unset and no checkbox handlers are attached, so
		/// the members that reach mParent need the other constructor.
		/// </summary>
		public ClusterFeaturesPg()
		{
			InitializeComponent();
		}

		public ClusterFeaturesPg(VpxClientCommon.WizardFramework.TocWizard parent)
			: base(parent)
		{
			InitializeComponent();
			VpxClient.Common.Util.Helper.SetMaxLength(mTextClusterName);

			// The cast throws InvalidCastException unless the wizard is a NewClusterWizard.
			mParent = (NewClusterWizard)parent;
			
			mGroupDepth = 0;
			mTitle = Resource.GetString("NewClusterWizard.ClusterFeatures.Title");
			mSubtitle = Resource.GetString("NewClusterWizard.ClusterFeatures.SubTitle");
			mTocEntry = Resource.GetString("NewClusterWizard.ClusterFeatures.TOCentry");

			mStaticDWMDetails.Text = Resource.GetString("Cluster.Drs.Description");
			
			
			// These handlers are attached after InitializeComponent, so Checked values applied
			// from resources there raise no handler and write no config.
			mDistributedWorkloadManagementCheckBox.CheckedChanged += new System.EventHandler(this.mDistributedWorkloadManagementCheckBox_CheckedChanged);
			mHighAvailabilityCheckBox.CheckedChanged += new System.EventHandler(this.mHighAvailabilityCheckBox_CheckedChanged);
		}
		/// <summary>
		/// The name of the cluster.
		/// </summary>
		public string ClusterName
		{
			get
			{
				// Returns the untrimmed text, while the summary row shows it trimmed.
				return mTextClusterName.Text;
			}
		}
	
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            
            mWizard.NextEnabled = false;
        }
        
        public override void OnActivate()
		{
			
			// Setting Text raises TextChanged when the value differs, which recomputes
			// NextEnabled.
			mTextClusterName.Text = mClusterName;
			mTextClusterName.Focus();
			mTextClusterName.Select();
			mTextClusterName.SelectionStart = 0;
			mTextClusterName.SelectionLength = 0;

			UpdateTOC();
			// Set last, so the UpdateTOC call above cannot write config through the checkbox
			// handlers.
			mIsActivated = true;
		}

		protected void UpdateTOC()
		{
			mParent.ChangeClusterFeatures(mDistributedWorkloadManagementCheckBox.Checked, mHighAvailabilityCheckBox.Checked);
		}
		
		public override PageValidationResult ValidateData()
		{
			// Leaving the page stops checkbox changes from writing cluster config until the next
			// OnActivate; this page never fails validation.
			mIsActivated  = false;
			return PageValidationResult.Success;
		}

		public override void AddSummaryItems(    ListView listView )
		{
			AddSummaryItem(listView, Resource.GetString("NewClusterWizard.ClusterFeaturesPg.Clustername"), mTextClusterName.Text.Trim());
			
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClusterFeaturesPg));
            this.mStaticDetails = new System.Windows.Forms.Label();
            this.mClusterFeaturesGroupBox = new System.Windows.Forms.GroupBox();
            this.mStaticHAWarningLabel = new System.Windows.Forms.Label();
            this.mStaticHADetails = new System.Windows.Forms.Label();
            this.mHighAvailabilityCheckBox = new System.Windows.Forms.CheckBox();
            this.mStaticDWMDetails = new System.Windows.Forms.Label();
            this.mDistributedWorkloadManagementCheckBox = new System.Windows.Forms.CheckBox();
            this.mClusterNameGroupBox = new System.Windows.Forms.GroupBox();
            this.mTextClusterName = new System.Windows.Forms.TextBox();
            this.mClusterFeaturesGroupBox.SuspendLayout();
            this.mClusterNameGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // mStaticDetails
            // 
            resources.ApplyResources(this.mStaticDetails, "mStaticDetails");
            this.mStaticDetails.Name = "mStaticDetails";
            // 
            // mClusterFeaturesGroupBox
            // 
            resources.ApplyResources(this.mClusterFeaturesGroupBox, "mClusterFeaturesGroupBox");
            this.mClusterFeaturesGroupBox.Controls.Add(this.mStaticHAWarningLabel);
            this.mClusterFeaturesGroupBox.Controls.Add(this.mStaticHADetails);
            this.mClusterFeaturesGroupBox.Controls.Add(this.mHighAvailabilityCheckBox);
            this.mClusterFeaturesGroupBox.Controls.Add(this.mStaticDWMDetails);
            this.mClusterFeaturesGroupBox.Controls.Add(this.mDistributedWorkloadManagementCheckBox);
            this.mClusterFeaturesGroupBox.Controls.Add(this.mStaticDetails);
            this.mClusterFeaturesGroupBox.Name = "mClusterFeaturesGroupBox";
            this.mClusterFeaturesGroupBox.TabStop = false;
            // 
            // mStaticHAWarningLabel
            // 
            resources.ApplyResources(this.mStaticHAWarningLabel, "mStaticHAWarningLabel");
            this.mStaticHAWarningLabel.Name = "mStaticHAWarningLabel";
            // 
            // mStaticHADetails
            // 
            resources.ApplyResources(this.mStaticHADetails, "mStaticHADetails");
            this.mStaticHADetails.Name = "mStaticHADetails";
            // 
            // mHighAvailabilityCheckBox
            // 
            resources.ApplyResources(this.mHighAvailabilityCheckBox, "mHighAvailabilityCheckBox");
            this.mHighAvailabilityCheckBox.Name = "mHighAvailabilityCheckBox";
            // 
            // mStaticDWMDetails
            // 
            resources.ApplyResources(this.mStaticDWMDetails, "mStaticDWMDetails");
            this.mStaticDWMDetails.Name = "mStaticDWMDetails";
            // 
            // mDistributedWorkloadManagementCheckBox
            // 
            resources.ApplyResources(this.mDistributedWorkloadManagementCheckBox, "mDistributedWorkloadManagementCheckBox");
            this.mDistributedWorkloadManagementCheckBox.Name = "mDistributedWorkloadManagementCheckBox";
            // 
            // mClusterNameGroupBox
            // 
            resources.ApplyResources(this.mClusterNameGroupBox, "mClusterNameGroupBox");
            this.mClusterNameGroupBox.Controls.Add(this.mTextClusterName);
            this.mClusterNameGroupBox.Name = "mClusterNameGroupBox";
            this.mClusterNameGroupBox.TabStop = false;
            // 
            // mTextClusterName
            // 
            resources.ApplyResources(this.mTextClusterName, "mTextClusterName");
            this.mTextClusterName.Name = "mTextClusterName";
            this.mTextClusterName.TextChanged += new System.EventHandler(this.mTextClusterName_TextChanged);
            // 
            // ClusterFeaturesPg
            // 
            this.Controls.Add(this.mClusterNameGroupBox);
            this.Controls.Add(this.mClusterFeaturesGroupBox);
            resources.ApplyResources(this, "$this");
            this.Name = "ClusterFeaturesPg";
            this.mClusterFeaturesGroupBox.ResumeLayout(false);
            this.mClusterNameGroupBox.ResumeLayout(false);
            this.mClusterNameGroupBox.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		private void mDistributedWorkloadManagementCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// do not want to update the drs config info when this method gets executed
			// when management server closes the connection and the checkboxes get unchecked
			if ( mIsActivated == true)
			{
				// update cluster data
				
				mParent.Cluster.DrsConfig.Enabled = mDistributedWorkloadManagementCheckBox.Checked;
			}

			// Runs even when not activated, so the table of contents tracks every checkbox change.
			UpdateTOC();
		}

		private void mHighAvailabilityCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// do not want to update the drs config info when this method gets executed
			// when management server closes the connection and the checkboxes get unchecked
			if ( mIsActivated == true)
			{
				// update cluster data
				mParent.Cluster.DasConfig.Enabled = mHighAvailabilityCheckBox.Checked;
			}

			UpdateTOC();
		}
        
        private void mTextClusterName_TextChanged(object sender, System.EventArgs e)
        {
            // Whitespace-only text such as "  " counts as blank: Next goes off and mClusterName
            // keeps its previous value.
            if (mTextClusterName.Text.Trim() == "")
            {
                mWizard.NextEnabled = false;
            }
 			else
			{
				mClusterName = mTextClusterName.Text;
				mWizard.NextEnabled = true;
			}
        }
	}
}
