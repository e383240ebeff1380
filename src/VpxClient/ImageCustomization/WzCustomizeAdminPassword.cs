/*
 * Edits the administrator password and auto-logon settings in the Sysprep GuiUnattended section of
 * the wizard's SpecData. OnActivate fills the fields from the spec, and m_pwChanged tracks whether
 * the text is new plain text: it starts from the stored PlainText flag and is set by any edit.
 * ValidateData checks that the entries match and their length, fetches the server's encryption
 * key, encrypts a changed password, and writes the password, the auto-logon settings and the key
 * back to the spec. A confirmed blank password is stored as null.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;

using VpxClientCommon.WizardFramework;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using WinHelpers = VpxClient.Common.Util.Helper;

using VpxClientCommon.Util;

namespace VpxClient.ImageCustomization
{
	public class WzCustomizeAdminPassword : TocWzPage
	{
		/// <summary>
		/// Checked only while m_pwChanged is true, so an encrypted value loaded from the spec is
		/// not measured against it.
		/// </summary>
		private const int MAX_PASSWORD_LENGTH = 26;

		private System.Windows.Forms.Label headerlabel;
		private System.Windows.Forms.TextBox mTxtConfirmPassword;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox mTxtPassword;
		private System.Windows.Forms.Label label1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private CheckBox mAutoLogon;
		private NumericUpDown mLogonCount;
		private Label mTimesLabel;
		/// <summary>
		/// True when the password boxes hold plain text that still has to be encrypted.
		/// </summary>
		private bool m_pwChanged;

		public WzCustomizeAdminPassword(TocWizard wizard) : base(wizard) 
		{
			// Required to AddView Windows Designer support
			InitializeComponent();

			mTitle = Resource.GetString("ImageCustomization.WzCustomizeAdminPassword.Title");
            mSubtitle = Resource.GetString("ImageCustomization.WzCustomizeAdminPassword.SubTitle");
			mTocEntry = mTitle;
            mPageContextID = "IDH_GUEST_PASSWORD";
		}

		/// <summary>
		/// Called when the page is activated.
		///  -- set the controls to reflect defaults or set by the user
		/// </summary>
		public override void OnActivate() 
		{
			// Resetting first means a spec with auto-logon off leaves the count controls disabled.
			mAutoLogon.Checked = false;
			mLogonCount.Enabled = false;
			mTimesLabel.Enabled = false;

			WzCustomize wizard = (WzCustomize)mWizard;
			// The cast requires a Sysprep identity; the wizard threads this page only when custom
			// sysprep (SysprepText) is off.
			Vmomi.Vm.Customization.Sysprep spec = 
				(Vmomi.Vm.Customization.Sysprep)wizard.SpecData.Identity;

			try {
				if (spec.GuiUnattended.Password != null) {
					mTxtPassword.Text = spec.GuiUnattended.Password.Value;
					mTxtConfirmPassword.Text = mTxtPassword.Text;
					// Setting Text above fires TextChanged, which sets the flag to true, so the
					// stored PlainText flag has to be restored afterwards.
					m_pwChanged   = spec.GuiUnattended.Password.PlainText;
				}
				else {
					mTxtPassword.Text = mTxtConfirmPassword.Text = string.Empty;
					m_pwChanged = false;
				}

				mAutoLogon.Checked = spec.GuiUnattended.AutoLogon;
				if (mAutoLogon.Checked) {
					// The control's minimum is 1, so a stored count below 1 throws and ends in the
					// error dialog below.
					mLogonCount.Value = spec.GuiUnattended.AutoLogonCount;
					mLogonCount.Enabled = true;
					mTimesLabel.Enabled = true;
				}
			}
			catch (Exception e) {
				// Any failure while reading, such as a missing GuiUnattended, shows an error and
				// keeps whatever fields were already filled.
				WinHelpers.ConsumeException(e);
				Dialogs.ShowError(Resource.GetString("ImageCustomization.WzCustomize.ErrorReadingSpec"), mTitle);
			}

			mTxtPassword.Focus();
		}
		
		public override PageValidationResult ValidateData()
		{
			// Compares the untrimmed texts.
			if (mTxtPassword.Text != mTxtConfirmPassword.Text)
			{
				Dialogs.ShowError(Resource.GetString("ImageCustomization.WzCustomizeAdminPassword.PasswordsDontMatch"), Resource.GetString("ImageCustomization.WzCustomizeAdminPassword.Title"));
				return PageValidationResult.Failure;
			}

			bool isBlank = false;

			if (mTxtPassword.Text.Trim() == "")
			{
				if (Dialogs.ShowWarning(Resource.GetString("ImageCustomization.WzCustomizeAdminPassword.BlankPasswordWarning"),
					Resource.GetString("Common.Util.Warning"),
					MessageBoxButtons.YesNo,
					MessageBoxDefaultButton.Button2) == DialogResult.No)
					return PageValidationResult.Failure;

				// After the user confirms, a placeholder fills both boxes so the later steps see a
				// non-empty value; the spec password is still set to null at the end.
				mTxtPassword.Text = "*";
				mTxtConfirmPassword.Text = "*";
				isBlank = true;
			}

			// The length is measured after trimming; for example, a newly typed 27-character
			// password fails.
			if (mTxtPassword.Text.Trim().Length > MAX_PASSWORD_LENGTH && m_pwChanged)
			{
				Dialogs.ShowError(String.Format(Resource.GetString("ImageCustomization.WzCustomizeAdminPassword.Length"), MAX_PASSWORD_LENGTH), Resource.GetString("ImageCustomization.WzCustomizeAdminPassword.Title"));
				return PageValidationResult.Failure;
			}

			QuabeVia.SbyteArray encKey = null;
			try
			{
				Vmomi.ServiceInstanceContent service = Service.ServiceInstanceContent;
				Vmomi.CustomizationSpecManager specManager = service.CustomizationSpecManager;
				// The key is fetched even for an unchanged password, because it is stored on
				// SpecData at the end either way.
				encKey = specManager.GetEncryptionKey();

				// Customize can cancel between this point and the execution of the task. Encrypt 
				// password after the encryption key is obtained.
				if (m_pwChanged) {
					// encrypt the password
					byte[] bytes = new byte[encKey.Count];
					// Copies the key element by element into a byte array for the encrypter.
					for (int i = 0; i < encKey.Count; i++) {
						bytes[i] = (byte) encKey[i];
					}
					mTxtPassword.Text = CryptoSupport.Encrypter.Encrypt(bytes, mTxtPassword.Text.Trim());
					mTxtConfirmPassword.Text = mTxtPassword.Text;
					// Writing the encrypted text fired TextChanged, so the flag is cleared again;
					// the spec then records PlainText false.
					m_pwChanged = false;
				}
			}
			catch (Exception exc) {
				WinHelpers.ConsumeException(exc);
				// On any failure both boxes are emptied and the page stays open.
				mTxtPassword.Text = "";
				mTxtConfirmPassword.Text = "";
				QuabeVia.Utils.Log.Trace(exc.Message);
				Dialogs.ShowError(Resource.GetString("ImageCustomization.WzCustomizeAdminPassword.EncryptionError"), mTitle);
				return PageValidationResult.Failure;
			}

			WzCustomize wizard = (WzCustomize)mWizard;
			Vmomi.Vm.Customization.Sysprep spec = 
				(Vmomi.Vm.Customization.Sysprep)wizard.SpecData.Identity;

			if (isBlank) {
				spec.GuiUnattended.Password = null;
			}
			else {
				if (spec.GuiUnattended.Password == null) {
					spec.GuiUnattended.Password = new Vmomi.Vm.Customization.Password();
				}
				spec.GuiUnattended.Password.Value = mTxtPassword.Text;
				// After encryption this is false; an untouched loaded password keeps the flag it
				// was loaded with.
				spec.GuiUnattended.Password.PlainText = m_pwChanged;
			}
			spec.GuiUnattended.AutoLogon = mAutoLogon.Checked;
			// The count is stored as 0 when auto-logon is off.
			spec.GuiUnattended.AutoLogonCount = mAutoLogon.Checked ? Convert.ToInt32(mLogonCount.Value) : 0;
			wizard.SpecData.EncryptionKey = encKey;

			return PageValidationResult.Success;
		}

		public override void AddSummaryItems(ListView list)
		{
			//
			// Administrator Password
			//
			ListViewItem item1 = new ListViewItem(Resource.GetString("ImageCustomization.WzCustomizeAdminPassword.Summary1")); 
			item1.SubItems.Add(Resource.GetString("ImageCustomization.WzCustomizeAdminPassword.Summary2"));
			list.Items.Add(item1);

			// The summary reflects the controls' current state, not the spec.
			if (mAutoLogon.Checked)
			{
				//
				// Number of times to automatically login the user.
				//
				ListViewItem item2 = new ListViewItem(Resource.GetString("ImageCustomization.WzCustomizeAdminPassword.Summary3")); 
				item2.SubItems.Add(mLogonCount.Value.ToString());
				list.Items.Add(item2);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WzCustomizeAdminPassword));
            this.headerlabel = new System.Windows.Forms.Label();
            this.mTxtConfirmPassword = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.mTxtPassword = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.mAutoLogon = new System.Windows.Forms.CheckBox();
            this.mLogonCount = new System.Windows.Forms.NumericUpDown();
            this.mTimesLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.mLogonCount)).BeginInit();
            this.SuspendLayout();
            // 
            // headerlabel
            // 
            resources.ApplyResources(this.headerlabel, "headerlabel");
            this.headerlabel.Name = "headerlabel";
            // 
            // mTxtConfirmPassword
            // 
            resources.ApplyResources(this.mTxtConfirmPassword, "mTxtConfirmPassword");
            this.mTxtConfirmPassword.Name = "mTxtConfirmPassword";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // mTxtPassword
            // 
            resources.ApplyResources(this.mTxtPassword, "mTxtPassword");
            this.mTxtPassword.Name = "mTxtPassword";
            this.mTxtPassword.TextChanged += new System.EventHandler(this.mTxtPassword_TextChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // mAutoLogon
            // 
            resources.ApplyResources(this.mAutoLogon, "mAutoLogon");
            this.mAutoLogon.Name = "mAutoLogon";
            this.mAutoLogon.CheckedChanged += new System.EventHandler(this.mAutoLogon_CheckedChanged);
            // 
            // mLogonCount
            // 
            resources.ApplyResources(this.mLogonCount, "mLogonCount");
            this.mLogonCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mLogonCount.Name = "mLogonCount";
            this.mLogonCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mLogonCount.Validating += new System.ComponentModel.CancelEventHandler(this.mLogonCount_Validating);
            this.mLogonCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.mLogonCount_KeyPress);
            // 
            // mTimesLabel
            // 
            resources.ApplyResources(this.mTimesLabel, "mTimesLabel");
            this.mTimesLabel.Name = "mTimesLabel";
            // 
            // WzCustomizeAdminPassword
            // 
            this.Controls.Add(this.mAutoLogon);
            this.Controls.Add(this.mLogonCount);
            this.Controls.Add(this.mTimesLabel);
            this.Controls.Add(this.headerlabel);
            this.Controls.Add(this.mTxtConfirmPassword);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.mTxtPassword);
            this.Controls.Add(this.label1);
            resources.ApplyResources(this, "$this");
            this.Name = "WzCustomizeAdminPassword";
            ((System.ComponentModel.ISupportInitialize)(this.mLogonCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private void mTxtPassword_TextChanged(object sender, EventArgs e)
		{
			// Every change, including assignments from code, marks the password as plain text to
			// encrypt.
			m_pwChanged = true;
		}

		private void mAutoLogon_CheckedChanged(object sender, EventArgs e)
		{
			mLogonCount.Enabled = mAutoLogon.Checked;
			mTimesLabel.Enabled = mAutoLogon.Checked;
		}

		private void mLogonCount_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (mLogonCount.Text.Trim() == string.Empty)
			{
				// Empty input falls back to 1, the control's minimum.
				mLogonCount.Value = 1;
				mLogonCount.Text = mLogonCount.Value.ToString();
			}
		}

		private void mLogonCount_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Only digits and backspace (character 8) are let through.
			if (e.KeyChar != 8 && !Char.IsDigit(e.KeyChar))
			{
				e.Handled = true;
			}
		}
	}
}
