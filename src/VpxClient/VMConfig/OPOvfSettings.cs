/*
 * Shows and edits a virtual machine's vApp OVF settings: which OVF environment transports are on
 * (guest info, ISO image), whether installation needs a reboot and its stop delay, plus a button
 * that extracts and displays the OVF environment. Activate and EnableTransport call Populate,
 * which copies mCE.OutSpec.VAppConfig into the controls. While it does so, mPopulating makes the
 * checkbox handlers return early. After that, each user edit is written straight back into
 * OutSpec.VAppConfig, creating it if it is null. GetSummary reports enabled or disabled from the
 * same IsEnabled test that Populate uses to grey out all three groups.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClientCommon.Util;
using QuabeVia;
using QuabeVia.Utils;
using VpxClient.Common.Util;
using VpxClient.Common.Localization;
using VpxClient.Voe;
using EvteTo.CustomControls;
using Helper = VpxClient.Common.Util.Helper;

namespace VpxClient.VMConfig {
  public class OPOvfSettings : GenericPage {
    public OPOvfSettings() {
      InitializeComponent();
      mSummaryEnabled = string.Empty;
      mSummaryDisabled = string.Empty;
      mPopulating = false;
    }

    /// <summary>
    /// The help ID, page name and both summary strings are set here. GetSummary only ever returns
    /// one of these two summary strings.
    /// </summary>
    public OPOvfSettings(ConfigEditor ce) : base(ce) {
      InitializeComponent();
      mHelpID = "IDH_OPT_APPLIANCE_OVF";
      mName = Resource.GetString("CfgEdit.OPOvfSettings.Name");
      mSummaryEnabled = Resource.GetString("CfgEdit.OPVAppOptions.Enabled");
      mSummaryDisabled = Resource.GetString("CfgEdit.OPVAppOptions.Disabled");
      mPopulating = false;
    }

    /// <summary>
    /// Populate clears mPopulating before the ISO box is checked, so Transport_CheckedChanged runs
    /// and writes ["iso"] into OutSpec. It creates VAppConfig if needed, even when the page was
    /// disabled. If a box was already checked, nothing changes and nothing is written.
    /// </summary>
    public void EnableTransport() {
      Populate();
      // If not done already, select one of the options. Default to the ISO image.
      if (!cbGuestInfo.Checked && !cbIsoImage.Checked) {
        cbIsoImage.Checked = true;
      }
    }

    #region Common
    private const string ISO_TRANSPORT = "iso";
    private const string GUESTINFO_TRANSPORT = "com.evteto.guestInfo";
    #endregion

    #region Summary Page
    private string mSummaryEnabled;
    private string mSummaryDisabled;
    #endregion

    #region Options Page
    /// <summary>
    /// True only while Populate is copying the spec into the controls. The two checkbox handlers
    /// test it so that reading values does not write them back. BootDelayNumericUpDown_ValueChanged
    /// does not test it.
    /// </summary>
    private bool mPopulating;
    #endregion

    /// <summary>
    /// Enabled only when OutSpec carries a VAppConfig and the spec is not marked as having it
    /// removed. The controls and the summary both follow this test.
    /// </summary>
    private bool IsEnabled() {
      if (mCE.OutSpec.VAppConfig == null) {
        return false;
      }
      if (mCE.OutSpec.VAppConfigRemoved == true) {
        return false;
      }
      return true;
    }

    #region Summary Page
    public override string GetSummary() {
      if (IsEnabled()) {
        return mSummaryEnabled;
      } else {
        return mSummaryDisabled;
      }
    }
    #endregion

    #region Options Page

    public override void Activate(ListViewEx list, ListViewItem item) {
      base.Activate(list, item);
      Populate();
    }

    private void Populate() {
      try {
        // The finally block clears the flag even if a permission query throws. Without it, later
        // user edits would be ignored.
        mPopulating = true;
        if (!IsEnabled()) {
          gbOvfEnvironment.Enabled = false;
          gbOvfTransport.Enabled = false;
          gbInstallationReboot.Enabled = false;

        } else {
          gbOvfEnvironment.Enabled = true;
          gbOvfTransport.Enabled = true;
          gbInstallationReboot.Enabled = true;

          // check the user's vm level permissions
          ReadOnlySet<MethodName> disabledMethods = mCE.VM.Service.PermissionsManager.MethodsDisabledOnEntity(mCE.VM);
          // The View button needs the extract-OVF-environment privilege. The transport and reboot
          // controls separately need the application-config privilege on the VM.
          btView.Enabled = Helper.HasPrivilege(mCE.VM, disabledMethods,
            VmomiSupport.MetaTypes.Vmomi.VirtualMachine.ExtractOvfEnvironment,
            VmomiSupport.PrivilegeIds.VApp.ExtractOvfEnvironment);

          bool editApplicationConfig =
            Helper.CheckPrivilegeOnEntity(mCE.VM, VmomiSupport.PrivilegeIds.VApp.ApplicationConfig);

          cbGuestInfo.Enabled = editApplicationConfig;
          cbIsoImage.Enabled = editApplicationConfig;

          // Starts from an empty array so that a spec with no transport list leaves both boxes
          // unchecked.
          StringArray transports = new StringArray();
          if (mCE.OutSpec.VAppConfig != null && mCE.OutSpec.VAppConfig.OvfEnvironmentTransport != null) {
            transports = mCE.OutSpec.VAppConfig.OvfEnvironmentTransport;
          }
          bool guestInfo, iso;
          GetTransportsFromStrings(transports, out guestInfo, out iso);
          cbGuestInfo.Checked = guestInfo;
          cbIsoImage.Checked = iso;

          cbRebootRequired.Enabled = editApplicationConfig;
          // A null InstallBootRequired counts as false.
          cbRebootRequired.Checked =
            (mCE.OutSpec.VAppConfig != null) && (mCE.OutSpec.VAppConfig.InstallBootRequired ?? false);

          // set the defaults for NumericUpDown
          ToggleInstallBootStopDelay();
        }
      } finally {
        mPopulating = false;
      }
    }

    /// <summary>
    /// The delay label and spinner follow the reboot checkbox. A stored delay is loaded only when
    /// one exists; otherwise the spinner keeps whatever value it already shows. Setting Value fires
    /// BootDelayNumericUpDown_ValueChanged, which writes that same value back to the spec.
    /// </summary>
    private void ToggleInstallBootStopDelay() {
      if (cbRebootRequired.Checked) {
        VpxDebug.Assert(mCE.OutSpec.VAppConfig != null);
        mBootDelayLabel.Enabled = true;
        mBootDelayNumericUpDown.Enabled = true;
        if (mCE.OutSpec.VAppConfig.InstallBootStopDelay != null) {
          mBootDelayNumericUpDown.Value = mCE.OutSpec.VAppConfig.InstallBootStopDelay.Value;
        }
      } else {
        mBootDelayLabel.Enabled = false;
        mBootDelayNumericUpDown.Enabled = false;
      }
    }

    /// <summary>
    /// Guest info comes first, for example both checked gives ["com.evteto.guestInfo", "iso"].
    /// Neither checked gives [""].
    /// </summary>
    private StringArray TransportsToStrings(bool guestInfo, bool iso) {
      StringArray transports = new StringArray();
      if (guestInfo) {
        transports.Append(GUESTINFO_TRANSPORT);
      }
      if (iso) {
        transports.Append(ISO_TRANSPORT);
      }
      // We require at least one element in the array or else it will not
      // be serialized, and the 'transport' property will be removed on
      // the next update.
      if (transports.Count == 0) {
        transports.Append("");
      }
      return transports;
    }

    /// <summary>
    /// Each entry is trimmed and then matched exactly and case-sensitively. Unknown entries are
    /// ignored, and duplicates only set the flag again. For example, [" iso ", "other"] gives iso
    /// true and guestInfo false. The [""] placeholder gives both false, so it round-trips with
    /// TransportsToStrings.
    /// </summary>
    private void GetTransportsFromStrings(StringArray transports, out bool guestInfo, out bool iso) {
      guestInfo = false;
      iso = false;

      foreach (string transport in transports) {
        switch (transport.Trim()) {
          case ISO_TRANSPORT:
            iso = true;
            break;
          case GUESTINFO_TRANSPORT:
            guestInfo = true;
            break;
        }
      }
    }

    private void Transport_CheckedChanged(object sender, EventArgs e) {
      if (mPopulating) {
        return;
      }
      // note: configspec properties are lazily initialized - don't lazy
      // initialize contents; remove/add them instead.
      StringArray transport = TransportsToStrings(cbGuestInfo.Checked, cbIsoImage.Checked);
      if (mCE.OutSpec.VAppConfig == null) {
        mCE.OutSpec.VAppConfig = new Vmomi.VApp.VmConfigSpec();
      }
      // The whole array is replaced rather than appended to, as the note above requires.
      mCE.OutSpec.VAppConfig.OvfEnvironmentTransport = transport;
    }

    private void RebootRequired_CheckedChanged(object sender, EventArgs e) {
      if (mPopulating) {
        return;
      }
      // note - all config spec elements are lazily initialized so we
      // can't lazy initialize contents. We should either remove and
      // re-add elements or set all fields of the config spec.
      if (mCE.OutSpec.VAppConfig == null) {
        mCE.OutSpec.VAppConfig = new Vmomi.VApp.VmConfigSpec();
      }
      // Stored as a definite true or false, so after the first toggle the spec never keeps a null
      // here.
      mCE.OutSpec.VAppConfig.InstallBootRequired = cbRebootRequired.Checked;
      ToggleInstallBootStopDelay();
    }

    private void BootDelayNumericUpDown_ValueChanged(object sender, EventArgs e) {
      // Edits are dropped when there is no VAppConfig. The cast turns the spinner's decimal into
      // seconds; the designer caps the value at 86400.
      if (mCE.OutSpec.VAppConfig == null) { return; }
      mCE.OutSpec.VAppConfig.InstallBootStopDelay = (int)mBootDelayNumericUpDown.Value;
    }

    /// <summary>
    /// The hourglass covers only the server call. On failure, the exception is shown and no viewer
    /// opens. The viewer form is disposed once its modal dialog closes.
    /// </summary>
    private void btView_Click(object sender, EventArgs e) {
      string ovf;
      using (new HourglassCursor()) {
        try {
          ovf = mCE.VM.ExtractOvfEnvironment();
        } catch (Exception exc) {
          Dialogs.ShowException(exc);
          return;
        }
      }

      using (ViewEnvironmentForm viewForm = new ViewEnvironmentForm(ovf)) {
        viewForm.ShowDialog();
      }
    }

    #endregion

    #region Windows Form Designer generated code

    /**
    Required designer variable.
    */
    private System.ComponentModel.IContainer components = null;

    /**
    Clean up any resources being used.
    */
    protected override void Dispose( bool disposing ) {
      if( disposing ) {
        if (components != null) {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    /**
    Required method for Designer support - do not modify
    the contents of this method with the code editor.
    */
    private void InitializeComponent() {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(OPOvfSettings));
      this.cbGuestInfo = new System.Windows.Forms.CheckBox();
      this.cbIsoImage = new System.Windows.Forms.CheckBox();
      this.mGuestInfoDescription = new System.Windows.Forms.Label();
      this.mIsoDescription = new System.Windows.Forms.Label();
      this.btView = new System.Windows.Forms.Button();
      this.mEnvironmentDescription = new System.Windows.Forms.Label();
      this.gbOvfTransport = new System.Windows.Forms.GroupBox();
      this.gbOvfEnvironment = new System.Windows.Forms.GroupBox();
      this.gbInstallationReboot = new System.Windows.Forms.GroupBox();
      this.mBootDelayLabel = new System.Windows.Forms.Label();
      this.mBootDelayNumericUpDown = new System.Windows.Forms.NumericUpDown();
      this.mInstallBootRequiredLabel = new System.Windows.Forms.Label();
      this.cbRebootRequired = new System.Windows.Forms.CheckBox();
      this.gbOvfTransport.SuspendLayout();
      this.gbOvfEnvironment.SuspendLayout();
      this.gbInstallationReboot.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.mBootDelayNumericUpDown)).BeginInit();
      this.SuspendLayout();
      // 
      // cbGuestInfo
      // 
      resources.ApplyResources(this.cbGuestInfo, "cbGuestInfo");
      this.cbGuestInfo.Name = "cbGuestInfo";
      this.cbGuestInfo.UseVisualStyleBackColor = true;
      this.cbGuestInfo.CheckedChanged += new System.EventHandler(this.Transport_CheckedChanged);
      // 
      // cbIsoImage
      // 
      resources.ApplyResources(this.cbIsoImage, "cbIsoImage");
      this.cbIsoImage.Name = "cbIsoImage";
      this.cbIsoImage.UseVisualStyleBackColor = true;
      this.cbIsoImage.CheckedChanged += new System.EventHandler(this.Transport_CheckedChanged);
      // 
      // mGuestInfoDescription
      // 
      resources.ApplyResources(this.mGuestInfoDescription, "mGuestInfoDescription");
      this.mGuestInfoDescription.Name = "mGuestInfoDescription";
      // 
      // mIsoDescription
      // 
      resources.ApplyResources(this.mIsoDescription, "mIsoDescription");
      this.mIsoDescription.Name = "mIsoDescription";
      // 
      // btView
      // 
      resources.ApplyResources(this.btView, "btView");
      this.btView.Name = "btView";
      this.btView.UseVisualStyleBackColor = true;
      this.btView.Click += new System.EventHandler(this.btView_Click);
      // 
      // mEnvironmentDescription
      // 
      resources.ApplyResources(this.mEnvironmentDescription, "mEnvironmentDescription");
      this.mEnvironmentDescription.Name = "mEnvironmentDescription";
      // 
      // gbOvfTransport
      // 
      resources.ApplyResources(this.gbOvfTransport, "gbOvfTransport");
      this.gbOvfTransport.Controls.Add(this.cbGuestInfo);
      this.gbOvfTransport.Controls.Add(this.cbIsoImage);
      this.gbOvfTransport.Controls.Add(this.mGuestInfoDescription);
      this.gbOvfTransport.Controls.Add(this.mIsoDescription);
      this.gbOvfTransport.Name = "gbOvfTransport";
      this.gbOvfTransport.TabStop = false;
      // 
      // gbOvfEnvironment
      // 
      this.gbOvfEnvironment.Controls.Add(this.btView);
      this.gbOvfEnvironment.Controls.Add(this.mEnvironmentDescription);
      resources.ApplyResources(this.gbOvfEnvironment, "gbOvfEnvironment");
      this.gbOvfEnvironment.Name = "gbOvfEnvironment";
      this.gbOvfEnvironment.TabStop = false;
      // 
      // gbInstallationReboot
      // 
      resources.ApplyResources(this.gbInstallationReboot, "gbInstallationReboot");
      this.gbInstallationReboot.Controls.Add(this.mBootDelayLabel);
      this.gbInstallationReboot.Controls.Add(this.mBootDelayNumericUpDown);
      this.gbInstallationReboot.Controls.Add(this.mInstallBootRequiredLabel);
      this.gbInstallationReboot.Controls.Add(this.cbRebootRequired);
      this.gbInstallationReboot.Name = "gbInstallationReboot";
      this.gbInstallationReboot.TabStop = false;
      // 
      // mBootDelayLabel
      // 
      resources.ApplyResources(this.mBootDelayLabel, "mBootDelayLabel");
      this.mBootDelayLabel.Name = "mBootDelayLabel";
      // 
      // mBootDelayNumericUpDown
      // 
      resources.ApplyResources(this.mBootDelayNumericUpDown, "mBootDelayNumericUpDown");
      this.mBootDelayNumericUpDown.Maximum = new decimal(new int[] {
            86400,
            0,
            0,
            0});
      this.mBootDelayNumericUpDown.Name = "mBootDelayNumericUpDown";
      this.mBootDelayNumericUpDown.ValueChanged += new System.EventHandler(this.BootDelayNumericUpDown_ValueChanged);
      // 
      // mInstallBootRequiredLabel
      // 
      resources.ApplyResources(this.mInstallBootRequiredLabel, "mInstallBootRequiredLabel");
      this.mInstallBootRequiredLabel.Name = "mInstallBootRequiredLabel";
      // 
      // cbRebootRequired
      // 
      resources.ApplyResources(this.cbRebootRequired, "cbRebootRequired");
      this.cbRebootRequired.Name = "cbRebootRequired";
      this.cbRebootRequired.UseVisualStyleBackColor = true;
      this.cbRebootRequired.CheckedChanged += new System.EventHandler(this.RebootRequired_CheckedChanged);
      // 
      // OPOvfSettings
      // 
      this.Controls.Add(this.gbInstallationReboot);
      this.Controls.Add(this.gbOvfEnvironment);
      this.Controls.Add(this.gbOvfTransport);
      this.Name = "OPOvfSettings";
      resources.ApplyResources(this, "$this");
      this.gbOvfTransport.ResumeLayout(false);
      this.gbOvfTransport.PerformLayout();
      this.gbOvfEnvironment.ResumeLayout(false);
      this.gbInstallationReboot.ResumeLayout(false);
      this.gbInstallationReboot.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.mBootDelayNumericUpDown)).EndInit();
      this.ResumeLayout(false);
    }

    private CheckBox cbGuestInfo;
    private CheckBox cbIsoImage;
    private Label mGuestInfoDescription;
    private Label mIsoDescription;
    private Button btView;
    private Label mEnvironmentDescription;
    private GroupBox gbOvfTransport;
    private GroupBox gbOvfEnvironment;
    private GroupBox gbInstallationReboot;
    private Label mInstallBootRequiredLabel;
    private CheckBox cbRebootRequired;
    private NumericUpDown mBootDelayNumericUpDown;
    private Label mBootDelayLabel;
    #endregion
  } // class OPOvfSettings
}
