/*
 * Builds or edits a guest customization specification and, when scheduling, applies it to a chosen
 * virtual machine through a customize task. The constructor creates every page once and loads the
 * spec item; SetGuestOS maps the item's type string to Windows, unsupported Windows, Linux or
 * none, and AddPages registers pages by that type. Rethread and RethreadPages rebuild the page
 * chain when the OS choice, the network mode or the save option changes, taking the OS-specific
 * part from GetPagesForWin or GetPagesForLinux. SpecData is the state the pages share, and
 * SetTaskAction wraps it as the single argument of the customize method.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using VpxClient.VMMigration;
using VpxClientCommon.WizardFramework;
using VpxClientCommon.SchedulableWizardFramework;
using VpxClient.Common.Util;
using VpxClient.Common;
namespace VpxClient.ImageCustomization {
	/// <summary>
	/// The wizard is also the validator for the source-VM page (assigned in the constructor), so
	/// only VMs passing Validate can be picked.
	/// </summary>
	public class WzCustomize : SchedulableTocWizard, IVirtualMachineValidator {

		// Pages
		VMMigration.MigrationWizardSrcVM mPageVM;
		/// <summary>
		/// The page instances are created once in the constructor; AddPages and RethreadPages only
		/// relink these same objects, so values typed on a page survive a change of thread.
		/// </summary>
		WzCustomizeSelectOS		mPageSelectOS					= null;
		WzCustomizeNameOrg		mPageNameOrg					= null;
		WzCustomizeCpuName		mPageCpuName					= null;
		WzCustomizeAdminPassword mPageAdminPassword				= null;
		WzCustomizeTimezone		mPageTimeZone					= null;
		WzCustomizeNetwork		mPageNetwork					= null;
		WzCustomizeDomain		mPageDomain						= null;
		WzCustomizeNetworkCustom mPageNetworkCustom				= null;
		WzCustomizeLinuxDNS		mPageLinuxDNS					= null;
		WzCustomizeLinuxTimezone mPageLinuxTimezone				= null;
		WzCustomizeOptions		mPageOptions					= null;
		WzCustomizeProductLicense mPageLicense					= null;
		WzCustomizeRunOnce		mRunOnce						= null;
		WzCustomizeSaveSpec		mPageSave						= null;
		WzCustomizeCustomSysprep mPageCustomSysprep				= null;
		TocSummaryPage			mPageSummary					= null;

		// Required by windows form designer
		private Container components = null;

		/// <summary>
		/// Stays none until SetGuestOS or InitFromScheduledTaskSpec changes it; while none,
		/// AddPages registers every page.
		/// </summary>
		GuestOSType				mGuestOS						= GuestOSType.none;
		/// <summary>
		/// Raw type string last passed to SetGuestOS, used in the window caption.
		/// </summary>
		string					mGuestOSStr						= "";

		Vmomi.CustomizationSpecItem mSpecItem					= null;
		/// <summary>
		/// Passed to RethreadPages as saveSpec, which decides whether the save page is in the
		/// thread.
		/// </summary>
		bool					mAskToSave						= false;

		Vmomi.Option.OptionManager mOptionManager;

		public bool AskToSave
		{
			get { return mAskToSave; }
			set { mAskToSave = value; }
		}
		public bool Save
		{
			// Reads the save page's choice, so it is usable once the constructor has created that
			// page.
			get { return mPageSave.Save; }
		}


		public bool CanAddDeleteNIC
		{
			get { 
				return mCanAddDeleteNIC; 
			}
			set { 
				mCanAddDeleteNIC = value; 
			}
		}
		private bool mCanAddDeleteNIC = true;
	


		/// <summary>
		/// This constructor is used in reconfigure mode
		/// </summary>
		/// <param name="specItem">CustomizationSpecItem</param>
		public WzCustomize(Vmomi.CustomizationSpecItem specItem) {
			// Required to AddView Windows Designer support
			InitializeComponent();

			Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);
			// specItem and its Info must be non-null, because the SpecItem setter on the next line
			// reads value.Info.Type.
			mSpecItem = specItem;
			// Going through the property also runs SetGuestOS, which sets mGuestOSStr before the
			// caption below is built.
			SpecItem = specItem;
			mAskToSave = false;
			String caption = Resource.GetString("ImageCustomization.WzCustomize.WizardName");
			// The caption format receives the product name and the guest type string with a
			// trailing space.
			caption = String.Format(caption, "vSphere Client", mGuestOSStr + " " );
			this.Text = caption;
			
			mPageVM = new VpxClient.VMMigration.MigrationWizardSrcVM(this,Resource.GetString("VMMigration.MigrationWizardSrcVM.SubtitleCustomize"));
			mPageSelectOS = new WzCustomizeSelectOS(this);
			mPageCustomSysprep = new WzCustomizeCustomSysprep(this);
			mPageNameOrg = new WzCustomizeNameOrg(this);
			mPageCpuName = new WzCustomizeCpuName(this);
			mPageLicense = new WzCustomizeProductLicense(this);
			mPageAdminPassword = new WzCustomizeAdminPassword(this);
			mPageTimeZone = new WzCustomizeTimezone(this);
			mPageNetwork = new WzCustomizeNetwork(this);
			mPageNetworkCustom = new WzCustomizeNetworkCustom(this);
			mPageDomain = new WzCustomizeDomain(this);
			mPageLinuxDNS = new WzCustomizeLinuxDNS(this);
			mPageLinuxTimezone = new WzCustomizeLinuxTimezone(this);
			mPageOptions = new WzCustomizeOptions(this);
			mRunOnce = new WzCustomizeRunOnce(this);
			mPageSave = new WzCustomizeSaveSpec(this);
			String summaryCaption = Resource.GetString("ImageCustomization.WzCustomize.SummaryTitle");
			String summarySubCaption = Resource.GetString("ImageCustomization.WzCustomize.SummarySubtitle");
			mPageSummary = new TocSummaryPage(this, summaryCaption, summarySubCaption);
			this.mPageSummary.SetPageHelpContext("IDH_GUEST_COMPLETE");
			
			mTocWidth = 180;
			// Makes Validate below the filter for which machines the source-VM page accepts.
			this.mPageVM.VirtualMachineValidator = this;
			mHelpFileName = Constants.HELP_FILE_NAME;
			mWzContextHelpID = "IDH_GUEST_WIZARDBASE";
		}

		protected override void InitWizard()
		{
			base.InitWizard();

			// Read from mVimContext after base.InitWizard, then handed to the two pages that take
			// an OptionManager.
			mOptionManager = mVimContext.Service.ServiceInstanceContent.Setting;

			if (mPageCpuName != null)
			{
				mPageCpuName.OptionManager = mOptionManager;
			}
			if (mPageNetworkCustom != null)
			{
				mPageNetworkCustom.OptionManager = mOptionManager;
			}
		}

		/// <summary>
		/// With no guest type, every page is registered (the VM page only while scheduling) so a
		/// later rethread can pick among them; with a known type only that type's pages are added.
		/// Rethread at the end builds the actual thread.
		/// </summary>
		public override void AddPages()
		{
			// Page order...
			if (mGuestOS == GuestOSType.none) //Select VM
			{
				// This page is used for customization spec scheduling only.
				// Selection of a VM (or template) is not allowed in reconfigure mode.
				if (IsScheduling)
				{
					mPages.AddPage(mPageVM);
				}
			
				mPages.AddPage(mPageSelectOS);

				mPages.AddPage(mPageNameOrg);
				mPageCpuName.SetGuestOS(mGuestOS);
				mPages.AddPage(mPageCpuName);
				mPages.AddPage(mPageLinuxTimezone);
				mPages.AddPage(mPageLicense);
				mPages.AddPage(mPageAdminPassword);
				mPages.AddPage(mPageTimeZone);
				mPages.AddPage(mRunOnce);
				mPages.AddPage(mPageCustomSysprep);
				mPages.AddPage(mPageNetwork);
				mPages.AddPage(mPageNetworkCustom);
				mPages.AddPage(mPageLinuxDNS);
				mPages.AddPage(mPageDomain);
				mPageOptions.SetGuestOS(mGuestOS);
				mPages.AddPage(mPageOptions);
				mPages.AddPage(mPageSave);
				mPages.AddPage(mPageSummary);
			}
			else {
				if (mGuestOS == GuestOSType.Linux) {
					// Custom network and save are forced on so those pages are registered even if
					// the thread built later skips them.
					ICollection pages = GetPagesForLinux(true, true);
					foreach (TocWzPage page in pages) {
						mPages.AddPage(page);
					}
				}
				else if (mGuestOS == GuestOSType.Windows || mGuestOS == GuestOSType.UnsupportedWindows) {
					// UseCustomSysprep decides between the custom sysprep page and the regular
					// identity pages.
					ICollection pages = GetPagesForWin(UseCustomSysprep, true, true);
					foreach (TocWzPage page in pages) {
						mPages.AddPage(page);
					}
				}
				else {
					VpxDebug.Assert(false, "Should not get here");
				}
			}
			
			mPages.Initialize();
			// Passing the select-OS page always runs RethreadPages, so the first thread matches
			// the current OS, sysprep, network mode and save flag.
			Rethread(mPageSelectOS);

			/* If the VM has a Linux GuestOS, then when "choose customization spec"
			 * selection is changed, Guest OS type need not be changed.
			 */
			if ((mGuestOS != GuestOSType.Linux) && mPages.IsReachable(mPageSelectOS))
			{
				// When the select-OS page is reachable and the guest is not Linux, its choice
				// defaults to Windows.
				mPageSelectOS.GuestOS = Resource.GetString("ImageCustomization.WzCustomizeGuestOS.Windows");
			}
		}

		/// <summary>
		/// The getter needs mSpecItem to be set; the setter creates an empty item first, so a spec
		/// can be assigned before any item exists.
		/// </summary>
		public Vmomi.Vm.Customization.Specification SpecData
		{
			get { return mSpecItem.Spec; }
			set
			{
				if (mSpecItem == null) {
					mSpecItem = new Vmomi.CustomizationSpecItem();
				}
				mSpecItem.Spec = value;
			}
		}

		public bool UseCustomSysprep
		{
			get {
				// True only when the identity's runtime type is exactly SysprepText; a derived
				// type would not match.
				return (SpecData != null) && (SpecData.Identity != null) && 
				    (SpecData.Identity.GetType() == typeof(Vmomi.Vm.Customization.SysprepText));
			}
		}

		public Vmomi.CustomizationSpecInfo SpecInfo
		{
			get { 
				return mSpecItem.Info; 
			}
		}

		public Vmomi.CustomizationSpecItem SpecItem 
		{
			get { 
				return mSpecItem; 
			}
			set {
				mSpecItem = value;
				// Assigning an item also recomputes the guest type and the window caption from
				// Info.Type.
				SetGuestOS(value.Info.Type);
			}
		}

		public GuestOSType GuestOS 
		{
			get { 
				return mGuestOS; 
			}
		}	

		public void SetGuestOS(string os)
		{
			mGuestOSStr = os;
			// Matching is case-insensitive: "WinXPPro" becomes "winxppro" and maps to Windows,
			// "winxphome" maps to UnsupportedWindows, "" or "none" map to none, and any other
			// string falls through to Linux. A null os throws at ToLower.
			switch (os.ToLower()) {
				case "win31":
				case "win95":
				case "win98":
				case "winme":
				case "winnt":
				case "nt4":
				case "winxphome":
					mGuestOS = GuestOSType.UnsupportedWindows;
					break;
				case "windows 2000 pro":
				case "win2000pro":
				case "win2000":
				case "windows 2000 server":
				case "win2000serv":
				case "win2000advserv":
				case "windows xp pro":
				case "winxppro":
				case "windows 2003 server":
				case "winnetweb":
				case "winnetstandard":
				case "winnetenterprise":
				case "windows":
					mGuestOS = GuestOSType.Windows;
					break;
				case "":
				case "none":
					mGuestOS = GuestOSType.none; //Not on a supported version of windows
					break;
				default:
					mGuestOS = GuestOSType.Linux;
					break;
			}

			String caption = Resource.GetString("ImageCustomization.WzCustomize.WizardName");
			caption = String.Format(caption, "vSphere Client", os + " " );
			String start_caption = Resource.GetString("ImageCustomization.WzCustomize.StartCaption");
			start_caption = String.Format(start_caption, caption);
			String start_subcaption = Resource.GetString("ImageCustomization.WzCustomize.StartSubCaption");	
			start_subcaption = String.Format(start_subcaption, caption);
			String end_caption = Resource.GetString("ImageCustomization.WzCustomize.EndCaption");			
			end_caption = String.Format(end_caption, caption);
			this.Text = caption;
		}

		public void Rethread(TocWzPage target)
		{
			// Thread the pages and update reachability.  Pass force to make reachability work on cancel as well as physical action.
			if (target == mPageSelectOS || target == null || target == mPageNetwork) 
			{
				// win is true for every type other than Linux, including none and unsupported
				// Windows; a non-typical network setting adds the custom network page.
				RethreadPages(mGuestOS != GuestOSType.Linux, UseCustomSysprep, !mPageNetwork.IsTypical, mAskToSave);
			}

			RepopulateToc();
		}

		public bool IsWindows()
		{
			// UnsupportedWindows returns false here.
			return mGuestOS == GuestOSType.Windows;
		}

		protected override void SetTaskManagedEntity() 
		{
			// The scheduled task runs on the VM chosen on the source page.
			mManagedEntity = mPageVM.SourceVM;
		}
		
		protected override void SetTaskAction() 
		{
			Vmomi.Action.MethodActionArgument argument = new Vmomi.Action.MethodActionArgument();
			// The action names VirtualMachine.Customize and carries one argument, the current
			// SpecData.
			mMethodAction = new Vmomi.Action.MethodAction();
			mMethodAction.Name = VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Customize;
			mMethodAction.Argument = new Vmomi.Action.MethodActionArgumentArray();
			argument.Value = SpecData;
			mMethodAction.Argument.Append(argument);			
		}

		protected override void InitFromScheduledTaskSpec()
		{
			base.InitFromScheduledTaskSpec();
			mPageVM.SourceVM = mManagedEntity as Vmomi.VirtualMachine;
			// Reads back the single argument that SetTaskAction stored.
			SpecData = mMethodAction.Argument[0].Value as Vmomi.Vm.Customization.Specification;
			if (SpecData != null) {
				mPageSelectOS.SuppressInitialization = true;

				// The guest type is taken from the runtime type of the spec's options, not from a
				// spec item's type string.
				if (SpecData.Options is Vmomi.Vm.Customization.WinOptions) {
					mPageSelectOS.GuestOS = Resource.GetString("ImageCustomization.WzCustomizeGuestOS.Windows");
					mGuestOS = GuestOSType.Windows;
				}
				else if (SpecData.Options is Vmomi.Vm.Customization.LinuxOptions) {
					mPageSelectOS.GuestOS = Resource.GetString("ImageCustomization.WzCustomizeGuestOS.Linux");
					mGuestOS = GuestOSType.Linux;
				}
				else {
					VpxDebug.Assert(false, "Invalid option specified for customization");
				}
			}
			mPageSelectOS.HideCustomizationSpec = true;
			// Set Domain admin password plain text to false while 
			// applying a csp on a vm (Admin password is changed)
			Vmomi.Vm.Customization.Sysprep sysPrepSpec = SpecData.Identity as Vmomi.Vm.Customization.Sysprep;
			// With PlainText false, the admin password page loads its changed flag as false and
			// does not re-encrypt the loaded value unless the user edits it.
			if (sysPrepSpec != null && sysPrepSpec.GuiUnattended != null
				&& sysPrepSpec.GuiUnattended.Password != null) {
				sysPrepSpec.GuiUnattended.Password.PlainText = false;
			}
			if (sysPrepSpec != null && sysPrepSpec.Identification != null
				&& sysPrepSpec.Identification.DomainAdminPassword != null) {
				sysPrepSpec.Identification.DomainAdminPassword.PlainText = false;
			}

			// The loaded NIC and global IP settings are handed to the pages that edit them.
			mPageNetwork.NicSettings = SpecData.NicSettingMap;
			mPageLinuxDNS.GlobalIPSettings = SpecData.GlobalIPSettings;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WzCustomize));
			((System.ComponentModel.ISupportInitialize)(this.picWatermark)).BeginInit();
			this.pnlHeading.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// picWatermark
			// 
			resources.ApplyResources(this.picWatermark, "picWatermark");
			// 
			// tocTOC
			// 
			resources.ApplyResources(this.tocTOC, "tocTOC");
			// 
			// pnlHeading
			// 
			resources.ApplyResources(this.pnlHeading, "pnlHeading");
			// 
			// lblTitle
			// 
			resources.ApplyResources(this.lblTitle, "lblTitle");
			// 
			// lblSubtitle
			// 
			resources.ApplyResources(this.lblSubtitle, "lblSubtitle");
			// 
			// mGrayText
			// 
			resources.ApplyResources(this.mGrayText, "mGrayText");
			// 
			// pnlButtons
			// 
			resources.ApplyResources(this.pnlButtons, "pnlButtons");
			// 
			// btnBack
			// 
			resources.ApplyResources(this.btnBack, "btnBack");
			// 
			// btnNext
			// 
			resources.ApplyResources(this.btnNext, "btnNext");
			this.btnNext.Click += new System.EventHandler(this.mWzView_WzNextClicked);
			// 
			// BtnCancel
			// 
			resources.ApplyResources(this.BtnCancel, "BtnCancel");
			// 
			// pnlPage
			// 
			resources.ApplyResources(this.pnlPage, "pnlPage");

			resources.ApplyResources(this, "$this");
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WzCustomize";
			this.NextEnabled = true;
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.picWatermark)).EndInit();
			this.pnlHeading.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void mWzView_WzNextClicked(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Clears the thread, then builds an ordered list and links it. For example, on Windows
		/// without custom sysprep, with typical network, no save and no scheduling, the chain is
		/// select-OS (if reachable), name, CPU name, license, password, time zone, run-once,
		/// network, domain, options, summary.
		/// </summary>
		private void RethreadPages(bool win, bool customSysprep, bool customNetwork, bool saveSpec)
		{
			ArrayList pages = new ArrayList();
			mPages.ResetThread();

			// The VM page leads only while scheduling and before the spec has options.
			if (IsScheduling && SpecData.Options == null) {
				pages.Add(mPageVM);
			}

			if (mPages.IsReachable(mPageSelectOS))
			{
				pages.Add(mPageSelectOS);
			}

			if (win)
			{
				// Windows pages...
				pages.AddRange(GetPagesForWin(customSysprep, customNetwork, saveSpec));
			}
			else
			{
				// Linux pages...
				pages.AddRange(GetPagesForLinux(customNetwork, saveSpec));
			}

			// For CPU Name page
			mPageCpuName.SetGuestOS(mGuestOS);
			mPageOptions.SetGuestOS(mGuestOS);

			// Thread the new list...
			TocWzPage p = pages[0] as TocWzPage;
			if (this.mPages.FirstPage != p) {
				mPages.InjectFront(p); // Handle the selectOS page, which is the first page in a schedule customization wizard.
			}
			pages.Remove(p);  // Now we don't need it again.
			foreach (TocWzPage page in pages)
			{
				// Links each page after the previous one in list order.
				mPages.Rethread(p, page);
				p = page;
			}
			// The last page in the list, the summary, ends the thread.
			mPages.RethreadEndAt(p);
		}

		/// <summary>
		/// A custom sysprep file replaces the identity pages and also drops the domain page; the
		/// schedule page, when scheduling and reachable, goes just before the summary, which is
		/// always last.
		/// </summary>
		private ICollection GetPagesForWin(bool customSysprep, bool customNetwork, bool saveSpec) {
			ArrayList pages = new ArrayList();
			if (customSysprep)
			{
				pages.Add(mPageCustomSysprep);
			}
			else
			{
				pages.Add(mPageNameOrg);
				pages.Add(mPageCpuName);
				pages.Add(mPageLicense);
				pages.Add(mPageAdminPassword);
				pages.Add(mPageTimeZone);
				pages.Add(mRunOnce);
			}
			pages.Add(mPageNetwork);
			if (customNetwork)
			{
				pages.Add(mPageNetworkCustom);
			}
			if (!customSysprep) {
				pages.Add(mPageDomain);
			}
			pages.Add(mPageOptions);
			if (saveSpec)
			{
				pages.Add(mPageSave);
			}

			if (IsScheduling && mPages.IsReachable(mPageSchedule)) {
				pages.Add(mPageSchedule);
			}
			pages.Add(mPageSummary);

			return pages;
		}

		/// <summary>
		/// The Linux chain has no license, password, domain or options pages, and places DNS after
		/// the network pages.
		/// </summary>
		private ICollection GetPagesForLinux(bool customNetwork, bool saveSpec) {
			ArrayList pages = new ArrayList();
			pages.Add(mPageCpuName);
			pages.Add(mPageLinuxTimezone);
			pages.Add(mPageNetwork);
			if (customNetwork) {
				pages.Add(mPageNetworkCustom);
			}
			pages.Add(mPageLinuxDNS);
			if (saveSpec) {
				pages.Add(mPageSave);
			}
			if (IsScheduling && mPages.IsReachable(mPageSchedule)) {
				pages.Add(mPageSchedule);
			}
			pages.Add(mPageSummary);
			return pages;
		}

		/// <summary>
		/// Ensure the given virtual machine is not a template.
		/// </summary>
		/// <param name="virtualMachine">the virtual machine to validate</param>
		/// <returns>true, if the virtual machine is not a template; false otherwise</returns>
		public bool Validate(Vmomi.VirtualMachine virtualMachine) {
			// A null machine fails; otherwise the user needs privileges on it and it must not be a
			// template.
			if (virtualMachine == null)
				return false;
			else
				return HasPrivilegesForEntity(virtualMachine) && (mVimContext.Service.Inventory.IsVirtualMachineTemplate(virtualMachine) == false);
		}
	}
}
