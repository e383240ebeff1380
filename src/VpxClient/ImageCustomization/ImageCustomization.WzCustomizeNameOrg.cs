/*
 * Wizard page that collects a full name and an organization name for a Sysprep customization spec.
 * On activation it copies both values from the wizard's spec identity into two text boxes. Every
 * edit to either box re-checks whether Next may be enabled. Validation trims both fields, rejects
 * an empty one with an error dialog, and writes the values back into the same Sysprep user data.
 * The summary lists the boxes' current text rather than the spec's values.
 */
using System;

using VpxClientCommon.WizardFramework;
using VpxClientCommon.Util;

using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClient.ImageCustomization;
using Helper = VpxClient.Common.Util.Helper;

namespace VpxClient.ImageCustomization {

	public class WzCustomizeNameOrg : TocWzPage {
		private System.Windows.Forms.Label headerlabel;
        private System.Windows.Forms.TextBox mTxtOrg;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox mTxtName;
        private System.Windows.Forms.Label label1;
		private System.ComponentModel.Container components = null;

		public WzCustomizeNameOrg(TocWizard wizard) : base(wizard) {
			InitializeComponent();

			mTitle = Resource.GetString("ImageCustomization.WzCustomizeNameOrg.Title");
			mSubtitle =  Resource.GetString("ImageCustomization.WzCustomizeNameOrg.SubTitle");
			mTocEntry = mTitle;
			mPageContextID = "IDH_GUEST_REGISTRATION";
		}

		#region TocWzPage overrides
		public override void OnActivate() {

			mTxtName.Focus();
			// Next starts disabled so that, if reading the spec throws, the page stays blocked
			// until the user fills both boxes.
			mWizard.NextEnabled = false;

			WzCustomize wizard = (WzCustomize)mWizard;
			try {
				Vmomi.Vm.Customization.Sysprep sysprep = (Vmomi.Vm.Customization.Sysprep)wizard.SpecData.Identity;
				mTxtOrg.Text = sysprep.UserData.OrgName;
				mTxtName.Text = sysprep.UserData.FullName;
				UpdateButtonNext();
			} catch (Exception e) {
				Helper.ConsumeException(e);
				Dialogs.ShowError(Resource.GetString("ImageCustomization.WzCustomize.ErrorReadingSpec"), mTitle);
			}
		}


		public override PageValidationResult ValidateData() {
			// Writing the trimmed text back fires TextChanged, so the Next state follows. Input
			// like "  " becomes empty and fails the check below.
			mTxtName.Text = mTxtName.Text.Trim();
			mTxtOrg.Text = mTxtOrg.Text.Trim();
			
			if (mTxtName.Text.Length == 0) {
				Dialogs.ShowError(Resource.GetString("ImageCustomization.WzCustomizeNameOrg.NoNameError"), mTitle);
				return PageValidationResult.Failure;
			}

			if (mTxtOrg.Text.Length == 0) {
				Dialogs.ShowError(Resource.GetString("ImageCustomization.WzCustomizeNameOrg.NoOrgNameError"), mTitle);
				return PageValidationResult.Failure;
			}

			WzCustomize wizard = (WzCustomize)mWizard;
			// Unlike OnActivate, this cast is not guarded, so a non-Sysprep identity throws here.
			Vmomi.Vm.Customization.Sysprep sysprep = (Vmomi.Vm.Customization.Sysprep)wizard.SpecData.Identity;
			sysprep.UserData.OrgName = mTxtOrg.Text;
			sysprep.UserData.FullName = mTxtName.Text;
			return PageValidationResult.Success;
		}

		public override void AddSummaryItems(System.Windows.Forms.ListView list) {
			System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(Resource.GetString("ImageCustomization.WzCustomizeNameOrg.Summary1"));
			item.SubItems.Add(mTxtName.Text);
			list.Items.Add(item);

			item = new System.Windows.Forms.ListViewItem(Resource.GetString("ImageCustomization.WzCustomizeNameOrg.Summary2"));
			item.SubItems.Add(mTxtOrg.Text);
			list.Items.Add(item);
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WzCustomizeNameOrg));
			this.headerlabel = new System.Windows.Forms.Label();
         this.mTxtOrg = new System.Windows.Forms.TextBox();
         this.label2 = new System.Windows.Forms.Label();
         this.mTxtName = new System.Windows.Forms.TextBox();
         this.label1 = new System.Windows.Forms.Label();
         this.SuspendLayout();
         // 
         // headerlabel
         // 
         resources.ApplyResources(this.headerlabel, "headerlabel");
         this.headerlabel.Name = "headerlabel";
         // 
         // mTxtOrg
         // 
         resources.ApplyResources(this.mTxtOrg, "mTxtOrg");
         this.mTxtOrg.Name = "mTxtOrg";
         this.mTxtOrg.TextChanged += new System.EventHandler(this.UserOrgNameTextChanged);
         // 
         // label2
         // 
         resources.ApplyResources(this.label2, "label2");
         this.label2.Name = "label2";
         // 
         // mTxtName
         // 
         resources.ApplyResources(this.mTxtName, "mTxtName");
         this.mTxtName.Name = "mTxtName";
         this.mTxtName.TextChanged += new System.EventHandler(this.UserOrgNameTextChanged);
         // 
         // label1
         // 
         resources.ApplyResources(this.label1, "label1");
         this.label1.Name = "label1";
         // 
         // WzCustomizeNameOrg
         // 
         this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                      this.headerlabel,
                                                                      this.mTxtOrg,
                                                                      this.label2,
                                                                      this.mTxtName,
                                                                      this.label1});
         resources.ApplyResources(this, "$this");
         this.Name = "WzCustomizeNameOrg";
         this.ResumeLayout(false);
         this.PerformLayout();

      }
		#endregion

        void UpdateButtonNext() {
            // Trimming keeps whitespace-only input disabled, matching the trimmed checks in
            // ValidateData.
            if ((mTxtName.Text.Trim().Length > 0) && (mTxtOrg.Text.Trim().Length > 0)) {
                mWizard.NextEnabled = true;
            }
            else {
                mWizard.NextEnabled = false;
            }
        }

        /// <summary>
        /// Shared by both text boxes.
        /// </summary>
        private void UserOrgNameTextChanged(object sender, System.EventArgs e) {
            UpdateButtonNext();
        }
    }
}
