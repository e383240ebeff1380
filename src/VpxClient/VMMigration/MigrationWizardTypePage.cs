/*
 * Wizard page where the user picks a migration type (host, datastore or both), with each radio
 * button enabled only when the source host and the selected VMs allow it. OnActivate reads power
 * state and the VM list from the injected MigrationValidator, and host capabilities and licensing
 * through CheckLicensing. It then enables options with EnableMigrationType, shows the matching
 * warning panels and sets the wizard's Next button. Checking a button records the type in
 * mMigrationType and raises SelectionChanged through FireSelectionChanged, which also sets
 * mActivated. MigrationValidator must be assigned before OnActivate runs, because OnActivate calls
 * into it directly.
 */
using System;

using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Migration = VpxClient.VMMigration.MigrationWizard;

using VpxClient.Common.Localization;
using VpxClient.Licensing;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;

namespace VpxClient.VMMigration
{
  /// <summary>
  /// Provides the option for selecting move/copy type.
  /// </summary>.
  internal class MigrationWizardTypePage : TocWzPage
  {
    #region Private controls

    private System.Windows.Forms.RadioButton mRadBtnChangeDatastore;
    private System.Windows.Forms.RadioButton mRadBtnChangeBoth;
    private System.Windows.Forms.Label mLabelHost;
    private System.Windows.Forms.Label mLabelDatastore;
    private System.Windows.Forms.Label mLabelBoth;
    private System.Windows.Forms.RadioButton mRadBtnChangeHost;

    private System.Windows.Forms.PictureBox mPictureBoxHostNoLicense;
    private System.Windows.Forms.PictureBox mPictureBoxDatastoreInfo;
    private System.Windows.Forms.PictureBox mPictureBoxBothInfo;
    private System.Windows.Forms.Label mLabelHostVmotionDisabled;

    private System.Windows.Forms.Panel mPanelBothInfo;
    private System.Windows.Forms.Panel mPanelHostNoLicense;
    private System.Windows.Forms.Panel mPanelDatastoreInfo;
    private System.Windows.Forms.Label mLabelHostNoLicense;

    /// <summary>
    /// Set by FireSelectionChanged, which also runs when OnActivate checks a default button itself.
    /// So the defaults (host when powered on, both when powered off) are forced only until the
    /// first button is checked.
    /// </summary>
    private bool mActivated = false;
    /// <summary>
    /// Holds the last option whose radio button became checked; it keeps the enum's default value
    /// until a handler runs.
    /// </summary>
    private MigrationWizard.MigrationType mMigrationType;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    private System.Windows.Forms.Panel mPanelVmotionDisabled;
    private System.Windows.Forms.PictureBox mPictureBoxVmotionDisabled;
    private Panel mPanelMaintenanceWarning;
    private Label mLabelMaintenanceWarning;
    private PictureBox mPictureBoxMaintenanceWarning;
    #endregion

    #region Public interface
    /// <summary>
    /// Returns the value recorded by the CheckedChanged handlers, not a fresh read of the radio
    /// buttons.
    /// </summary>
    public Migration.MigrationType SelectedType
    {
      get
      {
        return mMigrationType;
      }
    }
    private MigrationValidator mMigrationValidator;
    /// <summary>
    /// Write-only; OnActivate reads IsPoweredOn and VirtualMachineArray from the stored validator.
    /// </summary>
    public MigrationValidator MigrationValidator
    {
      set { mMigrationValidator = value; }
    }

    //Event thrown when page selection changes
    private EventHandler SelectionChangedEvent;
    /// <summary>
    /// Synchronized accessors lock the page instance while a handler is added or removed;
    /// FireSelectionChanged invokes the stored delegate.
    /// </summary>
    public event EventHandler SelectionChanged
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add
      {
        SelectionChangedEvent += value;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove
      {
        SelectionChangedEvent -= value;
      }
    }
    #endregion

    #region Constructor
    /// <summary>
    /// Calls only InitializeComponent, so titles, the table-of-contents entry and warning icons
    /// stay unset.
    /// </summary>
    public MigrationWizardTypePage()
    {
      InitializeComponent();
    }

    public MigrationWizardTypePage(TocWizard wizard)
      : base(wizard)
    {
      InitializeComponent();
      // Must follow InitializeComponent, because it assigns images to picture boxes created there.
      LoadResources();
    }
    #endregion

    #region TocWzPage override methods
    /// <summary>
    /// Enables options and never disables them, except in the fault-tolerance block. State from an
    /// earlier activation stays in place and is added to, not reset.
    /// </summary>
    public override void OnActivate()
    {
      bool isVmotionLicensed;
      bool isStorageVmotionLicensed;

      Vmomi.HostSystem srchost = ((MigrationWizard)mWizard).GetSourceHost();
      VmomiSupport.HostSystemNode srcNode = (VmomiSupport.HostSystemNode) Service.Inventory.GetNode(srchost);

      // Powered-on VMs may use host or datastore migration; this branch never enables the Both
      // option.
      if (mMigrationValidator.IsPoweredOn())
      {
        #region MigrateHost is enabled only when the vm is on a supported host
        //check if migrating VMs to other hosts is possible.
        if (srcNode != null)
        {
          // Both flags stay false if the license manager is missing or the lookup throws, which
          // hides the corresponding options.
          CheckLicensing(srchost, out isVmotionLicensed, out isStorageVmotionLicensed);
          
          // Host migration needs all three: host capability, migration switched on for the host,
          // and a license.
          if (srcNode.Capability.VmotionSupported && srcNode.VMotionEnabled == true && isVmotionLicensed != false)
          {
            EnableMigrationType(Migration.MigrationType.Host);
            // Defaults to host only before the first selection, so a choice made on an earlier
            // visit survives re-activation.
            if (!mActivated)
            {
                mRadBtnChangeHost.Checked = true;
            }
          }
          else
          {
            // ShowVmotionDisabledInfo picks which single host warning panel explains the missing
            // option.
            ShowVmotionDisabledInfo(isVmotionLicensed, srcNode.VMotionEnabled);
          }

          #region MigrateStorage is enabled only the source host is supportedLicensed.
          if (srcNode.Capability.StorageVMotionSupported && isStorageVmotionLicensed != false)
          {
            EnableMigrationType(Migration.MigrationType.Datastore);
            // Host stays the preferred default. If host is enabled and checked, datastore stays
            // unchecked; if host is unavailable, datastore becomes checked.
            mRadBtnChangeDatastore.Checked = !mRadBtnChangeHost.Checked;
          }
          else
          {
            // The datastore info panel appears only when the cause is licensing, not missing
            // capability.
            mPanelDatastoreInfo.Visible = !isStorageVmotionLicensed;
          }
          #endregion
        }
        #endregion
      }
      else
      {
        #region Datastore migration is enabled only when the source host is not in maintenance mode
        // Powered-off VMs can always change host, so this branch enables host and Both
        // unconditionally.
        mPanelDatastoreInfo.Visible = false;
        EnableMigrationType(Migration.MigrationType.Host);
        // Datastore is allowed only when the source node is known and not in maintenance mode;
        // otherwise the maintenance warning is shown.
        if (srcNode != null && srcNode.InMaintenanceMode == false)
        {
          EnableMigrationType(Migration.MigrationType.Datastore);
        }
        else
        {
          mPanelMaintenanceWarning.Visible = true;
        }
        EnableMigrationType(Migration.MigrationType.Both);
        if (!mActivated)
        {
            // First activation for a powered-off VM defaults to Both.
            mRadBtnChangeBoth.Checked = true;
        }
        #endregion
      }

      #region Disable certain migration options if any VMs participate in FT.
      // If any VM has fault tolerance enabled, or a failover is in progress while powered on,
      // datastore and Both are turned off and host is forced.
      bool ftEnabled = VmHelper.CheckForFtEnabledMachine(mMigrationValidator.VirtualMachineArray, false, true);
      bool failoverInProgress = VmHelper.CheckForPrimaryMachineInDifferentState(mMigrationValidator.VirtualMachineArray, Vmomi.VirtualMachine.FaultToleranceState.running);
      if (ftEnabled || (failoverInProgress && mMigrationValidator.IsPoweredOn()))
      {
        mRadBtnChangeDatastore.Enabled = false;
        mLabelDatastore.Enabled = false;
        mRadBtnChangeBoth.Enabled = false;
        mLabelBoth.Enabled = false;
        // Checking host here also unchecks whichever grouped button was checked, and fires the
        // host handler.
        mRadBtnChangeHost.Checked = true;
      }
      #endregion

      //Enable next if one checkbox is enabled and checked
      mWizard.NextEnabled = (mRadBtnChangeHost.Enabled && mRadBtnChangeHost.Checked)
        || (mRadBtnChangeDatastore.Enabled && mRadBtnChangeDatastore.Checked)
        || (mRadBtnChangeBoth.Enabled && mRadBtnChangeBoth.Checked);
    }

    #endregion

    #region Private interface
    /// <summary>
    /// Chooses the license model from the host's version string. Exceptions are shown through
    /// Dialogs.ShowException and not rethrown, so OnActivate continues with the flags as they
    /// stand, which start false.
    /// </summary>
    private void CheckLicensing(Vmomi.HostSystem host, out bool isVmotionLicensed, out bool isStorageVmotionLicensed)
    {
      isVmotionLicensed = false;
      isStorageVmotionLicensed = false;
      try
      {
        Vmomi.LicenseManager licenseMgr = Service.ServiceInstanceContent.LicenseManager;
        if (licenseMgr != null)
        {
          VmomiSupport.HostSystemNode node = host.Service.Inventory.GetNode<VmomiSupport.HostSystemNode>(host);
          string esxHostVersion = node.AboutInfo.Version;
          //First figure out the host version.
          if (VpxClient.Licensing.Util.IsEsxVersion40(esxHostVersion))
          {
            //Implementation for ESX 4.0 license model
            CheckESXVersion40License(host, licenseMgr, out isVmotionLicensed, out isStorageVmotionLicensed);
          }
          else
          {
            //Implementation for ESX version 3.x license
            CheckESXVersion3xLicense(host, licenseMgr, out isVmotionLicensed, out isStorageVmotionLicensed);
          }
        }
      }
      catch (Exception e)
      {
        VpxClientCommon.Util.Dialogs.ShowException(e);
      }
    }

    /// <summary>
    /// Scans the licenses assigned to the host in order. Each flag becomes true when the feature or
    /// the add-on grants it, and is not rechecked afterwards. Example: assignment one grants host
    /// migration and assignment two grants the storage add-on, so both are true after the second
    /// and the loop stops. Finding an expired license resets both to false and stops the loop, but
    /// one listed after both flags are already true is never reached.
    /// </summary>
    private void CheckESXVersion40License(Vmomi.HostSystem hostSystem, Vmomi.LicenseManager licenseManager, out bool isVmotionLicensed, out bool isStorageVmotionLicensed)
    {
      isVmotionLicensed = false;
      isStorageVmotionLicensed = false;
      Vmomi.LicenseAssignmentManager asgnMgr = licenseManager.GetLicenseAssignmentManager();
      // With no assignment manager, both flags stay false.
      if (asgnMgr != null)
      {
        //Determine license edition and version features in the license
        Vmomi.LicenseAssignmentManager.LicenseAssignmentArray licenseInfo = asgnMgr.QueryAssignedLicenses(hostSystem.Id);
        foreach (Vmomi.LicenseAssignmentManager.LicenseAssignment lsAsgn in licenseInfo)
        {
          // Every queried assignment is expected to belong to this host.
          VpxDebug.Assert(lsAsgn.EntityId == hostSystem.Id);
          VpxClient.Licensing.InMemoryModel.LicenseData data = new VpxClient.Licensing.InMemoryModel.Impl.LicenseDataImpl(lsAsgn.AssignedLicense);
          if (VpxClient.Licensing.Util.IsLicenseExpired(data))
          {
            isVmotionLicensed = false;
            isStorageVmotionLicensed = false;
            break;
          }
          if (isVmotionLicensed == false)
          {
            bool isVmotionLicensedFeature = VpxClient.Licensing.Util.CheckLicenseFeature(data, VpxClient.Licensing.Util.GetLicenseEntityDlfFileVersion(lsAsgn), VpxClient.Licensing.Util.PROPERTY_VALUE_VMOTION);
            bool isVmotionLicensedAddon = VpxClient.Licensing.Util.CheckLicenseAddOn(data, VpxClient.Licensing.Util.GetLicenseEntityDlfFileVersion(lsAsgn), VpxClient.Licensing.Util.PROPERTY_VALUE_VMOTION);
            // Equivalent to feature || add-on.
            isVmotionLicensed = isVmotionLicensedFeature ? true : isVmotionLicensedAddon;
          }
          if (isStorageVmotionLicensed == false)
          {
            bool isStorageVmotionLicensedFeature = VpxClient.Licensing.Util.CheckLicenseFeature(data, VpxClient.Licensing.Util.GetLicenseEntityDlfFileVersion(lsAsgn), VpxClient.Licensing.Util.PROPERTY_VALUE_SVMOTION);
            bool isStorageVmotionLicensedAddon = VpxClient.Licensing.Util.CheckLicenseAddOn(data, VpxClient.Licensing.Util.GetLicenseEntityDlfFileVersion(lsAsgn), VpxClient.Licensing.Util.PROPERTY_VALUE_SVMOTION);
            isStorageVmotionLicensed = isStorageVmotionLicensedFeature ? true : isStorageVmotionLicensedAddon;
          }
          // Stops early once both flags are granted.
          if (isVmotionLicensed == true)
          {
            if (isStorageVmotionLicensed == true)
              break;
          }
        }
      }
    }
    /// <summary>
    /// Looks only at the reservation whose key is PROPERTY_VALUE_VMOTION. A licensed,
    /// unlicensed_site or unknown state grants both flags together, and no separate storage key is
    /// checked. A null ReservationInfo leaves both false.
    /// </summary>
    private void CheckESXVersion3xLicense(Vmomi.HostSystem hostSystem, Vmomi.LicenseManager licenseManager, out bool isVmotionLicensed, out bool isStorageVmotionLicensed)
    {
      isVmotionLicensed = false;
      isStorageVmotionLicensed = false;
      Vmomi.LicenseManager.LicenseUsageInfo host_licenses = licenseManager.QueryUsage(hostSystem);
      if (host_licenses.ReservationInfo != null)
      {
        foreach (Vmomi.LicenseManager.ReservationInfo ri in host_licenses.ReservationInfo)
        {
          if (ri.Key == VpxClient.Licensing.Util.PROPERTY_VALUE_VMOTION)
          {
            if (ri.State_ == Vmomi.LicenseManager.ReservationInfo.State.licensed ||
              ri.State_ == Vmomi.LicenseManager.ReservationInfo.State.unlicensed_site ||
              ri.State_ == Vmomi.LicenseManager.ReservationInfo.State.unknown)
            {
              //if expiration state is unknown, that means licenses don't have expiration field
              isVmotionLicensed = true;
              isStorageVmotionLicensed = true;
              break;
            }
          }
        }
      }
    }
    /// <summary>
    /// Loads all resources from resource manager.
    /// </summary>
    private void LoadResources()
    {
      // The TOC entry and title share one string.
      mTocEntry = Resource.GetString("VMMigration.MigrationWizardType.SelectType");
      mTitle = Resource.GetString("VMMigration.MigrationWizardType.SelectType");
      mSubtitle = Resource.GetString("VMMigration.MigrationWizardType.SelectTypeDescr");
      // One warning icon is shared by all five warning picture boxes.
      mPictureBoxHostNoLicense.Image =
        mPictureBoxVmotionDisabled.Image =
        mPictureBoxDatastoreInfo.Image =
        mPictureBoxBothInfo.Image =
        mPictureBoxMaintenanceWarning.Image = Resource.GetImage("icons/warning");

    }

    /// <summary>
    /// Fires the selection changed event
    /// </summary>
    private void FireSelectionChanged()
    {
      // Set even when no handler is subscribed, because OnActivate relies on it to stop
      // re-applying defaults.
      mActivated = true; //if selection changed, we assume the user's selection is already set
      // The delegate is null when no handler has been added.
      if (SelectionChangedEvent != null)
      {
        SelectionChangedEvent(this, EventArgs.Empty);
      }
    }

    /// <summary>
    /// Enables the chosen button and label and hides that option's warning panels. Host hides both
    /// host panels and Datastore hides the info and maintenance panels. An unknown value changes
    /// nothing.
    /// </summary>
    private void EnableMigrationType(Migration.MigrationType migrationType)
    {
      switch (migrationType)
      {
        case Migration.MigrationType.Host:
          mRadBtnChangeHost.Enabled = true;
          mLabelHost.Enabled = true;
          mPanelHostNoLicense.Visible = false;
          mPanelVmotionDisabled.Visible = false;
          break;
        case Migration.MigrationType.Datastore:
          mRadBtnChangeDatastore.Enabled = true;
          mLabelDatastore.Enabled = true;
          mPanelDatastoreInfo.Visible = false;
          mPanelMaintenanceWarning.Visible = false;
          break;
        case Migration.MigrationType.Both:
          mRadBtnChangeBoth.Enabled = true;
          mLabelBoth.Enabled = true;
          mPanelBothInfo.Visible = false;
          break;
      }
    }

    /// <summary>
    /// Shows at most one host panel: no-license when unlicensed, otherwise the disabled panel when
    /// migration is switched off. Example: licensed true and enabled false shows only the disabled
    /// panel.
    /// </summary>
    private void ShowVmotionDisabledInfo(bool isLicensed, bool isEnabled)
    {
      VpxDebug.Assert(!isLicensed || !isEnabled, "At least one of the parameters must be false!");
      mPanelHostNoLicense.Visible = !isLicensed;
      mPanelVmotionDisabled.Visible = isLicensed && !isEnabled;
    }

    #endregion

    #region Event handlers
    /// <summary>
    /// CheckedChanged fires for both the button gaining and the one losing the check. Testing
    /// Checked makes only the newly selected one record its type, so SelectionChanged fires once
    /// per switch.
    /// </summary>
    private void mRadBtnChangeBoth_CheckedChanged(object sender, EventArgs e)
    {
      if (mRadBtnChangeBoth.Checked)
      {
        mMigrationType = Migration.MigrationType.Both;
        FireSelectionChanged();
      }
    }

    private void mRadBtnChangeDatastore_CheckedChanged(object sender, EventArgs e)
    {
      if (mRadBtnChangeDatastore.Checked)
      {
        mMigrationType = Migration.MigrationType.Datastore;
        FireSelectionChanged();
      }
    }

    private void mRadBtnChangeHost_CheckChanged(object sender, EventArgs e)
    {
      if (mRadBtnChangeHost.Checked)
      {
        mMigrationType = Migration.MigrationType.Host;
        FireSelectionChanged();
      }
    }

    #endregion

    #region Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.Windows.Forms.Label mLabelDatastoreInfo;
        System.Windows.Forms.Label mLabelBothInfo;
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MigrationWizardTypePage));
        this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
        this.mRadBtnChangeHost = new System.Windows.Forms.RadioButton();
        this.mLabelHost = new System.Windows.Forms.Label();
        this.mPanelHostNoLicense = new System.Windows.Forms.Panel();
        this.mPictureBoxHostNoLicense = new System.Windows.Forms.PictureBox();
        this.mLabelHostNoLicense = new System.Windows.Forms.Label();
        this.mPanelVmotionDisabled = new System.Windows.Forms.Panel();
        this.mPictureBoxVmotionDisabled = new System.Windows.Forms.PictureBox();
        this.mLabelHostVmotionDisabled = new System.Windows.Forms.Label();
        this.mRadBtnChangeDatastore = new System.Windows.Forms.RadioButton();
        this.mLabelDatastore = new System.Windows.Forms.Label();
        this.mPanelMaintenanceWarning = new System.Windows.Forms.Panel();
        this.mLabelMaintenanceWarning = new System.Windows.Forms.Label();
        this.mPictureBoxMaintenanceWarning = new System.Windows.Forms.PictureBox();
        this.mPanelDatastoreInfo = new System.Windows.Forms.Panel();
        this.mPictureBoxDatastoreInfo = new System.Windows.Forms.PictureBox();
        this.mRadBtnChangeBoth = new System.Windows.Forms.RadioButton();
        this.mLabelBoth = new System.Windows.Forms.Label();
        this.mPanelBothInfo = new System.Windows.Forms.Panel();
        this.mPictureBoxBothInfo = new System.Windows.Forms.PictureBox();
        mLabelDatastoreInfo = new System.Windows.Forms.Label();
        mLabelBothInfo = new System.Windows.Forms.Label();
        this.flowLayoutPanel1.SuspendLayout();
        this.mPanelHostNoLicense.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxHostNoLicense)).BeginInit();
        this.mPanelVmotionDisabled.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxVmotionDisabled)).BeginInit();
        this.mPanelMaintenanceWarning.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxMaintenanceWarning)).BeginInit();
        this.mPanelDatastoreInfo.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxDatastoreInfo)).BeginInit();
        this.mPanelBothInfo.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxBothInfo)).BeginInit();
        this.SuspendLayout();
        // 
        // mLabelDatastoreInfo
        // 
        resources.ApplyResources(mLabelDatastoreInfo, "mLabelDatastoreInfo");
        mLabelDatastoreInfo.Name = "mLabelDatastoreInfo";
        // 
        // mLabelBothInfo
        // 
        resources.ApplyResources(mLabelBothInfo, "mLabelBothInfo");
        mLabelBothInfo.Name = "mLabelBothInfo";
        // 
        // flowLayoutPanel1
        // 
        resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
        this.flowLayoutPanel1.Controls.Add(this.mRadBtnChangeHost);
        this.flowLayoutPanel1.Controls.Add(this.mLabelHost);
        this.flowLayoutPanel1.Controls.Add(this.mPanelHostNoLicense);
        this.flowLayoutPanel1.Controls.Add(this.mPanelVmotionDisabled);
        this.flowLayoutPanel1.Controls.Add(this.mRadBtnChangeDatastore);
        this.flowLayoutPanel1.Controls.Add(this.mLabelDatastore);
        this.flowLayoutPanel1.Controls.Add(this.mPanelMaintenanceWarning);
        this.flowLayoutPanel1.Controls.Add(this.mPanelDatastoreInfo);
        this.flowLayoutPanel1.Controls.Add(this.mRadBtnChangeBoth);
        this.flowLayoutPanel1.Controls.Add(this.mLabelBoth);
        this.flowLayoutPanel1.Controls.Add(this.mPanelBothInfo);
        this.flowLayoutPanel1.Name = "flowLayoutPanel1";
        // 
        // mRadBtnChangeHost
        // 
        resources.ApplyResources(this.mRadBtnChangeHost, "mRadBtnChangeHost");
        this.mRadBtnChangeHost.Name = "mRadBtnChangeHost";
        this.mRadBtnChangeHost.TabStop = true;
        this.mRadBtnChangeHost.UseVisualStyleBackColor = true;
        this.mRadBtnChangeHost.CheckedChanged += new System.EventHandler(this.mRadBtnChangeHost_CheckChanged);
        // 
        // mLabelHost
        // 
        resources.ApplyResources(this.mLabelHost, "mLabelHost");
        this.mLabelHost.Name = "mLabelHost";
        // 
        // mPanelHostNoLicense
        // 
        resources.ApplyResources(this.mPanelHostNoLicense, "mPanelHostNoLicense");
        this.mPanelHostNoLicense.Controls.Add(this.mPictureBoxHostNoLicense);
        this.mPanelHostNoLicense.Controls.Add(this.mLabelHostNoLicense);
        this.mPanelHostNoLicense.Name = "mPanelHostNoLicense";
        // 
        // mPictureBoxHostNoLicense
        // 
        resources.ApplyResources(this.mPictureBoxHostNoLicense, "mPictureBoxHostNoLicense");
        this.mPictureBoxHostNoLicense.Name = "mPictureBoxHostNoLicense";
        this.mPictureBoxHostNoLicense.TabStop = false;
        // 
        // mLabelHostNoLicense
        // 
        resources.ApplyResources(this.mLabelHostNoLicense, "mLabelHostNoLicense");
        this.mLabelHostNoLicense.Name = "mLabelHostNoLicense";
        // 
        // mPanelVmotionDisabled
        // 
        this.mPanelVmotionDisabled.Controls.Add(this.mPictureBoxVmotionDisabled);
        this.mPanelVmotionDisabled.Controls.Add(this.mLabelHostVmotionDisabled);
        resources.ApplyResources(this.mPanelVmotionDisabled, "mPanelVmotionDisabled");
        this.mPanelVmotionDisabled.Name = "mPanelVmotionDisabled";
        // 
        // mPictureBoxVmotionDisabled
        // 
        resources.ApplyResources(this.mPictureBoxVmotionDisabled, "mPictureBoxVmotionDisabled");
        this.mPictureBoxVmotionDisabled.Name = "mPictureBoxVmotionDisabled";
        this.mPictureBoxVmotionDisabled.TabStop = false;
        // 
        // mLabelHostVmotionDisabled
        // 
        resources.ApplyResources(this.mLabelHostVmotionDisabled, "mLabelHostVmotionDisabled");
        this.mLabelHostVmotionDisabled.Name = "mLabelHostVmotionDisabled";
        // 
        // mRadBtnChangeDatastore
        // 
        resources.ApplyResources(this.mRadBtnChangeDatastore, "mRadBtnChangeDatastore");
        this.mRadBtnChangeDatastore.Name = "mRadBtnChangeDatastore";
        this.mRadBtnChangeDatastore.TabStop = true;
        this.mRadBtnChangeDatastore.UseVisualStyleBackColor = true;
        this.mRadBtnChangeDatastore.CheckedChanged += new System.EventHandler(this.mRadBtnChangeDatastore_CheckedChanged);
        // 
        // mLabelDatastore
        // 
        resources.ApplyResources(this.mLabelDatastore, "mLabelDatastore");
        this.mLabelDatastore.Name = "mLabelDatastore";
        // 
        // mPanelMaintenanceWarning
        // 
        this.mPanelMaintenanceWarning.Controls.Add(this.mLabelMaintenanceWarning);
        this.mPanelMaintenanceWarning.Controls.Add(this.mPictureBoxMaintenanceWarning);
        resources.ApplyResources(this.mPanelMaintenanceWarning, "mPanelMaintenanceWarning");
        this.mPanelMaintenanceWarning.Name = "mPanelMaintenanceWarning";
        // 
        // mLabelMaintenanceWarning
        // 
        resources.ApplyResources(this.mLabelMaintenanceWarning, "mLabelMaintenanceWarning");
        this.mLabelMaintenanceWarning.Name = "mLabelMaintenanceWarning";
        // 
        // mPictureBoxMaintenanceWarning
        // 
        resources.ApplyResources(this.mPictureBoxMaintenanceWarning, "mPictureBoxMaintenanceWarning");
        this.mPictureBoxMaintenanceWarning.Name = "mPictureBoxMaintenanceWarning";
        this.mPictureBoxMaintenanceWarning.TabStop = false;
        // 
        // mPanelDatastoreInfo
        // 
        resources.ApplyResources(this.mPanelDatastoreInfo, "mPanelDatastoreInfo");
        this.mPanelDatastoreInfo.Controls.Add(this.mPictureBoxDatastoreInfo);
        this.mPanelDatastoreInfo.Controls.Add(mLabelDatastoreInfo);
        this.mPanelDatastoreInfo.Name = "mPanelDatastoreInfo";
        // 
        // mPictureBoxDatastoreInfo
        // 
        resources.ApplyResources(this.mPictureBoxDatastoreInfo, "mPictureBoxDatastoreInfo");
        this.mPictureBoxDatastoreInfo.Name = "mPictureBoxDatastoreInfo";
        this.mPictureBoxDatastoreInfo.TabStop = false;
        // 
        // mRadBtnChangeBoth
        // 
        resources.ApplyResources(this.mRadBtnChangeBoth, "mRadBtnChangeBoth");
        this.mRadBtnChangeBoth.Name = "mRadBtnChangeBoth";
        this.mRadBtnChangeBoth.TabStop = true;
        this.mRadBtnChangeBoth.UseVisualStyleBackColor = true;
        this.mRadBtnChangeBoth.CheckedChanged += new System.EventHandler(this.mRadBtnChangeBoth_CheckedChanged);
        // 
        // mLabelBoth
        // 
        resources.ApplyResources(this.mLabelBoth, "mLabelBoth");
        this.mLabelBoth.Name = "mLabelBoth";
        // 
        // mPanelBothInfo
        // 
        resources.ApplyResources(this.mPanelBothInfo, "mPanelBothInfo");
        this.mPanelBothInfo.Controls.Add(this.mPictureBoxBothInfo);
        this.mPanelBothInfo.Controls.Add(mLabelBothInfo);
        this.mPanelBothInfo.Name = "mPanelBothInfo";
        // 
        // mPictureBoxBothInfo
        // 
        resources.ApplyResources(this.mPictureBoxBothInfo, "mPictureBoxBothInfo");
        this.mPictureBoxBothInfo.Name = "mPictureBoxBothInfo";
        this.mPictureBoxBothInfo.TabStop = false;
        // 
        // MigrationWizardTypePage
        // 
        this.Controls.Add(this.flowLayoutPanel1);
        resources.ApplyResources(this, "$this");
        this.Name = "MigrationWizardTypePage";
        this.flowLayoutPanel1.ResumeLayout(false);
        this.flowLayoutPanel1.PerformLayout();
        this.mPanelHostNoLicense.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxHostNoLicense)).EndInit();
        this.mPanelVmotionDisabled.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxVmotionDisabled)).EndInit();
        this.mPanelMaintenanceWarning.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxMaintenanceWarning)).EndInit();
        this.mPanelDatastoreInfo.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxDatastoreInfo)).EndInit();
        this.mPanelBothInfo.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxBothInfo)).EndInit();
        this.ResumeLayout(false);

    }
    #endregion
  }
}
