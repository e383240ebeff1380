/*
 * Wizard page that collects the new cluster's name in a text box and its inventory location in a
 * navigation tree. Once the VI service is available, the tree is filled from the inventory root.
 * The page's summary entry pairs the page title with the selected tree node's text. Validation
 * never blocks the wizard, and the name is read and written through the ClusterName property.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using VpxClientCommon;
using VpxClientCommon.WizardFramework;
using VpxClientCommon.Util;
using EvteTo.CustomControls;
using VpxClient.Common.Localization;

// Vmomi

using QuabeVia;

namespace VpxClient.Cluster.NewClusterWizard
{
    public class NameAndLocationPg : TocWzPage
    {
        #region Member Variables
        private System.Windows.Forms.GroupBox mClusterNameGroupBox;
        private System.Windows.Forms.Label staticClulsterName;
        private System.Windows.Forms.TextBox mClusterNameTextBox;
        private System.Windows.Forms.GroupBox mClusterLocationGroupBox;
        private System.Windows.Forms.Label staticLocationDetails;
        private NavView mNavView;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        NewClusterWizard mParent;
        #endregion

        #region Properties
        /// <summary>
        /// Reads and writes the text box directly, so the value is exactly what was typed:
        /// untrimmed and possibly empty.
        /// </summary>
        public string ClusterName
        {
            get
            {
                return this.mClusterNameTextBox.Text;
            }
            set
            {
                this.mClusterNameTextBox.Text = value;
            }
        }
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public NameAndLocationPg()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

		/// <summary>
		/// Used by the wizard: it keeps the parent as a NewClusterWizard and loads the localized
		/// title, subtitle and table-of-contents entry.
		/// </summary>
		public NameAndLocationPg(TocWizard parent):base(parent)
			{
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();

                mParent = (NewClusterWizard)parent;

                // Setting up default text for title, subtitle and toc entry.
                mGroupDepth = 0;
                mTitle = Resource.GetString("NewClusterWizard.NameAndLocation.Title");
                mSubtitle = Resource.GetString("NewClusterWizard.NameAndLocation.SubTitle");
                mTocEntry = Resource.GetString("NewClusterWizard.NameAndLocation.TOCentry");
				}

        protected override void InitWithVIService()
        {
           // Roots the location tree at the inventory root object of the connected service.
           mNavView.InitTree(Service.Inventory.Root.ManagedObject as Vmomi.ManagedEntity);
        }

        /// <summary>
        /// Always succeeds, so an empty name or an unchanged location does not stop the wizard on
        /// this page.
        /// </summary>
        public override PageValidationResult ValidateData()
        {
           return PageValidationResult.Success;
        }


		public override void AddSummaryItems(ListView list)
		{
			// Sets the summary label to the page title and the value to the selected node's
			// trimmed text, then delegates to the base page.
			this.mSummaryOption =mTitle;
			this.mSummaryValue = mNavView.SelectedNode.Text.Trim();
			base.AddSummaryItems (list);
		}

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// 
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Designer components are disposed only on an explicit dispose, not during
            // finalization.
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Designer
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
            this.mNavView.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.NoText;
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
            this.mNavView.SelectionOnlyMode = true;
            this.mNavView.Serializable = false;
            this.mNavView.ShowDomainSelector = false;
            this.mNavView.SlidingBtnText = "";
            this.mNavView.StyleEx = 0;
            this.mNavView.TabStyleButtons = false;
            this.mNavView.ToolbarProp = "";
            this.mNavView.TopSeparator = false;
            this.mNavView.TreeFilter = VpxClientCommon.TreeFilters.All;
            this.mNavView.TreeStyle = VpxClientCommon.TreeStyles.Unspecified;
            this.mNavView.ViewID = EvteTo.CustomControls.ViewID.VM;
            this.mNavView.ViewType = EvteTo.CustomControls.ViewType.ParentChildColumns;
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
		#endregion
		#endregion
	}
}
