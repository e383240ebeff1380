/*
 * A wizard page for a CD/DVD device, two-way bound through GuiMediator to the VirtualCdRomBuilder
 * it gets from the base page. The page's controls are a drive combo box, a connect-at-power-on
 * check box, a Client/Host radio pair and a direct-access/ATAPI-emulation radio pair. OnLoad does
 * the binding and subscribes to the builder's location switch. Checking Client or Host rebinds the
 * combo to that side's drive list, and every location change re-syncs the access-mode radios, the
 * power-on box and the Next button. Next is always enabled for Client, but for Host only once a
 * drive name is set, and a path typed for Client is added to the client list when the combo
 * validates.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using Vim = Vmomi;

using QuabeVia.Utils;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.Localization;
using VpxClient.Common.ControlBinding;

using VpxClient.VMConfig.HWzInternals;

namespace VpxClient.VMConfig.HWzInternals.CdRom {
   internal class CdRomDevicePage
      : HWzBasePage
   {
      #region Member Fields

      /// <summary>
      /// Created in OnLoad by binding the host drive list to the combo, and kept so
      /// ReBindDiskDrivesComboBox can unbind it and bind it again to the client or host list.
      /// </summary>
      IComboBoxBinder mDiskDrivesBinder;

      #endregion Member Fields

      #region Controls
      private System.Windows.Forms.GroupBox staticGroupBoxDeviceLocation;
      private System.Windows.Forms.GroupBox staticGroupBoxConnection;
      private System.Windows.Forms.RadioButton mRadioButtonAtapiEmulation;
      private System.Windows.Forms.RadioButton mRadioButtonDirectAccess;
      private System.Windows.Forms.ComboBox mComboBoxDrives;
      private System.Windows.Forms.Label staticLabelDrive;
      private System.Windows.Forms.GroupBox staticGroupBoxOnPowerOn;
      private System.Windows.Forms.CheckBox mCheckBoxConnectAtPowerOn;
      private System.Windows.Forms.RadioButton mRadioButtonHost;
      private System.Windows.Forms.RadioButton mRadioButtonClient;
      private System.Windows.Forms.Label staticLabelLocation;
      private System.ComponentModel.IContainer components;
      #endregion

      /// <summary>
      /// Builds the controls only; no strings or help context are loaded without a wizard.
      /// </summary>
      public CdRomDevicePage() {
         InitializeComponent();
      }

      /// <summary>
      /// Builds the controls, then loads the page title texts and sets the help context id used for
      /// this page.
      /// </summary>
      public CdRomDevicePage(TocWizard myBoss) : base(myBoss) {
         InitializeComponent();

         LoadStrings();
         mPageContextID = "IDH_ADDHW_DVDCD";
      }

      /// <summary>
      /// A null device builder gives null, which OnActivate checks for; a builder of another type
      /// throws InvalidCastException.
      /// </summary>
      private VirtualCdRomBuilder CdRom {
         get {
            return (VirtualCdRomBuilder)GetDeviceBuilder(); 
         }
      }

      private void LoadStrings() {
         mTitle = Resource.GetString("HWz.CdRomDevicePage.Title");
         mSubtitle = Resource.GetString("HWz.CdRomDevicePage.SubTitle");
         mTocEntry = Resource.GetString("HWz.CdRomDevicePage.TocEntry");

         mSummaryOption = string.Empty;
      }

      /// <summary>
      /// Each radio's Tag holds the enum value it stands for; DeviceLocationSwitch_ChoiceChanged
      /// compares these Tags as ints with the switch's choice. The combo starts bound to the host
      /// list, and a radio's CheckedChanged later rebinds it.
      /// </summary>
      protected override void OnLoad(EventArgs e) {
         base.OnLoad(e);

         VirtualCdRomBuilder cdRom = GetDeviceBuilder() as VirtualCdRomBuilder;
         VpxDebug.Assert(null != cdRom);

         mDiskDrivesBinder = GuiMediator.Bind(this.CdRom.HostCdromDrives, mComboBoxDrives);

         GuiMediator.Bind(this.CdRom.ConnectAtPowerOnSwitch, mCheckBoxConnectAtPowerOn);

         mRadioButtonClient.Tag = VirtualCdRomBuilder.DeviceLocations.Client;
         mRadioButtonHost.Tag = VirtualCdRomBuilder.DeviceLocations.Host;
         GuiMediator.Bind(this.CdRom.DeviceLocationSwitch, mRadioButtonClient, mRadioButtonHost);

         mRadioButtonDirectAccess.Tag = VirtualCdRomBuilder.DeviceAccessModes.DirectAccess;
         mRadioButtonAtapiEmulation.Tag = VirtualCdRomBuilder.DeviceAccessModes.AtapiEmulation;
         GuiMediator.Bind(this.CdRom.DeviceAccessModeSwitch, mRadioButtonDirectAccess, mRadioButtonAtapiEmulation);
	 
         // Called after the check box is bound, so the location-driven enabled and checked state
         // is what the page first shows.
         UpdateCheckBoxConnectAtPowerOn();

         // update the UI when Client/Host is selected
         this.CdRom.DeviceLocationSwitch.ChoiceChanged += new EventHandler(DeviceLocationSwitch_ChoiceChanged);

         // force an update on the combo box
         UpdateComboBoxDrives();
      }

      protected override void Dispose( bool disposing ) {
         if( disposing ) {
            if (components != null) {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

      /// <summary>
      /// Texts and layout come from the page's resources. Only the location radios and the combo
      /// get handlers here; the access-mode radios and the check box change only through their
      /// bindings.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CdRomDevicePage));
         this.staticGroupBoxDeviceLocation = new System.Windows.Forms.GroupBox();
         this.mRadioButtonHost = new System.Windows.Forms.RadioButton();
         this.mRadioButtonClient = new System.Windows.Forms.RadioButton();
         this.staticLabelLocation = new System.Windows.Forms.Label();
         this.staticGroupBoxConnection = new System.Windows.Forms.GroupBox();
         this.mRadioButtonAtapiEmulation = new System.Windows.Forms.RadioButton();
         this.mRadioButtonDirectAccess = new System.Windows.Forms.RadioButton();
         this.mComboBoxDrives = new System.Windows.Forms.ComboBox();
         this.staticLabelDrive = new System.Windows.Forms.Label();
         this.staticGroupBoxOnPowerOn = new System.Windows.Forms.GroupBox();
         this.mCheckBoxConnectAtPowerOn = new System.Windows.Forms.CheckBox();
         this.staticGroupBoxDeviceLocation.SuspendLayout();
         this.staticGroupBoxConnection.SuspendLayout();
         this.staticGroupBoxOnPowerOn.SuspendLayout();
         this.SuspendLayout();
         // 
         // staticGroupBoxDeviceLocation
         // 
         this.staticGroupBoxDeviceLocation.Controls.Add(this.mRadioButtonHost);
         this.staticGroupBoxDeviceLocation.Controls.Add(this.mRadioButtonClient);
         this.staticGroupBoxDeviceLocation.Controls.Add(this.staticLabelLocation);
         resources.ApplyResources(this.staticGroupBoxDeviceLocation, "staticGroupBoxDeviceLocation");
         this.staticGroupBoxDeviceLocation.Name = "staticGroupBoxDeviceLocation";
         this.staticGroupBoxDeviceLocation.TabStop = false;
         // 
         // mRadioButtonHost
         // 
         resources.ApplyResources(this.mRadioButtonHost, "mRadioButtonHost");
         this.mRadioButtonHost.Name = "mRadioButtonHost";
         this.mRadioButtonHost.CheckedChanged += new System.EventHandler(this.mRadioButtonHost_CheckedChanged);
         // 
         // mRadioButtonClient
         // 
         resources.ApplyResources(this.mRadioButtonClient, "mRadioButtonClient");
         this.mRadioButtonClient.Name = "mRadioButtonClient";
         this.mRadioButtonClient.CheckedChanged += new System.EventHandler(this.mRadioButtonClient_CheckedChanged);
         // 
         // staticLabelLocation
         // 
         resources.ApplyResources(this.staticLabelLocation, "staticLabelLocation");
         this.staticLabelLocation.Name = "staticLabelLocation";
         // 
         // staticGroupBoxConnection
         // 
         this.staticGroupBoxConnection.Controls.Add(this.mRadioButtonAtapiEmulation);
         this.staticGroupBoxConnection.Controls.Add(this.mRadioButtonDirectAccess);
         this.staticGroupBoxConnection.Controls.Add(this.mComboBoxDrives);
         this.staticGroupBoxConnection.Controls.Add(this.staticLabelDrive);
         resources.ApplyResources(this.staticGroupBoxConnection, "staticGroupBoxConnection");
         this.staticGroupBoxConnection.Name = "staticGroupBoxConnection";
         this.staticGroupBoxConnection.TabStop = false;
         // 
         // mRadioButtonAtapiEmulation
         // 
         resources.ApplyResources(this.mRadioButtonAtapiEmulation, "mRadioButtonAtapiEmulation");
         this.mRadioButtonAtapiEmulation.Name = "mRadioButtonAtapiEmulation";
         // 
         // mRadioButtonDirectAccess
         // 
         resources.ApplyResources(this.mRadioButtonDirectAccess, "mRadioButtonDirectAccess");
         this.mRadioButtonDirectAccess.Name = "mRadioButtonDirectAccess";
         // 
         // mComboBoxDrives
         // 
         resources.ApplyResources(this.mComboBoxDrives, "mComboBoxDrives");
         this.mComboBoxDrives.Name = "mComboBoxDrives";
         this.mComboBoxDrives.Validating += new System.ComponentModel.CancelEventHandler(this.mComboBoxDrives_Validating);
         this.mComboBoxDrives.SelectedIndexChanged += new System.EventHandler(this.mComboBoxDrives_SelectedIndexChanged);
         this.mComboBoxDrives.DropDown += new System.EventHandler(this.AdjustDropdownWidth);
         // 
         // staticLabelDrive
         // 
         resources.ApplyResources(this.staticLabelDrive, "staticLabelDrive");
         this.staticLabelDrive.Name = "staticLabelDrive";
         // 
         // staticGroupBoxOnPowerOn
         // 
         this.staticGroupBoxOnPowerOn.Controls.Add(this.mCheckBoxConnectAtPowerOn);
         resources.ApplyResources(this.staticGroupBoxOnPowerOn, "staticGroupBoxOnPowerOn");
         this.staticGroupBoxOnPowerOn.Name = "staticGroupBoxOnPowerOn";
         this.staticGroupBoxOnPowerOn.TabStop = false;
         // 
         // mCheckBoxConnectAtPowerOn
         // 
         resources.ApplyResources(this.mCheckBoxConnectAtPowerOn, "mCheckBoxConnectAtPowerOn");
         this.mCheckBoxConnectAtPowerOn.Name = "mCheckBoxConnectAtPowerOn";
         // 
         // CdRomDevicePage
         // 
         this.Controls.Add(this.staticGroupBoxOnPowerOn);
         this.Controls.Add(this.staticGroupBoxConnection);
         this.Controls.Add(this.staticGroupBoxDeviceLocation);
         resources.ApplyResources(this, "$this");
         this.Name = "CdRomDevicePage";
         this.staticGroupBoxDeviceLocation.ResumeLayout(false);
         this.staticGroupBoxConnection.ResumeLayout(false);
         this.staticGroupBoxOnPowerOn.ResumeLayout(false);
         this.ResumeLayout(false);

      }

      /// <summary>
      /// Always succeeds; whether the user can go on is controlled through the Next button instead.
      /// </summary>
      public override PageValidationResult ValidateData() {
         return PageValidationResult.Success;
      }

      public override void OnBack() {
         base.OnBack();
      }

      public override void OnDevalidate() {
         base.OnDevalidate();
      }

      /// <summary>
      /// Refreshes the Next button before base activation, and skips it when there is no builder
      /// yet.
      /// </summary>
      public override void OnActivate() {
         if (null != CdRom) { // Make sure CdRom is not null
            UpdateNextPageButton();
         }
         base.OnActivate();
      }

      /// <summary>
      /// For Host, a null or empty DriveName keeps Next disabled, e.g. Host with DriveName "" gives
      /// false. An unknown location disables Next and asserts.
      /// </summary>
      private void UpdateNextPageButton() {
         switch(CdRom.DeviceLocation) {
            case VirtualCdRomBuilder.DeviceLocations.Client:
               EnableNextPageButton(true);
               break;
            case VirtualCdRomBuilder.DeviceLocations.Host:
               EnableNextPageButton(null != CdRom && null != CdRom.DriveName && string.Empty != CdRom.DriveName);
               break;
            default:
               EnableNextPageButton(false);
               VpxDebug.Assert(false);
               break;
         }
      }

      public override void AddSummaryItems(ListView list) { }

      #region Event Handlers

      /// <summary>
      /// A new selection can change DriveName, so the Host rule for Next is checked again.
      /// </summary>
      private void mComboBoxDrives_SelectedIndexChanged(object sender, System.EventArgs e) {
         if(null != CdRom) {
            UpdateNextPageButton();
         }
      }

      /// <summary>
      /// Unbinds first so the combo is never tied to two lists at once. For Client, the editable
      /// DropDown style lets a path be typed. For Host, DropDownList restricts the choice to listed
      /// drives. If neither radio is checked, the combo stays unbound until the next
      /// CheckedChanged.
      /// </summary>
      void ReBindDiskDrivesComboBox() {
         if(mDiskDrivesBinder.Binded) {
            mDiskDrivesBinder.Unbind();
         }
         if(mRadioButtonClient.Checked) {
            mDiskDrivesBinder.Bind(mComboBoxDrives, this.CdRom.ClientCdromDrives);
            mComboBoxDrives.DropDownStyle = ComboBoxStyle.DropDown;
         }
         else if(mRadioButtonHost.Checked) {
            mComboBoxDrives.DropDownStyle = ComboBoxStyle.DropDownList;
            mDiskDrivesBinder.Bind(mComboBoxDrives, this.CdRom.HostCdromDrives);
         }
      }

      private void mRadioButtonClient_CheckedChanged(object sender, System.EventArgs e) {
         ReBindDiskDrivesComboBox();
      }

      private void mRadioButtonHost_CheckedChanged(object sender, System.EventArgs e) {
         ReBindDiskDrivesComboBox();
      }

      /// <summary>
      /// Never cancels validation. For Client, the combo's current text is added to
      /// ClientCdromDrives and made its selected item.
      /// </summary>
      private void mComboBoxDrives_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
         if(mRadioButtonClient.Checked) {
            // User might've typed a new path\drive name manually; add it to the known list
            string newName = mComboBoxDrives.Text;
            this.CdRom.ClientCdromDrives.Add(newName);
            this.CdRom.ClientCdromDrives.SelectedItem = newName;
         }
      }

      /// <summary>
      /// Only widens: e.g. a current width of 120 with items measuring 90 and 210 becomes 210. Any
      /// exception while measuring is logged and the width is left unchanged.
      /// </summary>
      private void AdjustDropdownWidth(object sender, System.EventArgs e) {
         VpxDebug.Assert(sender == mComboBoxDrives, "CdRomDevicePage: AdjustDropdownWidth called with an odd sender");
         using(Graphics g = mComboBoxDrives.CreateGraphics()) {
            try { // ignore problems here: The drop will just be the width shown
               Font font = mComboBoxDrives.Font;
               int maxWidth = mComboBoxDrives.DropDownWidth;
               foreach(Object item in mComboBoxDrives.Items) { 
                  string text = item.ToString();
                  maxWidth = Math.Max(maxWidth, (int)g.MeasureString(text, font).Width);
               }
               mComboBoxDrives.DropDownWidth = maxWidth;
            }
            catch(Exception ex) {
               Log.Trace(ex, "Exception while measuring dropdown on cdrom device page");
            }
         }
      }

      /// <summary>
      /// Checks the access-mode radio whose Tag equals the switch's current choice, then refreshes
      /// the combo, the power-on box and Next for the new location.
      /// </summary>
      private void DeviceLocationSwitch_ChoiceChanged(object sender, EventArgs e) {
         mRadioButtonDirectAccess.Checked = (this.CdRom.DeviceAccessModeSwitch.GetChoice() == (int) mRadioButtonDirectAccess.Tag);
         mRadioButtonAtapiEmulation.Checked = (this.CdRom.DeviceAccessModeSwitch.GetChoice() == (int) mRadioButtonAtapiEmulation.Tag);
         UpdateComboBoxDrives();
         UpdateCheckBoxConnectAtPowerOn();
         UpdateNextPageButton();
      }

      /// <summary>
      /// For any location other than Host or Client, the combo is disabled.
      /// </summary>
      private void UpdateComboBoxDrives() {
         // The drive combo is enabled for Host and Client.
         mComboBoxDrives.Enabled = (VirtualCdRomBuilder.DeviceLocations.Host == CdRom.DeviceLocation
                                    || VirtualCdRomBuilder.DeviceLocations.Client == CdRom.DeviceLocation);
      }

      /// <summary>
      /// Each location change resets the box: Client forces it unchecked and disabled, and any
      /// other location forces it checked and enabled, so an earlier manual choice is lost.
      /// </summary>
      private void UpdateCheckBoxConnectAtPowerOn() {
         if(CdRom.DeviceLocation == VirtualCdRomBuilder.DeviceLocations.Client) {
            mCheckBoxConnectAtPowerOn.Enabled = false;
            mCheckBoxConnectAtPowerOn.Checked = false;
         }
         else {
            mCheckBoxConnectAtPowerOn.Enabled = true;
            mCheckBoxConnectAtPowerOn.Checked = true;
         }
      }
      #endregion
   }

}
