/*
 * Shows one checkbox selector per port policy category on the wizard's first page and publishes
 * the checked titles to the wizard. The page starts behind a loading panel; the wizard's
 * switch-data callback calls LoadCategories, which adds the selectors the switch's support flags
 * allow and then reveals them. Each checkbox change and each activation of the page recomputes the
 * selection, stores it in the wizard's SelectedPolicyCategories and enables Next only while at
 * least one category is checked. The summary lists the same titles in reverse order.
 */
using System;
using System.Collections.Specialized;

using VpxClient.Common.Localization;
using VpxClient.DVS.DVPortGroupCommon;
using VpxClientCommon.WizardFramework;

namespace VpxClient.DVS.DVPortGroupManageWizard {

    /// <summary>
    /// Dialog for modifying port-group policies
    /// </summary>
    public class SelectPolicyPage : TocWzPage {
        /// <summary>
        /// Null when the boss is not a ManagePortGroupWizard or the parameterless constructor is
        /// used; LoadCategories, OnActivate, AddSummaryItems and UpdatePageNextState dereference
        /// it.
        /// </summary>
        private readonly ManagePortGroupWizard mParent;

        #region Constructor

        // Maximum tab index for the selectors in the list
        private const int MAX_TAB_INDEX = 100;
        public SelectPolicyPage() {
            this.InitializeComponent();
        }

        public SelectPolicyPage(TocWizard myBoss)
            : base(myBoss) {

            this.InitializeComponent();
            this.mParent = myBoss as ManagePortGroupWizard;

            this.mTocEntry = Resource.GetString("DVPortGroupManageWizard.SelectPolicyPage.TOCEntry");
            this.mTitle = Resource.GetString("DVPortGroupManageWizard.SelectPolicyPage.Title");
            this.mSubtitle = Resource.GetString("DVPortGroupManageWizard.SelectPolicyPage.Subtitle");
            // The page stays behind the loading panel until LoadCategories has added the
            // selectors.
            this.SwitchLoadingPanel(true);
        }
        #endregion

        /// <summary>
        /// Main thread
        /// </summary>
        public void LoadCategories() {
            // Tab indexes count down from 100, one per selector; with all three optional
            // categories supported the eight selectors get 100 down to 93, and with none of them
            // the five get 100 down to 96. Security reuses the last value without decrementing.
            int tabIndex = SelectPolicyPage.MAX_TAB_INDEX;

            this.mPolicySelectorPanel.Controls.Add(new PolicyCategorySelector(PortPolicyCatalog.MiscellaneousTitle,
                PortPolicyCatalog.MiscellaneousDesc, tabIndex--, new EventHandler(this.OnSelectorChanged)));
            // Optional categories are added only when the wizard's support flags, set just before
            // this call, are true.
            if (this.mParent.IsNetFlowSupported) {
                this.mPolicySelectorPanel.Controls.Add(new PolicyCategorySelector(PortPolicyCatalog.MonitoringTitle,
                    PortPolicyCatalog.MonitoringDesc, tabIndex--, new EventHandler(this.OnSelectorChanged)));
            }
            if (this.mParent.IsCDPTSupported) {
                this.mPolicySelectorPanel.Controls.Add(new PolicyCategorySelector(PortPolicyCatalog.VMDirectPathTitle,
                    PortPolicyCatalog.VMDirectPathDesc, tabIndex--, new EventHandler(this.OnSelectorChanged)));
            }
            if (this.mParent.IsResAllocSupported) {
                this.mPolicySelectorPanel.Controls.Add(new PolicyCategorySelector(PortPolicyCatalog.NetworkIOControlTitle,
                    PortPolicyCatalog.NetworkIOControlDesc, tabIndex--, new EventHandler(this.OnSelectorChanged)));
            }
            this.mPolicySelectorPanel.Controls.Add(new PolicyCategorySelector(PortPolicyCatalog.TeamingTitle,
                PortPolicyCatalog.TeamingDesc, tabIndex--, new EventHandler(this.OnSelectorChanged)));
            this.mPolicySelectorPanel.Controls.Add(new PolicyCategorySelector(PortPolicyCatalog.VLANTitle,
                PortPolicyCatalog.VLANDesc, tabIndex--, new EventHandler(this.OnSelectorChanged)));
            this.mPolicySelectorPanel.Controls.Add(new PolicyCategorySelector(PortPolicyCatalog.ShapingTitle,
                PortPolicyCatalog.ShapingDesc, tabIndex--, new EventHandler(this.OnSelectorChanged)));
            this.mPolicySelectorPanel.Controls.Add(new PolicyCategorySelector(PortPolicyCatalog.SecurityTitle,
                PortPolicyCatalog.SecurityDesc, tabIndex, new EventHandler(this.OnSelectorChanged)));
            // Reveals the selectors only after all of them have been added.
            this.SwitchLoadingPanel(false);
        }

        /// <summary>
        /// Update the page when the the selector checking state changed
        /// </summary>
        private void OnSelectorChanged(object sender, EventArgs e) {
            this.UpdatePageNextState();
        }

        /// <summary>
        /// Invalidate next pages when the page is changed
        /// </summary>
        public override void OnActivate() {
            // Recomputing first stores the current selection and Next state before later pages are
            // invalidated; IncompletePagesFrom does nothing unless this page is already complete.
            this.UpdatePageNextState();
            this.mParent.IncompletePagesFrom(this);
            base.OnActivate();
        }

        /// <summary>
        /// No validating required when switching pages
        /// </summary>
        public override PageValidationResult ValidateData() {
            return PageValidationResult.Success;
        }

        public override void AddSummaryItems(System.Windows.Forms.ListView list) {
            // Reaching the summary with no category selected is unexpected; the assert flags it
            // and no rows are added.
            if (this.mParent.SelectedPolicyCategories == null || this.mParent.SelectedPolicyCategories.Length == 0) {
                VpxDebug.Assert(false, "At least one policy category should be set when reaching the summary page.");
                return;
            }

            // Put summary items in the order that is opposite to the display order
            string[] selectedCateories = (string[])this.mParent.SelectedPolicyCategories.Clone();
            Array.Reverse(selectedCateories);

            int numItems = selectedCateories.Length;
            for (int i = 0; i < numItems; i++) {
                // Only the first row carries the heading label; later rows use an empty label.
                // Checking the Miscellaneous, VLAN and Security selectors lists their titles as
                // Security, VLAN, Miscellaneous, with the first under the heading.
                Util.AddSummaryItem(list,
                    i == 0 ? Resource.GetString("DVPortGroupManageWizard.SummaryPage.SelectedPolicies") : string.Empty,
                    selectedCateories[i]);
            }
        }

        #region Private utilities
        /// <summary>
        /// If the given argument 'isOn' is <c>true</c>, show loading panel and hide the real contents, <br/>
        /// otherwise hide loading panel and show the real contents
        /// </summary>
        private void SwitchLoadingPanel(bool isOn) {
            // Visibility, the loading animation and z-order are switched together so only one of
            // the two layers shows.
            if (isOn) {
                // Display the loading panel
                this.mLoadingLabel.Visible = true;
                this.mLoadingLabel.Loading = true;
                this.mLoadingLabel.BringToFront();
                this.mPolicyCategoryGroup.Visible = false;
                this.mPolicyCategoryGroup.SendToBack();
            } else {
                // Display the contents
                this.mLoadingLabel.Visible = false;
                this.mLoadingLabel.Loading = false;
                this.mLoadingLabel.SendToBack();
                this.mPolicyCategoryGroup.Visible = true;
                this.mPolicyCategoryGroup.BringToFront();
            }
        }

        private string[] GetSelectedPolicyCategories() {
            // Use string collection to build selected categories with 
            // ascending ordering as the displayed order
            var selectedCategoryCollection = new StringCollection();
            // Controls are walked in collection order, which is the order LoadCategories added
            // them, so Miscellaneous comes first and Security last.
            foreach (var ctrl in this.mPolicySelectorPanel.Controls) {
                if (ctrl is PolicyCategorySelector) {
                    var catSel = ctrl as PolicyCategorySelector;
                    if (catSel.IsCategorySelected) {
                        selectedCategoryCollection.Add(catSel.Title);
                    }
                }
            }

            // Returns null rather than an empty array when nothing is checked, which
            // UpdatePageNextState treats as no selection.
            if (selectedCategoryCollection.Count > 0) {
                string[] selectedCategories = new string[selectedCategoryCollection.Count];
                selectedCategoryCollection.CopyTo(selectedCategories, 0);
                return selectedCategories;
            } else {
                return null;
            }
        }

        private void UpdatePageNextState() {
            string[] selectedCategory = this.GetSelectedPolicyCategories();
            // When nothing is checked, Next is disabled but the wizard keeps the previously stored
            // categories, since the null result is never assigned.
            if (selectedCategory != null) {
                // This assignment also refreshes the port-group and configure pages on each
                // change.
                this.mParent.SelectedPolicyCategories = selectedCategory;
                if (!this.mParent.NextEnabled) {
                    this.mParent.NextEnabled = true;
                }
            } else {
                if (this.mParent.NextEnabled) {
                    this.mParent.NextEnabled = false;
                }
            }
        }
        #endregion

        #region Component designer generated code
        private System.ComponentModel.IContainer components;
        private EvteTo.CustomControls.LoadingLabel mLoadingLabel;
        private System.Windows.Forms.GroupBox mPolicyCategoryGroup;
        private System.Windows.Forms.Panel mPolicySelectorPanel;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectPolicyPage));
            this.mLoadingLabel = new EvteTo.CustomControls.LoadingLabel();
            this.mPolicyCategoryGroup = new System.Windows.Forms.GroupBox();
            this.mPolicySelectorPanel = new System.Windows.Forms.Panel();
            this.mPolicyCategoryGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // mLoadingLabel
            // 
            resources.ApplyResources(this.mLoadingLabel, "mLoadingLabel");
            this.mLoadingLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mLoadingLabel.Loading = false;
            this.mLoadingLabel.Name = "mLoadingLabel";
            this.mLoadingLabel.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mPolicyCategoryGroup
            // 
            resources.ApplyResources(this.mPolicyCategoryGroup, "mPolicyCategoryGroup");
            this.mPolicyCategoryGroup.Controls.Add(this.mPolicySelectorPanel);
            this.mPolicyCategoryGroup.Name = "mPolicyCategoryGroup";
            this.mPolicyCategoryGroup.TabStop = false;
            // 
            // mPolicySelectorPanel
            // 
            resources.ApplyResources(this.mPolicySelectorPanel, "mPolicySelectorPanel");
            this.mPolicySelectorPanel.Name = "mPolicySelectorPanel";
            // 
            // SelectPolicyPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mPolicyCategoryGroup);
            this.Controls.Add(this.mLoadingLabel);
            this.Name = "SelectPolicyPage";
            this.mPolicyCategoryGroup.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
