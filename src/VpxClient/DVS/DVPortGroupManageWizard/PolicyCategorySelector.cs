using System;
using System.Windows.Forms;

using VpxClient.Common.Localization;

namespace VpxClient.DVS.DVPortGroupManageWizard {
    /// <summary>
    /// User control with the dock property set to top for aligning 
    /// this user control to the top of its holding panel
    /// </summary>
    public class PolicyCategorySelector : UserControl {

        #region Event handling

        /// <summary>
        /// Only one handler is held, and it is set only by the constructor that takes it.
        /// </summary>
        private event EventHandler mSelectorCheckChanged;

        #endregion // Event handling

        #region Constructor
        /// <summary>
        /// With this constructor no handler is set, so checking the box notifies nobody.
        /// </summary>
        public PolicyCategorySelector() {
            InitializeComponent();
        }

        /// <summary>
        /// A new selector should be initialized with a new title, description, tab index
        /// and the method to handle the selector check action
        /// </summary>
        /// <param name="title"></param>
        /// <param name="desc"></param>
        /// <param name="tabIndex"></param>
        /// <param name="selectorCheckChanged"></param>
        public PolicyCategorySelector(string title, string desc, int tabIndex, EventHandler selectorCheckChanged) {
            InitializeComponent();

            this.mPolicySelectorChkBox.Text = title;
            this.mPolicyDescription.Text = desc;
            this.TabIndex = tabIndex;
            this.TabStop = true;
            // WinForms lays out top-docked controls in reverse order of adding, so the selector
            // added last shows at the top.
            this.Dock = DockStyle.Top; // Align the selector to the top
            this.mSelectorCheckChanged = selectorCheckChanged;
        }
        #endregion

        #region Public properties
        /// <summary>
        /// This reads the checkbox each time, so it always matches what is on screen.
        /// </summary>
        public bool IsCategorySelected {
            get {
                return this.mPolicySelectorChkBox.Checked;
            }
        }

        /// <summary>
        /// The checkbox text doubles as the category's identity in the selected list and the
        /// summary.
        /// </summary>
        public string Title {
            get {
                return this.mPolicySelectorChkBox.Text;
            }
        }
        #endregion

        #region UI event handlers
        /// <summary>
        /// As the form is first initialized, this method gets called, so check if 
        /// the handler is setup.
        /// </summary>
        private void mPolicySelectorChkBox_CheckedChanged(object sender, EventArgs e) {
            // A null check is needed because the parameterless constructor leaves the handler
            // unset.
            if (this.mSelectorCheckChanged != null) {
                // The sender passed on is the selector, not the inner checkbox.
                this.mSelectorCheckChanged(this, e);
            }
        }
        #endregion

        #region Component designer generated code
        private System.ComponentModel.IContainer components;
        private CheckBox mPolicySelectorChkBox;
        private Label mPolicyDescription;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PolicyCategorySelector));
            this.mPolicySelectorChkBox = new System.Windows.Forms.CheckBox();
            this.mPolicyDescription = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mPolicySelectorChkBox
            // 
            resources.ApplyResources(this.mPolicySelectorChkBox, "mPolicySelectorChkBox");
            this.mPolicySelectorChkBox.Name = "mPolicySelectorChkBox";
            this.mPolicySelectorChkBox.UseVisualStyleBackColor = true;
            this.mPolicySelectorChkBox.CheckedChanged += new System.EventHandler(this.mPolicySelectorChkBox_CheckedChanged);
            // 
            // mPolicyDescription
            // 
            resources.ApplyResources(this.mPolicyDescription, "mPolicyDescription");
            this.mPolicyDescription.AutoEllipsis = true;
            this.mPolicyDescription.Name = "mPolicyDescription";
            // 
            // PolicyCategorySelector
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mPolicyDescription);
            this.Controls.Add(this.mPolicySelectorChkBox);
            this.Name = "PolicyCategorySelector";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
