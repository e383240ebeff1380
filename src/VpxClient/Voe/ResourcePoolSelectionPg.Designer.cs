using VpxClientCommon.WizardFramework;
using VpxClientCommon;
using VpxClientGraphics;
using VpxClientCommon.Util;
using VpxClient.Common.Localization;

namespace VpxClient.Voe {
public partial class ResourcePoolSelectionPg : TocWzPage {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

   #region Windows Form Designer generated code
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResourcePoolSelectionPg));
        this.mDescriptionLabel = new System.Windows.Forms.Label();
        this.mResourceTree = new VpxClientCommon.NavView();
        this.mLabelCompatibility = new System.Windows.Forms.Label();
        this.mSplitContainer = new System.Windows.Forms.SplitContainer();
        this.mMigrationCompatibilityUserControl = new VpxClient.VMMigration.MigrationCompatibilityUserControl();
        this.mSplitContainer.Panel1.SuspendLayout();
        this.mSplitContainer.Panel2.SuspendLayout();
        this.mSplitContainer.SuspendLayout();
        this.SuspendLayout();
        // 
        // mDescriptionLabel
        // 
        resources.ApplyResources(this.mDescriptionLabel, "mDescriptionLabel");
        this.mDescriptionLabel.Name = "mDescriptionLabel";
        // 
        // mResourceTree
        // 
        this.mResourceTree.Active = false;
        resources.ApplyResources(this.mResourceTree, "mResourceTree");
        this.mResourceTree.AutoArrangeButtons = false;
        this.mResourceTree.BackColor = System.Drawing.SystemColors.Control;
        this.mResourceTree.Behavior = VpxClientCommon.Options.None;
        this.mResourceTree.BorderColor = System.Drawing.SystemColors.ControlDark;
        this.mResourceTree.BottomSeparator = false;
        this.mResourceTree.ButtonsStartPosition = new System.Drawing.Point(4, 6);
        this.mResourceTree.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.ImageBeforText;
        this.mResourceTree.CanHideToolbar = true;
        this.mResourceTree.CanShowButtonsTextOptions = true;
        this.mResourceTree.CanShowVMs = true;
        this.mResourceTree.Content = this.mResourceTree;
        this.mResourceTree.ControlIndex = 0;
        this.mResourceTree.DockPaddingExtend = 6;
        this.mResourceTree.GapBetweenButtons = 4;
        this.mResourceTree.HasBorder = false;
        this.mResourceTree.InsertControl = false;
        this.mResourceTree.LeftSeparator = false;
        this.mResourceTree.Name = "mResourceTree";
        this.mResourceTree.Owner = null;
        this.mResourceTree.RightSeparator = false;
        this.mResourceTree.SelectedObject = null;
        this.mResourceTree.SelectionOnlyMode = true;
        this.mResourceTree.Serializable = false;
        this.mResourceTree.ShowDomainSelector = false;
        this.mResourceTree.SlidingBtnText = "";
        this.mResourceTree.StyleEx = ((long)(0));
        this.mResourceTree.TabStyleButtons = false;
        this.mResourceTree.ToolbarProp = "";
        this.mResourceTree.TopSeparator = false;
        this.mResourceTree.TreeFilter = VpxClientCommon.TreeFilters.All;
        this.mResourceTree.TreeStyle = VpxClientCommon.TreeStyles.Physical;
        this.mResourceTree.ViewID = EvteTo.CustomControls.ViewID.Tree;
        this.mResourceTree.ViewType = EvteTo.CustomControls.ViewType.Normal;
        this.mResourceTree.VimContext = null;
        this.mResourceTree.SelectionChanged += new VpxClientCommon.SelectionChangedEventHandler(this.mResourceTree_SelectionChanged);
        // 
        // mLabelCompatibility
        // 
        resources.ApplyResources(this.mLabelCompatibility, "mLabelCompatibility");
        this.mLabelCompatibility.Name = "mLabelCompatibility";
        // 
        // mSplitContainer
        // 
        resources.ApplyResources(this.mSplitContainer, "mSplitContainer");
        this.mSplitContainer.Name = "mSplitContainer";
        // 
        // mSplitContainer.Panel1
        // 
        this.mSplitContainer.Panel1.Controls.Add(this.mDescriptionLabel);
        this.mSplitContainer.Panel1.Controls.Add(this.mResourceTree);
        // 
        // mSplitContainer.Panel2
        // 
        this.mSplitContainer.Panel2.Controls.Add(this.mLabelCompatibility);
        this.mSplitContainer.Panel2.Controls.Add(this.mMigrationCompatibilityUserControl);
        // 
        // mMigrationCompatibilityUserControl
        // 
        resources.ApplyResources(this.mMigrationCompatibilityUserControl, "mMigrationCompatibilityUserControl");
        this.mMigrationCompatibilityUserControl.Name = "mMigrationCompatibilityUserControl";
        this.mMigrationCompatibilityUserControl.TabStop = false;
        // 
        // ResourcePoolSelectionPg
        // 
        this.Controls.Add(this.mSplitContainer);
        this.Name = "ResourcePoolSelectionPg";
        resources.ApplyResources(this, "$this");
        this.mSplitContainer.Panel1.ResumeLayout(false);
        this.mSplitContainer.Panel1.PerformLayout();
        this.mSplitContainer.Panel2.ResumeLayout(false);
        this.mSplitContainer.ResumeLayout(false);
        this.ResumeLayout(false);

    }
    private System.Windows.Forms.SplitContainer mSplitContainer;
    private System.Windows.Forms.Label mDescriptionLabel;
    private VpxClientCommon.NavView mResourceTree;
    private VpxClient.VMMigration.MigrationCompatibilityUserControl mMigrationCompatibilityUserControl;
    private System.Windows.Forms.Label mLabelCompatibility;

    #endregion
}
}
