/*
 * A wizard page that hosts one LicenseManagerConfirmPgControl and shows it when the page is
 * entered. The constructor that takes a parent casts it to LicenseManagerWizard and hands that
 * wizard's LicenseEditor to the control, so the page works only inside that wizard. The
 * parameterless constructor only builds the controls and sets the help context.
 */
using System.Drawing;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using VpxClient.Licensing.InMemoryModel;
using VpxClientCommon.WizardFramework;

namespace VpxClient.Licensing
{
    public class LicenseManagerConfirmPg : TocWzPage
    {
        private LicenseManagerWizard mParent;
        private System.ComponentModel.IContainer components;
        private LicenseManagerConfirmPgControl mConfirmControl;
        public LicenseManagerConfirmPg()
        {
            InitializeComponent();
            mPageContextID = "IDH_LICENSE_CONFIRM";
        }
        /// <summary>
        /// InitializeComponent must run before Init, because it creates mConfirmControl; a parent
        /// of another wizard type fails the cast.
        /// </summary>
        public LicenseManagerConfirmPg(TocWizard parent) : base(parent)
        {
            mParent = (LicenseManagerWizard) parent;
            InitializeComponent();
            mConfirmControl.Init(mParent.LicenseEditor, mParent);
            
            mGroupDepth = 0;
            mTitle = Resource.GetString("Licensing.LicenseWizard.ConfirmPage.Title");
            mSubtitle = Resource.GetString("Licensing.LicenseWizard.ConfirmPage.Subtitle");
            mTocEntry = Resource.GetString("Licensing.LicenseWizard.ConfirmPage.TocEntry");
            mPageContextID = "IDH_LICENSE_CONFIRM";
        }
        /// <summary>
        /// The control is refreshed before the base activation runs.
        /// </summary>
        public override void OnActivate()
        {
            mConfirmControl.Activate();
            base.OnActivate();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseManagerConfirmPg));
            this.mConfirmControl = new LicenseManagerConfirmPgControl();
            this.SuspendLayout();
            // 
            // mConfirmControl
            // 
            resources.ApplyResources(this.mConfirmControl, "mConfirmControl");
            this.mConfirmControl.Name = "mConfirmControl";
            // 
            // LicenseManagerConfirmPg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mConfirmControl);
            this.Name = "LicenseManagerConfirmPg";
            this.ResumeLayout(false);
        }
    }
}
