using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Vmomi.Vm;

using QuabeVia;
using QuabeVia.Utils;
using System.Collections.Generic;

using VpxClient.Common;
using VpxClient.GOSInstall;
using VpxClient.Common.Localization;

using VpxClientCommon.WizardFramework;

using ArrayObject = QuabeVia.ArrayObject;
using EasyInstallMode = VpxClient.GOSInstall.EasyInstall.EasyInstallMode;

namespace VpxClient.VMConfig {
   public class NWzGOSPage : TocWzPage {

      #region Controls

      private Panel mGOSPageTopPanel;
      private Panel mSelectGOSPanel;
      private Panel mEasyInstallNotDetectedPanel;
      private System.Windows.Forms.Label lblEasyInstallNotDetected;
      private System.Windows.Forms.TextBox mTxtOtherName;
      private System.Windows.Forms.ComboBox cmbVersion;
      private System.Windows.Forms.Label lblVersion;
      private System.Windows.Forms.RadioButton radioOther;
      private System.Windows.Forms.RadioButton radioLinux;
      private System.Windows.Forms.RadioButton radioWindows;
      private System.Windows.Forms.Label lblGOSFamily;
      private Panel mEasyInstallInfoPanel;
      private PictureBox imgEasyIcon;
      private System.Windows.Forms.Label lblEasyInstallInfo;
      private Panel mGOSWarningPanel;
      private Label mLblWarning;

      #endregion

      #region Member Variables

      private System.ComponentModel.Container components = null;

      /// <summary>
      /// Reference to the main wizard
      /// </summary>
      protected NWz mNWz;

      /// <summary>
      /// Array of GOSs that are supported for creation
      /// </summary>
      protected GuestOsDescriptorArray mSupportedGOSArray = new GuestOsDescriptorArray();

      /// <summary>
      /// Currently supported GOS by Easy Install
      /// </summary>
      protected EasyInstallMode mInstallMode = EasyInstallMode.UnableToProceed;

      /// <summary>
      /// Guest OS ids that allow a custom guest name
      /// </summary>
      protected readonly String GUESTOS_ID_OTHER =
                               ConfigHelpers.StringifyEnum(
                                  GuestOsDescriptor.GuestOsIdentifier
                                      .otherGuest);

      protected readonly String GUESTOS_ID_OTHER64 =
                               ConfigHelpers.StringifyEnum(
                                  GuestOsDescriptor.GuestOsIdentifier
                                      .otherGuest64);

      /// <summary>
      /// Guest OS Descriptor that was selected by the ConfigOptions
      /// as the default
      /// </summary>
      protected GuestOsDescriptor mDefaultGOS;

      /// <summary>
      /// These three are totals of the 3 supported flavors of GOS.
      /// It excludes all the unsupported ones.
      /// </summary>
      protected int mNumWindows;
      protected int mNumLinux;
      protected int mNumOther;

      /// <summary>
      /// The current GOS as per the ConfigTarget
      /// Note that this is a pointer into mSupportedGOSArray
      /// </summary>
      private GuestOsDescriptor mSelGOS;
      private GuestOsDescriptor mPrevSelGOS;

      /// <summary>
      /// Whether we need to invalidate (and hence reinitialize)
      /// pages further down the wizard if the GOS changes from
      /// the previous page. Only change this flag if the page
      /// order has actually changed due to a reevaluation, who
      /// calls mNWz TOC's functions DeComplete/ReCompletePage.
      /// 
      /// For example, the Floppy page order can change if the
      /// GuestOS's family (and hence the guest floppy device)
      /// changes from one page visit to the next.
      /// </summary>
      private bool mReInit;

      #endregion

      #region Constructors

      public NWzGOSPage() {
         InitializeComponent();
      }

      public NWzGOSPage(TocWizard myBoss) : base(myBoss) {

         InitializeComponent();

         mNWz = (NWz) myBoss;
         mGroupDepth = 0;

         // Initialize the basic properties
         mTitle = Resource.GetString("NWz.GOSpage.Title");
         mSubtitle = Resource.GetString("NWz.GOSpage.Subtitle");
         mTocEntry = Resource.GetString("NWz.GOSpage.TOCentry");
         mSummaryOption = Resource.GetString("NWz.Summary.GOS");

         lblEasyInstallInfo.Text = 
            Resource.GetString("NWz.GOSpage.EasyInstall.No");

         imgEasyIcon.Image = Resource.GetImage("misc/vm-question");

         mPageContextID = "IDH_NEW_VM_GUESTOS";

         mNWz.VmVersionChanged += 
            new NWz.VmVersionChangedEventHandler(mNWz_VmVersionChanged);
      }

      #endregion

      #region Wizard Callbacks
      /// <summary>
      /// Should initialize the data from the client to the wizard page
      /// </summary>
      public override void OnActivate() {
         // Clearing the selection makes FindCurrentGOS look up the GOS stored in OutConfig again,
         // instead of keeping the object from the last visit.
         mSelGOS = null;
         mPrevSelGOS = mNWz.mHardware.GOS;

         SummarizeGOSList();

         radioWindows.Enabled = mNumWindows > 0;
         radioLinux.Enabled = mNumLinux > 0;
         radioOther.Enabled = mNumOther > 0;

         // An empty or null id, for example after a VM version change cleared it, falls back to
         // the default supported GOS.
         if (mNWz.OutConfig.GuestId == null ||
             mNWz.OutConfig.GuestId == String.Empty) {
            mNWz.OutConfig.GuestId = mDefaultGOS.Id;
         }

         FindCurrentGOS();
         VpxDebug.Assert(mSelGOS != null,
             "Can't happen",
             "Default GOS entry should always exist");

         GuestOsDescriptor.GuestOsFamily curGOSfamily =
            ConfigHelpers.FamilyFromString(mSelGOS.Family);

         radioWindows.Checked = (curGOSfamily ==
             GuestOsDescriptor.GuestOsFamily.windowsGuest);
         radioLinux.Checked = (curGOSfamily ==
             GuestOsDescriptor.GuestOsFamily.linuxGuest);
         // Every family except Windows and Linux is shown under "Other", which matches the
         // families counted in SummarizeGOSList.
         radioOther.Checked = !radioWindows.Checked && !radioLinux.Checked;

         if (radioOther.Checked) {
            mTxtOtherName.Show();
            // A stored custom name is restored only for the two generic ids. Any other GOS leaves
            // the text box in whatever state it was in before.
            if (mNWz.OutConfig.AlternateGuestName != null &&
               (mSelGOS.Id.Equals(GUESTOS_ID_OTHER) ||
                mSelGOS.Id.Equals(GUESTOS_ID_OTHER64)) 
               ) {                
                  mTxtOtherName.Enabled = true;
                  mTxtOtherName.Text = mNWz.OutConfig.AlternateGuestName;
            }
         } else {
            mTxtOtherName.Hide();
         }

         PopulateVersions();

         mEasyInstallInfoPanel.Visible = false;
         mEasyInstallNotDetectedPanel.Visible = false;

         // Easy Install is active, so the install mode must be worked out now for the preselected
         // version. Without this call mInstallMode would keep its value from an earlier visit.
         if (mNWz.EasyInstall.InstallMode != EasyInstallMode.NoInstall) {
            VpxDebug.Assert(!mNWz.EasyInstall.OSAutoDetected,
               "GOS is detected in previous page. This page should not be accessible!");

            mEasyInstallNotDetectedPanel.Visible = true;

            VersionSelected();
         }

         cmbVersion.Focus();
      }

      /// <summary>
      /// Handler method for VmVersion changed event
      /// </summary>
      private void mNWz_VmVersionChanged(string versionKey) {
         // Keeps the chosen guest id if the new VM version still offers it. Otherwise the id is
         // cleared so that OnActivate picks the default again.
         foreach (GuestOsDescriptor gos in mNWz.Options.GuestOSDescriptor) {
            if (mNWz.OutConfig.GuestId == gos.Id)
               return;
         }
         mNWz.OutConfig.GuestId = null;
      }

      /// <summary>
      /// Go through the GOS list and
      /// filter out the unsupported options
      /// </summary>
      protected void SummarizeGOSList() {
         mSupportedGOSArray.Clear();

         mDefaultGOS = null;
         mNumWindows = 0;
         mNumLinux = 0;
         mNumOther = 0;

         ConfigOption allOptions = mNWz.Options;

         foreach (GuestOsDescriptor os in allOptions.GuestOSDescriptor) {
            if (os.SupportedForCreate) {
               mSupportedGOSArray.Append(os);

               GuestOsDescriptor.GuestOsFamily baseFamily =
                  ConfigHelpers.FamilyFromString(os.Family);

               switch (baseFamily) {
                  case GuestOsDescriptor.GuestOsFamily.windowsGuest:
                     mNumWindows++;
                     break;

                  case GuestOsDescriptor.GuestOsFamily.linuxGuest:
                     mNumLinux++;
                     break;

                  case GuestOsDescriptor.GuestOsFamily.netwareGuest:
                  case GuestOsDescriptor.GuestOsFamily.otherGuest:
                  case GuestOsDescriptor.GuestOsFamily.solarisGuest:
                  case GuestOsDescriptor.GuestOsFamily.darwinGuest:
                     mNumOther++;
                     break;

                  default:
                     // This should never get hit.
                     VpxDebug.Assert(false,
                                 "Can't happen",
                                 "switch mismatched to enum");
                     break;
               } // switch( baseFamily )
            } // if( os.SupportedForCreate )
         } // foreach( GuestOsDescriptor os in allOptions.GuestOSDescriptor )

         if ((allOptions.GuestOSDefaultIndex >= 0) &&
             (allOptions.GuestOSDefaultIndex <
                allOptions.GuestOSDescriptor.Count)) {

            mDefaultGOS = allOptions.GuestOSDescriptor[
                              allOptions.GuestOSDefaultIndex];
         }

         if ((mDefaultGOS == null) || !mDefaultGOS.SupportedForCreate) {
            Log.Trace("Default guest OS is not supported for create.",
                      Log.TraceType.Error);
            // Throws if no descriptor is SupportedForCreate, since the supported list is then
            // empty. Every later step assumes mDefaultGOS is non-null.
            mDefaultGOS = mSupportedGOSArray[0];
         }
      }

      /// <summary>
      /// Given the current configTarget Guest, find its
      /// descriptor from amongst the mSupportedGOSArray list 
      /// of available choices
      /// </summary>
      protected void FindCurrentGOS() {
         if (mSelGOS == null) {
            // Search for the strCurGOS in the supported list
            foreach (GuestOsDescriptor os in mSupportedGOSArray) {
               if (os.Id == mNWz.OutConfig.GuestId) {
                  mSelGOS = os;
                  return;
               }
            }
            VpxDebug.Assert(false,
                        "Current GOS not listed");
         }
      }

      /**
       * This method is used for initializing the GOS Version combobox with all available
       * choices.
       */
      private void PopulateVersions() {
         cmbVersion.BeginUpdate();
         cmbVersion.Items.Clear();

         IList<GuestOsDescriptor.GuestOsFamily> wantedFamilies =
            new List<GuestOsDescriptor.GuestOsFamily>(4);

         if (radioWindows.Checked) {
            wantedFamilies.Add(
                GuestOsDescriptor.GuestOsFamily.windowsGuest);
         } else if (radioLinux.Checked) {
            wantedFamilies.Add(
                GuestOsDescriptor.GuestOsFamily.linuxGuest);
         } else {
            VpxDebug.Assert(radioOther.Checked);
            wantedFamilies.Add(
                GuestOsDescriptor.GuestOsFamily.otherGuest);
            wantedFamilies.Add(
                GuestOsDescriptor.GuestOsFamily.solarisGuest);
            wantedFamilies.Add(
                GuestOsDescriptor.GuestOsFamily.darwinGuest);
            wantedFamilies.Add(
                GuestOsDescriptor.GuestOsFamily.netwareGuest);
         }

         // A selection left over from another family must be dropped before searching, or the
         // version list would keep a GOS that is not among its items.
         if (mSelGOS != null &&
             !wantedFamilies.Contains(
                  ConfigHelpers.FamilyFromString(mSelGOS.Family))) {
            mSelGOS = null;
         }

         // FindCurrentGOS only searches when mSelGOS is null, so this restores the GOS stored in
         // OutConfig.GuestId. It is checked against the family again because that stored id may
         // belong to another family.
         FindCurrentGOS();
         if (mSelGOS != null &&
             !wantedFamilies.Contains(
                  ConfigHelpers.FamilyFromString(mSelGOS.Family))) {
            mSelGOS = null;
         }

         // The default GOS is used only when it belongs to the checked family; otherwise the first
         // listed version is taken below.
         if (mSelGOS == null &&
             wantedFamilies.Contains(
                  ConfigHelpers.FamilyFromString(mDefaultGOS.Family))) {
            mSelGOS = mDefaultGOS;
         }

         // Items in the version combo box wrap
         // GuestOsDescriptor objects.
         foreach (GuestOsDescriptor os in mSupportedGOSArray) {
            if (wantedFamilies.Contains(
                 ConfigHelpers.FamilyFromString(os.Family))) {

               // Add this GOS to the combo box list of choices
               GosItem gosItem = new GosItem(os);
               cmbVersion.Items.Add(gosItem);

               // Is this it?
               if (os == mSelGOS) {
                  cmbVersion.SelectedItem = gosItem;
               }
            }
         }

         if (cmbVersion.SelectedItem == null) {
            // Throws if the checked family has no supported versions. OnActivate disables the
            // radio buttons of empty families to keep this from happening.
            cmbVersion.SelectedItem = cmbVersion.Items[0];
         }

         if (mSelGOS == null) {
            mSelGOS = ((GosItem) cmbVersion.SelectedItem).GOS;
         }

         cmbVersion.EndUpdate();
      }

      /// <summary>
      /// Handler for the "Next" Page Button.  Returns the
      /// validation result of the page.
      /// </summary>
      public override PageValidationResult ValidateData() {

         //Copy the final data back to the ConfigTarget
         //---------------------------------------------------
         VpxDebug.Assert(cmbVersion.SelectedItem != null);

         VpxDebug.Assert(((GosItem)cmbVersion.SelectedItem).GOS ==
                     mSelGOS);

         // The name is copied only while the generic "Other" ids are selected, because
         // VersionSelected disables the box for every other GOS.
         if (mTxtOtherName.Visible  && mTxtOtherName.Enabled) {
            mNWz.OutConfig.AlternateGuestName =
               mTxtOtherName.Text.Trim();
         }

         // The install mode and OS are written back only when Easy Install was not turned off on
         // an earlier page.
         if (mNWz.EasyInstall.InstallMode != EasyInstallMode.NoInstall) {
            mNWz.EasyInstall.InstallMode = mInstallMode;
            mNWz.EasyInstall.Os = mSelGOS;
         }

         // HandleGOSChange is skipped when Easy Install cannot proceed.
         if (mNWz.EasyInstall.InstallMode !=
             EasyInstallMode.UnableToProceed) {
            mNWz.HandleGOSChange();
         }

         RefreshNextPages();
         mSummaryValue = mSelGOS.FullName;

         return PageValidationResult.Success;
      }

      /// <summary>
      /// Handle a back click. Basically, save off the data in this
      /// page's UI back to its member var.
      /// </summary>
      public override void OnBack() {
         if (mSelGOS != null) {
            // Saves the choice so that returning to this page restores it through FindCurrentGOS.
            mNWz.OutConfig.GuestId = mSelGOS.Id;
         }
         base.OnBack();
      }

      #endregion

      /// <summary>
      /// Called when the user changes the version of the GOS
      /// in the combo box
      /// </summary>
      private void VersionSelected() {

         // SelectionChangeCommitted fires only on user changes, so programmatic selection in
         // PopulateVersions does not reach this method. The callers invoke it directly where it is
         // needed.
         mSelGOS = ((GosItem) cmbVersion.SelectedItem).GOS;
         mSummaryValue = mSelGOS.FullName;

         if (mSelGOS.Id.Equals(GUESTOS_ID_OTHER) ||
             mSelGOS.Id.Equals(GUESTOS_ID_OTHER64)) {                
            mTxtOtherName.Enabled = true;
         } else {                
            mTxtOtherName.Enabled = false;
         }

         mEasyInstallInfoPanel.Visible = false;
         if (mNWz.EasyInstall.InstallMode != EasyInstallMode.NoInstall) {
            // Only the typical path can use automatic installation. The custom path always
            // installs manually.
            if (mNWz.IsTypical) {
               if (mNWz.EasyInstall.IsEasyInstallSupported(mSelGOS.Id)) {
                  mInstallMode = EasyInstallMode.EasyInstall;
               } else {
                  // show the warning panel (whether invisible or not)
                  mInstallMode = EasyInstallMode.ManualInstall;
                  mEasyInstallInfoPanel.Visible = true;
               }
            } else {
               mInstallMode = EasyInstallMode.ManualInstall;
            }
         }

         // The TOC has to be refreshed before HandleGOSChange, so that later pages are invalidated
         // according to the new choice.
         RefreshTOCLinks();
         mNWz.HandleGOSChange();
      }

      /// <summary>
      /// Called when the user clicks on one of the radio buttons,
      /// signaling a GF change
      /// </summary>
      private void FamilySelected() {

         // Show the text box only if "Other..." is selected.
         if (radioOther.Checked) {
            mTxtOtherName.Show();
         } else {
            mTxtOtherName.Hide();
         }

         PopulateVersions();
         VersionSelected();
      }

      #region Disposer
      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing) {
         if (disposing) {

            // Disconnect from the VmVersionChanged event
            mNWz.VmVersionChanged -= new NWz.VmVersionChangedEventHandler(mNWz_VmVersionChanged);

            if (components != null) {
               components.Dispose();
            }
         }

         base.Dispose(disposing);
      }
      #endregion

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         ComponentResourceManager resources = new ComponentResourceManager(typeof(NWzGOSPage));
         this.mGOSPageTopPanel = new Panel();
         this.mGOSWarningPanel = new Panel();
         this.mLblWarning = new Label();
         this.mEasyInstallInfoPanel = new Panel();
         this.imgEasyIcon = new PictureBox();
         this.lblEasyInstallInfo = new Label();
         this.mSelectGOSPanel = new Panel();
         this.mTxtOtherName = new System.Windows.Forms.TextBox();
         this.cmbVersion = new System.Windows.Forms.ComboBox();
         this.lblVersion = new System.Windows.Forms.Label();
         this.radioOther = new System.Windows.Forms.RadioButton();
         this.radioLinux = new System.Windows.Forms.RadioButton();
         this.radioWindows = new System.Windows.Forms.RadioButton();
         this.lblGOSFamily = new System.Windows.Forms.Label();
         this.mEasyInstallNotDetectedPanel = new Panel();
         this.lblEasyInstallNotDetected = new System.Windows.Forms.Label();
         this.mGOSPageTopPanel.SuspendLayout();
         this.mGOSWarningPanel.SuspendLayout();
         this.mEasyInstallInfoPanel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.imgEasyIcon)).BeginInit();
         this.mSelectGOSPanel.SuspendLayout();
         this.mEasyInstallNotDetectedPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // mGOSPageTopPanel
         // 
         this.mGOSPageTopPanel.Controls.Add(this.mGOSWarningPanel);
         this.mGOSPageTopPanel.Controls.Add(this.mEasyInstallInfoPanel);
         this.mGOSPageTopPanel.Controls.Add(this.mSelectGOSPanel);
         this.mGOSPageTopPanel.Controls.Add(this.mEasyInstallNotDetectedPanel);
         resources.ApplyResources(this.mGOSPageTopPanel, "mGOSPageTopPanel");
         this.mGOSPageTopPanel.Name = "mGOSPageTopPanel";
         // 
         // mGOSWarningPanel
         // 
         this.mGOSWarningPanel.Controls.Add(this.mLblWarning);
         resources.ApplyResources(this.mGOSWarningPanel, "mGOSWarningPanel");
         this.mGOSWarningPanel.Name = "mGOSWarningPanel";
         // 
         // mLblWarning
         // 
         resources.ApplyResources(this.mLblWarning, "mLblWarning");
         this.mLblWarning.Name = "mLblWarning";
         // 
         // mEasyInstallInfoPanel
         // 
         this.mEasyInstallInfoPanel.Controls.Add(this.imgEasyIcon);
         this.mEasyInstallInfoPanel.Controls.Add(this.lblEasyInstallInfo);
         resources.ApplyResources(this.mEasyInstallInfoPanel, "mEasyInstallInfoPanel");
         this.mEasyInstallInfoPanel.Name = "mEasyInstallInfoPanel";
         // 
         // imgEasyIcon
         // 
         resources.ApplyResources(this.imgEasyIcon, "imgEasyIcon");
         this.imgEasyIcon.Name = "imgEasyIcon";
         this.imgEasyIcon.TabStop = false;
         // 
         // lblEasyInstallInfo
         // 
         resources.ApplyResources(this.lblEasyInstallInfo, "lblEasyInstallInfo");
         this.lblEasyInstallInfo.Name = "lblEasyInstallInfo";
         // 
         // mSelectGOSPanel
         // 
         this.mSelectGOSPanel.Controls.Add(this.mTxtOtherName);
         this.mSelectGOSPanel.Controls.Add(this.cmbVersion);
         this.mSelectGOSPanel.Controls.Add(this.lblVersion);
         this.mSelectGOSPanel.Controls.Add(this.radioOther);
         this.mSelectGOSPanel.Controls.Add(this.radioLinux);
         this.mSelectGOSPanel.Controls.Add(this.radioWindows);
         this.mSelectGOSPanel.Controls.Add(this.lblGOSFamily);
         resources.ApplyResources(this.mSelectGOSPanel, "mSelectGOSPanel");
         this.mSelectGOSPanel.Name = "mSelectGOSPanel";
         // 
         // mTxtOtherName
         // 
         resources.ApplyResources(this.mTxtOtherName, "mTxtOtherName");
         this.mTxtOtherName.Name = "mTxtOtherName";
         // 
         // cmbVersion
         // 
         this.cmbVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         resources.ApplyResources(this.cmbVersion, "cmbVersion");
         this.cmbVersion.Name = "cmbVersion";
         this.cmbVersion.SelectionChangeCommitted += new EventHandler(this.OnVersionSelectionChanged);
         // 
         // lblVersion
         // 
         resources.ApplyResources(this.lblVersion, "lblVersion");
         this.lblVersion.Name = "lblVersion";
         // 
         // radioOther
         // 
         resources.ApplyResources(this.radioOther, "radioOther");
         this.radioOther.Name = "radioOther";
         this.radioOther.CheckedChanged += new EventHandler(this.OnRadioChecked);
         // 
         // radioLinux
         // 
         resources.ApplyResources(this.radioLinux, "radioLinux");
         this.radioLinux.Name = "radioLinux";
         this.radioLinux.CheckedChanged += new EventHandler(this.OnRadioChecked);
         // 
         // radioWindows
         // 
         resources.ApplyResources(this.radioWindows, "radioWindows");
         this.radioWindows.Name = "radioWindows";
         this.radioWindows.CheckedChanged += new EventHandler(this.OnRadioChecked);
         // 
         // lblGOSFamily
         // 
         resources.ApplyResources(this.lblGOSFamily, "lblGOSFamily");
         this.lblGOSFamily.Name = "lblGOSFamily";
         // 
         // mEasyInstallNotDetectedPanel
         // 
         this.mEasyInstallNotDetectedPanel.Controls.Add(this.lblEasyInstallNotDetected);
         resources.ApplyResources(this.mEasyInstallNotDetectedPanel, "mEasyInstallNotDetectedPanel");
         this.mEasyInstallNotDetectedPanel.Name = "mEasyInstallNotDetectedPanel";
         // 
         // lblEasyInstallNotDetected
         // 
         resources.ApplyResources(this.lblEasyInstallNotDetected, "lblEasyInstallNotDetected");
         this.lblEasyInstallNotDetected.Name = "lblEasyInstallNotDetected";
         // 
         // NWzGOSPage
         // 
         this.Controls.Add(this.mGOSPageTopPanel);
         resources.ApplyResources(this, "$this");
         this.Name = "NWzGOSPage";
         this.Load += new EventHandler(this.NWzGOSPage_Load);
         this.mGOSPageTopPanel.ResumeLayout(false);
         this.mGOSWarningPanel.ResumeLayout(false);
         this.mEasyInstallInfoPanel.ResumeLayout(false);
         this.mEasyInstallInfoPanel.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.imgEasyIcon)).EndInit();
         this.mSelectGOSPanel.ResumeLayout(false);
         this.mSelectGOSPanel.PerformLayout();
         this.mEasyInstallNotDetectedPanel.ResumeLayout(false);
         this.ResumeLayout(false);

      }
		#endregion

      /// <summary>
      /// Event handler for when the version combo box is changed.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void OnVersionSelectionChanged(object sender,
                                             EventArgs e) {
         VersionSelected();

      }
      /// <summary>
      /// Event handler for when the families radio buttons are changed.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void OnRadioChecked(object sender,
                                  EventArgs e) {
         FamilySelected();
      }

      private void NWzGOSPage_Load(object sender,
                                   EventArgs e) {
      }

      /// <summary>
      /// Called when the user changes the version id via the
      /// GOS Version Combo box
      /// </summary>
      private void RefreshTOCLinks() {
         VpxDebug.Assert(((GosItem)cmbVersion.SelectedItem).GOS == mSelGOS);

         // The comparison is against the GOS in the hardware when the page was activated, not the
         // previous combo choice. Going back to the original GOS therefore clears the reinit flag
         // again.
         mReInit = (mPrevSelGOS == null ||
                    !mSelGOS.Equals(mPrevSelGOS));

         // With no prior GOS there are no completed later pages to invalidate, and EstablishGOS in
         // RefreshNextPages builds them instead.
         if (mPrevSelGOS != null) {
            mNWz.DeReCompletePages(mReInit);
         }
      }

      /// <summary>
      /// Rebuid the page order if the selected GOS has changed
      /// </summary>
      private void RefreshNextPages() {
         if (!mReInit && mPrevSelGOS != null) {
            VpxDebug.Assert(mPrevSelGOS.Equals(mSelGOS),
                        "Managed to change GOS without "+
                        "setting the reinit flag");
         }

         // ForceEstablishGOS makes the wizard rebuild the GOS-dependent state even when the choice
         // has not changed.
         if (mPrevSelGOS == null ||
             !mPrevSelGOS.Equals(mSelGOS) ||
             mNWz.ForceEstablishGOS) {

            mNWz.EstablishGOS(mSelGOS);
         }
         // Stores the committed choice so that a later change on this page is measured against it.
         mPrevSelGOS = mSelGOS;
      }
   }
}
