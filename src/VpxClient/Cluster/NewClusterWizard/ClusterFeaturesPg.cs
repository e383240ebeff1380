/*
 * A wizard page that collects the new cluster's name and two feature choices (distributed workload
 * management and high availability). Next stays disabled from load until the name box holds
 * non-blank text, and each non-blank edit is cached so OnActivate can put it back. Every checkbox
 * change reports both states to the wizard through UpdateTOC, and the workload box also writes the
 * wizard's Cluster.DrsConfig.Enabled, but only while mIsActivated is true. ValidateData rejects a
 * name already used by a cluster in the wizard's target folder. Attach binds an external HA
 * editor's enable setting to the HA checkbox.
 */
namespace VpxClient.Cluster.NewClusterWizard
{
   using System;
   using System.ComponentModel;
   using System.Text;
   using System.Windows.Forms;

   using VpxClient.Cluster.ClusterProperties.DAS;
   using VpxClientCommon.WizardFramework;
   using System.Resources;
   using Vim = Vmomi; 


   /// <summary>
   /// The wizard page used for setting selecting what cluster features to be configured.
   /// </summary>
   [ToolboxItem(false)]
   public class ClusterFeaturesPg: TocWzPage
   {
      #region Instance Variables

      private System.ComponentModel.IContainer components          = null;
      private System.Windows.Forms.Label mStaticDetails;
      private System.Windows.Forms.GroupBox mClusterFeaturesGroupBox;
      private System.Windows.Forms.CheckBox mDistributedWorkloadManagementCheckBox;
      private System.Windows.Forms.Label mStaticDWMDetails;
      private System.Windows.Forms.CheckBox mHighAvailabilityCheckBox;
      private System.Windows.Forms.Label mStaticHADetails;
      private System.Windows.Forms.GroupBox mClusterNameGroupBox;
      private System.Windows.Forms.TextBox mTextClusterName;
      private NewClusterWizard mParent;
      /// <summary>
      /// Last non-blank name typed; blank or whitespace-only edits never overwrite it.
      /// </summary>
      private string mClusterName                                  = "";
      /// <summary>
      /// Gates writes to DrsConfig: set true by OnActivate and by a failed validation, cleared by a
      /// successful one.
      /// </summary>
      private bool mIsActivated                                    = false;
      private VpxClient.Common.ControlBinding.ControlBinder mControlBinder = new VpxClient.Common.ControlBinding.ControlBinder();

      #endregion Instance Variables

      #region Constructors

      /// <summary>
      /// Default constructor.
      /// </summary>
      public ClusterFeaturesPg()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Constructor.
      /// </summary>
      /// <param name="parent">Parent wizard.</param>
      public ClusterFeaturesPg(TocWizard parent) :  base (parent)
      {
         InitializeComponent();
         VpxClient.Common.Util.Helper.SetMaxLength(mTextClusterName);

         this.mParent = (NewClusterWizard) parent;

         mGroupDepth = 0;
         mTitle = VpxClient.Common.Localization.Resource.GetString("NewClusterWizard.ClusterFeatures.Title");
         mSubtitle = VpxClient.Common.Localization.Resource.GetString("NewClusterWizard.ClusterFeatures.SubTitle");
         mTocEntry = VpxClient.Common.Localization.Resource.GetString("NewClusterWizard.ClusterFeatures.TOCentry");

         mStaticDWMDetails.Text = VpxClient.Common.Localization.Resource.GetString("Cluster.Drs.Description");
         mStaticHADetails.Text = VpxClient.Common.Localization.Resource.GetString("Cluster.Das.Description"); 

         // Handlers are attached after InitializeComponent, so any checked state applied from
         // resources there raises no events.
         mDistributedWorkloadManagementCheckBox.CheckedChanged += new EventHandler(
            mDistributedWorkloadManagementCheckBox_CheckedChanged);
         mHighAvailabilityCheckBox.CheckedChanged += new EventHandler(
            mHighAvailabilityCheckBox_CheckedChanged);

         

      }

      #endregion Constructors

      #region Public Properties

      /// <summary>
      /// The cluster name.
      /// </summary>
      public string ClusterName
      {
         // Returns the live, untrimmed box text rather than the cached mClusterName.
         get {return mTextClusterName.Text;}
      }
      #endregion Public Properties

      #region Event Overrides
      protected override void OnLoad(EventArgs e)
      {
         base.OnLoad (e);
         // Next stays off until mTextClusterName_TextChanged sees non-blank text.
         mWizard.NextEnabled = (false);
      }

      /// <summary>
      /// Receives notification that the page is being activated.
      /// </summary>
      public override void OnActivate()
      {
         // Setting Text raises TextChanged only when the value differs, which then re-evaluates
         // whether Next is enabled.
         mTextClusterName.Text = mClusterName;

         mTextClusterName.Focus();
         mTextClusterName.Select();
         // Leaves the caret at the start with nothing selected.
         mTextClusterName.SelectionStart = 0;
         mTextClusterName.SelectionLength = 0;

         // Pushes the current checkbox states to the wizard so its feature pages match the boxes
         // when this page is re-entered.
         UpdateTOC();

         // Set last, so only checkbox changes made after activation reach DrsConfig.
         mIsActivated = true;
      }

      #endregion Event Overrides

      #region Public Methods

      public void Attach(IClusterDasEditor editor)
      {
         mControlBinder.Bind(editor.EnableService, mHighAvailabilityCheckBox);
      }

      /// <summary>
      /// Refreshes the tree with the cluster feature changes.
      /// </summary>
      protected void UpdateTOC()
      {
         // Both states are sent on every change, so the wizard never depends on the order the
         // boxes were toggled.
         mParent.ChangeClusterFeatures(mDistributedWorkloadManagementCheckBox.Checked,
                 mHighAvailabilityCheckBox.Checked);
      }

      /// <summary>
      /// Method to validate the page before moving towards next page..
      /// </summary>
      /// <returns>true, if the data is Valid, else false.</returns>
      public override PageValidationResult ValidateData()
      {
         // Filled by ValidateEntityName with the message shown when the name is rejected.
         string errMsg = string.Empty;
         // Don't allow to create two cluster with same name
         if (!VpxClientCommon.Util.Helper.ValidateEntityName(mTextClusterName.Text, typeof(Vim.ClusterComputeResource), 
            null, mParent.TargetFolder, ref errMsg))
         {
            VpxClientCommon.Util.Dialogs.ShowError(errMsg);
            // Stays true so workload toggles keep updating DrsConfig while the user corrects the
            // name.
            mIsActivated = true;
            return PageValidationResult.Failure;
         }

         // After a successful validation, toggles update only the table of contents until
         // OnActivate runs again.
         mIsActivated = false;
         return PageValidationResult.Success;
      }

      public override void  AddSummaryItems(ListView listView)
      {
         // Adds one row holding the trimmed name and does not call the base method, so no
         // page-title row is added.
         AddSummaryItem(listView, 
            VpxClient.Common.Localization.Resource.GetString("NewClusterWizard.ClusterFeaturesPg.Clustername"),
               mTextClusterName.Text.Trim());
      }

      private void AddSummaryItem(ListView listView, string text1, string text2)
      {
         // text1 fills the first column and text2 the first subitem, giving a two-column row.
         ListViewItem curItem = new ListViewItem(text1);
         curItem.SubItems.Add(text2);
         listView.Items.Add(curItem);
      }
      #endregion Public Methods

      #region Instance Methods

      /// <summary>
      /// Clean up any resources being used (including disposing of child controls).
      /// </summary>
      /// <param name="disposing"></param>
      protected override void Dispose(bool disposing)
      {
         if(disposing)
         {
            if(components != null)
            {
               components.Dispose();
            }
         }
            
         base.Dispose(disposing);
      }

      #region InitializeComponent
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         ComponentResourceManager resources = new ComponentResourceManager(typeof(ClusterFeaturesPg));
         this.mStaticDetails = new System.Windows.Forms.Label();
         this.mClusterFeaturesGroupBox = new System.Windows.Forms.GroupBox();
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
         this.mClusterFeaturesGroupBox.Controls.Add(this.mStaticHADetails);
         this.mClusterFeaturesGroupBox.Controls.Add(this.mHighAvailabilityCheckBox);
         this.mClusterFeaturesGroupBox.Controls.Add(this.mStaticDWMDetails);
         this.mClusterFeaturesGroupBox.Controls.Add(this.mDistributedWorkloadManagementCheckBox);
         this.mClusterFeaturesGroupBox.Controls.Add(this.mStaticDetails);
         this.mClusterFeaturesGroupBox.Name = "mClusterFeaturesGroupBox";
         this.mClusterFeaturesGroupBox.TabStop = false;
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
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.mClusterNameGroupBox);
         this.Controls.Add(this.mClusterFeaturesGroupBox);
         this.Name = "ClusterFeaturesPg";
         this.mClusterFeaturesGroupBox.ResumeLayout(false);
         this.mClusterNameGroupBox.ResumeLayout(false);
         this.mClusterNameGroupBox.PerformLayout();
         this.ResumeLayout(false);

      }
      #endregion

      private void mDistributedWorkloadManagementCheckBox_CheckedChanged(
         object sender, EventArgs e)
      {
         if (mIsActivated)
         {
            // Example: a toggle that happens before the first OnActivate, or after a successful
            // validation, leaves DrsConfig unchanged and only calls UpdateTOC.
            mParent.Cluster.DrsConfig.Enabled = mDistributedWorkloadManagementCheckBox.Checked;
         }
         UpdateTOC();
      }

      private void mHighAvailabilityCheckBox_CheckedChanged(object sender, EventArgs e)
      {
         UpdateTOC();
      }

      private void mTextClusterName_TextChanged(object sender, EventArgs e)
      {
         // check if we've got some valid text for the cluster
         // name
         if(mTextClusterName.Text.Trim() == "")
         {
            mWizard.NextEnabled = (false);
         }
         else
         {
            mClusterName = mTextClusterName.Text;
            mWizard.NextEnabled = (true);
         }
      }
      #endregion Instance Methods
   }

}
