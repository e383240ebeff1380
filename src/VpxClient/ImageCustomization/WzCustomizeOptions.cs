/*
 * Wizard page that maps two check boxes onto the Windows options object of the customization spec
 * held by the WzCustomize wizard. OnActivate copies ChangeSID and DeleteAccounts from the spec
 * into the boxes, and ValidateData writes both back. SetGuestOS hides the SID controls for a Linux
 * guest. The delete-accounts controls are hidden both in the constructor and in SetGuestOS, but
 * their value still passes through the spec.
 */
using System.Windows.Forms;

using VpxClient.Common.Localization;
using Vim25Api = Vmomi;

using VmcCommon = VpxClientCommon;
using VmcCommonUtil = VpxClientCommon.Util;
using VmcWzFramework = VpxClientCommon.WizardFramework;

namespace VpxClient.ImageCustomization
{
    /// <summary>
    /// This page lets the user choose whether a new security ID is
    /// generated for the Windows guest OS. The choice is stored in the
    /// options object of the CustomizationSpec.
    /// </summary>
    public class WzCustomizeOptions : VmcWzFramework.TocWzPage
    {
#region Local variables
        private System.Windows.Forms.CheckBox mCheckNewSID;
        private System.Windows.Forms.CheckBox mCheckDeleteUsers;
        private System.Windows.Forms.Label labelSID;
        private System.Windows.Forms.Label labelDelete;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Set only by SetGuestOS; true for a Linux guest, which hides the SID check box and its
        /// label.
        /// </summary>
        private bool mIsLinux;
#endregion Local variables

        public WzCustomizeOptions(VmcWzFramework.TocWizard wizard)
            : base(wizard)
        {
            InitializeComponent();

            this.mTitle = Resource.GetString("ImageCustomization.WzCustomizeOptions.Title");
            this.mSubtitle = Resource.GetString("ImageCustomization.WzCustomizeOptions.SubTitle");
            this.mTocEntry = mTitle;

            mPageContextID = "IDH_GUEST_OPT";
            // The delete-accounts box starts hidden, yet OnActivate and ValidateData still read
            // and write its Checked value.
            this.mCheckDeleteUsers.Visible = false;
            this.labelDelete.Visible = false;
        }

        /// <summary>
        /// For example, GuestOSType.Linux hides the SID box and its label, and any other type shows
        /// them.
        /// </summary>
        public void SetGuestOS(GuestOSType type)
        {
            mIsLinux = (type == GuestOSType.Linux);
            this.mCheckNewSID.Visible = !mIsLinux;
            this.labelSID.Visible = !mIsLinux;
            this.mCheckDeleteUsers.Visible = false;
            this.labelDelete.Visible = false;
        }

        // Override the OnActivate() and ValidateData methods in the
        //  base class so that we can know when our pages are acted upon

        public override void OnActivate()
        {
            this.mCheckNewSID.Focus();

            // Read from the CustomizationSpec and set the UI state
            WzCustomize wizard = (WzCustomize)this.mWizard;
            Vim25Api.Vm.Customization.WinOptions options = (Vim25Api.Vm.Customization.WinOptions)wizard.SpecData.Options;
            // Only the property reads are inside the try, so a failure there shows the read error
            // dialog with the page title and leaves the boxes unchanged.
            try
            {
                this.mCheckNewSID.Checked = options.ChangeSID;
                this.mCheckDeleteUsers.Checked = options.DeleteAccounts;
            }
            catch
            {
                VmcCommonUtil.Dialogs.ShowError(Resource.GetString("ImageCustomization.WzCustomize.ErrorReadingSpec"), mTitle);
            }
        }

        public override VmcWzFramework.PageValidationResult ValidateData()
        {
            // Write to the CustomizationSpec
            WzCustomize wizard = (WzCustomize)this.mWizard;
            Vim25Api.Vm.Customization.WinOptions options = (Vim25Api.Vm.Customization.WinOptions)wizard.SpecData.Options;
            // Both values are written back without a check, and the page always reports success,
            // so a hidden box still stores its current Checked state.
            options.ChangeSID = this.mCheckNewSID.Checked;
            options.DeleteAccounts = this.mCheckDeleteUsers.Checked;

            return VmcWzFramework.PageValidationResult.Success;
        }

        public override void AddSummaryItems(ListView list)
        {
            // Only a checked new-SID box produces a summary row; an unchecked box adds no row at
            // all.
            if ( this.mCheckNewSID.Checked )
            {
                ListViewItem item = new ListViewItem( Resource.GetString("ImageCustomization.WzCustomizeOptions.Summary1"));
                item.SubItems.Add(Resource.GetString("true"));
                list.Items.Add(item);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

#region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WzCustomizeOptions));
            this.mCheckNewSID = new System.Windows.Forms.CheckBox();
            this.mCheckDeleteUsers = new System.Windows.Forms.CheckBox();
            this.labelSID = new System.Windows.Forms.Label();
            this.labelDelete = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // mCheckNewSID
            //
            this.mCheckNewSID.Checked = true;
            this.mCheckNewSID.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.mCheckNewSID, "mCheckNewSID");
            this.mCheckNewSID.Name = "mCheckNewSID";
            //
            // mCheckDeleteUsers
            //
            resources.ApplyResources(this.mCheckDeleteUsers, "mCheckDeleteUsers");
            this.mCheckDeleteUsers.Name = "mCheckDeleteUsers";
            //
            // labelSID
            //
            resources.ApplyResources(this.labelSID, "labelSID");
            this.labelSID.Name = "labelSID";
            //
            // labelDelete
            //
            resources.ApplyResources(this.labelDelete, "labelDelete");
            this.labelDelete.Name = "labelDelete";
            //
            // WzCustomizeOptions
            //
            this.Controls.Add(this.labelDelete);
            this.Controls.Add(this.labelSID);
            this.Controls.Add(this.mCheckDeleteUsers);
            this.Controls.Add(this.mCheckNewSID);
            resources.ApplyResources(this, "$this");
            this.Name = "WzCustomizeOptions";
            this.ResumeLayout(false);
        }
#endregion
    }
}
