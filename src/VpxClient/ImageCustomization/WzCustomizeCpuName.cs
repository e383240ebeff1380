/*
 * Lets the user choose how a customized guest's computer name is produced, and for Linux guests
 * also its domain, then writes that choice back into the wizard's customization spec. SetGuestOS
 * must run before OnActivate, because mIsLinux decides which identity type the spec is cast to and
 * what name length is allowed. OnActivate reads the spec's name generator into the radio buttons.
 * ValidateData checks the input and builds a new generator of the matching kind. The
 * CheckedChanged and TextChanged handlers keep the wizard's Next button in step with the controls.
 */
using System;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using VpxClientCommon.Util;

using help=VpxClient.Common.Util.Helper;
using resource = VpxClient.Common.Localization.Resource;
using Vim=Vmomi;
using Option=Vmomi.Option;
using EvteTo.CustomControls.Util;


namespace VpxClient.ImageCustomization {
	public class WzCustomizeCpuName : TocWzPage {
		/// <summary>
		/// Upper bounds on mTxtName.MaxLength, chosen by AdjustUIStateDependingOnGOS: 15 characters
		/// for Windows guests and 63 for Linux guests.
		/// </summary>
		const int PC_NAME_MAXLEN_WIN   = 15;
		const int PC_NAME_MAXLEN_LINUX = 63;
		TextBox mTxtDomain;
		private System.ComponentModel.Container components;
		/// <summary>
		/// Set only by SetGuestOS; read by nearly every method to choose between the LinuxPrep and
		/// Sysprep paths.
		/// </summary>
		bool mIsLinux;
		private EvteTo.CustomControls.ValidatingTextBox mTxtName;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton mPromptUser;
		private System.Windows.Forms.RadioButton mUseVmName;
		private System.Windows.Forms.CheckBox mSuffixName;
		private System.Windows.Forms.RadioButton mEnterName;
		private System.Windows.Forms.RadioButton mUseCustomGenerator;
		private System.Windows.Forms.TextBox mCustomArg;
		private System.Windows.Forms.Label lblArgument;
		private System.Windows.Forms.GroupBox mLabelDomain;
		private System.Windows.Forms.Label lblAppendNumberInfo;
		private System.Windows.Forms.Label lblVmNameInfo;
		private System.Windows.Forms.Label lblNameInfo;
		/// <summary>
		/// Injected through the setter; OnActivate passes it to
		/// Utilities.IsNameIPGeneratorTagPresent to decide whether the custom-generator controls
		/// are usable.
		/// </summary>
		Option.OptionManager mOptionManager;
		string ResourcePrefix = "ImageCustomization.WzCustomizeCpuName.";

		public WzCustomizeCpuName(TocWizard wizard)
			: base(wizard) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			mTitle = resource.GetString(ResourcePrefix + "Title");
			mSubtitle = resource.GetString(ResourcePrefix + "SubTitle");
			mTocEntry = mTitle;
			mPageContextID = "IDH_GUEST_NAME";
		}

		public Option.OptionManager OptionManager {
			set {
				mOptionManager = value;
			}
		}

		public override void OnActivate() {
			// Next starts disabled; each name-generator branch below turns it back on when its
			// input is acceptable.
			mWizard.NextEnabled = false;
			WzCustomize wizard = (WzCustomize)mWizard;
			AdjustUIStateDependingOnGOS();
			mPromptUser.Enabled = !wizard.IsScheduling;// Disable PromptUser option while scheduling cloning task
			try {
				Vim.Vm.Customization.NameGenerator cpuName = null;
				if (mIsLinux) {
					Vim.Vm.Customization.LinuxPrep linux = (Vim.Vm.Customization.LinuxPrep)wizard.SpecData.Identity;
					mTxtDomain.Text = linux.Domain;
					cpuName = linux.HostName;
				} else {
					Vim.Vm.Customization.Sysprep sysprep = (Vim.Vm.Customization.Sysprep)wizard.SpecData.Identity;
					cpuName = sysprep.UserData.ComputerName;
				}
				// Clearing every choice first fires CheckedChanged on the radio buttons that have
				// that handler, so the explicit NextEnabled assignments in the branches below must
				// come after it.
				mEnterName.Checked = false;
				mUseVmName.Checked = false;
				mPromptUser.Checked = false;
				mSuffixName.Checked = false;
				mUseCustomGenerator.Checked = false;
				if (!Utilities.IsNameIPGeneratorTagPresent(mOptionManager)) {
					UpdateCustomNameControls(false);
				}
				else {
					UpdateCustomNameControls(true);
				}
				// Matches the exact runtime type of the generator. A subclass of one of these
				// types selects no option and leaves every radio button unchecked.
				if (cpuName.GetType() == typeof(Vim.Vm.Customization.FixedName)) {
					mEnterName.Checked = true;
					mTxtName.Text = ((Vim.Vm.Customization.FixedName)cpuName).Name;
					mWizard.NextEnabled = (mTxtName.Text.Trim().Length != 0);
					mTxtName.Focus();
				} else if (cpuName.GetType() == typeof(Vim.Vm.Customization.UnknownNameGenerator)) {
					mPromptUser.Checked = true;
					mWizard.NextEnabled = true;
				} else if (cpuName.GetType() == typeof(Vim.Vm.Customization.PrefixNameGenerator)) {
					mEnterName.Checked = true;
					mSuffixName.Checked = true;
					mTxtName.Text = ((Vim.Vm.Customization.PrefixNameGenerator)cpuName).Base;
					mWizard.NextEnabled = true;
				} else if (cpuName.GetType() == typeof(Vim.Vm.Customization.VirtualMachineNameGenerator)) {
					// No NextEnabled assignment is needed here, because checking mUseVmName fires
					// CheckedChanged, which calls EnableNextButton.
					mUseVmName.Checked = true;
				} else if (cpuName.GetType() == typeof(Vim.Vm.Customization.CustomNameGenerator)) {
					mUseCustomGenerator.Checked = true;
					mCustomArg.Text = ((Vim.Vm.Customization.CustomNameGenerator)cpuName).Argument;
					mWizard.NextEnabled = true;
				}
				// Re-applies the same enabling rules as CheckedChanged, because
				// mUseCustomGenerator has no handler of its own.
				mTxtName.Enabled = mEnterName.Checked;
				mSuffixName.Enabled = mEnterName.Checked;
				mCustomArg.Enabled = mUseCustomGenerator.Checked;
			} catch (Exception e) {
				// Any failure here, such as the identity not being the expected LinuxPrep or
				// Sysprep type, is reported to the user instead of being thrown to the wizard.
				help.ConsumeException(e);
				Dialogs.ShowError(resource.GetString("ImageCustomization.WzCustomize.ErrorReadingSpec"), mTitle);
			}
			mWizard.FocusNext();
		}

		/// <summary>
		/// Updates Custom Name options
		/// </summary>
		private void UpdateCustomNameControls(bool enable) {
			mUseCustomGenerator.Enabled = enable;
			mCustomArg.Enabled = enable;
			lblArgument.Enabled = enable;
		}

		public void SetGuestOS(GuestOSType type) {
			mIsLinux = (type == GuestOSType.Linux);
			mTxtDomain.Visible = mIsLinux;
			mLabelDomain.Visible = mIsLinux;
		}

		/// <summary>
		/// Checks run in a fixed order: the name first, then the Linux domain. The spec is changed
		/// only after every check passes, so a failed validation leaves it untouched.
		/// </summary>
		public override PageValidationResult ValidateData() {
			if (mEnterName.Checked) {
				// The trimmed text is written back into the control, so the spec and the summary
				// both receive the trimmed name.
				mTxtName.Text = mTxtName.Text.Trim();
				if (mTxtName.Text.Length == 0) {
					string msg = resource.GetString(ResourcePrefix + "BlankNameError");
					Dialogs.ShowError(msg, mTitle);
					mTxtName.Select();
					return PageValidationResult.Failure;
				}
				// if entered name is not '*' then validate it to prevent invalid computer names 
				// also computer name cannot be just number and need not be with domain before 
				// sending it to API to handle all of that proper. since we can't generate specific 
				// name we go with a generic name.
				else if (!mTxtName.Text.Equals("*") && !Regex.IsMatch(mTxtName.Text, @"(?![0-9]*$)^[^][`~!@#$%\^&*()=+_{}\\|;:.',<>/?]+$", System.Text.RegularExpressions.RegexOptions.IgnoreCase)) {
					string msg = resource.GetString(ResourcePrefix + "InvalidNameError");
					Dialogs.ShowError(msg, mTitle);
					mTxtName.Select();
					return PageValidationResult.Failure;
				}
			}
			if (mIsLinux) //Validate LinuxPrep Domain
			{
				mTxtDomain.Text = VpxClient.Common.Util.Helper.TrimSpaces(mTxtDomain.Text);
				if (mTxtDomain.Text.Length == 0) {
					Dialogs.ShowError(resource.GetString(ResourcePrefix + "BlankDomainError"), mTitle);
					mTxtDomain.Select();
					return PageValidationResult.Failure;
				}
				string strMsg;
				if (!NetworkAddress.ValidateDomainName(mTxtDomain.Text, out strMsg)) {
					Dialogs.ShowError(strMsg, resource.GetString("Common.Util.Error"));
					mTxtDomain.Focus();
					return PageValidationResult.Failure;
				}
			}
			WzCustomize wizard = (WzCustomize)mWizard;
			Vim.Vm.Customization.NameGenerator cpuName = null;
			// The choice maps to a generator type: an entered name becomes PrefixNameGenerator
			// when the suffix box is checked and FixedName when it is not. If no option is
			// checked, cpuName stays null and null is stored.
			if (mEnterName.Checked) {
				if (mSuffixName.Checked) {
					cpuName = new Vim.Vm.Customization.PrefixNameGenerator();
					 ((Vim.Vm.Customization.PrefixNameGenerator)cpuName).Base = mTxtName.Text;
				} else {
					cpuName = new Vim.Vm.Customization.FixedName();
					((Vim.Vm.Customization.FixedName)cpuName).Name = mTxtName.Text;
				}
			} else if (mPromptUser.Checked) {
				cpuName = new Vim.Vm.Customization.UnknownNameGenerator();
			} else if (mUseVmName.Checked) {
				cpuName = new Vim.Vm.Customization.VirtualMachineNameGenerator();
			} else if (mUseCustomGenerator.Checked) {
				cpuName = new Vim.Vm.Customization.CustomNameGenerator();
				((Vim.Vm.Customization.CustomNameGenerator)cpuName).Argument = mCustomArg.Text.Trim();
			}
			if (mIsLinux) {
				Vim.Vm.Customization.LinuxPrep linux = (Vim.Vm.Customization.LinuxPrep)wizard.SpecData.Identity;
				linux.HostName = cpuName;
				linux.Domain = mTxtDomain.Text;
			} else {
				Vim.Vm.Customization.Sysprep sysprep = (Vim.Vm.Customization.Sysprep)wizard.SpecData.Identity;
				sysprep.UserData.ComputerName = cpuName;
			}
			return PageValidationResult.Success;
		}

		public override void AddSummaryItems(ListView list) {
			ListViewItem item = new ListViewItem(resource.GetString(ResourcePrefix + "Summary1"));
			if (mEnterName.Checked) {
				if (mSuffixName.Checked) {
					// A suffixed name is shown as the Summary3 resource text followed by the base
					// name. A fixed name is shown as it is.
					item.SubItems.Add(resource.GetString(ResourcePrefix + "Summary3") + mTxtName.Text);
				} else {
					item.SubItems.Add(mTxtName.Text);
				}
			} else if (mPromptUser.Checked) {
				item.SubItems.Add(resource.GetString(ResourcePrefix + "Summary2"));
			} else if (mUseVmName.Checked) {
				item.SubItems.Add(resource.GetString(ResourcePrefix + "Summary4"));
			} else if (mUseCustomGenerator.Checked) {
				item.SubItems.Add(resource.GetString(ResourcePrefix + "Custom"));
			}
			list.Items.Add(item);

			if (mIsLinux) {
				item = new ListViewItem(resource.GetString(ResourcePrefix + "Summary5"));
				item.SubItems.Add(mTxtDomain.Text);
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


		private void mTxtName_TextChanged(object sender, System.EventArgs e) {
			// Next is enabled only when the name is non-blank after trimming and, for Linux, the
			// domain is non-blank too. For example, "  " with any domain leaves Next disabled.
			mWizard.NextEnabled = mTxtName.Text.Trim().Length != 0 && (mIsLinux ? mTxtDomain.Text.Trim().Length != 0 : true);
		}

		private void mCustomArg_TextChanged(object sender, System.EventArgs e) {
			// The custom argument may be empty, so only the Linux domain can block Next here.
			mWizard.NextEnabled = mIsLinux ? (mTxtDomain.Text.Trim().Length != 0) : true; // CustomArg can be empty
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WzCustomizeCpuName));
			this.mTxtDomain = new System.Windows.Forms.TextBox();
			this.mTxtName = new EvteTo.CustomControls.ValidatingTextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblNameInfo = new System.Windows.Forms.Label();
			this.lblVmNameInfo = new System.Windows.Forms.Label();
			this.lblAppendNumberInfo = new System.Windows.Forms.Label();
			this.lblArgument = new System.Windows.Forms.Label();
			this.mCustomArg = new System.Windows.Forms.TextBox();
			this.mUseCustomGenerator = new System.Windows.Forms.RadioButton();
			this.mPromptUser = new System.Windows.Forms.RadioButton();
			this.mUseVmName = new System.Windows.Forms.RadioButton();
			this.mSuffixName = new System.Windows.Forms.CheckBox();
			this.mEnterName = new System.Windows.Forms.RadioButton();
			this.mLabelDomain = new System.Windows.Forms.GroupBox();
			this.groupBox1.SuspendLayout();
			this.mLabelDomain.SuspendLayout();
			this.SuspendLayout();
			// 
			// mTxtDomain
			// 
			resources.ApplyResources(this.mTxtDomain, "mTxtDomain");
			this.mTxtDomain.Name = "mTxtDomain";
			this.mTxtDomain.TextChanged += new System.EventHandler(this.mTxtDomain_TextChanged);
			// 
			// mTxtName
			// 
			resources.ApplyResources(this.mTxtName, "mTxtName");
			this.mTxtName.FinalFormat = "";
			this.mTxtName.InputFormat = "";
			this.mTxtName.Name = "mTxtName";
			this.mTxtName.TextChanged += new System.EventHandler(this.mTxtName_TextChanged);
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.lblNameInfo);
			this.groupBox1.Controls.Add(this.lblVmNameInfo);
			this.groupBox1.Controls.Add(this.lblAppendNumberInfo);
			this.groupBox1.Controls.Add(this.lblArgument);
			this.groupBox1.Controls.Add(this.mTxtName);
			this.groupBox1.Controls.Add(this.mCustomArg);
			this.groupBox1.Controls.Add(this.mUseCustomGenerator);
			this.groupBox1.Controls.Add(this.mPromptUser);
			this.groupBox1.Controls.Add(this.mUseVmName);
			this.groupBox1.Controls.Add(this.mSuffixName);
			this.groupBox1.Controls.Add(this.mEnterName);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// lblNameInfo
			// 
			resources.ApplyResources(this.lblNameInfo, "lblNameInfo");
			this.lblNameInfo.Name = "lblNameInfo";
			// 
			// lblVmNameInfo
			// 
			resources.ApplyResources(this.lblVmNameInfo, "lblVmNameInfo");
			this.lblVmNameInfo.Name = "lblVmNameInfo";
			// 
			// lblAppendNumberInfo
			// 
			resources.ApplyResources(this.lblAppendNumberInfo, "lblAppendNumberInfo");
			this.lblAppendNumberInfo.Name = "lblAppendNumberInfo";
			// 
			// lblArgument
			// 
			resources.ApplyResources(this.lblArgument, "lblArgument");
			this.lblArgument.Name = "lblArgument";
			// 
			// mCustomArg
			// 
			resources.ApplyResources(this.mCustomArg, "mCustomArg");
			this.mCustomArg.Name = "mCustomArg";
			this.mCustomArg.TextChanged += new System.EventHandler(this.mCustomArg_TextChanged);
			// 
			// mUseCustomGenerator
			// 
			resources.ApplyResources(this.mUseCustomGenerator, "mUseCustomGenerator");
			this.mUseCustomGenerator.Name = "mUseCustomGenerator";
			// 
			// mPromptUser
			// 
			resources.ApplyResources(this.mPromptUser, "mPromptUser");
			this.mPromptUser.Name = "mPromptUser";
			this.mPromptUser.CheckedChanged += new System.EventHandler(this.CheckedChanged);
			// 
			// mUseVmName
			// 
			resources.ApplyResources(this.mUseVmName, "mUseVmName");
			this.mUseVmName.Name = "mUseVmName";
			this.mUseVmName.CheckedChanged += new System.EventHandler(this.CheckedChanged);
			// 
			// mSuffixName
			// 
			resources.ApplyResources(this.mSuffixName, "mSuffixName");
			this.mSuffixName.Name = "mSuffixName";
			// 
			// mEnterName
			// 
			resources.ApplyResources(this.mEnterName, "mEnterName");
			this.mEnterName.Name = "mEnterName";
			this.mEnterName.CheckedChanged += new System.EventHandler(this.CheckedChanged);
			// 
			// mLabelDomain
			// 
			resources.ApplyResources(this.mLabelDomain, "mLabelDomain");
			this.mLabelDomain.Controls.Add(this.mTxtDomain);
			this.mLabelDomain.Name = "mLabelDomain";
			this.mLabelDomain.TabStop = false;
			// 
			// WzCustomizeCpuName
			// 
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.mLabelDomain);
			resources.ApplyResources(this, "$this");
			this.Name = "WzCustomizeCpuName";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.mLabelDomain.ResumeLayout(false);
			this.mLabelDomain.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Shared by the enter-name, prompt-user and VM-name radio buttons. It enables the name and
		/// suffix controls only while an entered name is chosen.
		/// </summary>
		void CheckedChanged(object sender, System.EventArgs e) {
			mTxtName.Enabled = mEnterName.Checked;
			mSuffixName.Enabled = mEnterName.Checked;
			mCustomArg.Enabled = mUseCustomGenerator.Checked;
			EnableNextButton();
		}

		void mTxtDomain_TextChanged(object sender, System.EventArgs e) {
			EnableNextButton();
		}

		void EnableNextButton() {
			// Enables Next when an entered name is non-blank or another generator is chosen. For
			// Linux guests, a blank domain still blocks Next.
			if (((mEnterName.Checked && mTxtName.Text.Trim().Length != 0)
				|| mUseVmName.Checked || mPromptUser.Checked || mUseCustomGenerator.Checked)) {
				mWizard.NextEnabled = mIsLinux ? (mTxtDomain.Text.Trim().Length != 0) : true;
			} else {
				mWizard.NextEnabled = false;
			}
		}

		/// <summary>
		/// Adjusts the UI state depending on the Guest OS
		/// </summary>
		void AdjustUIStateDependingOnGOS() {
			int nameMaxLen = PC_NAME_MAXLEN_WIN;
			if (mIsLinux) {
				groupBox1.Text = resource.GetString("ImageCustomization.WzCustomize.Linux.ComputerName");
				nameMaxLen = PC_NAME_MAXLEN_LINUX;
			}
			else {
				groupBox1.Text = resource.GetString("ImageCustomization.WzCustomize.Win32.ComputerName");
			}
			// The chosen limit is also passed as the format argument of the three info labels, so
			// their text quotes the same number that the text box enforces.
			mTxtName.MaxLength = nameMaxLen;
			lblNameInfo.Text = String.Format(resource.GetString("ImageCustomization.WzCustomize.lblNameInfo.Text"), nameMaxLen);
			lblAppendNumberInfo.Text = String.Format(resource.GetString("ImageCustomization.WzCustomize.lblAppendNumberInfo.Text"), nameMaxLen);
			lblVmNameInfo.Text = String.Format(resource.GetString("ImageCustomization.WzCustomize.lblVmNameInfo.Text"), nameMaxLen);
		}
	}
}
