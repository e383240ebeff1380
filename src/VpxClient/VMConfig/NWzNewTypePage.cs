/*
 * Wizard page where the user picks a typical or custom new virtual machine with two radio buttons.
 * OnActivate mirrors the wizard's IsTypical into the buttons. OnRadioChanged reports
 * btnTypical.Checked to ChangeNewType only while mActivated is true, which holds from OnActivate
 * until ValidateData.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClient.Common.Util;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.Localization;

namespace VpxClient.VMConfig {
    public class NWzNewTypePage : TocWzPage {
        private System.Windows.Forms.RadioButton btnTypical;
        private System.Windows.Forms.RadioButton btnDetailed;
        private System.Windows.Forms.Label lblTypical;
        private System.Windows.Forms.Label lblCustom;
        private System.Windows.Forms.GroupBox staticVMType;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Gates OnRadioChanged. It is false during construction, so checking btnTypical in the
        /// constructor reaches no wizard.
        /// </summary>
        private bool mActivated = false;
        private bool mInitialized;

        public NWzNewTypePage() {
            InitializeComponent();
        }

        #region Constructors Used
        public NWzNewTypePage(TocWizard myBoss)
            : base(myBoss) {
            InitializeComponent();

            //initial state
            btnTypical.Checked = true;

            mTitle = Resource.GetString("NWz.NewTypePage.Title");
            mSubtitle = Resource.GetString("NWz.NewTypePage.Subtitle");
            mTocEntry = Resource.GetString("NWz.NewTypePage.TOCentry");

            mGroupDepth = 0;
            mSummaryOption = string.Empty;
            mSummaryValue = string.Empty;
            mPageContextID = "IDH_NEW_VM_TYPE";
        }

        #endregion

        public override void OnActivate() {
            NWz wizard = mWizard as NWz;

            if (!mInitialized) {
                // mActivated is set before the buttons are synced, so the sync itself can call
                // ChangeNewType with the value the wizard already holds.
                mActivated = true;
                mInitialized = true;
            }

            if (wizard != null) {
                if (wizard.IsTypical) {
                    btnTypical.Checked = true;
                    btnTypical.Focus();
                } else {
                    btnDetailed.Checked = true;
                    btnDetailed.Focus();
                }

                mActivated = true;
            }
        }

        public override PageValidationResult ValidateData() {
            // Leaving the page stops forwarding radio changes until the next activation.
            mActivated = false;

            return base.ValidateData();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NWzNewTypePage));
            this.btnTypical = new System.Windows.Forms.RadioButton();
            this.btnDetailed = new System.Windows.Forms.RadioButton();
            this.lblTypical = new System.Windows.Forms.Label();
            this.lblCustom = new System.Windows.Forms.Label();
            this.staticVMType = new System.Windows.Forms.GroupBox();
            this.staticVMType.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnTypical
            // 
            resources.ApplyResources(this.btnTypical, "btnTypical");
            this.btnTypical.Name = "btnTypical";
            this.btnTypical.CheckedChanged += new System.EventHandler(this.OnRadioChanged);
            // 
            // btnDetailed
            // 
            resources.ApplyResources(this.btnDetailed, "btnDetailed");
            this.btnDetailed.Name = "btnDetailed";
            // 
            // lblTypical
            // 
            resources.ApplyResources(this.lblTypical, "lblTypical");
            this.lblTypical.Name = "lblTypical";
            // 
            // lblCustom
            // 
            resources.ApplyResources(this.lblCustom, "lblCustom");
            this.lblCustom.Name = "lblCustom";
            // 
            // staticVMType
            // 
            resources.ApplyResources(this.staticVMType, "staticVMType");
            this.staticVMType.Controls.Add(this.lblTypical);
            this.staticVMType.Controls.Add(this.btnDetailed);
            this.staticVMType.Controls.Add(this.lblCustom);
            this.staticVMType.Controls.Add(this.btnTypical);
            this.staticVMType.Name = "staticVMType";
            this.staticVMType.TabStop = false;
            // 
            // NWzNewTypePage
            // 
            this.Controls.Add(this.staticVMType);
            resources.ApplyResources(this, "$this");
            this.Name = "NWzNewTypePage";
            this.staticVMType.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Only btnTypical is wired. The two buttons share a group box, so choosing either one
        /// flips btnTypical.Checked and fires this handler. The handler expects mWizard to be an
        /// NWz.
        /// </summary>
        private void OnRadioChanged(Object sender, System.EventArgs e) {
            if (mActivated) {
                NWz wizard = mWizard as NWz;
                wizard.ChangeNewType(btnTypical.Checked);
            }
        }
        #endregion

    }
}
