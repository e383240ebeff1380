/*
 * Collects the raw text of a Sysprep answer file for the customization spec, either typed into a
 * multi-line box or loaded from a file the user selects. The two radio buttons switch which input
 * is enabled, and CheckNextButton reads those Enabled flags to decide whether Next is allowed.
 * OnActivate loads any existing text from the spec's SysprepText identity. ValidateData writes the
 * trimmed text back into it.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using vim = Vmomi;
using VpxClientCommon.Util;
using Helper = VpxClient.Common.Util.Helper;

namespace VpxClient.ImageCustomization {
	public class WzCustomizeCustomSysprep : TocWzPage {
		private System.ComponentModel.Container components;
		private System.Windows.Forms.Button mLocateFileBtn;
		private System.Windows.Forms.TextBox mSysprepText;
		private System.Windows.Forms.OpenFileDialog openFileDlg;
		private System.Windows.Forms.TextBox mFileName;
		private System.Windows.Forms.RadioButton mImportFile;
		private System.Windows.Forms.Label mDescription;
		private System.Windows.Forms.Label mText;
		private System.Windows.Forms.RadioButton mEnterText;

		public WzCustomizeCustomSysprep(TocWizard wizard)
			: base(wizard) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			mTitle = Resource.GetString("ImageCustomization.WzCustomizeCustomSysprep.Title");
			mSubtitle = Resource.GetString("ImageCustomization.WzCustomizeCustomSysprep.SubTitle");
			mTocEntry = Resource.GetString("ImageCustomization.WzCustomizeCustomSysprep.Toc");
			openFileDlg.InitialDirectory = Helper.GetFileStartupPath();
			// The page opens in typed-text mode, with the file controls disabled until the user
			// picks import.
			mEnterText.Checked = true;
			mImportFile.Checked = false;
			mFileName.Enabled = false;
			mLocateFileBtn.Enabled = false;
			mWizard.NextEnabled = false;
			mPageContextID = "IDH_GUEST_CUST_SYSPREP";
		}

		public override void OnActivate() {
			WzCustomize wizard = (WzCustomize)mWizard;
			try {
				vim.Vm.Customization.SysprepText sysprep = (vim.Vm.Customization.SysprepText)wizard.SpecData.Identity;
				string src = (string)sysprep.Value;
				try {
					//start to put text
					System.IO.StringReader SourceReader = new System.IO.StringReader(src);
					string Textline = null;
					mSysprepText.Text = "";
					// Copies the stored text line by line so that every line ends in "\r\n", which
					// the multi-line TextBox needs in order to show line breaks. For example,
					// "a\nb" becomes "a\r\nb\r\n".
					while ((Textline = SourceReader.ReadLine()) != null) {
						mSysprepText.Text += Textline + "\r\n";
					}
				} catch (Exception e) {
					Dialogs.ShowException(e, mTitle);
				}
			} catch {
				Dialogs.ShowError(Resource.GetString("ImageCustomization.WzCustomize.ErrorReadingSpec"), mTitle);
			}
			CheckNextButton();
		}

		public override PageValidationResult ValidateData() {
			if (mImportFile.Checked) {
				// In import mode the file is read again here, so the spec receives the file's
				// contents at the moment Next is pressed, not when the file was first chosen.
				if (!ImportFile()) {
					return PageValidationResult.Failure;
				}
				if (mSysprepText.Text.Trim().Length == 0) {
					Dialogs.ShowError(Resource.GetString("ImageCustomization.WzCustomize.EmptySysPrepFile"), mTitle);
					return PageValidationResult.Failure;
				}
			} else {
				// In typed mode, empty text fails without a message, because CheckNextButton
				// already keeps Next disabled in that case.
				if (mSysprepText.Text.Trim().Length == 0) {
					return PageValidationResult.Failure;
				}
			}
			WzCustomize wizard = (WzCustomize)mWizard;
			vim.Vm.Customization.SysprepText sysprep = (vim.Vm.Customization.SysprepText)wizard.SpecData.Identity;
			// Surrounding whitespace is trimmed off the stored value, though the text box itself
			// keeps it.
			sysprep.Value = mSysprepText.Text.Trim();
			return PageValidationResult.Success;
		}

		public override void AddSummaryItems(ListView list) {
			ListViewItem item;
			if (mImportFile.Checked) {
				item = new ListViewItem(Resource.GetString("ImageCustomization.WzCustomizeCustomSysprep.Import"));
				item.SubItems.Add(mFileName.Text);
				list.Items.Add(item);
			} else {
				item = new ListViewItem(Resource.GetString("ImageCustomization.WzCustomizeCustomSysprep.Create"));
				list.Items.Add(item);
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WzCustomizeCustomSysprep));
			this.mFileName = new System.Windows.Forms.TextBox();
			this.mLocateFileBtn = new System.Windows.Forms.Button();
			this.mSysprepText = new System.Windows.Forms.TextBox();
			this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
			this.mImportFile = new System.Windows.Forms.RadioButton();
			this.mEnterText = new System.Windows.Forms.RadioButton();
			this.mDescription = new System.Windows.Forms.Label();
			this.mText = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// mFileName
			// 
			resources.ApplyResources(this.mFileName, "mFileName");
			this.mFileName.Name = "mFileName";
			this.mFileName.TextChanged += new System.EventHandler(this.mFileName_TextChanged);
			// 
			// mLocateFileBtn
			// 
			resources.ApplyResources(this.mLocateFileBtn, "mLocateFileBtn");
			this.mLocateFileBtn.Name = "mLocateFileBtn";
			this.mLocateFileBtn.Click += new System.EventHandler(this.mLocateFileBtn_Click);
			// 
			// mSysprepText
			// 
			this.mSysprepText.AcceptsReturn = true;
			this.mSysprepText.AcceptsTab = true;
			resources.ApplyResources(this.mSysprepText, "mSysprepText");
			this.mSysprepText.Name = "mSysprepText";
			this.mSysprepText.TextChanged += new System.EventHandler(this.mSysprepText_TextChanged);
			// 
			// openFileDlg
			// 
			this.openFileDlg.DefaultExt = "inf";
			resources.ApplyResources(this.openFileDlg, "openFileDlg");
			// 
			// mImportFile
			// 
			resources.ApplyResources(this.mImportFile, "mImportFile");
			this.mImportFile.Name = "mImportFile";
			this.mImportFile.Click += new System.EventHandler(this.mImportFile_Click);
			// 
			// mEnterText
			// 
			resources.ApplyResources(this.mEnterText, "mEnterText");
			this.mEnterText.Name = "mEnterText";
			this.mEnterText.Click += new System.EventHandler(this.mEnterText_Click);
			// 
			// mDescription
			// 
			resources.ApplyResources(this.mDescription, "mDescription");
			this.mDescription.Name = "mDescription";
			// 
			// mText
			// 
			resources.ApplyResources(this.mText, "mText");
			this.mText.Name = "mText";
			// 
			// WzCustomizeCustomSysprep
			// 
			this.Controls.Add(this.mText);
			this.Controls.Add(this.mDescription);
			this.Controls.Add(this.mEnterText);
			this.Controls.Add(this.mImportFile);
			this.Controls.Add(this.mSysprepText);
			this.Controls.Add(this.mLocateFileBtn);
			this.Controls.Add(this.mFileName);
			resources.ApplyResources(this, "$this");
			this.Name = "WzCustomizeCustomSysprep";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void mLocateFileBtn_Click(object sender, System.EventArgs e) {
			if (openFileDlg.ShowDialog(this) == DialogResult.Cancel) {
				return;
			}
			mFileName.Text = openFileDlg.FileName;
			// A failed read shows its own error but still leaves the chosen path in mFileName, so
			// Next can stay enabled until ValidateData tries the read again.
			ImportFile();
			CheckNextButton();
		}

		private void mImportFile_Click(object sender, System.EventArgs e) {
			mFileName.Enabled = true;
			mLocateFileBtn.Enabled = true;
			mSysprepText.Enabled = false;
			// Switching to import re-reads a path that was already entered, replacing any typed
			// text in the now-disabled box.
			if (mFileName.Text.Length > 0) {
				ImportFile();
			}
			CheckNextButton();
		}

		private void mEnterText_Click(object sender, System.EventArgs e) {
			mFileName.Enabled = false;
			mLocateFileBtn.Enabled = false;
			mSysprepText.Enabled = true;
			CheckNextButton();
		}

		private bool ImportFile() {
			//import from a file
			try {
				// Encoding code page 0 selects the system default code page, so the file is read
				// with that encoding.
				using (StreamReader SourceReader = new StreamReader(mFileName.Text, System.Text.Encoding.GetEncoding(0))) {
					mSysprepText.Text = SourceReader.ReadToEnd();
				}
			} catch (Exception e) {
				Dialogs.ShowError(e.Message, mTitle);
				return false;
			}
			return true;
		}

		private void CheckNextButton() {
			// Typed mode needs non-blank text, and import mode needs a non-blank path. If neither
			// input is enabled, NextEnabled is left as it was.
			if (mSysprepText.Enabled) {
				string strengtext = mSysprepText.Text.Trim();
				mWizard.NextEnabled = (strengtext.Length > 0);
			} else {
				if (mFileName.Enabled) {
					mWizard.NextEnabled = (mFileName.Text.Trim().Length > 0);
				}
			}
		}

		private void mSysprepText_TextChanged(object sender, System.EventArgs e) {
			CheckNextButton();
		}

		private void mFileName_TextChanged(object sender, System.EventArgs e) {
			CheckNextButton();
		}
	}
}
