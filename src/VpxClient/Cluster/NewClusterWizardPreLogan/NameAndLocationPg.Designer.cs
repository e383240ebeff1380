namespace VpxClient.Cluster.NewClusterWizardPreLogan
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.ComponentModel;

    using VpxClient.Common.Localization;
    using VpxClientCommon.WizardFramework;
    using VpxClientCommon;
    using EvteTo.CustomControls;
    using QuabeVia;
    using QuabeVia.Utils;
    using VpxClient.Common.Util;

    public class NameAndLocationPg : TocWzPage
    {
        private GroupBox mClusterNameGroupBox;
        private Label staticClulsterName;
        private TextBox mClusterNameTextBox;
        private GroupBox mClusterLocationGroupBox;
        private Label staticLocationDetails;
        public string ClusterName
        {
            get { return mClusterNameTextBox.Text; }
            set { mClusterNameTextBox.Text = value; }
        }

        private IContainer components;
        private NavView mNavView;
        private NewClusterWizard mParent;

        public NameAndLocationPg()
            : base()
        {
            InitializeComponent();
        }

        public NameAndLocationPg(TocWizard parent)
            : base(parent)
        {
            InitializeComponent();
            mParent = (NewClusterWizard)parent;

            mGroupDepth = 0;

            mTitle = Resource.GetString("NewClusterWizard.NameAndLocation.Title");
            mSubtitle = Resource.GetString("NewClusterWizard.NameAndLocation.SubTitle");
            mTocEntry = Resource.GetString("NewClusterWizard.NameAndLocation.TOCentry");
        }

        #region Page Overrides
        protected override void InitWithVIService()
        {
            mNavView.InitTree(Service.Inventory.Root.ManagedObject as Vmomi.ManagedEntity);
        }

        public override PageValidationResult ValidateData()
        {
            return PageValidationResult.Success;
        }

        public override void AddSummaryItems(ListView list)
        {
            mSummaryOption = mTitle;
            mSummaryValue = mNavView.SelectedNode.Text.Trim();

            base.AddSummaryItems(list);
        }
        #endregion Page Overrides

        #region Component Overrides
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NameAndLocationPg));
            this.mClusterNameGroupBox = new System.Windows.Forms.GroupBox();
            this.mClusterNameTextBox = new System.Windows.Forms.TextBox();
            this.staticClulsterName = new System.Windows.Forms.Label();
            this.mClusterLocationGroupBox = new System.Windows.Forms.GroupBox();
            this.mNavView = new VpxClientCommon.NavView();
            this.staticLocationDetails = new System.Windows.Forms.Label();
            this.mClusterNameGroupBox.SuspendLayout();
            this.mClusterLocationGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // mClusterNameGroupBox
            // 
            this.mClusterNameGroupBox.Controls.Add(this.mClusterNameTextBox);
            this.mClusterNameGroupBox.Controls.Add(this.staticClulsterName);
            resources.ApplyResources(this.mClusterNameGroupBox, "mClusterNameGroupBox");
            this.mClusterNameGroupBox.Name = "mClusterNameGroupBox";
            this.mClusterNameGroupBox.TabStop = false;
            // 
            // mClusterNameTextBox
            // 
            resources.ApplyResources(this.mClusterNameTextBox, "mClusterNameTextBox");
            this.mClusterNameTextBox.Name = "mClusterNameTextBox";
            // 
            // staticClulsterName
            // 
            resources.ApplyResources(this.staticClulsterName, "staticClulsterName");
            this.staticClulsterName.Name = "staticClulsterName";
            // 
            // mClusterLocationGroupBox
            // 
            this.mClusterLocationGroupBox.Controls.Add(this.mNavView);
            this.mClusterLocationGroupBox.Controls.Add(this.staticLocationDetails);
            resources.ApplyResources(this.mClusterLocationGroupBox, "mClusterLocationGroupBox");
            this.mClusterLocationGroupBox.Name = "mClusterLocationGroupBox";
            this.mClusterLocationGroupBox.TabStop = false;
            // 
            // mNavView
            // 
            this.mNavView.Active = false;
            this.mNavView.AutoArrangeButtons = false;
            this.mNavView.BackColor = System.Drawing.SystemColors.Control;
            this.mNavView.Behavior = VpxClientCommon.Options.None;
            this.mNavView.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.mNavView.BottomSeparator = false;
            this.mNavView.ButtonsStartPosition = new System.Drawing.Point(4, 6);
            this.mNavView.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.None;
            this.mNavView.CanHideToolbar = true;
            this.mNavView.CanShowButtonsTextOptions = true;
            this.mNavView.CanShowVMs = true;
            this.mNavView.ControlIndex = 0;
            this.mNavView.DockPaddingExtend = 6;
            this.mNavView.GapBetweenButtons = 4;
            this.mNavView.HasBorder = false;
            this.mNavView.InsertControl = false;
            this.mNavView.LeftSeparator = false;
            resources.ApplyResources(this.mNavView, "mNavView");
            this.mNavView.Name = "mNavView";
            this.mNavView.RightSeparator = false;
            this.mNavView.SelectedObject = null;
            this.mNavView.SelectionOnlyMode = false;
            this.mNavView.Serializable = false;
            this.mNavView.ShowDomainSelector = false;
            this.mNavView.SlidingBtnText = "";
            this.mNavView.StyleEx = ((long)(0));
            this.mNavView.TabStyleButtons = false;
            this.mNavView.ToolbarProp = "";
            this.mNavView.TopSeparator = false;
            this.mNavView.TreeFilter = VpxClientCommon.TreeFilters.HostSystems | VpxClientCommon.TreeFilters.ComputeResources;
            this.mNavView.TreeStyle = VpxClientCommon.TreeStyles.Unspecified;
            this.mNavView.ViewID = EvteTo.CustomControls.ViewID.NONE;
            this.mNavView.ViewType = EvteTo.CustomControls.ViewType.Navigation;
            // 
            // staticLocationDetails
            // 
            resources.ApplyResources(this.staticLocationDetails, "staticLocationDetails");
            this.staticLocationDetails.Name = "staticLocationDetails";
            // 
            // NameAndLocationPg
            // 
            this.Controls.Add(this.mClusterLocationGroupBox);
            this.Controls.Add(this.mClusterNameGroupBox);
            resources.ApplyResources(this, "$this");
            this.Name = "NameAndLocationPg";
            this.mClusterNameGroupBox.ResumeLayout(false);
            this.mClusterNameGroupBox.PerformLayout();
            this.mClusterLocationGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion Component Designer generated code
    }


}
