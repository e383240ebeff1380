/*
 * Drives a multi-page wizard that produces a new virtual machine in Normal, Clone, Deploy or
 * OvfImport mode. The constructor creates every page, AddPages fixes one master page order, and
 * ReviseThread rethreads that order whenever an Establish method, a property setter or a page
 * event changes state, so the reachable path always matches the current choices. The Establish
 * methods record folder, compute resource, host, pool, datastore, hardware version and guest OS in
 * shared fields that later feed a ConfigSpec, a CloneSpec or an OVF import. OKToFinish turns that
 * state into the final spec, optionally through an editor dialog, and SetTaskAction packs it into
 * a method action for scheduling. A nested PermissionHelper walks inventory topology to check
 * privileges and word error messages.
 */
using Sps.Profile;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using QuabeVia;
using QuabeVia.Utils;
using Vmomi.Vm.Device;
using EvteTo.Vim.Ui.Framework;
using static VpxClient.Common.UiCommands;
using VpxClient.Common.Util;
using VpxClient.GOSInstall;
using VpxClient.ImageLibrary;
using VpxClient.Ovf.Import;
using VpxClient.StoragePBM;
using VpxClient.VMConfig.HWzInternals;
using VpxClient.VMMigration;
using VpxClientCommon.SchedulableWizardFramework;
using VpxClientCommon.WizardFramework;
using VpxClientGraphics.DVS.Diagram.Common;

namespace VpxClient.VMConfig
{
   public class NWz : SchedulableTocWizard
   {
      #region Fields
      private System.Windows.Forms.ToolTip mToolTipper;
      private System.ComponentModel.IContainer components;

      /// <summary>
      /// Each mDefault/mForce pair lets the opener preselect an object: EstablishForcedObjects
      /// applies the default when its force flag is set, ElideForcedPages then drops the matching
      /// page from the thread, and CheckServerVitalPermissions checks privileges on the forced
      /// defaults before the wizard runs.
      /// </summary>
      public Vmomi.ComputeResource mDefaultCluster;
      public bool mForceCluster;
      public Vmomi.HostSystem mDefaultPinHost;
      public bool mForcePinHost;
      public Vmomi.ResourcePool mDefaultResourceGroup;
      public bool mForceResourceGroup;
      public Vmomi.Folder mDefaultFolder;
      public bool mForceFolder;
      public Vmomi.Vm.DatastoreInfo mDefaultDatastore;
      public bool mForceDatastore;
      /// <summary>
      /// Handed to ConfigEditor together with the clone spec when a clone or deploy finishes with
      /// an edit option selected.
      /// </summary>
      public bool EditOnlySdrsRules;
      /// <summary>
      /// Set only by EstablishOriginalVm; while true, ReviseThreadCloneOrDeploy keeps the source-VM
      /// page in the thread even though mOriginal is set, so a source picked on that page can still
      /// be revisited.
      /// </summary>
      private bool mSourceVMEstablishedInThisWizard;
      public Vmomi.Datacenter mInDatacenter;
      /// <summary>
      /// Fixed by the constructor; it selects which ReviseThread variant runs, how
      /// AccumulateSummary lists items, and which branch OKToFinish, SetTaskAction and
      /// InitFromScheduledTaskSpec take.
      /// </summary>
      protected NWzModes mMode;
      protected NWzDeploySubmodes mDeploySubmode;
      private bool mIsDestinationTemplate;
      /// <summary>
      /// Written through the Target setter, which in OVF import mode also decides whether the
      /// datastore page is needed.
      /// </summary>
      private Vmomi.Vm.ConfigTarget mConfigTarget;
      private Vmomi.Host.Capability mHostCapability;
      protected Vmomi.Vm.ConfigOptionDescriptorArray mOptionDescriptors;
      protected Vmomi.Vm.ConfigOption mOptions;
      /// <summary>
      /// Key last passed to EstablishVersion; comparing against it lets EstablishVersion skip
      /// re-querying the config option when the same version is chosen again.
      /// </summary>
      protected string mOptionsKey;
      private Vmomi.NetworkArray mNetworks;
      protected Vmomi.EnvironmentBrowser mEnvironmentBrowser;
      protected Vmomi.Host.DatastoreBrowser mDSBrowser;
      /// <summary>
      /// The spec being assembled for Normal and OVF modes: InitOutConfig creates it with an empty
      /// device list, the device helpers append to DeviceChange, and SummaryConfigEdit or
      /// InitFromScheduledTaskSpec may replace the whole object, so code should read this field
      /// each time rather than hold its own reference.
      /// </summary>
      protected Vmomi.Vm.ConfigSpec mOutConfig;
      protected Vmomi.StorageDrs.StoragePlacementSpec mOutStoragePlacementSpec;
      protected Vmomi.StorageDrs.StoragePlacementResult mOutStoragePlacementResult;
      protected Vmomi.Datacenter mOutDatacenter;
      protected Vmomi.Folder mOutFolder;
      protected Vmomi.OvfManager.CreateImportSpecParams.DiskProvisioningType mDiskProvisioning;
      protected Vmomi.ComputeResource mOutCluster;
      /// <summary>
      /// Cached result of ClusterNeedsPin for mOutCluster, updated in EstablishCluster; every
      /// rethread variant skips the host-pin page while it is false, and EstablishPinHost asserts
      /// it is true.
      /// </summary>
      protected bool mClusterNeedsPin;
      protected Vmomi.HostSystem mOutPinHost;
      protected Vmomi.ResourcePool mOutPool;
      /// <summary>
      /// mOutDatastore and mOutStoragePod are set independently by EstablishDatastore and
      /// EstablishStoragePod; GetVmxStorageSummaryInfo prefers the datastore when both are present.
      /// </summary>
      protected StorageSummaryInfo mOutDatastore;
      protected StorageSummaryInfo mOutStoragePod;
      /// <summary>
      /// Holds the copies made by GetDiskLocatorsForCloneDeploy, in which a datastore inside an
      /// SDRS-enabled pod may have its storage replaced by the pod summary.
      /// </summary>
      protected DiskFileLocatorArray mCloneDeployDiskLocatorArray;
      protected Vmomi.Datastore mOutRecommendedDatastore;
      protected string mOutRecommendedDatastoreName;
      /// <summary>
      /// Storage recommendations chosen either in ConfigEditor or in the placement recommendations
      /// form during OKToFinish.
      /// </summary>
      protected Vmomi.Cluster.RecommendationArray mOutRecommendationsToApply;
      private Vmomi.VirtualMachineArray mVirtualMachineArray;
      protected PrivilegeHelper mPrivileges;
      protected bool mEasyInstallAvailable;
      protected string mTargetName;
      /// <summary>
      /// Source VM for Clone and Deploy, set by the two-argument constructor or by
      /// EstablishOriginalVm; it stays null in Normal and OVF import modes.
      /// </summary>
      protected Vmomi.VirtualMachine mOriginal;
      protected Vmomi.Vm.CloneSpec mCloneSpec;
      /// <summary>
      /// Set by the Media constructor; a library import skips the file and VMTN source pages, lists
      /// the media URL in the summary, does not take parse info from the importer and bypasses the
      /// PrepareDeployment step in OKToFinish.
      /// </summary>
      protected bool mImportingFromLibrary;
      /// <summary>
      /// Set by ForceVmtn; the VMTN page then replaces the file source page in the import thread.
      /// </summary>
      protected bool mImportingFromVMTN;
      private Media mMediaItem;
      private OvfParseInfo mOvfParseInfo;
      private EventHandler mOvfParseInfoChanged;
      private OvfImporter mOvfImporter;
      private string mDeploymentOption;
      private Vmomi.OvfManager.NetworkMappingArray mNetworkMapping;
      private List<Vmomi.Dvs.DistributedVirtualPortgroupInfo> mAssignableDvsPortGroupInfo;
      private Vmomi.KeyValueArray mImportPropertyValues;
      private VpxClient.Ovf.OvfConsumer.OstNode mInstantiationOst;
      private PermissionHelper mPermissionHelper;
      protected Vmomi.ManagedEntity mStartupManagedEntity;

      protected NWzWelcomePage mPageWelcome;
      protected NWzSourceVMPage mSelectSourceVM;
      protected NWzImportSource mPageImportFile;
      protected NWzImportVmtnPage mPageImportVmtn;
      protected NWzImportDetailsPage mPageImportDetails;
      protected NWzImportLicensePage mPageImportLicense;
      protected NWzNewTypePage mPageNewType;
      protected NWzNameLocPage mPageNameLoc;
      protected NWzImportDeployment mPageDeployment;
      protected NWzVmVersionPage mPageVmVersion;
      protected NWzHostClusterPage mPageHostCluster;
      protected NWzHostPinPage mPageHostPin;
      protected NWzResGrpPage mPageResGrp;
      protected NWzDatastorePage mPageDatastore;
      protected NWzGOSPage mPageGOS;
      protected NWzCPUPage mPageCPUs;
      protected NWzMemoryPage mPageMemory;
      protected NWzTypicalNICPage mPageTypicalNIC;
      protected NWzSCSICtlr mPageSCSICtlr;
      protected BWzVDiskCapPage mPageDiskCap;
      protected NWzNetworkMapping mPageNetworkMapping;
      protected NWzImportIpAllocationPage mPageImportIpAllocation;
      protected NWzImportPropertiesPage mPageImportProperties;
      protected NWzImportDiskProvisioningPage mPageImportDiskProvisioning;
      protected NWzVServicePage mPageVServicePage;
      protected NWzCustomizePage mPageCustomize;
      protected NWzCustomizeInputPage mPageCustInput;
      protected NWzSummaryPage mPageConfirmVmSettings;
      protected NWzSummaryPage mPageEasyInstallSummary;
      protected NWzInstallationMediaPage mPageInstallationMedia;
      protected NWzWinXPInfoPage mPageWinXPInfo;
      protected NWzLinuxInfoPage mPageLinuxInfo;
      protected NWzCreateVmPage mPageCreateVm;
      protected NWzSummaryPage mPageSummary;

      /// <summary>
      /// Placeholder IDE controller specs added by CreateFakeIDEControllers so the IDE bus manager
      /// sees controllers carrying the IDE0/IDE1 keys; PopulateVirtualDeviceSpec removes them again
      /// through DestroyFakeIDEControllers.
      /// </summary>
      private Vmomi.Vm.Device.VirtualDeviceSpec mFakeIDE0Spec;
      private Vmomi.Vm.Device.VirtualDeviceSpec mFakeIDE1Spec;
      /// <summary>
      /// mCanShowVmVersionPage comes from InitializeConfigOptions and says a real choice of
      /// hardware version exists; mShowVmVersionPage additionally requires the custom path, as
      /// computed in ChangeNewType and InitializeConfigOptions.
      /// </summary>
      private bool mCanShowVmVersionPage;
      private bool mShowVmVersionPage;
      /// <summary>
      /// These visibility flags for OVF import pages are recomputed by the Target, Networks,
      /// OvfParseInfo and ImportNetworkMapping setters and are read only by ReviseThreadOvfImport.
      /// </summary>
      private bool mShowDatastorePage;
      private bool mShowNetMappingPage;
      private bool mShowLicensePage;
      private bool mShowDeploymentPage;
      private bool mShowIPPage;
      private bool mHasUnknownNameTypeGen;
      /// <summary>
      /// Lets EstablishGOS reapply a guest OS equal to the current one; set when switching from
      /// custom to typical with a GOS already chosen and at the end of InitializeConfigOptions, and
      /// cleared at the end of EstablishGOS.
      /// </summary>
      private bool mForceEstablishGOS;
      /// <summary>
      /// mAlreadyFinishedVmCreation records that OKToFinish already built the ConfigSpec and
      /// mAlreadyFinished that the installation console and thread were started, so repeated finish
      /// calls repeat neither step, except that a false InstallConfigResult clears the first flag
      /// and forces a rebuild.
      /// </summary>
      protected bool mAlreadyFinishedVmCreation;
      protected bool mAlreadyFinished;

      /// <summary>
      /// When true, Paranoia runs a full PageList sanity check after each thread edit, so a broken
      /// thread is reported right after the edit that caused it.
      /// </summary>
      protected bool mParanoia = true;
      private readonly VirtualDiskTaskTrackerSpec mVirtualDiskTaskTrackerSpec = new VirtualDiskTaskTrackerSpec();
      public string mDefaultDatastoreName = String.Empty;
      /// <summary>
      /// Working set shared by DecompletePage and RecompletePage: pages that were complete when
      /// decompleted; only these are marked complete again.
      /// </summary>
      protected List<TocWzPage> mCompletePages = new List<TocWzPage>();
      /// <summary>
      /// Built over an empty network list so IpPools returns a map before the Networks setter
      /// rebuilds it over real networks.
      /// </summary>
      private VpxClient.Voe.IpPoolMap mIpPoolMap = new VpxClient.Voe.IpPoolMap(new Vmomi.NetworkArray());
      /// <summary>
      /// Starts true so the resource-pool page stays in the thread until EstablishCluster finds
      /// that the chosen resource has no nested pools.
      /// </summary>
      protected bool mClusterHasPools = true;
      protected Dictionary<DiskFileLocator, Vmomi.Datastore> mRecCloneDiskLocatorDatastores = new Dictionary<DiskFileLocator, Vmomi.Datastore>();
      private MigrationValidator mMigrationValidator = new MigrationValidator();
      /// <summary>
      /// True for the typical path; ChangeNewType switches it, and a scheduled task spec that
      /// carries NumCPUs restores the custom path.
      /// </summary>
      protected bool mTypical = true;
      /// <summary>
      /// Defaults passed to OvfImporter.PrepareDeployment unless the IP allocation page changes
      /// them; only the policy setter rethreads.
      /// </summary>
      private string mIpAllocationPolicy = "fixedPolicy";
      private string mIpProtocol = "IPv4";
      protected string mVmxFilePath = String.Empty;
      protected EasyInstall mEasyInstall = new EasyInstall();
      /// <summary>
      /// Counter for keys of devices this wizard adds: the CD-ROM, floppy, SCSI controllers, NICs,
      /// typical disk and USB controllers each take mNextKey--, so the first device gets -42, the
      /// next -43 and so on, and no two added devices share a key.
      /// </summary>
      protected int mNextKey = -42;
      protected bool mShowWelcomePage = true;
      /// <summary>
      /// Read by ReviseThreadOvfImport; its setter reruns the OVF import rethreading at once.
      /// </summary>
      private bool mShowDiskFormatPage = true;
      public HardwareSettings mHardware = new HardwareSettings();
      /// <summary>
      /// Owns the custom-path virtual disk pages; AddPages inserts them between the SCSI controller
      /// page and the disk capacity page, and its builder writes the disk specs in
      /// PopulateVirtualDeviceSpec.
      /// </summary>
      private VirtualDiskLoopPages mVirtualDiskPages = new VirtualDiskLoopPages();
      /// <summary>
      /// Set by FetchEnvironmentBrowser: true when a host inside a cluster was given, in which case
      /// the datastore browser comes from that host; SummaryConfigEdit passes it to ConfigEditor.
      /// </summary>
      private bool _clusterHasHost = true;
      /// <summary>
      /// Hardware version key marked default, or failing that the highest one, computed by
      /// InitializeConfigOptions and reapplied by ChangeNewType when switching to typical.
      /// </summary>
      private string mDefaultVersionKey = String.Empty;
      /// <summary>
      /// Cleared by SkipCustomizationInputPage; only the clone/deploy thread reads it.
      /// </summary>
      private bool mShowCustomizationInputPage = true;
      /// <summary>
      /// Supplies CD, floppy and IDE/SCSI support from the config options; CreateDefaultDevices
      /// initializes it before any backing is requested, and OKToFinish hands it to the installer.
      /// </summary>
      private VpxClient.Common.DeviceBackingHelper mBackingHelper = new VpxClient.Common.DeviceBackingHelper();
      private bool[] mUnknownIPTypeGens = new bool[16];
      #endregion

      #region Events
      /// <summary>
      /// Raised with the new option key each time EstablishVersion switches to a different version.
      /// </summary>
      public event VmVersionChangedEventHandler VmVersionChanged;

      /// <summary>
      /// Public wrapper over mOutDatastoreChanged; EstablishDatastore raises it on every call,
      /// including when the datastore is cleared to null.
      /// </summary>
      public event EventHandler OutDatastoreChanged
      {
         add { mOutDatastoreChanged += value; }
         remove { mOutDatastoreChanged -= value; }
      }

      public event EventHandler mOutDatastoreChanged;

      /// <summary>
      /// Raised by EstablishStoragePod on every call, including a null pod.
      /// </summary>
      public event EventHandler OutStoragePodChanged;

      /// <summary>
      /// Raised by the OvfParseInfo setter only when non-null parse info is assigned, after the
      /// page flags and license text have been updated.
      /// </summary>
      public event EventHandler OvfParseInfoChanged
      {
         add { mOvfParseInfoChanged += value; }
         remove { mOvfParseInfoChanged -= value; }
      }

      /// <summary>
      /// Raised by the OvfImporter setter only when a different importer reference is assigned.
      /// </summary>
      public event EventHandler OvfImporterChanged
      {
         add { mOvfImporterChanged += value; }
         remove { mOvfImporterChanged -= value; }
      }

      private event EventHandler mOvfImporterChanged;

      /// <summary>
      /// Raises VmVersionChanged when any handler is attached; with none the call does nothing.
      /// </summary>
      protected virtual void OnVmVersionChanged(string versionKey)
      {
         if (VmVersionChanged != null)
         {
            VmVersionChanged(versionKey);
         }
      }
      #endregion

      #region Wizard state properties
      public NWzModes Mode
      {
         get { return mMode; }
      }

      public NWzDeploySubmodes DeploySubmode
      {
         get { return mDeploySubmode; }
         set { mDeploySubmode = value; }
      }

      public bool IsDestinationTemplate
      {
         get { return mIsDestinationTemplate; }
         protected set { mIsDestinationTemplate = value; }
      }

      /// <summary>
      /// The setter is called from FetchEnvironmentBrowser; outside OVF import mode it only stores
      /// the target, while in OVF import it also decides whether the datastore page is needed and
      /// rethreads.
      /// </summary>
      public Vmomi.Vm.ConfigTarget Target
      {
         get
         {
            return mConfigTarget;
         }
         protected set
         {
            mConfigTarget = value;
            if (mMode == NWzModes.OvfImport)
            {
               Vmomi.Vm.DatastoreInfoArray writableDatastores =
                  NWzUtilities.Datastore.FilterReadOnlyDatastoresForConfigTarget(mConfigTarget);
               // Example: a target with three datastores of which two are read-only leaves one
               // writable datastore, so the page is hidden and that datastore established; with
               // zero or two writable datastores the page stays.
               if (value != null && writableDatastores != null && writableDatastores.Count == 1)
               {
                  // Only one usable datastore: pick it unless it lives in a storage pod
                  mShowDatastorePage = false;
                  Vmomi.Datastore.Summary summary = writableDatastores[0].Datastore;
                  // A lone writable datastore that sits in a storage pod is not established here;
                  // the datastore page stays so the choice is made there.
                  Vmomi.StoragePod pod = summary.Datastore.GetParent() as Vmomi.StoragePod;
                  if (pod == null)
                  {
                     EstablishDatastore(new StorageSummaryInfo(summary));
                  }
                  else
                  {
                     mShowDatastorePage = true;
                  }
               }
               else
               {
                  mShowDatastorePage = true;
               }
               // Rethreads so the datastore page change takes effect immediately.
               ReviseThread();
            }
         }
      }

      public Vmomi.Host.Capability HostCapability
      {
         get { return mHostCapability; }
      }

      public Vmomi.Vm.ConfigOptionDescriptorArray OptionDescriptors
      {
         get { return mOptionDescriptors; }
      }

      public Vmomi.Vm.ConfigOption Options
      {
         get { return mOptions; }
      }

      public string OptionsKey
      {
         get { return mOptionsKey; }
      }

      public Vmomi.NetworkArray Networks
      {
         get
         {
            return mNetworks;
         }
         protected set
         {
            // Replacing the network list also rebuilds the IP pool map over it and makes the
            // network mapping page recompute its mapping and its visibility before rethreading.
            mNetworks = value;
            mIpPoolMap = new VpxClient.Voe.IpPoolMap(mNetworks);
            mPageNetworkMapping.InvalidateNetworkMapping();
            mShowNetMappingPage = mPageNetworkMapping.ShowPageInWizard();
            ReviseThread();
         }
      }

      public VpxClient.Voe.IpPoolMap IpPools
      {
         get { return mIpPoolMap; }
      }

      public Vmomi.EnvironmentBrowser EnvBrowser
      {
         get { return mEnvironmentBrowser; }
         set { mEnvironmentBrowser = value; }
      }

      protected Vmomi.Host.DatastoreBrowser DSBrowser
      {
         get { return mDSBrowser; }
      }

      public Vmomi.Vm.ConfigSpec OutConfig
      {
         get { return mOutConfig; }
      }

      public Vmomi.StorageDrs.StoragePlacementSpec OutStoragePlacementSpec
      {
         get { return mOutStoragePlacementSpec; }
         set { mOutStoragePlacementSpec = value; }
      }

      public Vmomi.StorageDrs.StoragePlacementResult OutStoragePlacementResult
      {
         get { return mOutStoragePlacementResult; }
         set { mOutStoragePlacementResult = value; }
      }

      public Vmomi.Datacenter OutDatacenter
      {
         get { return mOutDatacenter; }
         set { mOutDatacenter = value; }
      }

      public Vmomi.Folder OutFolder
      {
         get { return mOutFolder; }
      }

      /// <summary>
      /// Changing the provisioning type rethreads at once.
      /// </summary>
      public Vmomi.OvfManager.CreateImportSpecParams.DiskProvisioningType DiskProvisioning
      {
         get
         {
            return mDiskProvisioning;
         }
         set
         {
            mDiskProvisioning = value;
            ReviseThread();
         }
      }

      public Vmomi.ComputeResource OutCluster
      {
         get { return mOutCluster; }
      }

      public Vmomi.HostSystem OutPinHost
      {
         get { return mOutPinHost; }
      }

      public Vmomi.ResourcePool OutResPool
      {
         get { return mOutPool; }
      }

      public StorageSummaryInfo OutDatastore
      {
         get { return mOutDatastore; }
      }

      /// <summary>
      /// Picks the host the VM lands on: a pinned host wins; otherwise a standalone compute
      /// resource maps to its host through the inventory, and a cluster without a pin yields null.
      /// </summary>
      public Vmomi.HostSystem GetOutHostSystem()
      {
         Vmomi.HostSystem host = null;
         if (mOutPinHost != null)
         {
            host = mOutPinHost;
         }
         else if (!(mOutCluster is Vmomi.ClusterComputeResource))
         {
            host = mVimContext.Service.Inventory.HostFor[mOutCluster];
         }
         return host;
      }

      /// <summary>
      /// Builds the path used as VmPathName and as disk file names by formatting the
      /// NWz.StorageName resource with the datastore name; with no datastore, or an empty name, it
      /// returns an empty string, so a pod-only choice yields an empty path.
      /// </summary>
      private string GetDatastoreName()
      {
         string storeName = String.Empty;
         if (mOutDatastore != null)
         {
            storeName = mOutDatastore.Name;
         }
         string datastorePath = String.Empty;
         if (storeName != String.Empty)
         {
            datastorePath = String.Format(VpxClient.Common.Localization.Resource.GetString("NWz.StorageName"), storeName);
         }
         return datastorePath;
      }

      /// <summary>
      /// Storage for the VM's home files: the datastore if one is set, else the storage pod, else
      /// null.
      /// </summary>
      public StorageSummaryInfo GetVmxStorageSummaryInfo()
      {
         if (mOutDatastore != null)
         {
            return mOutDatastore;
         }
         if (mOutStoragePod != null)
         {
            return mOutStoragePod;
         }
         return null;
      }

      public StorageSummaryInfo OutStoragePod
      {
         get { return mOutStoragePod; }
      }

      public DiskFileLocatorArray CloneDeployDiskLocatorArray
      {
         get { return mCloneDeployDiskLocatorArray; }
         set { mCloneDeployDiskLocatorArray = value; }
      }

      public Dictionary<DiskFileLocator, Vmomi.Datastore> RecommendedCloneDiskLocatorDatastores
      {
         get { return mRecCloneDiskLocatorDatastores; }
         set { mRecCloneDiskLocatorDatastores = value; }
      }

      public Vmomi.Datastore OutRecommendedDatastore
      {
         get { return mOutRecommendedDatastore; }
         set { mOutRecommendedDatastore = value; }
      }

      public string OutRecommendedDatastoreName
      {
         get { return mOutRecommendedDatastoreName; }
         set { mOutRecommendedDatastoreName = value; }
      }

      public Vmomi.Cluster.RecommendationArray OutRecommendationsToApply
      {
         get { return mOutRecommendationsToApply; }
         set { mOutRecommendationsToApply = value; }
      }

      /// <summary>
      /// The disk pages' builder viewed as a VirtualDiskBuilder; the as-cast yields null when the
      /// builder is some other type.
      /// </summary>
      public HWzInternals.HardDisk.VirtualDiskBuilder DiskBuilder
      {
         get { return mVirtualDiskPages.DeviceBuilder as HWzInternals.HardDisk.VirtualDiskBuilder; }
      }

      /// <summary>
      /// Read from the datastore page; SetTaskAction builds disk locators itself only when this is
      /// false.
      /// </summary>
      public bool AdvancedMode
      {
         get { return mPageDatastore.AdvancedMode; }
      }

      public MigrationValidator MigrationValidator
      {
         get { return mMigrationValidator; }
         set { mMigrationValidator = value; }
      }

      internal Vmomi.VirtualMachineArray VirtualMachines
      {
         get { return mVirtualMachineArray; }
      }

      internal PrivilegeHelper Privileges
      {
         get { return mPrivileges; }
      }

      public bool EasyInstallAvailable
      {
         get { return mEasyInstallAvailable; }
      }

      public bool IsSmbVcInstance
      {
         get { return mVimContext != null && VpxClientCommon.Util.Helper.IsSmbInstaceService(mVimContext.Service); }
      }

      public bool IsTypical
      {
         get { return mTypical; }
      }

      public string OutTargetName
      {
         get { return mTargetName; }
         set { mTargetName = value; }
      }

      public Vmomi.VirtualMachine OriginalVM
      {
         get { return mOriginal; }
      }

      public Vmomi.Vm.CloneSpec OutCloneSpec
      {
         get { return mCloneSpec; }
      }

      /// <summary>
      /// Relabels the Next button only on the last page of the thread: Continue when asked, Install
      /// when an easy or manual install is selected, otherwise Finish.
      /// </summary>
      public void SpecifyFinishCaption(bool Continue)
      {
         if (mPages.HasNext())
         {
            return;
         }
         if (Continue)
         {
            btnNext.Text = VpxClient.Common.Localization.Resource.GetString("NWz.Continue.Caption");
         }
         else if (EasyInstall.InstallMode == EasyInstall.EasyInstallMode.ManualInstall ||
            EasyInstall.InstallMode == EasyInstall.EasyInstallMode.EasyInstall)
         {
            btnNext.Text = VpxClient.Common.Localization.Resource.GetString("NWz.Install.Caption");
         }
         else
         {
            btnNext.Text = VpxClient.Common.Localization.Resource.GetString("NWz.Finish.Caption");
         }
      }

      public bool ImportingFromLibrary
      {
         get { return mImportingFromLibrary; }
      }

      public bool ImportingFromVMTN
      {
         get { return mImportingFromVMTN; }
      }

      public bool ModifyOvfSourceEnabled
      {
         get { return mPageImportFile.ModifyOvfSourceEnabled; }
      }

      public bool ModifyOvfPowerOnEnabled
      {
         get { return mPageSummary.ModifyAutoPowerOnEnabled; }
      }

      public string ImportOvfSource
      {
         get { return mPageImportFile.OvfSource; }
      }

      public bool? ImportAutoPowerOnRecommendation
      {
         get { return mPageSummary.AutoPowerOnRecommendation; }
      }

      public Media MediaItem
      {
         get { return mMediaItem; }
      }

      /// <summary>
      /// Assigning parse info derives the VM name, the license, deployment, network-mapping and IP
      /// page flags and the instantiation tree, then rethreads; assigning null clears the name and
      /// shows the license, deployment and IP pages.
      /// </summary>
      public OvfParseInfo OvfParseInfo
      {
         get
         {
            return mOvfParseInfo;
         }
         set
         {
            mOvfParseInfo = value;
            if (value == null)
            {
               mOutConfig.Name = String.Empty;
               mShowLicensePage = true;
               mShowDeploymentPage = true;
               mShowIPPage = true;
            }
            else
            {
               // Example: a product name of "  App  " becomes "App"; a null or whitespace-only
               // product name falls back to the parse info's own name.
               if (mOvfParseInfo.ProductInfo != null && mOvfParseInfo.ProductInfo.Name != null
                  && mOvfParseInfo.ProductInfo.Name.Trim().Length != 0)
               {
                  mOutConfig.Name = mOvfParseInfo.ProductInfo.Name.Trim();
               }
               else
               {
                  mOutConfig.Name = mOvfParseInfo.Name;
               }

               // Each EULA string becomes one agreement on the license page; with none, the page
               // is skipped.
               mShowLicensePage = mOvfParseInfo.Eula.Count != 0;
               List<string> licenses = new List<string>();
               foreach (string eula in mOvfParseInfo.Eula)
               {
                  licenses.Add(eula);
               }
               mPageImportLicense.LicenseAgreements = licenses;

               // Example: one deployment configuration hides the page; two or more show it with
               // the package default preselected.
               mShowDeploymentPage = mOvfParseInfo.Deployments.Count > 1;
               if (mShowDeploymentPage)
               {
                  mPageDeployment.SetDeployments(mOvfParseInfo.Deployments, mOvfParseInfo.DefaultDeployment);
               }

               // Invalidating the mapping first makes the visibility check run against the new
               // package's networks.
               mPageNetworkMapping.InvalidateNetworkMapping();
               mShowNetMappingPage = mPageNetworkMapping.ShowPageInWizard();
               // IP page visibility depends on the parse info, the current network mapping and the
               // IP pools together.
               mShowIPPage = mPageImportIpAllocation.ShowPageInWizard(mOvfParseInfo, mNetworkMapping, mIpPoolMap);

               // The naked tree is rebuilt from the annotated one, or left null when the package
               // has none; OKToFinish converts it back for PrepareDeployment.
               mInstantiationOst = null;
               if (mOvfParseInfo.AnnotatedOst != null)
               {
                  mInstantiationOst = VpxClient.Ovf.OvfConsumer.OstNode.GetNakedTree(mOvfParseInfo.AnnotatedOst);
               }
               if (mOvfParseInfoChanged != null)
               {
                  mOvfParseInfoChanged(this, EventArgs.Empty);
               }
            }
            ReviseThread();
         }
      }

      public OvfImporter OvfImporter
      {
         get
         {
            return mOvfImporter;
         }
         set
         {
            // Compared before the assignment so the change event fires only for a different
            // importer.
            bool changed = mOvfImporter != value;
            mOvfImporter = value;
            // For a library import the parse info is not taken from the importer; otherwise
            // assigning it runs the whole OvfParseInfo setter, including its rethread.
            if (!mImportingFromLibrary)
            {
               OvfParseInfo = mOvfImporter.ParseInfo;
            }
            if (changed && mOvfImporterChanged != null)
            {
               mOvfImporterChanged(this, EventArgs.Empty);
            }
         }
      }

      public string DeploymentOption
      {
         get { return mDeploymentOption; }
         set { mDeploymentOption = value; }
      }

      public Vmomi.OvfManager.NetworkMappingArray ImportNetworkMapping
      {
         get
         {
            return mNetworkMapping;
         }
         set
         {
            // A new mapping recomputes whether the IP allocation page is needed and rethreads.
            mNetworkMapping = value;
            mShowIPPage = mPageImportIpAllocation.ShowPageInWizard(mOvfParseInfo, mNetworkMapping, mIpPoolMap);
            ReviseThread();
         }
      }

      /// <summary>
      /// Built on first access from the current Target's distributed portgroups, sorted with the
      /// DVS portgroup comparer and cached for later reads.
      /// </summary>
      public List<Vmomi.Dvs.DistributedVirtualPortgroupInfo> AssignableDvsPortGroupInfo
      {
         get
         {
            if (mAssignableDvsPortGroupInfo != null)
            {
               return mAssignableDvsPortGroupInfo;
            }
            mAssignableDvsPortGroupInfo = NWzUtilities.Network.GetAssignablePortGroups(Target.DistributedVirtualPortgroup);
            mAssignableDvsPortGroupInfo.Sort(new Comparison<Vmomi.Dvs.DistributedVirtualPortgroupInfo>(VpxClient.DVS.Util.PortgroupInfoComparer));
            return mAssignableDvsPortGroupInfo;
         }
      }

      public string ImportIpAllocationPolicy
      {
         get
         {
            return mIpAllocationPolicy;
         }
         set
         {
            mIpAllocationPolicy = value;
            ReviseThread();
         }
      }

      public string ImportIpProtocol
      {
         get { return mIpProtocol; }
         set { mIpProtocol = value; }
      }

      public Vmomi.KeyValueArray ImportPropertyValues
      {
         get { return mImportPropertyValues; }
         set { mImportPropertyValues = value; }
      }

      public VpxClient.Ovf.OvfConsumer.OstNode InstantiationOst
      {
         get { return mInstantiationOst; }
         set { mInstantiationOst = value; }
      }

      public string VmxFilePath
      {
         get { return mVmxFilePath; }
         set { mVmxFilePath = value; }
      }

      public EasyInstall EasyInstall
      {
         get { return mEasyInstall; }
      }

      public PermissionHelper permissionHelper
      {
         get { return mPermissionHelper; }
      }

      public Vmomi.ManagedEntity StartupManagedEntity
      {
         get { return mStartupManagedEntity; }
         set { mStartupManagedEntity = value; }
      }

      public bool ShowWelcomePage
      {
         get { return mShowWelcomePage; }
         set { mShowWelcomePage = value; }
      }

      public bool ShowDiskFormatPage
      {
         get
         {
            return mShowDiskFormatPage;
         }
         set
         {
            // Setting it reruns only the OVF import rethreading, not the full ReviseThread with
            // its reset and TOC refresh.
            mShowDiskFormatPage = value;
            ReviseThreadOvfImport();
         }
      }

      public bool HasUnknownNameTypeGen
      {
         get { return mHasUnknownNameTypeGen; }
         set { mHasUnknownNameTypeGen = value; }
      }

      public bool[] UnknownIPTypeGens
      {
         get { return mUnknownIPTypeGens; }
         set { mUnknownIPTypeGens = value; }
      }

      /// <summary>
      /// Changing the scheduling flag rechecks easy-install availability.
      /// </summary>
      public override bool IsScheduling
      {
         get
         {
            return base.IsScheduling;
         }
         set
         {
            base.IsScheduling = value;
            CheckEasyInstallAvailability();
         }
      }

      public bool ForceEstablishGOS
      {
         get { return mForceEstablishGOS; }
      }
      #endregion

      /// <summary>
      /// Creates every page up front, each bound to this wizard, builds an empty ConfigSpec and the
      /// disk pages, and sets the caption by mode; the pages are put in order later by AddPages.
      /// </summary>
      public NWz(NWzModes m)
         : base()
      {
         InitializeComponent();
         DialogsDisplayParams.SetDialogDisplayParams(this);
         mTocWidth = 170;
         mHelpFileName = Common.Constants.HELP_FILE_NAME;
         mWzContextHelpID = "IDH_NEW_VM_WIZARDBASE";
         mMode = m;

         // Populate the wizard with pages.
         mPageWelcome = new NWzWelcomePage(this);
         // When the welcome checks succeed, mPageWelcome_ChecksCompleted applies forced objects
         // and moves past the welcome page.
         mPageWelcome.ChecksCompleted += new NWzWelcomePage.ChecksCompletedDelegate(mPageWelcome_ChecksCompleted);

         mSelectSourceVM = new NWzSourceVMPage(this);
         mPageImportFile = new NWzImportSource(this);
         mPageImportVmtn = new NWzImportVmtnPage(this);
         mPageImportDetails = new NWzImportDetailsPage(this);
         mPageImportLicense = new NWzImportLicensePage(this);
         mPageDeployment = new NWzImportDeployment(this);
         mPageNewType = new NWzNewTypePage(this);
         mPageHostCluster = new NWzHostClusterPage(this);
         mPageHostPin = new NWzHostPinPage(this);
         mPageResGrp = new NWzResGrpPage(this);
         mPageNameLoc = new NWzNameLocPage(this);
         mPageVmVersion = new NWzVmVersionPage(this);
         mPageDatastore = new NWzDatastorePage(this);
         mPageGOS = new NWzGOSPage(this);
         mPageCPUs = new NWzCPUPage(this);
         mPageMemory = new NWzMemoryPage(this);
         mPageTypicalNIC = new NWzTypicalNICPage(this);
         mPageSCSICtlr = new NWzSCSICtlr(this);
         mPageDiskCap = new BWzVDiskCapPage(this);
         mPageNetworkMapping = new NWzNetworkMapping(this);
         mPageImportIpAllocation = new NWzImportIpAllocationPage(this);
         mPageImportProperties = new NWzImportPropertiesPage(this);
         mPageImportDiskProvisioning = new NWzImportDiskProvisioningPage(this);
         mPageVServicePage = new NWzVServicePage(this);
         mPageCustomize = new NWzCustomizePage(this);
         mPageCustInput = new NWzCustomizeInputPage(this);
         mPageSummary = new NWzSummaryPage(this);
         mPageInstallationMedia = new NWzInstallationMediaPage(this);
         mPageWinXPInfo = new NWzWinXPInfoPage(this);
         mPageLinuxInfo = new NWzLinuxInfoPage(this);
         mPageCreateVm = new NWzCreateVmPage(this);
         mPageConfirmVmSettings = new NWzSummaryPage(this, NWzSummaryPage.PageMode.VMSummary);
         mPageEasyInstallSummary = new NWzSummaryPage(this, NWzSummaryPage.PageMode.EasyInstallSummary);
         mEasyInstallAvailable = false;

         // The ConfigSpec exists before the virtual disk pages are created against this wizard.
         InitOutConfig();
         mOriginal = null;
         mVirtualDiskPages.CreatePages(this);

         // Finish setting up Edit/Create window
         if (m == NWzModes.Clone)
         {
            // Normal mode keeps the caption applied from resources in InitializeComponent.
            Text = VpxClient.Common.Localization.Resource.GetString("NWz.Caption.Clone");
         }
         else if (m == NWzModes.Deploy)
         {
            Text = VpxClient.Common.Localization.Resource.GetString("NWz.Caption.Deploy");
         }
         else if (m == NWzModes.OvfImport)
         {
            Text = VpxClient.Common.Localization.Resource.GetString("NWz.Caption.Import");
         }

         // The VimContext setter forwards the context to this helper, so it has to exist before a
         // context is assigned.
         mPermissionHelper = new PermissionHelper();
      }
      #region Properties
      /// <summary>
      /// Also passes the context to the permission helper and rechecks easy-install availability.
      /// </summary>
      public override VimContext VimContext
      {
         get
         {
            return base.VimContext;
         }
         set
         {
            base.VimContext = value;
            mPermissionHelper.VimContext = value;
            CheckEasyInstallAvailability();
         }
      }

      public VirtualDiskTaskTrackerSpec VirtualDiskTaskTrackerSpec
      {
         get
         {
            return mVirtualDiskTaskTrackerSpec;
         }
      }

      /// <summary>
      /// Sets the flag to false on every call, so easy install is reported unavailable after any
      /// context or scheduling change and ReviseThreadNormal drops the installation media page.
      /// </summary>
      private void CheckEasyInstallAvailability()
      {
         mEasyInstallAvailable = false;
      }
      #endregion

      #region Constructors
      /// <summary>
      /// Used for Clone and Deploy: runs the basic constructor, then seeds a clone spec that does
      /// not power on, is not a template and carries an empty relocate spec, and records the source
      /// VM for migration checks.
      /// </summary>
      public NWz(NWzModes m, Vmomi.VirtualMachine o)
         :this(m)
      {
         DialogsDisplayParams.SetDialogDisplayParams(this);
         // This overload should be used for modes Clone and Deploy
         VpxDebug.Assert((m == NWzModes.Deploy || m == NWzModes.Clone));
         mOriginal = o;
         mCloneSpec = new Vmomi.Vm.CloneSpec();
         mCloneSpec.PowerOn = false;
         mCloneSpec.Template = false;
         mCloneSpec.Location = new Vmomi.Vm.RelocateSpec();

         // Initialize the control shown on every page
         mGrayText.Text = "";

         mTocWidth = 152;

         if (m == NWzModes.Clone)
         {
            Text = VpxClient.Common.Localization.Resource.GetString("NWz.Caption.Clone");
         }
         else
         {
            Text = VpxClient.Common.Localization.Resource.GetString("NWz.Caption.Deploy");
         }

         // The array starts empty and holds the source VM when one is given; EstablishOriginalVm
         // appends later choices to this array.
         mVirtualMachineArray = new Vmomi.VirtualMachineArray();
         if (mOriginal != null)
         {
            mVirtualMachineArray.Append(mOriginal);
            if (mPageDatastore != null)
            {
               // When Helper.IsVMOnEvteToServerHost holds for the source, the datastore page
               // switches layout and enables disk format outright; otherwise disk format follows
               // whether the source supports thin provisioning.
               if (Helper.IsVMOnEvteToServerHost(mOriginal))
               {
                  mPageDatastore.EvteToServerLayout();
                  mPageDatastore.DiskFormatEnabled = true;
               }
               else
               {
                  mPageDatastore.DiskFormatEnabled = Helper.VmSupportsThinProvisioning(mOriginal);
               }
            }
         }
         // Hands the array to the migration validator.
         mMigrationValidator.VirtualMachineArray = mVirtualMachineArray;
      }

      /// <summary>
      /// Library import: runs the OVF import constructor, then marks the import as coming from the
      /// library, which hides the file and VMTN pages and lists the media item's .ovf link in the
      /// summary.
      /// </summary>
      public NWz(Media ovfMediaItem) : this(NWzModes.OvfImport)
      {
         mImportingFromLibrary = true;
         mMediaItem = ovfMediaItem;
      }
      #endregion

      #region Browser related functions
      /// <summary>
      /// Applies one service to every page through the PageList visitor.
      /// </summary>
      public void SetPageServiceForAll(VmomiSupport.Service newService)
      {
         base.mPages.ForAllPages(new PageList.PageListDelegate(this.SetPageService), newService);
      }

      /// <summary>
      /// Visitor for SetPageServiceForAll; a non-Service argument becomes null through the as-cast
      /// and is assigned as such.
      /// </summary>
      private bool SetPageService(TocWzPage page, object newService)
      {
         VmomiSupport.Service service = newService as VmomiSupport.Service;
         page.Service = service;
         return false;
      }
      #endregion
      /// <summary>
      /// Disposes the designer container, which holds the tooltip, before base disposal.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
            components.Dispose();
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code
      /// <summary>
      /// Designer setup: applies localized resources to the inherited wizard controls and creates
      /// the tooltip used by SetVmVersionLabel, with layout suspended while resources are applied.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         var resources = new System.ComponentModel.ComponentResourceManager(typeof(NWz));

         this.mToolTipper = new System.Windows.Forms.ToolTip(this.components);
         ((System.ComponentModel.ISupportInitialize)this.picWatermark).BeginInit();
         this.pnlHeading.SuspendLayout();
         this.pnlButtons.SuspendLayout();
         this.mPnlWait.SuspendLayout();
         this.SuspendLayout();

         resources.ApplyResources(this.picWatermark, "picWatermark");
         resources.ApplyResources(this.tocTOC, "tocTOC");
         resources.ApplyResources(this.pnlHeading, "pnlHeading");
         resources.ApplyResources(this.lblTitle, "lblTitle");
         resources.ApplyResources(this.lblSubtitle, "lblSubtitle");

         resources.ApplyResources(this.mGrayText, "mGrayText");
         this.mGrayText.ForeColor = System.Drawing.SystemColors.ControlText;

         resources.ApplyResources(this.pnlButtons, "pnlButtons");
         resources.ApplyResources(this.btnBack, "btnBack");
         resources.ApplyResources(this.btnNext, "btnNext");
         resources.ApplyResources(this.BtnCancel, "BtnCancel");
         resources.ApplyResources(this.pnlPage, "pnlPage");
         resources.ApplyResources(this.mPnlWait, "mPnlWait");
         resources.ApplyResources(this, "$this");
         this.Name = "NWz";
         this.NextEnabled = true;
         ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).EndInit();
         this.pnlHeading.ResumeLayout(false);
         this.pnlButtons.ResumeLayout(false);
         this.mPnlWait.ResumeLayout(false);
         this.ResumeLayout(false);

      }
      #endregion

      /// <summary>
      /// Builds the one master page order every rethread works against; the Rethread and SkipPage
      /// calls elsewhere assume this sequence, so moving a page here changes which pages those
      /// calls pass over.
      /// </summary>
      public override void AddPages()
      {
         mPages.AddPage(mPageWelcome);
         mPages.AddPage(mPageNewType);
         mPages.AddPage(mSelectSourceVM);
         mPages.AddPage(mPageImportFile);
         mPages.AddPage(mPageImportVmtn);
         mPages.AddPage(mPageImportDetails);
         mPages.AddPage(mPageImportLicense);
         mPages.AddPage(mPageNameLoc);
         mPages.AddPage(mPageDeployment);
         mPages.AddPage(mPageHostCluster);
         mPages.AddPage(mPageHostPin);
         mPages.AddPage(mPageResGrp);
         mPages.AddPage(mPageDatastore);
         mPages.AddPage(mPageVmVersion);
         mPages.AddPage(mPageImportDiskProvisioning);
         mPages.AddPage(mPageNetworkMapping);
         mPages.AddPage(mPageImportIpAllocation);
         mPages.AddPage(mPageImportProperties);
         mPages.AddPage(mPageVServicePage);
         mPages.AddPage(mPageInstallationMedia);
         mPages.AddPage(mPageGOS);
         mPages.AddPage(mPageWinXPInfo);
         mPages.AddPage(mPageLinuxInfo);
         mPages.AddPage(mPageCPUs);
         mPages.AddPage(mPageMemory);
         mPages.AddPage(mPageTypicalNIC);
         mPages.AddPage(mPageSCSICtlr);
         // The virtual disk pages sit between the SCSI controller page and the disk capacity page,
         // the span that ReviseThreadNormal hands to mVirtualDiskPages.Rethread.
         foreach (TocWzPage vdpage in mVirtualDiskPages.GetPages())
         {
            mPages.AddPage(vdpage);
         }
         mPages.AddPage(mPageDiskCap);
         mPages.AddPage(mPageConfirmVmSettings);
         mPages.AddPage(mPageCreateVm);
         mPages.AddPage(mPageEasyInstallSummary);
         mPages.AddPage(mPageCustomize);
         mPages.AddPage(mPageCustInput);
         mPages.AddPage(mPageSummary);
         // Initialize runs before forced objects are established, because EstablishCluster and
         // EstablishDatastore rethread the list they find here.
         mPages.Initialize();
         EstablishForcedObjects();
         ReviseThread();
      }

      /// <summary>
      /// Applies caller-forced choices in dependency order: the cluster first, since
      /// EstablishPinHost, EstablishResourcePool and EstablishDatastore all assert that a compute
      /// resource exists.
      /// </summary>
      protected void EstablishForcedObjects()
      {
         if (mForceCluster)
            EstablishCluster(mDefaultCluster);
         if (mForcePinHost)
         {
            VpxDebug.Assert(mForceCluster, "Can't force HostSystem without forcing ComputeResource");
            // A forced host is applied only when the forced cluster needs a pin; otherwise it is
            // logged and ignored.
            if (mClusterNeedsPin)
               EstablishPinHost(mDefaultPinHost);
            else
               Log.Trace("NWz: Ignoring ForcePinHost because cluster doesn't need it.");
         }
         // No pool is established here; EstablishCluster applies mDefaultResourceGroup when this
         // flag is set.
         if (mForceResourceGroup)
            VpxDebug.Assert(mForceCluster, "Can't force ResourcePool without forcing ComputeResource");
         // The forced datastore is wrapped in a summary built from its DatastoreInfo.
         if (mForceDatastore)
            EstablishDatastore(new StorageSummaryInfo(mDefaultDatastore.Datastore));
      }

      /// <summary>
      /// Guard called after each thread edit; it runs CheckSanity only while mParanoia is true.
      /// </summary>
      protected void Paranoia()
      {
         if (mParanoia)
            mPages.CheckSanity();
      }

      /// <summary>
      /// Thread for creating a VM from scratch: the type page links straight to the name page,
      /// passing the source-VM and import pages that sit between them in AddPages order, and the
      /// version page links to the installation media page, passing the OVF-only provisioning,
      /// network, IP, properties and vService pages. Later steps prune optional pages by cluster,
      /// path type, install mode and CPU limits.
      /// </summary>
      protected void ReviseThreadNormal()
      {
         // Unlink unused pages, and bypass unreachable ones
         mPages.Rethread(mPageNewType, mPageNameLoc);
         // The deployment page sits after the name page, outside the span just bypassed, so it is
         // skipped separately.
         mPages.SkipPage(mPageDeployment);
         Paranoia();
         mPages.Rethread(mPageVmVersion, mPageInstallationMedia);
         Paranoia();

         // Unused by the normal wizard
         mPages.SkipPage(mPageImportDiskProvisioning);
         Paranoia();

         // Rethread to skip the Host Pin or Pool, if there isn't one
         mPages.SkipPage(mPageCustomize);
         // The customization pages apply only to clone and deploy.
         mPages.SkipPage(mPageCustInput);
         // With no compute resource chosen yet, the host-pin and pool pages stay in the thread.
         if (mOutCluster != null)
         {
            if (!mClusterNeedsPin)
            {
               mPages.SkipPage(mPageHostPin);
               Paranoia();
            }
            if (!mClusterHasPools)
            {
               mPages.SkipPage(mPageResGrp);
               Paranoia();
            }
         }

         if (!mShowVmVersionPage)
         {
            mPages.SkipPage(mPageVmVersion);
            Paranoia();
         }

         // Typical path: Linux info links to the typical NIC page, passing CPU and memory, and the
         // NIC page links to disk capacity, passing the SCSI and per-disk pages; the custom path
         // instead threads the disk pages from the SCSI page up to the settings confirmation page.
         if (mTypical)
         {
            mPages.Rethread(mPageLinuxInfo, mPageTypicalNIC);
            mPages.Rethread(mPageTypicalNIC, mPageDiskCap);
            Paranoia();
         }
         else
         {
            mVirtualDiskPages.Rethread(mPages, mPageSCSICtlr, mPageConfirmVmSettings);
            Paranoia();
         }

         // Without an install, the confirmation page is first linked straight to the final
         // summary, passing create-VM, easy-install summary and customization pages, and then
         // skipped itself; the installation media page is dropped only when easy install is
         // unavailable.
         if (!mEasyInstallAvailable || mEasyInstall.InstallMode == EasyInstall.EasyInstallMode.NoInstall)
         {
            mPages.SkipPage(mPageWinXPInfo);
            Paranoia();

            mPages.SkipPage(mPageLinuxInfo);
            Paranoia();

            mPages.Rethread(mPageConfirmVmSettings, mPageSummary);
            Paranoia();

            mPages.SkipPage(mPageConfirmVmSettings);
            Paranoia();

            if (!mEasyInstallAvailable)
            {
               mPages.SkipPage(mPageInstallationMedia);
               Paranoia();
            }
         }
         else
         {
            //EasyInstallMode is either Automatic or ManualInstall
            if ((mEasyInstall.Os != null) && mEasyInstall.OSAutoDetected)
            {
               // The OS was detected from the installation media,
               // so the GOS page is not needed.
               if (mPages.CurrentPage != mPageGOS)
               {
                  // GOS is skipped unless it is the page currently shown.
                  mPages.SkipPage(mPageGOS);
               }
            }
            // Manual install drops both OS info pages and ends the thread at the create-VM page.
            if (mEasyInstall.InstallMode == EasyInstall.EasyInstallMode.ManualInstall)
            {
               mPages.SkipPage(mPageWinXPInfo);
               Paranoia();

               mPages.SkipPage(mPageLinuxInfo);
               Paranoia();

               mPages.RethreadEndAt(mPageCreateVm);
               Paranoia();
            }
            else if (mEasyInstall.InstallMode == EasyInstall.EasyInstallMode.EasyInstall)
            {
               // Easy install links its summary straight to the final summary, keeps only the info
               // page for the install case, and ends the thread at the easy-install summary.
               mPages.Rethread(mPageEasyInstallSummary, mPageSummary);
               Paranoia();

               if (mEasyInstall.InstallCase == EasyInstall.EasyInstallCase.Linux)
               {
                  mPages.SkipPage(mPageWinXPInfo);
                  Paranoia();
               }
               else if (mEasyInstall.InstallCase == EasyInstall.EasyInstallCase.Win32)
               {
                  mPages.SkipPage(mPageLinuxInfo);
                  Paranoia();
               }
               else
               {
                  // An unknown install case drops both info pages.
                  VpxDebug.Assert(false, "Strange EasyInstallCase");
                  mPages.SkipPage(mPageWinXPInfo);
                  Paranoia();
                  mPages.SkipPage(mPageLinuxInfo);
                  Paranoia();
               }
               mPages.RethreadEndAt(mPageEasyInstallSummary);
               Paranoia();
            }
            else
            {
               VpxDebug.Assert(false, "NWz.ReviseThreadNormal: Unrecognized EasyInstallMode");
            }
         }

         // Operator precedence pairs each null check with its own comparison, so any one source
         // reporting fewer than two CPUs skips the page: for example a host target with one CPU,
         // options listing a single allowed CPU count, or a GOS whose maximum is 1.
         if (null != mConfigTarget && mConfigTarget.NumCpus < 2
            ||
             null != mOptions && mOptions.HardwareOptions.NumCPU.Count < 2
            ||
             null != mHardware.GOS && mHardware.GOS.SupportedMaxCPUs < 2
            )
         {
            //don't need CPUs page
            mPages.SkipPage(mPageCPUs);
            // With the page skipped, NumCPUs is fixed at 1; AccumulateSummary reinserts this value
            // into custom summaries.
            mOutConfig.NumCPUs = 1;
            Paranoia();
         }
      }

      /// <summary>
      /// Thread for Clone and Deploy: the source-VM page links to the name page, passing the import
      /// pages, and the datastore page links to the customization page, passing the version, OVF,
      /// install, hardware, disk and confirmation pages.
      /// </summary>
      protected void ReviseThreadCloneOrDeploy()
      {
         mPages.SkipPage(mPageNewType);
         Paranoia();
         mPages.Rethread(mSelectSourceVM, mPageNameLoc);
         Paranoia();
         mPages.SkipPage(mPageDeployment);
         Paranoia();
         mPages.SkipPage(mPageVmVersion);
         Paranoia();
         mPages.Rethread(mPageDatastore, mPageCustomize);
         Paranoia();
         mPages.SkipPage(mPageImportDiskProvisioning);
         Paranoia();

         // If there's a sourceVM already, don't use a page to pick it
         if (mOriginal != null && !mSourceVMEstablishedInThisWizard)
         {
            // A source handed in through the constructor makes the picker page unnecessary; a
            // source picked in this wizard keeps it.
            mPages.SkipPage(mSelectSourceVM);
            Paranoia();
         }

         // Rethread to skip the host pin, if it isn't needed
         if (mOutCluster != null)
         {
            if (!mClusterNeedsPin)
            {
               mPages.SkipPage(mPageHostPin);
               Paranoia();
            }
            if (!mClusterHasPools)
            {
               mPages.SkipPage(mPageResGrp);
               Paranoia();
            }
         }

         // SkipCustomizationInputPage controls this page.
         if (!mShowCustomizationInputPage)
         {
            mPages.SkipPage(mPageCustInput);
            Paranoia();
         }
      }

      /// <summary>
      /// Thread for OVF import: the type, source-VM and version pages are dropped, vService is
      /// linked straight to the final summary so the install, GOS, hardware, disk and customization
      /// pages are passed, and each optional import page is kept or dropped by the flags the
      /// property setters computed. The properties and vService pages may be out of the thread from
      /// an earlier pass and are injected back when they apply again.
      /// </summary>
      protected void ReviseThreadOvfImport()
      {
         mPages.SkipPage(mPageNewType);
         Paranoia();
         mPages.SkipPage(mSelectSourceVM);
         Paranoia();
         mPages.SkipPage(mPageVmVersion);
         Paranoia();

         if (!mShowDiskFormatPage)
         {
            //Skip "Disk format" page
            mPages.SkipPage(mPageImportDiskProvisioning);
            Paranoia();
         }

         // Important pages forced to end
         mPages.Rethread(mPageVServicePage, mPageSummary);
         Paranoia();

         // Hide unnecessary pages
         if (mImportingFromLibrary)
         {
            // Library imports need neither a file nor a VMTN source page; VMTN imports keep only
            // the VMTN page, and file imports only the file page.
            mPages.SkipPage(mPageImportFile);
            Paranoia();
            mPages.SkipPage(mPageImportVmtn);
            Paranoia();
         }
         else if (mImportingFromVMTN)
         {
            mPages.SkipPage(mPageImportFile);
            Paranoia();
         }
         else
         {
            mPages.SkipPage(mPageImportVmtn);
            Paranoia();
         }

         if (mOutCluster != null)
         {
            if (!mClusterNeedsPin)
            {
               mPages.SkipPage(mPageHostPin);
               Paranoia();
            }
            if (!mClusterHasPools)
            {
               mPages.SkipPage(mPageResGrp);
               Paranoia();
            }
         }
         // Each of these flags is recomputed by a setter before the rethread that reads it.
         if (!mShowDatastorePage)
         {
            mPages.SkipPage(mPageDatastore);
            Paranoia();
         }
         if (!mShowNetMappingPage)
         {
            mPages.SkipPage(mPageNetworkMapping);
            Paranoia();
         }
         if (!mShowDeploymentPage)
         {
            mPages.SkipPage(mPageDeployment);
            Paranoia();
         }
         if (!mShowLicensePage)
         {
            mPages.SkipPage(mPageImportLicense);
            Paranoia();
         }
         if (!mShowIPPage)
         {
            mPages.SkipPage(mPageImportIpAllocation);
            Paranoia();
         }
         // The properties page is asked directly on each pass; when needed but absent it is
         // reinserted before vService, or before the summary when vService is also out.
         if (mPageImportProperties.ShowPageInWizard())
         {
            if (mPages.FindPage(mPageImportProperties) == -1)
            {
               //the page is not in the wizard.
               if (mPages.FindPage(mPageVServicePage) == -1)
               {
                  mPages.InjectPageBefore(mPageImportProperties, mPageSummary);
               }
               else
               {
                  mPages.InjectPageBefore(mPageImportProperties, mPageVServicePage);
               }
               Paranoia();
            }
         }
         else
         {
            mPages.SkipPage(mPageImportProperties);
            Paranoia();
         }
         // vService is reinserted before the summary when it applies again.
         if (!mPageVServicePage.ShowPageInWizard())
         {
            mPages.SkipPage(mPageVServicePage);
            Paranoia();
         }
         else
         {
            if (mPages.FindPage(mPageVServicePage) == -1)
            {
               //the page is not in the wizard. add it.
               mPages.InjectPageBefore(mPageVServicePage, mPageSummary);
               Paranoia();
            }
         }

         // page service must get set after we have injected pages
         if (Mode == NWzModes.OvfImport) 
         {
             // The name/location page's service is copied to every page, including ones injected
             // above.
             this.SetPageServiceForAll(this.mPageNameLoc.Service);
         }
      }

      /// <summary>
      /// Runs after every mode-specific pass, so forced objects hide their pages in all modes.
      /// </summary>
      protected void ElideForcedPages()
      {
         if (mForceCluster)
         {
            mPages.SkipPage(mPageHostCluster);
            Paranoia();
         }
         if (mForcePinHost)
         {
            mPages.SkipPage(mPageHostPin);
            Paranoia();
         }
         if (mForceResourceGroup)
         {
            mPages.SkipPage(mPageResGrp);
            Paranoia();
         }
         if (mForceDatastore)
         {
            mPages.SkipPage(mPageDatastore);
            Paranoia();
         }
      }

      // ReviseThread is a virtual function,
      // so any thread related work should be done
      // in ReviseThreadNormal or ReviseThreadCloneOrDeploy.
      // Otherwise NWz.ReviseThread will fail.
      protected virtual void ReviseThread()
      {
         // Rethread entry point for every state change; the thread is sanity-checked before and
         // after, and the current page must stay reachable throughout or the assertions fire.
         mPages.CheckSanity();
         VpxDebug.Assert(mPages.IsReachable(mPages.CurrentPage),
            "NWz.ReviseThread: Current page unreachable when called!");
         // Starting from a reset thread lets each pass reapply every skip from scratch, so a page
         // skipped earlier returns once its condition no longer holds.
         mPages.ResetThread();

         // False after the welcome checks succeed, or when the caller turns the welcome page off.
         if (!mShowWelcomePage)
         {
            mPages.SkipPage(mPageWelcome);
            Paranoia();
         }

         if (mMode == NWzModes.Normal)
         {
            ReviseThreadNormal();
         }
         else if (mMode == NWzModes.Clone || mMode == NWzModes.Deploy)
         {
            ReviseThreadCloneOrDeploy();
         }
         else if (mMode == NWzModes.OvfImport)
         {
            ReviseThreadOvfImport();
         }

         // Forced-page elision follows the mode pass; then the TOC is rebuilt, schedule pages are
         // restored and the current page's TOC branch is expanded.
         ElideForcedPages();

         RepopulateToc();
         RestoreSchedulePages();
         mPages.TocExpandEnclosing(tocTOC, mPages.CurrentPage);
         mPages.CheckSanity();

         VpxDebug.Assert(mPages.IsReachable(mPages.CurrentPage),
            "NWz.ReviseThread: Current page unreachable when done!");
      }

      /// <summary>
      /// Fills the summary list by mode. Normal mode has three shapes: an instant easy-install
      /// summary, a confirmation-page summary, or the full summary. OVF import lists each import
      /// page in order; Clone or Deploy with the MarkAsVm submode lists from the host/cluster page
      /// on; other clone and deploy runs list the source VM and then everything from the name page
      /// on.
      /// </summary>
      public override void AccumulateSummary(ListView list)
      {
         list.BeginUpdate();
         list.Items.Clear();


         if (mMode == NWzModes.Normal)
         {
            PageList.PageListDelegate d = new PageList.PageListDelegate(this.Summarizer);
            // The current page sits where the easy-install summary page sits when their next and
            // back indexes both match; this is how the instant summary is recognized.
            if ((mEasyInstall.InstallMode == EasyInstall.EasyInstallMode.EasyInstall ||
               mEasyInstall.InstallMode == EasyInstall.EasyInstallMode.ManualInstall) &&
               (mPages.CurrentPage.NextIndex == mPageEasyInstallSummary.NextIndex) &&
               (mPages.CurrentPage.BackIndex == mPageEasyInstallSummary.BackIndex))
            {
               //this is an instant summary
               List<TocWzPage> omitList = new List<TocWzPage>();
               omitList.Add(mPageInstallationMedia);
               omitList.Add(mPageCreateVm);

               // Every selected page except installation media and create-VM contributes, followed
               // by the info page for the install case.
               mPages.ForAllSelected(omitList, d, list);

               if (mEasyInstall.InstallCase == EasyInstall.EasyInstallCase.Win32)
                  mPageWinXPInfo.AddSummaryItems(list);
               if (mEasyInstall.InstallCase == EasyInstall.EasyInstallCase.Linux)
                  mPageLinuxInfo.AddSummaryItems(list);
            }
            else
            {
               // the normal summary
               //first put the nwznameloc page.
               mPageNameLoc.AddSummaryItems(list);
               //then put the host/cluster page.
               mPageHostCluster.AddSummaryItems(list);
               // The host-pin entry appears only when the chosen compute resource needs a pin.
               if (this.ClusterNeedsPin(mOutCluster))
                  mPageHostPin.AddSummaryItems(list);
               mPageResGrp.AddSummaryItems(list);
               mPageDatastore.AddSummaryItems(list);

               // Same index test as above, this time against the confirmation page.
               if ((mEasyInstall.InstallMode == EasyInstall.EasyInstallMode.EasyInstall ||
                  mEasyInstall.InstallMode == EasyInstall.EasyInstallMode.ManualInstall) &&
                  (mPages.CurrentPage.NextIndex == mPageConfirmVmSettings.NextIndex) &&
                  (mPages.CurrentPage.BackIndex == mPageConfirmVmSettings.BackIndex))
               {
                  //the summary is actually mPageConfirmVMSettings
                  if (mTypical)
                  {
                     // Typical confirmation: the media page stands in for GOS when the OS was
                     // auto-detected, then fixed rows for CPUs, memory, NIC count and disk
                     // capacity are appended.
                     List<TocWzPage> l2 = new List<TocWzPage>();
                     if (mEasyInstall.OSAutoDetected)
                     {
                        l2.Add(mPageInstallationMedia);
                     }
                     else
                     {
                        l2.Add(mPageGOS);
                     }

                     mPages.ForAllSelected(l2, d, list);

                     // fields and values are parallel lists; the assert keeps each label paired
                     // with its value by index.
                     List<string> fields = new List<string>();
                     List<string> values = new List<string>();
                     fields.Add(VpxClient.Common.Localization.Resource.GetString("VMConfig.HPVirtualCPU.VirtualCPUs"));
                     fields.Add(VpxClient.Common.Localization.Resource.GetString("VMConfig.NWzSummaryPage.MB"));
                     fields.Add(VpxClient.Common.Localization.Resource.GetString("NWz.Summary.NICcount"));
                     fields.Add(VpxClient.Common.Localization.Resource.GetString("BWz.Summary.DiskCap"));


                     values.Add(mPageCPUs.CPUCount.ToString());
                     values.Add(String.Format(VpxClient.Common.Localization.Resource.GetString("Common.Util.MBFormat"), mOutConfig.MemoryMB.ToString()));
                     values.Add(mHardware.NICcount.ToString());
                     // Capacity is held in bytes (EstablishGOS sets it as megabytes times 1024
                     // times 1024), so dividing by the Gigabyte constant gives the displayed size.
                     values.Add(String.Format(VpxClient.Common.Localization.Resource.GetString("VMConfig.DiskCapControl.GBDisplay"), mPageDiskCap.Capacity/Common.Constants.Gigabyte));

                     VpxDebug.Assert(fields.Count == values.Count);
                     for (int i = 0; i < values.Count; i++)
                     {
                        ListViewItem x = new ListViewItem(fields[i]);
                        x.SubItems.Add(values[i]);
                        list.Items.Add(x);
                     }
                  }
                  else
                  {
                     // Custom confirmation: every page from GOS, or from media when the OS was
                     // detected, except the info, create-VM and easy-install summary pages.
                     List<TocWzPage> l2 = new List<TocWzPage>();
                     l2.Add(mPageWinXPInfo);
                     l2.Add(mPageLinuxInfo);
                     l2.Add(mPageCreateVm);
                     l2.Add(mPageEasyInstallSummary);

                     if (mEasyInstall.OSAutoDetected)
                     {
                        mPages.ForAllFromExcept(mPageInstallationMedia, d, l2, list);
                     }
                     else
                     {
                        mPages.ForAllFromExcept(mPageGOS, d, l2, list);
                     }
                  }
               }
               else
               {
                  // No-install summary: every page from GOS onward.
                  mPages.ForAllFrom(mPageGOS, d, list);
               }
            }

            // When the GOS allows fewer than two CPUs on the custom path, the CPU page is out of
            // the thread and gives no row, so a row with NumCPUs is inserted at the memory row's
            // index, which places it just before memory.
            if (mHardware.GOS.SupportedMaxCPUs < 2 &&
                !mPages.IsReachable(mPageCPUs) &&
                !mTypical)
            {
               // The CPU page was excluded since the GOS doesn't support 2 CPUs.
               // We still need to show the number of CPUs selected (1)
               int MemIndex = -1;

               foreach (ListViewItem l in list.Items)
               {
                  if (l.Text == VpxClient.Common.Localization.Resource.GetString("VMConfig.NWzMemoryPage.SummaryPage"))
                  {
                     MemIndex = l.Index;
                  }
               }

               VpxDebug.Assert(MemIndex >= 0, "The Memory SummaryOption is missing");

               ListViewItem itemCPU = new ListViewItem(String.Format(VpxClient.Common.Localization.Resource.GetString("VMConfig.HWzInternals.ListViewSummaryWriter.Colon"), VpxClient.Common.Localization.Resource.GetString("VMConfig.HPVirtualCPU.VirtualCPUs")));
               itemCPU.SubItems.Add(mOutConfig.NumCPUs.ToString());
               list.Items.Insert(MemIndex, itemCPU);
            }
         }
         else if (mMode == NWzModes.OvfImport)
         {
            // A file or VMTN import shows the source page's items; a library import shows the
            // media item's .ovf URL instead.
            if (!mImportingFromLibrary)
            {
                mPageImportFile.AddSummaryItems(list);
            }
            else
            {
                AddSummaryItemForOvfMediaUrl(list);
            }
            if (mPages.IsReachable(mPageImportVmtn))
               mPageImportVmtn.AddSummaryItems(list);
            mPageImportDetails.AddSummaryItems(list);
            mPageNameLoc.AddSummaryItems(list);
            if (mPages.IsReachable(mPageDeployment))
               mPageDeployment.AddSummaryItems(list);
            mPageHostCluster.AddSummaryItems(list);
            if (this.ClusterNeedsPin(mOutCluster))
               mPageHostPin.AddSummaryItems(list);
            mPageResGrp.AddSummaryItems(list);
            // The datastore page has a separate import-specific summary.
            mPageDatastore.AddImportSummaryItems(list);
            mPageImportDiskProvisioning.AddSummaryItems(list);
            mPageNetworkMapping.AddSummaryItems(list);
            mPageImportIpAllocation.AddSummaryItems(list);
            if (mPages.IsReachable(mPageImportProperties))
               mPageImportProperties.AddSummaryItems(list);

            mPageVServicePage.AddSummaryItems(list);
         }
         else if (DeploySubmode == NWzDeploySubmodes.MarkAsVm)
         {
            // MarkAsVm lists only the placement pages, starting at host/cluster.
            PageList.PageListDelegate d = new PageList.PageListDelegate(this.Summarizer);
            mPages.ForAllFrom(mPageHostCluster, d, list);
         }
         else
         {
            mSelectSourceVM.AddSummaryItems(list);
            PageList.PageListDelegate d = new PageList.PageListDelegate(this.Summarizer);
            mPages.ForAllFrom(mPageNameLoc, d, list);
         }
         list.EndUpdate();
      }

      /// <summary>
      /// Adds one row with the .ovf link, whose sub-item is null when no link is found.
      /// </summary>
      private void AddSummaryItemForOvfMediaUrl(ListView list)
      {
         string mediaItemUrl = GetOvfMediaItemUrl();
         ListViewItem itemUrl = new ListViewItem(Common.Localization.Resource.GetString("NWz.FileImportPage.UrlSummary"));
         itemUrl.SubItems.Add(mediaItemUrl);
         list.Items.Add(itemUrl);
      }

      /// <summary>
      /// Returns the first href ending in .ovf: for hrefs a.mf and b.ovf it returns b.ovf; null
      /// when the item, its hrefs or a match is missing.
      /// </summary>
      private string GetOvfMediaItemUrl()
      {
         if (mMediaItem == null || mMediaItem.Hrefs == null)
         {
            return null;
         }
         foreach (string href in mMediaItem.Hrefs)
         {
            if (href.EndsWith(".ovf"))
            {
               return href;
            }
         }
         return null;
      }

      #region Functions for setting entities
      /// <summary>
      /// Overload for a compute resource with no host.
      /// </summary>
      private void FetchEnvironmentBrowser(Vmomi.ComputeResource cluster)
      {
         FetchEnvironmentBrowser(cluster, null);
      }

      /// <summary>
      /// Loads what later pages need for a compute resource and optional host: config target,
      /// option descriptors, config options, datastore browser and capabilities. When no browser is
      /// found it shows an error and sets DialogResult to Cancel; callers detect this by
      /// mEnvironmentBrowser being null.
      /// </summary>
      private void FetchEnvironmentBrowser(Vmomi.ComputeResource cluster, Vmomi.HostSystem host)
      {
         using (HourglassCursor hg = new HourglassCursor())
         {
            // A browser already present is reused; the assert expects that only for clusters.
            if (mEnvironmentBrowser != null)
            {
               VpxDebug.Assert(cluster is Vmomi.ClusterComputeResource, "Prefetched EB when shouldn't have");
               // Use prefetched EB
            }
            else
            {
               mEnvironmentBrowser = cluster.GetEnvironmentBrowser();
            }
            if (mEnvironmentBrowser != null)
            {
               // Assigning through the Target property runs the OVF datastore logic in import
               // mode.
               Target = mEnvironmentBrowser.QueryConfigTarget(host);
               mOptionDescriptors = mEnvironmentBrowser.QueryConfigOptionDescriptor();

               // Drops the first descriptor whose key starts with vmx-09, compared without case;
               // the loop stops at that match, so at most one descriptor is removed.
               foreach (Vmomi.Vm.ConfigOptionDescriptor cod in mOptionDescriptors)
               {
                  if (cod.Key != null && cod.Key.StartsWith("vmx-09", StringComparison.OrdinalIgnoreCase))
                  {
                     mOptionDescriptors.Remove(cod);
                     break;
                  }
               }

               // Normal mode filters descriptors and establishes a version through
               // InitializeConfigOptions; other modes take the default option for the host
               // directly.
               if (mMode == NWzModes.Normal)
               {
                  InitializeConfigOptions(host);
               }
               else
               {
                  mOptions = mEnvironmentBrowser.QueryConfigOption(null, host);
               }

               // The clusterHasHost condition corrects DB404128, where DetermineHost
               // was returning a "magic recomendation" for host/datastore that was using
               // a datastore that didn't say it was mounted on that host.
               if (cluster is Vmomi.ClusterComputeResource && host != null)
               {
                  // A host inside a cluster supplies its own datastore browser; otherwise the
                  // browser comes from the environment browser, and _clusterHasHost records which
                  // case applied.
                  _clusterHasHost = true;
                  mDSBrowser = host.GetDatastoreBrowser();
               }
               else
               {
                  _clusterHasHost = false;
                  mDSBrowser = mEnvironmentBrowser.GetDatastoreBrowser();
               }

               // Capabilities are queried for the host, which may be null.
               mHostCapability = mEnvironmentBrowser.QueryTargetCapabilities(host);

               // Browse privileges are re-evaluated against the new target when a helper already
               // exists.
               if (mPrivileges != null)
                  mPrivileges.DetermineDatastoreBrowsePrivilge(mConfigTarget);

            }
            else
            {
               // No environment browser: target, options and datastore browser are cleared before
               // the error below.
               Log.Trace("NWz.FetchEnvironmentBrowser: No EnvironmentBrowser found!");
               Target = null;
               mOptions = null;
               mDSBrowser = null;
            }
            // A missing browser or a missing target ends the wizard with an error dialog captioned
            // for import or for creation.
            if (mEnvironmentBrowser == null || Target == null)
            {
               string s;
               if (mMode == NWzModes.OvfImport)
               {
                  s = VpxClient.Common.Localization.Resource.GetString("NWz.ErrorDialogOvfImport.Caption");
               }
               else
               {
                  s = VpxClient.Common.Localization.Resource.GetString("NWz.ErrorDialog.Caption");
               }
               VpxClientCommon.Util.Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("NWz.Quit.NoEnvBrowser"), s);
               this.DialogResult = DialogResult.Cancel;
               return;
            }

            // OVF import derives the assignable networks from the target and hands options and
            // target to the disk provisioning page; Normal mode hands them to the disk capacity
            // page.
            if (mMode == NWzModes.OvfImport)
            {
               Networks = GetNetworksFromConfigTarget();
               mPageImportDiskProvisioning.mOptions = mOptions;
               mPageImportDiskProvisioning.mConfigTarget = Target;
            }
            if (mMode == NWzModes.Normal)
            {
               mPageDiskCap.mOptions = mOptions;
               mPageDiskCap.mConfigTarget = Target;
            }
            // A default datastore given only by name is resolved against the new target once one
            // exists.
            if (mDefaultDatastore == null && mDefaultDatastoreName != String.Empty)
            {
               mDefaultDatastore = ConfigHelpers.FindDatastoreInfo(Target, mDefaultDatastoreName);
               VpxDebug.Assert(mDefaultDatastore != null, "Unable to find datastore by name");
            }
         }
      }

      #endregion
      #region Code to work with ConfigSpec
      /// <summary>
      /// Fresh spec with an empty device list and file info, so later code can append devices and
      /// set VmPathName directly.
      /// </summary>
      protected void InitOutConfig()
      {
         mOutConfig = Vmomi.Vm.ConfigSpec.NewInstance();
         mOutConfig.DeviceChange = new Vmomi.Vm.Device.VirtualDeviceSpecArray();
         mOutConfig.Files = new Vmomi.Vm.FileInfo();
      }

      /// <summary>
      /// Resets the device list to the default CD-ROM and floppy for the current config options.
      /// Every existing DeviceChange entry is cleared and bmgr dropped, so SCSI controllers and
      /// disks must be created again afterwards; the IDE keys are read from the default IDE
      /// controllers on buses 0 and 1.
      /// </summary>
      protected void CreateDefaultDevices()
      {
         //uses console backing info
         Vmomi.Vm.Device.VirtualDeviceSpecArray devices = mOutConfig.DeviceChange;
         // The backing helper learns the options before any backing is requested from it.
         mBackingHelper.InitializeDeviceConfigOptions(mOptions);

         devices.Clear();
         mHardware.bmgr = null;
         // Placeholder keys that the loop replaces with the real default controller keys; the
         // asserts below require both to be found.
         mHardware.IDE0Key = -33;
         mHardware.IDE1Key = -34;
         foreach (Vmomi.Vm.Device.VirtualDevice device in mOptions.DefaultDevice)
         {
            if (device is Vmomi.Vm.Device.VirtualIDEController)
            {
               Vmomi.Vm.Device.VirtualIDEController thec = device as Vmomi.Vm.Device.VirtualIDEController;
               if (thec.BusNumber == 0)
               {
                  mHardware.IDE0Key = thec.Key;
               }
               else if (thec.BusNumber == 1)
               {
                  mHardware.IDE1Key = thec.Key;
               }
            }
         }
         // Both default IDE controllers must have been found, since the placeholders are negative.
         VpxDebug.Assert(mHardware.IDE0Key >= 0);
         VpxDebug.Assert(mHardware.IDE1Key >= 0);
         // CD/DVD backing
         // priority order: remote cd, local passthrough, local GSX/workstation
         Vmomi.Vm.Device.VirtualDevice.BackingInfo cdBacking = mBackingHelper.GetAvailableCdBacking();
         // Backing-specific setup: remote passthrough is made non-exclusive, and local passthrough
         // and ATAPI take the name of the first CD-ROM the target reports, if any.
         if (cdBacking is Vmomi.Vm.Device.VirtualCdrom.RemotePassthroughBackingInfo)
         {
            ((Vmomi.Vm.Device.VirtualCdrom.RemotePassthroughBackingInfo)cdBacking).Exclusive = false;
         }
         else if (cdBacking is Vmomi.Vm.Device.VirtualCdrom.PassthroughBackingInfo)
         {
            // Assume there's only one CD drive.
            if (Target.CdRom.Count > 0)
            {
               ((Vmomi.Vm.Device.VirtualCdrom.PassthroughBackingInfo)cdBacking).Exclusive = false;
               ((Vmomi.Vm.Device.VirtualCdrom.PassthroughBackingInfo)cdBacking).DeviceName = Target.CdRom[0].Name;
            }
         }
         else if (cdBacking is Vmomi.Vm.Device.VirtualCdrom.AtapiBackingInfo)
         {
            if (Target.CdRom.Count > 0)
            {
               ((Vmomi.Vm.Device.VirtualCdrom.AtapiBackingInfo)cdBacking).DeviceName = Target.CdRom[0].Name;
            }
         }
         // Without any CD backing no drive is added and the assert reports it.
         VpxDebug.Assert(cdBacking != null, "No valid cd backing available");
         // Create Cd Drive
         if (cdBacking != null)
         {
            Vmomi.Vm.Device.VirtualCdrom cdrom = Vmomi.Vm.Device.VirtualCdrom.NewInstance();
            // Takes the next negative key from the shared counter.
            cdrom.Key = mNextKey--;
            cdrom.Backing = cdBacking;
            cdrom.Connectable = Vmomi.Vm.Device.VirtualDevice.ConnectInfo.NewInstance();
            cdrom.Connectable.AllowGuestControl = mBackingHelper.AllowGuestControlCd;
            // CD and floppy are added disconnected and not connected at power on.
            cdrom.Connectable.Connected = false;
            cdrom.Connectable.StartConnected = false;

            // Attach CD Drive to IDE1 if IDE disk are also present
            if (mBackingHelper.SupportIDEDisk)
            {
               // When IDE disks are supported the CD goes on IDE1, leaving IDE0 unit 0 free for
               // the typical IDE disk that PopulateVirtualDeviceSpec places there.
               cdrom.ControllerKey = mHardware.IDE1Key;
            }
            else
            {
               cdrom.ControllerKey = mHardware.IDE0Key;
            }
            cdrom.UnitNumber = 0;
            Vmomi.Vm.Device.VirtualDeviceSpec dspec = Vmomi.Vm.Device.VirtualDeviceSpec.NewInstance();
            dspec.Operation_ = Vmomi.Vm.Device.VirtualDeviceSpec.Operation.add;
            dspec.Device = cdrom;
            devices.Append(dspec);
         }

         // Floppy Drive
         {
            // A host floppy device backing takes the first floppy the target reports; other
            // backings are used as returned.
            Vmomi.Vm.Device.VirtualDevice.BackingInfo floppyBacking = mBackingHelper.GetAvailableFloppyBacking();
            if (floppyBacking is Vmomi.Vm.Device.VirtualFloppy.DeviceBackingInfo
                   && Target.Floppy.Count > 0)
            {
               // Assume there's only one floppy drive.
               ((Vmomi.Vm.Device.VirtualFloppy.DeviceBackingInfo)floppyBacking).DeviceName = Target.Floppy[0].Name;
            }
            VpxDebug.Assert(floppyBacking != null, "No valid floppy backing available");
            if (floppyBacking != null)
            {
               Vmomi.Vm.Device.VirtualFloppy floppy = Vmomi.Vm.Device.VirtualFloppy.NewInstance();
               floppy.Key = mNextKey--;
               floppy.Backing = floppyBacking;
               floppy.Connectable = Vmomi.Vm.Device.VirtualDevice.ConnectInfo.NewInstance();
               floppy.Connectable.AllowGuestControl = mBackingHelper.AllowGuestControlFloppy;
               floppy.Connectable.Connected = false;
               floppy.Connectable.StartConnected = false;
               Vmomi.Vm.Device.VirtualDeviceSpec dspec = Vmomi.Vm.Device.VirtualDeviceSpec.NewInstance();
               dspec.Operation_ = Vmomi.Vm.Device.VirtualDeviceSpec.Operation.add;
               dspec.Device = floppy;
               devices.Append(dspec);
            }
         }
      }

      /// <summary>
      /// Adds IDE controller specs for buses 0 and 1 with the keys found by CreateDefaultDevices,
      /// then builds the IDE bus manager over the spec; an earlier pair is removed first, so
      /// repeated calls leave a single pair.
      /// </summary>
      protected void CreateFakeIDEControllers()
      {
         if (mFakeIDE0Spec != null || mFakeIDE1Spec != null)
            DestroyFakeIDEControllers();
         Vmomi.Vm.Device.VirtualIDEController c;

         c = Vmomi.Vm.Device.VirtualIDEController.NewInstance();
         c.BusNumber = 0;
         c.Key = mHardware.IDE0Key;
         // No Operation is set on these specs; DestroyFakeIDEControllers removes them by reference
         // before the spec is used.
         mFakeIDE0Spec = Vmomi.Vm.Device.VirtualDeviceSpec.NewInstance();
         mFakeIDE0Spec.Device = c;
         mOutConfig.DeviceChange.Append(mFakeIDE0Spec);

         c = Vmomi.Vm.Device.VirtualIDEController.NewInstance();
         c.BusNumber = 1;
         c.Key = mHardware.IDE1Key;
         mFakeIDE1Spec = Vmomi.Vm.Device.VirtualDeviceSpec.NewInstance();
         mFakeIDE1Spec.Device = c;
         mOutConfig.DeviceChange.Append(mFakeIDE1Spec);

         // The IDE manager is built after both controllers are in DeviceChange.
         mHardware.bmgrIDE = new BusNodeManager(mOutConfig, 0, null, false);
      }

      /// <summary>
      /// Removes both placeholder specs by reference and drops the IDE bus manager.
      /// </summary>
      protected void DestroyFakeIDEControllers()
      {
         mOutConfig.DeviceChange.Remove(mFakeIDE0Spec);
         mOutConfig.DeviceChange.Remove(mFakeIDE1Spec);
         mHardware.bmgrIDE = null;
      }

      /// <summary>
      /// Creates an add spec for one SCSI controller of the given type on the given bus, with a
      /// fresh negative key.
      /// </summary>
      private Vmomi.Vm.Device.VirtualDeviceSpec CreateSCSIController(System.Type SCSIType, int busNumber)
      {
         Vmomi.Vm.Device.VirtualSCSIController scsi =
            (Vmomi.Vm.Device.VirtualSCSIController)ConfigHelpers.NewInstanceOf(SCSIType);
         scsi.Key = mNextKey--;
         scsi.BusNumber = busNumber;
         Vmomi.Vm.Device.VirtualDeviceSpec r = Vmomi.Vm.Device.VirtualDeviceSpec.NewInstance();
         r.Operation_ = Vmomi.Vm.Device.VirtualDeviceSpec.Operation.add;
         r.Device = scsi;
         return r;
      }

      /// <summary>
      /// Sets up SCSI controllers of the given type in Normal mode. The PCI controller option
      /// supplies the maximum count. An existing set of a compatible type is kept on the typical
      /// path; otherwise every SCSI controller and every disk is removed before new controllers are
      /// added.
      /// </summary>
      public void CreateSCSIControllers(System.Type SCSIType)
      {
         VpxDebug.Assert(mMode == NWzModes.Normal);
         Vmomi.Vm.Device.VirtualDeviceSpecArray devices = mOutConfig.DeviceChange;

         foreach (Vmomi.Vm.Device.VirtualDeviceOption option in mOptions.HardwareOptions.VirtualDeviceOption)
         {
            if (option is Vmomi.Vm.Device.VirtualPCIControllerOption)
            {
               Vmomi.Vm.Device.VirtualPCIControllerOption thec = (Vmomi.Vm.Device.VirtualPCIControllerOption)option;
               mHardware.maxSCSI = thec.NumSCSIControllers.Max;
            }
         }
         #region New simpler system

         if (mHardware.bmgr != null)
         {
            VpxDebug.Assert(mHardware.bmgr.GetController(0) != null);
            // Easy case: current is compatable
            if (SCSIType.IsAssignableFrom(mHardware.bmgr.GetController(0).GetType())
               && mTypical)
            {
               return;
            }
            //Hard case: remove all of the current controllers and disk drives
            mHardware.bmgr = null;
            bool scsiRemoved = false;
            for (int i = devices.Count - 1; i >= 0; i--)
            {
               Vmomi.Vm.Device.VirtualDeviceSpec spec = devices[i];
               if (spec.Device is Vmomi.Vm.Device.VirtualSCSIController)
               {
                  devices.RemoveAt(i);
                  scsiRemoved = true;
               }
            }
            VpxDebug.Assert(scsiRemoved, "SCSI type change weirdness");
            // Disks are removed too, since they hung off the removed controllers.
            for (int i = devices.Count - 1; i >= 0; i--)
            {
               Vmomi.Vm.Device.VirtualDeviceSpec spec = devices[i];
               if (spec.Device is Vmomi.Vm.Device.VirtualDisk)
               {
                  devices.RemoveAt(i);
               }
            }
         }
         devices.Append(CreateSCSIController(SCSIType, 0));
         // Example: maxSCSI of 4 on the custom path adds controllers on buses 0 to 3, maxSCSI of 2
         // adds buses 0 and 1, and the typical path adds bus 0 only.
         if (!mTypical && mHardware.maxSCSI > 1)
         {
            devices.Append(CreateSCSIController(SCSIType, 1));
            if (mHardware.maxSCSI > 2)
            {
               devices.Append(CreateSCSIController(SCSIType, 2));
               if (mHardware.maxSCSI > 3)
               {
                  devices.Append(CreateSCSIController(SCSIType, 3));
               }
            }
         }
         // The bus manager is sized by maxSCSI even when only bus 0 exists.
         mHardware.bmgr = new BusNodeManager(mOutConfig, mHardware.maxSCSI, null, false);
         // The custom path re-initializes the disk pages whenever the controllers change.
         if (!mTypical)
         {
            InitializeVirtualDiskPageGroup();
         }
         #endregion
      }

      /// <summary>
      /// Removes the spec whose device is the controller on that bus, matched by reference; a bus
      /// without a controller is a no-op.
      /// </summary>
      protected void PruneSCSIController(int bus)
      {
         Vmomi.Vm.Device.VirtualDevice controller = mHardware.bmgr.GetController(bus);
         if (controller == null)
            return;
         for (int i = mOutConfig.DeviceChange.Count - 1; i >= 0; i--)
         {
            if (mOutConfig.DeviceChange[i].Device == controller)
            {
               mOutConfig.DeviceChange.RemoveAt(i);
               return;
            }
         }
         VpxDebug.Assert(false, "Should never get here");
      }

      /// <summary>
      /// Builds an add spec for one NIC. A DVS port backing recorded for this slot in
      /// NicToDVSBackingMap is used as is; otherwise a network backing names the network. Guest
      /// control and wake-on-LAN defaults come from the option for the NIC type.
      /// </summary>
      private Vmomi.Vm.Device.VirtualDeviceSpec CreateNetworkAdapter(string NICName, System.Type NICType,
        bool NICConnect, int dvsKey)
      {
         Vmomi.Vm.Device.VirtualEthernetCard nic =
            (Vmomi.Vm.Device.VirtualEthernetCard)ConfigHelpers.NewInstanceOf(NICType);

         nic.Key = mNextKey--;
         nic.Connectable = Vmomi.Vm.Device.VirtualDevice.ConnectInfo.NewInstance();
         nic.Connectable.AllowGuestControl = mHardware.NICOption(NICType).ConnectOption_.AllowGuestControl.DefaultValue;
         nic.Connectable.Connected = NICConnect;
         nic.Connectable.StartConnected = NICConnect;
         if (mHardware.NicToDVSBackingMap.ContainsKey(dvsKey))
         {
            Vmomi.Vm.Device.VirtualEthernetCard.DistributedVirtualPortBackingInfo backing = mHardware.NicToDVSBackingMap[dvsKey];
            nic.Backing = backing;
         }
         else
         {
            Vmomi.Vm.Device.VirtualEthernetCard.NetworkBackingInfo backing = Vmomi.Vm.Device.VirtualEthernetCard.NetworkBackingInfo.NewInstance();
            backing.DeviceName = NICName;
            nic.Backing = backing;
         }
         // The address type is set to generated, so no MAC address is chosen here.
         nic.AddressType = "generated";
         nic.WakeOnLanEnabled = mHardware.NICOption(NICType).WakeOnLanEnabled.DefaultValue;

         Vmomi.Vm.Device.VirtualDeviceSpec r = Vmomi.Vm.Device.VirtualDeviceSpec.NewInstance();
         r.Operation_ = Vmomi.Vm.Device.VirtualDeviceSpec.Operation.add;
         r.Device = nic;
         return r;
      }

      /// <summary>
      /// Rebuilds NICs from HardwareSettings: every existing Ethernet card spec is removed, then
      /// one spec per slot up to NICcount is added.
      /// </summary>
      private void DoNicSettings()
      {
         Vmomi.Vm.Device.VirtualDeviceSpecArray devices = mOutConfig.DeviceChange;

         for (int i = devices.Count - 1; i >= 0; i--)
         {
            Vmomi.Vm.Device.VirtualDeviceSpec spec = devices[i];
            if (spec.Device is Vmomi.Vm.Device.VirtualEthernetCard)
            {
               devices.RemoveAt(i);
            }
         }

         // Example: NICcount 3 adds NIC1 to NIC3 with DVS keys 1, 2 and 3; a count above 4 still
         // adds only four.
         if (mHardware.NICcount > 0)
            devices.Append(CreateNetworkAdapter(mHardware.NIC1Name, mHardware.NIC1Type, mHardware.NIC1Connect, 1));
         if (mHardware.NICcount > 1)
            devices.Append(CreateNetworkAdapter(mHardware.NIC2Name, mHardware.NIC2Type, mHardware.NIC2Connect, 2));
         if (mHardware.NICcount > 2)
            devices.Append(CreateNetworkAdapter(mHardware.NIC3Name, mHardware.NIC3Type, mHardware.NIC3Connect, 3));
         if (mHardware.NICcount > 3)
            devices.Append(CreateNetworkAdapter(mHardware.NIC4Name, mHardware.NIC4Type, mHardware.NIC4Connect, 4));
      }

      /// <summary>
      /// Removes each SCSI controller whose bus holds no device, for buses 0 to 3 within maxSCSI,
      /// after the custom disk builder has placed disks. Example: maxSCSI 4 with disks only on bus
      /// 0 removes the controllers on buses 1 to 3.
      /// </summary>
      private void PruneUnusedSCSIControllers()
      {
         if (mHardware.maxSCSI > 0 && !mHardware.bmgr.BusInUse(0))
         {
            PruneSCSIController(0);
         }

         if (mHardware.maxSCSI > 1 && !mHardware.bmgr.BusInUse(1))
         {
            PruneSCSIController(1);
         }
         if (mHardware.maxSCSI > 2 && !mHardware.bmgr.BusInUse(2))
         {
            PruneSCSIController(2);
         }
         if (mHardware.maxSCSI > 3 && !mHardware.bmgr.BusInUse(3))
         {
            PruneSCSIController(3);
         }
      }

      #endregion

      /// <summary>
      /// Last step before the task runs; returning false keeps the wizard open. Normal mode builds
      /// the ConfigSpec once, may start an installer and may open ConfigEditor; OVF import prepares
      /// the deployment and reports faults; Clone and Deploy tidy disk locators and may run
      /// ConfigEditor on the clone spec. Afterwards placement recommendations may be shown and the
      /// disk task tracker is finalized.
      /// </summary>
      public override bool OKToFinish()
      {
         if (mMode == NWzModes.Normal)
         {
            // When InstallConfigResult is false the built flag is cleared, so the spec below is
            // rebuilt.
            if (!mEasyInstall.InstallConfigResult)
            {
               mAlreadyFinishedVmCreation = false;
            }
            // The install starts only on a later call, once the spec was built earlier: a console
            // form is shown and the install runs on a background thread, which does not keep the
            // process alive.
            if (mAlreadyFinished == false && mAlreadyFinishedVmCreation==true)
            {
               // Create console dialog
               FormInstallationConsole installConsole = new FormInstallationConsole();
               mEasyInstall.BackingHelper = mBackingHelper;
               installConsole.EasyInstall = mEasyInstall;
               installConsole.VIService = VimContext.Service;
               installConsole.Show();
               Thread installThread = new Thread(new ThreadStart(mEasyInstall.StartInstall));
               installThread.IsBackground = true;
               installThread.Start();
               mAlreadyFinished = true;
            }

            // Builds the spec once: version, home path, tools settings and devices; the flag stops
            // later calls from rebuilding it.
            if (mAlreadyFinishedVmCreation == false)
            {
               mOutConfig.Version = mOptions.Version;
               mOutConfig.Files.VmPathName = GetDatastoreName();

               //Power on and resume for evteto tools
               mOutConfig.Tools = Vmomi.Vm.ToolsConfigInfo.NewInstance();
               mOutConfig.Tools.AfterPowerOn = true;
               mOutConfig.Tools.AfterResume = true;
               mOutConfig.Tools.BeforeGuestReboot = true;
               mOutConfig.Tools.BeforeGuestShutdown = true;
               mOutConfig.Tools.BeforeGuestStandby = true;

               PopulateVirtualDeviceSpec();
               mAlreadyFinishedVmCreation = true;
            }
            if (mMode == NWzModes.Normal)
            {
               if ((mEasyInstall.InstallMode == EasyInstall.EasyInstallMode.EasyInstall ||
                  mEasyInstall.InstallMode == EasyInstall.EasyInstallMode.ManualInstall))
               {
                  // With an install the edit choice lives on the confirmation page, without one on
                  // the summary page; declining in the editor keeps the wizard open.
                  if (mPageConfirmVmSettings.EditAfter)
                  {
                     if (!SummaryConfigEdit(ref mPageConfirmVmSettings))
                     {
                        return false;
                     }
                  }
               }
               else
               {
                  // EasyInstallMode.NoInstall
                  if (mPageSummary.EditAfter)
                  {
                     if (!SummaryConfigEdit(ref mPageSummary))
                     {
                        return false;
                     }
                  }
               }
            }
         }// mMode == NWz.Normal

         // Non-library OVF import: an existing import spec is completed by the vService page and
         // accepted; otherwise PrepareDeployment builds it and any fault keeps the wizard open.
         if (mMode == NWzModes.OvfImport && !ImportingFromLibrary)
         {
            if (OvfImporter.ImportSpec != null)
            {
               mPageVServicePage.PopulateImportSpec();
               return true;
            }
            List<MethodFault> faults = new List<MethodFault>();
            List<MethodFault> warnings = new List<MethodFault>();
            // The host is null for a cluster without a pin.
            Vmomi.HostSystem hostSystem = DetermineHost();
            Vmomi.OvfConsumer.OstNode annotatedOst = null;
            if (InstantiationOst != null)
            {
               annotatedOst = Ovf.OvfUtils.ToVmomiOstNode(InstantiationOst);
            }
            try
            {
               StorageSummaryInfo storageSummaryInfo = null;
               // A chosen pod takes precedence over a datastore as the import target.
               if (OutStoragePod != null)
               {
                  storageSummaryInfo = OutStoragePod;
               }
               else
               {
                  storageSummaryInfo = OutDatastore;
               }
               OvfImporter.PrepareDeployment(this.OutConfig.Name,
                  this.OvfParseInfo.IsVirtualApp,
                  this.OutFolder,
                  this.OutResPool,
                  hostSystem,
                  this.DeploymentOption,
                  this.ImportNetworkMapping,
                  this.ImportIpAllocationPolicy,
                  this.ImportIpProtocol,
                  this.ImportPropertyValues,
                  storageSummaryInfo,
                  this.DiskProvisioning,
                  annotatedOst,
                  out faults,
                  out warnings);

               if (faults.Count == 0)
               {
                  return true;
               }
            }
            catch (Exception e)
            {
               // An exception becomes a single runtime fault carrying its message, so it is shown
               // through the same dialog as import faults.
               faults = new List<MethodFault>();
               faults.Add(new RuntimeFault(e.Message));
            }
            if (faults.Count > 0)
            {
               Ovf.ShowMultipleMessages.ShowOvfImportParseErrors(faults, OvfImporter.OvfDescriptor, VimContext.Service);
               return false;
            }
            return true;
         }

         if (mMode == NWzModes.Clone || mMode == NWzModes.Deploy)
         {
            // Locators without a datastore are filtered out before anything reads the clone spec.
            FixDiskLocators(this.mCloneSpec.Location);
            // Either edit option opens ConfigEditor on the source config; cancelling clears both
            // the edit choice and the partial Config.
            if (mPageSummary.EditAfter || mPageSummary.EditSDRSRulesOnly)
            {
               Vmomi.Vm.ConfigInfo sourceConfig = mOriginal.GetConfig();
               mCloneSpec.Config = new Vmomi.Vm.ConfigSpec();
               mCloneSpec.Config.Name = mTargetName;

               // A helper is created from the source VM and target when none exists yet.
               if (mPrivileges == null)
               {
                  mPrivileges = new PrivilegeHelper(mOriginal, mConfigTarget);
               }
               try
               {
                  using (ConfigEditor ce = new ConfigEditor(
                     mCloneSpec,
                     sourceConfig,
                     mOutPool,
                     mCloneDeployDiskLocatorArray,
                     mTargetName,
                     mOriginal,
                     mEnvironmentBrowser,
                     mOptions,
                     mConfigTarget,
                     mDSBrowser,
                     mHostCapability,
                     mPrivileges,
                     this.EditOnlySdrsRules))
                  {
                     ce.VIService = mVimContext.Service;
                     if (IsSdrsDisabledForStoragePodPerVm())
                     {
                        // This is a standalone datastore so we send it in the datastore
                        // parameter but set parameter storagePod to null.
                        ce.OutStoragePod = mOutDatastore;
                     }
                     else
                     {
                        ce.OutStoragePod = mOutStoragePod;
                        ce.OutDatastore = mOutDatastore;
                     }
                     ce.OutHostSystem = GetOutHostSystem();
                     ce.OutResPool = mOutPool;
                     ce.OutFolder = mOutFolder;
                     // Clone and deploy disk settings are merged into the tracker before the
                     // editor receives it.
                     mVirtualDiskTaskTrackerSpec.MergeCloneDeployConfig();
                     ce.VirtualDiskTaskTrackerSpec = mVirtualDiskTaskTrackerSpec;

                     DialogResult dialogResult = ce.Run(this);
                     if (dialogResult != DialogResult.OK)
                     {
                        mPageSummary.EditAfter = false;
                        mCloneSpec.Config = null;
                        return false;
                     }
                     // ChangeVersion is cleared before the edited spec becomes the clone config.
                     ce.OutSpec.ChangeVersion = null;
                     mCloneSpec.Config = ce.OutSpec;
                     mOutRecommendationsToApply = ce.OutStorageRecommendations;
                  }
               }
               catch (ConfigEditor.StartupException e)
               {
                  // Editor start-up failure is shown and logged, and the edit choice and Config
                  // are reset as on cancel.
                  string message = Common.Localization.Resource.GetString("NWz.EBC.StartupFailure");
                  VpxClientCommon.Util.Dialogs.ShowError(message);
                  Log.Trace(e, "EBC startup failure");
                  mPageSummary.EditAfter = false;
                  mCloneSpec.Config = null;
                  return false;
               }
            }
         }
         // Without an edit, a placement result together with the summary page's request opens the
         // recommendations form in exclusive initial-placement mode; cancelling keeps the wizard
         // open, and per-pod choices replace the recommendations to apply.
         if (!mPageSummary.EditAfter && !mPageSummary.EditSDRSRulesOnly && mPageSummary.PopUpRecommendationsAfter()
            && this.OutStoragePlacementResult != null)
         {
            StoragePod.StoragePlacementRecommendationsForm recForm =
               new StoragePod.StoragePlacementRecommendationsForm(mOutStoragePlacementResult);

            try
            {
               recForm.MutuallyExclusiveMode = true;
               recForm.StorageInitialPlacementMode = true;
               DialogResult dialogResult = recForm.ShowDialog();
               if (dialogResult != DialogResult.OK)
               {
                  return false;
               }
               if (recForm.RecommendationsPerPod != null)
               {
                  mOutRecommendationsToApply = recForm.RecommendationsPerPod;
               }
            }
            finally
            {
               recForm.Dispose();
            }
         }
         // The tracker is finalized against the current spec on every path that reaches here.
         FinalizeVirtualDiskTaskTrackerSpec();
         return true;
      }

#region Virtual Device Spec Methods
      /// <summary>
      /// Turns Normal-mode state into device changes just before submission. Order matters: NICs
      /// and GOS devices first, then every disk is removed and the bus managers repopulated so disk
      /// placement starts from the remaining devices, then disks are recreated, and finally the
      /// placeholder IDE controllers are removed. Other modes do nothing.
      /// </summary>
      public void PopulateVirtualDeviceSpec()
      {
         // BusNodeManager data structures need to be updated
         if (mMode == NWzModes.Normal)
         {
            DoNicSettings();
            PopulateGosDefaultDevices();

            // The datastore entity, or null when a pod or nothing was chosen, is recorded on the
            // disk backing.
            Vmomi.Datastore outDatastore = null;
            if (mOutDatastore != null)
            {
               outDatastore = mOutDatastore.Entity as Vmomi.Datastore;
            }
            mOutConfig.Version = mOptions.Version;
            mOutConfig.Files.VmPathName = GetDatastoreName();

            // Clean old Virtual Disks from the device spec as they will be recreated
            for (int i = mOutConfig.DeviceChange.Count - 1; i >= 0; i--)
            {
               Vmomi.Vm.Device.VirtualDeviceSpec spec = mOutConfig.DeviceChange[i];
               if (spec.Device is Vmomi.Vm.Device.VirtualDisk)
               {
                  mOutConfig.DeviceChange.RemoveAt(i);
               }
            }

            // Repopulate the bus node managers
            if (mHardware.bmgr != null)
            {
               mHardware.bmgr.Repopulate();
            }
            if (mHardware.bmgrIDE != null)
            {
               mHardware.bmgrIDE.Repopulate();
            }

            // Typical path: one disk from the capacity page, flat or sparse, optionally split, in
            // persistent mode and named by GetDatastoreName.
            if (IsTypical)
            {
               // Create a single default disk
               Vmomi.Vm.Device.VirtualDisk disk = Vmomi.Vm.Device.VirtualDisk.NewInstance();
               // Capacity is in bytes; dividing by the Kilobyte constant gives the value the
               // disk's CapacityInKB expects.
               disk.CapacityInKB = mPageDiskCap.Capacity / Common.Constants.Kilobyte;
               disk.Key = mNextKey--;
               // Only flat backings carry the thin and eager-zero settings.
               if (mPageDiskCap.Flat)
               {
                  Vmomi.Vm.Device.VirtualDisk.FlatVer2BackingInfo backing =
                     Vmomi.Vm.Device.VirtualDisk.FlatVer2BackingInfo.NewInstance();
                  if (mPageDiskCap.Chunky)
                  {
                     backing.Split = true;
                  }
                  backing.ThinProvisioned = mPageDiskCap.Thin;
                  backing.EagerlyScrub = mPageDiskCap.EagerlyZero;
                  backing.FileName = GetDatastoreName();
                  backing.DiskMode = ConfigHelpers.DiskModeToString(Vmomi.Vm.Device.VirtualDiskOption.DiskMode.persistent);
                  backing.Datastore = outDatastore;
                  disk.Backing = backing;
               }
               else
               {
                  Vmomi.Vm.Device.VirtualDisk.SparseVer2BackingInfo backing =
                     Vmomi.Vm.Device.VirtualDisk.SparseVer2BackingInfo.NewInstance();
                  if (mPageDiskCap.Chunky)
                  {
                     backing.Split = true;
                  }
                  backing.FileName = GetDatastoreName();
                  backing.DiskMode = ConfigHelpers.DiskModeToString(Vmomi.Vm.Device.VirtualDiskOption.DiskMode.persistent);
                  backing.Datastore = outDatastore;
                  disk.Backing = backing;
               }

               // Attach disk to SCSI or to IDE bus 0 if possible
               if (mPageDiskCap.MakeDiskSCSI)
               {
                  // A SCSI disk takes a node chosen by the bus manager; an IDE disk goes on IDE0
                  // unit 0, which CreateDefaultDevices leaves free; with neither, no controller
                  // key is set.
                  mHardware.bmgr.ChooseNode(disk);
               }
               else if (mBackingHelper.SupportIDEDisk)
               {
                  disk.ControllerKey = mHardware.IDE0Key;
                  disk.UnitNumber = 0;
               }
               Vmomi.Vm.Device.VirtualDeviceSpec dspec = Vmomi.Vm.Device.VirtualDeviceSpec.NewInstance();
               dspec.Operation_ = Vmomi.Vm.Device.VirtualDeviceSpec.Operation.add;
               // The create file operation makes the disk file part of VM creation.
               dspec.FileOperation_ = Vmomi.Vm.Device.VirtualDeviceSpec.FileOperation.create;
               dspec.Device = disk;
               // The client tag carries the disk's storage for placement, as chosen by
               // GetVirtualDiskStorageInfo.
               dspec.ClientTag = this.GetVirtualDiskStorageInfo();
               mOutConfig.DeviceChange.Append(dspec);
            }
            else
            {
               // Custom path: the disk pages' builder writes the disk specs, profiles and tags are
               // attached, then controllers left without devices are pruned.
               IVirtualDeviceBuilder builder = mVirtualDiskPages.DeviceBuilder;
               builder.BuildDeviceSpec();
               SetVirtualDiskProfiles();
               PruneUnusedSCSIControllers();
            }
            DestroyFakeIDEControllers();
         }
      }

      /// <summary>
      /// Applies the builder's storage profile to every disk spec and fills a missing client tag
      /// with the disk storage info; existing tags are kept.
      /// </summary>
      private void SetVirtualDiskProfiles()
      {
         foreach (Vmomi.Vm.Device.VirtualDeviceSpec deviceSpec in mOutConfig.DeviceChange)
         {
            if (deviceSpec.Device is Vmomi.Vm.Device.VirtualDisk)
            {
               Vmomi.Vm.Device.VirtualDisk vdisk = (Vmomi.Vm.Device.VirtualDisk)deviceSpec.Device;
               VirtualDiskTaskTrackerSpec.SetVirtualDiskStorageProfile(vdisk, DiskBuilder.StorageProfile);
               if (deviceSpec.ClientTag == null)
               {
                  deviceSpec.ClientTag = GetVirtualDiskStorageInfo();
               }
            }
         }
      }
#endregion

      /// <summary>
      /// Host for OVF PrepareDeployment: the pinned host, or the host of a standalone compute
      /// resource; a cluster without a pin and a missing compute resource both give null. The
      /// assert expects exactly one host in the standalone case.
      /// </summary>
      public Vmomi.HostSystem DetermineHost()
      {
         if (this.OutPinHost == null && !(this.OutCluster is Vmomi.ClusterComputeResource))
         {
            if (this.OutCluster == null)
            {
               return null;
            }
            else
            {
               Vmomi.HostSystemArray hosts = this.OutCluster.GetHost();
               VpxDebug.Assert(hosts.Count == 1);
               return hosts[0];
            }
         }
         return this.OutPinHost;
      }

      /// <summary>
      /// Cancelling on the create-VM page cancels the running task; an OVF importer is disposed
      /// before the base cancel runs.
      /// </summary>
      public override void DoCancel(CancelEventArgs e)
      {
         if (mPages.CurrentPage == mPageCreateVm)
         {
            mPageCreateVm.CancelCreateVmTask();
         }
         if (mOvfImporter != null)
         {
            mOvfImporter.Dispose();
         }
         base.DoCancel(e);
      }

      public override void DoFinish()
      {
         base.DoFinish();
      }

      /// <summary>
      /// Is there a Storage Pod selected and is SDRS enabled on that Pod
      /// </summary>
      /// <returns>
      /// Returns true if a Datastore Pod has been selected AND Storage DRS is enabled on it. 
      /// Otherwise returns false.
      /// </returns>
      public bool IsVmLocatedOnSdrsEnabledStoragePod()
      {
         if (mOutStoragePod != null)
         {
            // An unset SDRS flag counts as disabled.
            if (mOutStoragePod.StorageDrsEnabled != null)
            {
               return mOutStoragePod.StorageDrsEnabled.Value;
            }
         }
         return false;
      }

      /// <summary>
      /// Check StorageDrsAutomationMode of VM against selected StoragePod automation.
      /// If a standalone datastore is chosen with a VM automation override of disabled then this returns TRUE.
      /// If a standalone datastore is chosen or VM automation override is not disabled then this returns FALSE.
      /// </summary>
      public bool IsSdrsDisabledForStoragePodPerVm()
      {
         // True only for a chosen datastore whose SDRS was manually disabled; a pod alone gives
         // false.
         if (mOutDatastore != null && mOutDatastore.IsSdrsManuallyDisabled())
         {
            return true;
         }
         else
         {
            return false;
         }
      }

      /// <summary>
      /// Disk-level variant. Normal mode uses the disk builder's storage, falling back to the
      /// VM-level check when the builder has none; Clone and Deploy report true when any disk
      /// locator's storage has SDRS manually disabled; OVF import gives false.
      /// </summary>
      public bool IsSdrsDisabledForVirtualDiskStoragePodPerVm()
      {
         bool isSdrsDisabled = false;
         if (mMode == NWzModes.Normal)
         {
            if (DiskBuilder.StorageInfo == null)
            {
               isSdrsDisabled = IsSdrsDisabledForStoragePodPerVm();
            }
            else if (DiskBuilder.StorageInfo.IsSdrsManuallyDisabled())
            {
               isSdrsDisabled = true;
            }
         }
         if (mMode == NWzModes.Clone || mMode == NWzModes.Deploy)
         {
            if (mCloneDeployDiskLocatorArray != null)
            {
               foreach (DiskFileLocator diskLocator in mCloneDeployDiskLocatorArray)
               {
                  if (diskLocator.Storage != null)
                  {
                     StorageSummaryInfo storageInfo = diskLocator.Storage;
                     if (storageInfo.IsSdrsManuallyDisabled())
                     {
                        isSdrsDisabled = true;
                        break;
                     }
                  }
               }
            }
         }
         return isSdrsDisabled;
      }

      /// <summary>
      /// Normal mode asks whether the disk builder's storage is a pod; Clone and Deploy whether any
      /// disk locator's storage entity is a pod; OVF import gives false.
      /// </summary>
      public bool IsVirtualDiskLocatedOnStoragePod()
      {
         if (mMode == NWzModes.Normal)
         {
            return DiskBuilder.Storage != null
                        && DiskBuilder.Storage is Vmomi.StoragePod;
         }
         if (mMode == NWzModes.Clone || mMode == NWzModes.Deploy)
         {
            bool isDiskLocatedOnPod = false;
            if (mCloneDeployDiskLocatorArray != null)
            {
               foreach (DiskFileLocator diskLocator in mCloneDeployDiskLocatorArray)
               {
                  if (diskLocator.Storage != null)
                  {
                     StorageSummaryInfo storageInfo = diskLocator.Storage;
                     if (storageInfo.Entity is Vmomi.StoragePod)
                     {
                        isDiskLocatedOnPod = true;
                        break;
                     }
                  }
               }
            }
            return isDiskLocatedOnPod;
         }
         return false;
      }

      /// <summary>
      /// Storage tag for a disk: with no disk-specific storage the VM home storage is used; disk
      /// storage is used only when it is a pod or SDRS is disabled for it; otherwise the tag is
      /// null.
      /// </summary>
      private StorageSummaryInfo GetVirtualDiskStorageInfo()
      {
         StorageSummaryInfo storageInfo = null;
         if (DiskBuilder.Storage == null)
         {
            storageInfo = GetVmxStorageSummaryInfo();
         }
         else if (IsVirtualDiskLocatedOnStoragePod() || IsSdrsDisabledForVirtualDiskStoragePodPerVm())
         {
            storageInfo = DiskBuilder.StorageInfo;
         }
         return storageInfo;
      }

      /// <summary>
      /// Builds the SDRS placement request for the current mode, using the standalone datastore
      /// when SDRS is disabled for it and the pod otherwise; OVF import yields null.
      /// </summary>
      public Vmomi.StorageDrs.StoragePlacementSpec BuildRecommendationSpec(List<StoragePod.IStoragePodConfigImpl> podEditors)
      {
         Vmomi.StorageDrs.StoragePlacementSpec recommendationSpec = null;

         StorageSummaryInfo storageInfo;
         if (IsSdrsDisabledForStoragePodPerVm())
         {
            storageInfo = mOutDatastore;
         }
         else
         {
            storageInfo = mOutStoragePod;
         }
         if (Mode == NWzModes.Normal)
         {
            recommendationSpec = StorageDrs.BuildRecommendationSpecForCreateVm(mOutConfig,
               mOutFolder,
               mOutPinHost,
               mOutPool,
               storageInfo,
               podEditors);
         }
         else if (Mode == NWzModes.Clone || Mode == NWzModes.Deploy)
         {
            // The clone-to-template wizard marks the clone spec as a template before the request
            // is built.
            if (this is VpxClient.VmTemplateOps.VmCloneToTemplateWizard && mCloneSpec != null)
            {
               mCloneSpec.Template = true;
            }
            FixDiskLocators(this.mCloneSpec.Location);
            recommendationSpec = StorageDrs.BuildRecommendationSpecForCloneOrDeployVm(mCloneSpec,
               mOriginal,
               mTargetName,
               mOutFolder,
               GetOutHostSystem(),
               mOutPool,
               storageInfo,
               mCloneDeployDiskLocatorArray,
               podEditors);
         }
         return recommendationSpec;
      }

      /// <summary>
      /// Runs ConfigEditor over mOutConfig in Normal mode. On OK the edited spec replaces
      /// mOutConfig and the editor's storage recommendations are kept; on cancel the page's edit
      /// choice is cleared and false keeps the wizard open. The ref parameter is used only to reset
      /// that choice.
      /// </summary>
      private bool SummaryConfigEdit(ref NWzSummaryPage summaryPage)
      {
         VpxDebug.Assert(!(summaryPage == null));
         VpxDebug.Assert(mMode == NWzModes.Normal);
         using (ConfigEditor ce = new ConfigEditor(mOutConfig, mOutPool, mEnvironmentBrowser, mOptions, Target, mDSBrowser, mHostCapability, mPrivileges,_clusterHasHost))
         {
            ce.VIService = mVimContext.Service;
            if (IsSdrsDisabledForStoragePodPerVm())
            {
               // This is a standalone datastore so we send it in the datastore
               // parameter but set parameter storagePod to null.
               ce.OutStoragePod = mOutDatastore;
            }
            else
            {
               ce.OutStoragePod = mOutStoragePod;
               ce.OutDatastore = mOutDatastore;
            }
            ce.OutHostSystem = GetOutHostSystem();
            ce.OutResPool = mOutPool;
            ce.OutFolder = mOutFolder;
            // The tracker is finalized against the current spec before the editor receives it.
            FinalizeVirtualDiskTaskTrackerSpec();
            ce.VirtualDiskTaskTrackerSpec = mVirtualDiskTaskTrackerSpec;
            DialogResult dialogResult = ce.Run(this);
            if (dialogResult != DialogResult.OK)
            {
               summaryPage.EditAfter = false;
               return false;
            }

            mOutConfig = ce.OutSpec;
            mOutRecommendationsToApply = ce.OutStorageRecommendations;
         }
         return true;
      }

      /// <summary>
      /// Decides whether a host must be chosen explicitly. Standalone resources never need one. For
      /// a cluster the user may read, DRS off needs a pin, DRS fully or partially automated does
      /// not, and any other or unset default behaviour does. Without that read privilege, a pin is
      /// needed only when the cluster has connected hosts.
      /// </summary>
      public virtual bool ClusterNeedsPin(Vmomi.ComputeResource compRsrc)
      {
         if (compRsrc is Vmomi.ClusterComputeResource)
         {
            Vmomi.ClusterComputeResource clusterComputeResource = compRsrc as Vmomi.ClusterComputeResource;
            //see bug 318171 for more details about the privileges needed.

            //if the user has the read privilege, we'll check for DRS-ness.
            if (Helper.CheckPrivilegeOnEntity(clusterComputeResource, VmomiSupport.PrivilegeIds.System.Read))
            {
               Vmomi.Cluster.ConfigInfoEx clusterConfigEx = clusterComputeResource.GetConfigurationEx() as Vmomi.Cluster.ConfigInfoEx;
               VpxDebug.Assert(clusterConfigEx != null);
               //see if the cluster DRS is on.
               Vmomi.Cluster.DrsConfigInfo drsSettings = clusterConfigEx.DrsConfig;
               if (!drsSettings.Enabled.Value)
               {
                  return true;
               }
               else if (drsSettings.DefaultVmBehavior is Vmomi.Cluster.DrsConfigInfo.DrsBehavior && (drsSettings.DefaultVmBehavior.Value == Vmomi.Cluster.DrsConfigInfo.DrsBehavior.fullyAutomated || drsSettings.DefaultVmBehavior.Value == Vmomi.Cluster.DrsConfigInfo.DrsBehavior.partiallyAutomated))
               {
                  //cluster is in DRS mode, we don't need the host pin.
                  return false;
               }
               else
               {
                  return true;
               }
            }
            else
            {
               //this likely means the user has read access to the cluster but not to certain configuration settings.
               if (mVimContext.Service.Inventory.ClusterHasConnectedHosts(clusterComputeResource))
               {
                  //User doesn't have system.read on cluster, but has read priv on cluster & connected host(s), which
                  //means we can let them select the cluster (don't need too many perms see bug 312575) and force
                  //the user to select a host from the pin list.
                  return true;
               }
               else
               {
                  return false;
               }
            }
         }
         else
         {
            return false;
         }
      }

      /// <summary>
      /// Switches between typical and custom before the host page. Typical hides disk browsing,
      /// skips the version page and reapplies the default version; custom blanks the version label.
      /// Pages from the name page on are redone and the thread revised.
      /// </summary>
      public void ChangeNewType(bool bTypical)
      {
         VpxDebug.Assert(mMode == NWzModes.Normal);
         VpxDebug.Assert(mPages.CurrentlyBefore(mPageHostCluster));
         // Example: going from custom to typical with a GOS already chosen sets the flag, so
         // EstablishGOS can reapply the same GOS and restore the typical defaults.
         mForceEstablishGOS =
               !mTypical && bTypical && (null != mHardware.GOS);
         mTypical = bTypical;
         mPageDiskCap.HideBrowse = bTypical;
         mShowVmVersionPage = !bTypical && mCanShowVmVersionPage;

         if (bTypical)
         {
            if (!String.IsNullOrEmpty(mDefaultVersionKey))
            {
               EstablishVersion(mDefaultVersionKey);
               SetVmVersionLabel();
            }
         }
         else
         {
            SetVmVersionLabel(String.Empty, String.Empty);
         }

         this.ForceRedoFrom(mPageNameLoc);
         ReviseThread();
      }

      /// <summary>
      /// Scheduling forces NoInstall before rethreading.
      /// </summary>
      public void ChangeEasyInstallType()
      {
         if (IsScheduling)
         {
            VpxDebug.Assert(mEasyInstall.InstallMode == EasyInstall.EasyInstallMode.NoInstall,
               "Somehow managed to try to schedule an easyinstall");
            mEasyInstall.InstallMode = EasyInstall.EasyInstallMode.NoInstall;
         }
         ReviseThread();
      }

      /// <summary>
      /// Switches the import source to VMTN and initializes its page; the next rethread drops the
      /// file source page.
      /// </summary>
      public void ForceVmtn()
      {
         mImportingFromVMTN = true;
         VpxDebug.Assert(!(null == mPageImportVmtn), "mPageImportVmtn page not created");
         mPageImportVmtn.Init();
      }

      /// <summary>
      /// Presets the OVF source and whether the user may change it; valid only in OVF import mode,
      /// otherwise it throws.
      /// </summary>
      public void ForceOvfSource(String url, bool enableModification)
      {
         if (Mode != NWzModes.OvfImport)
         {
            throw new InvalidOperationException("Not in OvfImport mode.");
         }
         VpxDebug.Assert(!(null == mPageImportFile), "mPageImportFile page not created");
         mPageImportFile.OvfSource = url;
         mPageImportFile.ModifyOvfSourceEnabled = enableModification;
      }

      /// <summary>
      /// Presets the summary page's power-on recommendation and whether the user may change it; OVF
      /// import only.
      /// </summary>
      public void ForceAutoPowerOnRecommendation(bool? shouldPowerOn, bool modifyAutoPowerOnEnabled)
      {
         if (Mode != NWzModes.OvfImport)
         {
            throw new InvalidOperationException("Not in OvfImport mode.");
         }
         VpxDebug.Assert(!(null == mPageSummary), "mPageSummary page not created.");
         mPageSummary.AutoPowerOnRecommendation = shouldPowerOn;
         mPageSummary.ModifyAutoPowerOnEnabled = modifyAutoPowerOnEnabled;
      }

      /// <summary>
      /// Acts as though Next were pressed, then rethreads.
      /// </summary>
      public void SkipCurrentPage()
      {
         btnNext_Click(null, new EventArgs());
         ReviseThread();
      }
      #region EstablishVoids
      /// <summary>
      /// Records the source VM picked on the source page, appends it to the migration array and
      /// marks it as chosen in this wizard.
      /// </summary>
      public void EstablishOriginalVm(Vmomi.VirtualMachine vm)
      {
         VpxDebug.Assert(!(null == vm));
         VpxDebug.Assert(mPages.CurrentPage == mSelectSourceVM);
         mOriginal = vm;
         if (mVirtualMachineArray != null)
         {
            mVirtualMachineArray.Append(mOriginal);
            mMigrationValidator.VirtualMachineArray = mVirtualMachineArray;
         }
         mSourceVMEstablishedInThisWizard = true;
      }

      /// <summary>
      /// Sets the destination folder; a change of datacenter redoes every page after the name page.
      /// A new privilege helper rooted at the folder is built on every call.
      /// </summary>
      public void EstablishFolder(Vmomi.Folder f)
      {
         VpxDebug.Assert(f != null, "Trying to establish a null Folder");
         VpxDebug.Assert(mPages.CurrentPage == mPageNameLoc || mPages.CurrentlyBefore(mPageNameLoc),
            "Bad page when establishing Folder");
         mOutFolder = f;
         Vmomi.Datacenter f_dc = mVimContext.Service.Inventory.DatacenterFor[f];
         VpxDebug.Assert(f_dc != null, "No Datacenter for destination folder");
         if (f_dc != mOutDatacenter)
         {
            mOutDatacenter = f_dc;
            ForceRedoAfter(mPageNameLoc);
         }

         mPrivileges = new PrivilegeHelper(f);
         mPrivileges.DetermineDatastoreBrowsePrivilge(mConfigTarget);
      }

      /// <summary>
      /// Sets the compute resource and what depends on it. For a non-null resource it updates the
      /// pin requirement and pool flag, loads the environment when no pin is needed, and picks a
      /// pool when forced or when no nested pools exist. Null clears the environment browser and
      /// redoes from the host/cluster page. It rethreads at the end unless loading the environment
      /// failed.
      /// </summary>
      public void EstablishCluster(Vmomi.ComputeResource cluster)
      {
         mOutCluster = cluster;
         if (cluster != null)
         {
            Boolean needsPin = ClusterNeedsPin(cluster);
            // Example: moving from a cluster that needed a pin to one that does not clears the
            // pinned host. EstablishPinHost asserts mClusterNeedsPin, so it runs before the flag
            // is updated.
            Boolean pinChanged = mClusterNeedsPin && !needsPin;
            if (pinChanged)
            {
               EstablishPinHost(null);
            }
            mClusterNeedsPin = needsPin;
            mClusterHasPools = VmomiSupport.Inventory.Utils.HasNestedPools(cluster);
            // A resource that needs a pin loads its environment later, in EstablishPinHost.
            if (!needsPin)
            {
               FetchEnvironmentBrowser(cluster);
               if (mEnvironmentBrowser == null)
               {
                  //something bad happened -- we bailed out of the wizard.
                  return;
               }
               if (mMode == NWzModes.Normal)
               {
                  //Initialize it with the default host==null
                  InitializeConfigOptions(null);
               }
            }

            // Skip or Bypass the Resource Group when it doesn't exist/can't be chosen:

            // For override
            if (mForceResourceGroup)
            {
               EstablishResourcePool(mDefaultResourceGroup);
            }
            // For a normal cluster wthout any pools just any hosts
            else if (!mClusterHasPools)
            {
               // Without nested pools the resource's root pool is the only choice, so it is set
               // directly.
               EstablishResourcePool(mVimContext.Service.Inventory.ResourcePoolFor[cluster]);
            }
         }
         else
         {
            mEnvironmentBrowser = null;
            // Precise logic is messy, 
            // direct it to redo all of the clean up tasks after this page
            if (mPages.IsReachable(mPageHostCluster))
            {
               mPages.TocExpandEnclosing(tocTOC, mPageHostCluster);
               this.ForceRedoFrom(mPageHostCluster);
            }
         }
         ReviseThread();
      }

      /// <summary>
      /// Sets or clears the pinned host; Clone and Deploy copy it into the relocate spec. A host
      /// loads its environment and options, null clears the browser. Afterwards pages after the pin
      /// page, or after the host/cluster page when the pin page is out of the thread, are redone
      /// and expanded in the TOC.
      /// </summary>
      public void EstablishPinHost(Vmomi.HostSystem pin)
      {
         VpxDebug.Assert(mOutCluster != null, "Trying to establish Host without having a cluster");
         VpxDebug.Assert(mClusterNeedsPin, "Trying to set a host on a ComputeResource that doesn't need one");
         VpxDebug.Assert(pin == null || pin != mOutPinHost, "Trying to establish the same Host redundantly");
         mOutPinHost = pin;
         if (mMode == NWzModes.Clone || mMode == NWzModes.Deploy)
         {
            mCloneSpec.Location.Host = pin;
         }

         if (pin != null)
         {
            FetchEnvironmentBrowser(mOutCluster, pin);
            if (mEnvironmentBrowser == null)
            {
               //bail out! fetchenviro browser already did.
               return;
            }

            if (mPrivileges != null)
            {
               mPrivileges.DetermineDatastoreBrowsePrivilge(Target);
            }

            if (mMode == NWzModes.Normal)
            {
               InitializeConfigOptions(pin);
            }
         }
         else
         {
            mEnvironmentBrowser = null;
         }
         ReviseThread();

         // Since we changed an enablement state, redo some pages,
         // and reexpand them in the TOC
         if (mPages.IsReachable(mPageHostPin))
         {
            this.ForceRedoAfter(mPageHostPin);
            mPages.TocExpandEnclosing(tocTOC, mPageHostPin);
         }
         else if (mPages.IsReachable(mPageHostCluster))
         {
            this.ForceRedoAfter(mPageHostCluster);
            mPages.TocExpandEnclosing(tocTOC, mPageHostCluster);
         }
      }

      /// <summary>
      /// Sets the pool and, for Clone and Deploy, the relocate spec pool. A privilege helper is
      /// built from the pool only when none exists yet.
      /// </summary>
      public void EstablishResourcePool(Vmomi.ResourcePool pool)
      {
         VpxDebug.Assert(mOutCluster != null, "Trying to establish ResourcePool without first having a ComputeResource");
         mOutPool = pool;

         if ((mMode == NWzModes.Deploy) || (mMode == NWzModes.Clone))
         {
            mCloneSpec.Location.Pool = pool;
         }

         if (mPrivileges == null)
         {
            mPrivileges = new PrivilegeHelper(pool);
            mPrivileges.DetermineDatastoreBrowsePrivilge(mConfigTarget);
         }
      }

      /// <summary>
      /// Sets the VM datastore and spreads it: subscribers are notified, Normal mode hands it to
      /// the disk pages and redoes from the first disk page, Clone and Deploy set the relocate
      /// datastore, Clone refreshes disk-format enablement from thin support, and OVF import tells
      /// the provisioning page.
      /// </summary>
      public void EstablishDatastore(StorageSummaryInfo summaryInfo)
      {
         VpxDebug.Assert(mOutCluster != null, "Trying to establish Datastore without first establishing a ComputeResource");
         mOutDatastore = summaryInfo;
         if (mOutDatastoreChanged != null)
         {
            mOutDatastoreChanged(this, EventArgs.Empty);
         }
         
         if (mMode == NWzModes.Normal)
         {
            if (summaryInfo == null)
            {
               mVirtualDiskPages.VmStorage = null;
            }
            else
            {
               mVirtualDiskPages.VmStorage = summaryInfo;
            }
            mPageDiskCap.StoreInfo = summaryInfo;

            TocWzPage page = mVirtualDiskPages.GetFirstPage();
            if (page != null)
            {
               ForceRedoFrom(page);
               RepopulateToc();
            }
         }
         if (mMode == NWzModes.Deploy || mMode == NWzModes.Clone)
         {
            if (summaryInfo == null)
            {
               mCloneSpec.Location.Datastore = null;
            }
            else
            {
               mCloneSpec.Location.Datastore = summaryInfo.Entity as Vmomi.Datastore;
            }
         }
         if (mMode == NWzModes.Clone)
         {
            // Determine if datastore supports thin disks so
            // we disable "Disk format" page if not.
            mPageDatastore.DiskFormatEnabled = DatastoreSupportsThinProvisioning(summaryInfo);
         }
         if (mMode == NWzModes.OvfImport)
         {
            mPageImportDiskProvisioning.StoreInfo = summaryInfo;
         }
         ReviseThread();
      }

      /// <summary>
      /// Pod counterpart of EstablishDatastore; Clone and Deploy clear the relocate datastore
      /// instead of setting it.
      /// </summary>
      public void EstablishStoragePod(StorageSummaryInfo podSummaryInfo)
      {
         mOutStoragePod = podSummaryInfo;
         if (OutStoragePodChanged != null)
         {
            OutStoragePodChanged(this, EventArgs.Empty);
         }
        
         if (mMode == NWzModes.Normal)
         {
            if (mOutStoragePod == null)
            {
               mVirtualDiskPages.VmStorage = null;
            }
            else
            {
               mVirtualDiskPages.VmStorage = podSummaryInfo;
            }
            mPageDiskCap.StoreInfo = podSummaryInfo;

            TocWzPage page = mVirtualDiskPages.GetFirstPage();
            if (page != null)
            {
               ForceRedoFrom(page);
               RepopulateToc();
            }
         }
         if (mMode == NWzModes.Deploy || mMode == NWzModes.Clone)
         {
            mCloneSpec.Location.Datastore = null;
         }
         if (mMode == NWzModes.Clone)
         {
            // Determine if datastore supports thin disks so
            // we disable "Disk format" page if not.
            mPageDatastore.DiskFormatEnabled = DatastoreSupportsThinProvisioning(podSummaryInfo);
         }
         if (mMode == NWzModes.OvfImport)
         {
            mPageImportDiskProvisioning.StoreInfo = podSummaryInfo;
         }
         ReviseThread();
      }

      /// <summary>
      /// A missing store reports no thin support.
      /// </summary>
      protected virtual bool DatastoreSupportsThinProvisioning(StorageSummaryInfo store)
      {
         if (store == null)
         {
            return false;
         }
         return store.ThinProvSupported;
      }

      /// <summary>
      /// Switches to a hardware version key: a different key re-queries the options for the pinned
      /// host, updates the label, rethreads, redoes the version page onward and raises
      /// VmVersionChanged. Normal mode recreates the default devices even for the same key, which
      /// resets DeviceChange.
      /// </summary>
      internal void EstablishVersion(String optionKey)
      {
         if (optionKey != mOptionsKey)
         {
            mOptionsKey = optionKey;
            mOptions = mEnvironmentBrowser.QueryConfigOption(optionKey, mOutPinHost);

            //set the version string which still resides on the NWz form
            SetVmVersionLabel();

            ReviseThread();
            if (mPages.IsReachable(mPageVmVersion))
               this.ForceRedoFrom(mPageVmVersion);

            OnVmVersionChanged(this.mOptionsKey);
         }
         //Need to do this if they go Backward through the NewVmType
         if (mMode == NWzModes.Normal)
         {
            CreateDefaultDevices();
         }
      }

      /// <summary>
      /// Applies a guest OS in Normal mode while the wizard is still before the CPU page. The same
      /// GOS returns early unless mForceEstablishGOS is set. It sets guest id, memory and firmware,
      /// resets pages from GOS onward, and on the typical path sets one CPU, the disk size and the
      /// disk controller from the GOS recommendations.
      /// </summary>
      public void EstablishGOS(Vmomi.Vm.GuestOsDescriptor gos)
      {
         VpxDebug.Assert(gos != null, "Trying to establish a null GOS");
         VpxDebug.Assert(mMode == NWzModes.Normal, "Establishing GOS when not ex nihilo?");
         VpxDebug.Assert(mPages.CurrentlyBefore(mPageCPUs),
            "Changing the GOS while too far into the wizard");
         if (!mPages.CurrentlyBefore(mPageCPUs))
         {
            return;
         }
         // EstablishGOS cannot be used to refresh the GOS
         // unless forced by mForceEstablishGOS
         if (!mForceEstablishGOS)
         {
            VpxDebug.Assert(mHardware.GOS == null || !mHardware.GOS.Equals(gos), "Established GOS redundantly");
            if (mHardware.GOS != null && mHardware.GOS.Equals(gos))
            {
               return;
            }
         }
         mHardware.GOS = gos;
         mOutConfig.GuestId = gos.Id;

         // Pages from GOS onward return to their initial settings before the new defaults are
         // applied.
         ForceResetToInitial(mPageGOS);

         // Set defaults: Disk size, memory
         mOutConfig.MemoryMB = gos.RecommendedMemMB;
         mOutConfig.Firmware = gos.RecommendedFirmware;

         if (mMode == NWzModes.Normal)
         {
            if (mTypical)
            {
               mOutConfig.NumCPUs = 1;
               mPageDiskCap.mGOS = mHardware.GOS;
               // Example: a recommended size of 8192 MB gives 8192 * 1024 * 1024 = 8589934592
               // bytes; the long literals keep the product from overflowing int.
               mPageDiskCap.Capacity = gos.RecommendedDiskSizeMB * 1024L * 1024L;
               // SCSI is used only when the backing helper supports SCSI disks and the GOS
               // recommends a SCSI controller type; controllers of the recommended type are then
               // created.
               mPageDiskCap.MakeDiskSCSI =
                  mBackingHelper.SupportSCSIDisk
                  && typeof(Vmomi.Vm.Device.VirtualSCSIController).IsAssignableFrom(gos.RecommendedDiskController);

               if (mPageDiskCap.MakeDiskSCSI)
                  CreateSCSIControllers(mHardware.GOS.RecommendedSCSIController);
            }
         }

         this.ForceRedoFrom(mPageCPUs);
         ReviseThread();
         // Cleared last, so a forced reapply affects only this call.
         mForceEstablishGOS = false;
      }

      /// <summary>
      /// Stores per-disk placement for Clone and Deploy. The relocate disk list receives only
      /// locators whose storage is a datastore; a null input, or a list with no datastores, leaves
      /// it null.
      /// </summary>
      public void EstablishDiskMap(DiskFileLocatorArray disklocators)
      {
         VpxDebug.Assert(mMode == NWzModes.Clone || mMode == NWzModes.Deploy);
         if (mMode == NWzModes.Clone || mMode == NWzModes.Deploy)
         {
            mCloneDeployDiskLocatorArray = GetDiskLocatorsForCloneDeploy(disklocators);
            mCloneSpec.Location.Disk = null;
            if (disklocators != null)
            {
               mCloneSpec.Location.Disk = new Vmomi.Vm.RelocateSpec.DiskLocatorArray();
               foreach (DiskFileLocator diskFileLocator in mCloneDeployDiskLocatorArray)
               {
                  // Only datastores can be set as a Disk Locator
                  // Prevents InvalidArgument faults when Disk Locator array contains STs or SPs
                  if (diskFileLocator.Storage.Entity is Vmomi.Datastore)
                  {
                     mCloneSpec.Location.Disk.Append(diskFileLocator.DiskLocator);
                  }
               }
               //prevent InvalidArgument faults due to an empty list
               if (mCloneSpec.Location.Disk.Count == 0)
               {
                  mCloneSpec.Location.Disk = null;
               }
            }
         }
      }

      /// <summary>
      /// Copies each locator. A datastore with no recorded parent is checked for an enclosing pod;
      /// when that pod has SDRS enabled, or reports nothing, the copy's storage becomes the pod so
      /// the pod choice is kept.
      /// </summary>
      private DiskFileLocatorArray GetDiskLocatorsForCloneDeploy(DiskFileLocatorArray diskFileLocators)
      {
         if (diskFileLocators == null)
         {
            return null;
         }
         DiskFileLocatorArray returnArray = new DiskFileLocatorArray();
         foreach (DiskFileLocator diskFileLocator in diskFileLocators)
         {
            DiskFileLocator newFileLocator = new DiskFileLocator(diskFileLocator);
            newFileLocator.Storage.Parent = diskFileLocator.Storage != null ? diskFileLocator.Storage.Parent : null;

            // For the cross service migration, we should set the storage pod same as datasotre.
            // Otherwise, non SDRS enabled pod selection is lost.
            if (diskFileLocator.Storage != null && diskFileLocator.Storage.Entity is Vmomi.Datastore
               && diskFileLocator.Storage.Parent == null)
            {
               Vmomi.StoragePod pod = diskFileLocator.Storage.Entity.Service.Inventory.GetParent(diskFileLocator.Storage.Entity)
                  as Vmomi.StoragePod;
               if (pod != null)
               {
                  StorageSummaryInfo parentSummaryInfo = new StorageSummaryInfo(pod);
                  // The null-coalescing default treats an unknown SDRS state as enabled.
                  if ( parentSummaryInfo.StorageDrsEnabled ?? true )
                  {
                     newFileLocator.Storage = parentSummaryInfo;
                  }
               }
            }
            returnArray.Add(newFileLocator);
         }
         return returnArray;
      }
#endregion
      #region Storage profiles

      /// <summary>
      /// Records the VM home storage profile and its config on the disk task tracker.
      /// </summary>
      public void EstablishHomeStorageProfile(StorageProfile profile, StorageProfile.ConfigInfo configInfo)
      {
         VirtualDiskTaskTrackerSpec.SetHomeProfile(profile, configInfo, true);
      }

      /// <summary>
      /// Controls whether the home profile is also applied to the disks.
      /// </summary>
      public void SetHomeStorageProfilePropagation(bool propagate)
      {
         VirtualDiskTaskTrackerSpec.PropagateHomeProfileToDisks = propagate;
      }

      /// <summary>
      /// Finalizes the tracker against mOutConfig when both exist.
      /// </summary>
      public void FinalizeVirtualDiskTaskTrackerSpec()
      {
         if (mVirtualDiskTaskTrackerSpec != null && mOutConfig != null)
         {
            mVirtualDiskTaskTrackerSpec.Finalize(mOutConfig);
         }
      }
      #endregion
      #region Force parts
      /// <summary>
      /// An unchanged GOS choice restores completion for the pages that were complete; a different
      /// choice records and clears completion from GOS onward.
      /// </summary>
      public void DeReCompletePages(bool different)
      {
         if (!different)
         {
            RecompletePages(mPageGOS);
         }
         else
         {
            DecompletePages(mPageGOS);
         }
      }

      /// <summary>
      /// Initialize the virtual disk wizard pages with the Target, Options, 
      /// configspec, bus node managers.  This is accomplished by creating a
      /// VirtualContext that gets sent to the VDPage Group
      /// </summary>
      // This should be called whenever the SCSI controllers are changed
      private void InitializeVirtualDiskPageGroup()
      {
         // Disk pages need target, options, spec and SCSI manager; the asserts flag a call before
         // they exist, and the guard below skips initialization in that case.
         VpxDebug.Assert(!(null == Target));
         VpxDebug.Assert(!(null == mOptions));
         VpxDebug.Assert(!(null == mOutConfig));
         VpxDebug.Assert(!(null == mHardware.bmgr));

         int? nextKeyWrapper;
         nextKeyWrapper = null;
         // Fake IDE controllers come first so the IDE bus manager exists when it is passed into
         // the context.
         CreateFakeIDEControllers();
         if (Target != null && mOptions != null && mOutConfig != null && mHardware.bmgr != null)
         {
            VirtualContext vContext = new VirtualContext(
               mVimContext.Service,
               null,
               mDSBrowser,
               mOutConfig,
               mHardware.bmgr, mHardware.bmgrIDE,
               Target,
               mOptions.HardwareOptions.VirtualDeviceOption,
               mOptions,
               mPrivileges,
               false,
               true,
               -1000000,
               nextKeyWrapper,
               this.AssignableDvsPortGroupInfo,
               null,
               false
               );
            // Disks are not placed on the next free node automatically.
            vContext.SelectNextAvailableNode = false;
            mVirtualDiskPages.Initialize(vContext);
            // Removing before adding keeps exactly one subscription however often this runs.
            AddDiskPageThreadChangedEventHandler();
            // Invoked once directly so the thread reflects the new disk pages at once.
            mVirtualDiskPages_PageThreadChanged(this, EventArgs.Empty);
         }
      }

      private void AddDiskPageThreadChangedEventHandler()
      {
         mVirtualDiskPages.PageThreadChanged -= new EventHandler(mVirtualDiskPages_PageThreadChanged);
         mVirtualDiskPages.PageThreadChanged += new EventHandler(mVirtualDiskPages_PageThreadChanged);
      }

      /// <summary>
      /// Shows or hides the customization input page and rethreads.
      /// </summary>
      public void SkipCustomizationInputPage(bool skip)
      {
         this.mShowCustomizationInputPage = !skip;
         ReviseThread();
      }
      #endregion

      /// <summary>
      /// A public interface that looks odd, but they want to call this from other pages
      /// </summary>
      public void HandleGOSChange()
      {
         // Rethreads for a GOS change reported by a page.
         ReviseThread();
      }

      /// <summary>
      /// Scheduled tasks are attached to the source VM for Clone and Deploy, otherwise to the
      /// destination folder.
      /// </summary>
      protected override void SetTaskManagedEntity()
      {
         if (Mode == NWzModes.Clone || Mode == NWzModes.Deploy)
         {
            this.mManagedEntity = OriginalVM;
         }
         else
         {
            this.mManagedEntity = OutFolder;
         }
      }

      /// <summary>
      /// Packs the wizard result into a method action: Clone with folder, name and clone spec, or
      /// CreateVm with config, pool and host. InitFromScheduledTaskSpec reads the arguments back by
      /// these positions, so the order must stay.
      /// </summary>
      protected override void SetTaskAction()
      {
         if (Mode == NWzModes.Clone || Mode == NWzModes.Deploy)
         {
            // In simple mode with no per-disk locators, the datastore page's formatted locators
            // are used and each is pointed at the relocate datastore.
            if (this.mCloneSpec.Location != null && this.mCloneSpec.Location.Disk == null && !this.AdvancedMode)
            {
               Vmomi.Vm.RelocateSpec.DiskLocatorArray currentFormatting = this.GetFormattedDiskLocators();
               foreach (Vmomi.Vm.RelocateSpec.DiskLocator d in currentFormatting)
               {
                  d.Datastore = this.mCloneSpec.Location.Datastore;
               }
               this.mCloneSpec.Location.Disk = currentFormatting;
            }
            FixDiskLocators(this.mCloneSpec.Location);
            this.mMethodAction = new Vmomi.Action.MethodAction();
            this.mMethodAction.Name = VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Clone;

            this.mMethodAction.Argument = new Vmomi.Action.MethodActionArgumentArray();

            Vmomi.Action.MethodActionArgument arg1 = new Vmomi.Action.MethodActionArgument();
            arg1.Value = this.OutFolder;
            Vmomi.Action.MethodActionArgument arg2 = new Vmomi.Action.MethodActionArgument();
            arg2.Value = this.OutTargetName;
            Vmomi.Action.MethodActionArgument arg3 = new Vmomi.Action.MethodActionArgument();
            arg3.Value = this.OutCloneSpec;

            this.mMethodAction.Argument.Append(arg1);
            this.mMethodAction.Argument.Append(arg2);
            this.mMethodAction.Argument.Append(arg3);
         }
         else
         {
            this.mMethodAction = new Vmomi.Action.MethodAction();
            this.mMethodAction.Name = VmomiSupport.MetaTypes.Vmomi.Folder.CreateVm;

            this.mMethodAction.Argument = new Vmomi.Action.MethodActionArgumentArray();

            Vmomi.Action.MethodActionArgument arg1 = new Vmomi.Action.MethodActionArgument();
            arg1.Value = this.OutConfig;
            Vmomi.Action.MethodActionArgument arg2 = new Vmomi.Action.MethodActionArgument();
            arg2.Value = this.OutResPool;
            Vmomi.Action.MethodActionArgument arg3 = new Vmomi.Action.MethodActionArgument();
            arg3.Value = this.OutPinHost;

            this.mMethodAction.Argument.Append(arg1);
            this.mMethodAction.Argument.Append(arg2);
            this.mMethodAction.Argument.Append(arg3);
         }
      }

      /// <summary>
      /// Rebuilds wizard state from a scheduled task's method action, reading the arguments at the
      /// positions SetTaskAction wrote them.
      /// </summary>
      protected override void InitFromScheduledTaskSpec()
      {
         base.InitFromScheduledTaskSpec();
         VpxDebug.Assert(Mode != NWzModes.OvfImport);
         // The source page takes the managed entity when it is a VM and null otherwise.
         this.mSelectSourceVM.SourceVM = this.mManagedEntity as Vmomi.VirtualMachine;

         if (this.Mode == NWzModes.Normal)
         {
            Vmomi.Action.MethodActionArgument arg1 = this.mMethodAction.Argument[0];
            Vmomi.Action.MethodActionArgument arg2 = this.mMethodAction.Argument[1];
            Vmomi.Action.MethodActionArgument arg3 = this.mMethodAction.Argument[2];

            Vmomi.Vm.ConfigSpec cs = arg1.Value as Vmomi.Vm.ConfigSpec;
            Vmomi.ResourcePool pool = arg2.Value as Vmomi.ResourcePool;
            Vmomi.HostSystem host = arg3.Value as Vmomi.HostSystem;

            Vmomi.Datacenter dc = null;

            this.mOutConfig = cs.ValueClone() as Vmomi.Vm.ConfigSpec;
            this.mPageHostPin.InitialHost = host;

            // Datacenter and compute resource come from the pool; when both a datacenter and a
            // host are found, the host's datacenter replaces it.
            dc = mVimContext.Service.Inventory.DatacenterFor[pool];
            this.mOutCluster = mVimContext.Service.Inventory.ComputeResourceFor[pool];
            if (dc != null && host != null)
            {
               dc = mVimContext.Service.Inventory.DatacenterFor[host];
            }
            if (dc != null)
            {
               VmomiSupport.DatacenterNode dcNode = mVimContext.Service.Inventory.GetNode(dc) as VmomiSupport.DatacenterNode;
               // The VM folder is the datacenter node's root VM folder, or the datacenter's VM
               // folder when the node has none.
               if (dcNode.RootVirtualMachineFolder == null)
               {
                  this.mOutFolder = dc.GetVmFolder();
               }
               else
               {
                  this.mOutFolder = dcNode.RootVirtualMachineFolder.ManagedObject as Vmomi.Folder;
               }
            }

            // Initializes the pages that it's not really safe to fully initialize right now
            ArrayList nics = new ArrayList();
            // The disk page takes the last disk in the spec; all Ethernet cards go to the NIC
            // page.
            foreach (Vmomi.Vm.Device.VirtualDeviceSpec vdspec in this.OutConfig.DeviceChange)
            {
               if (vdspec.Device is Vmomi.Vm.Device.VirtualDisk)
               {
                  mPageDiskCap.Disk = vdspec.Device as Vmomi.Vm.Device.VirtualDisk;
               }
               else if (vdspec.Device is Vmomi.Vm.Device.VirtualEthernetCard)
               {
                  nics.Add(vdspec.Device);
               }
            }
            //add the datastore folder,  if any
            mPageDatastore.InitDatastoreName(cs.Files.VmPathName);
            mPageTypicalNIC.SpecifyNics(nics);
            // A stored CPU count means the custom path was used.
            if (cs.NumCPUs != null)
            {
               mTypical = false;
            }

         }
         else
         {
            // NWzModes.Deploy
            // NWzModes.Clone

            Vmomi.Action.MethodActionArgument arg1 = this.mMethodAction.Argument[0];
            // Clone and Deploy restore folder, name, host, datastore and power-on choice from the
            // stored clone spec.
            Vmomi.Action.MethodActionArgument arg2 = this.mMethodAction.Argument[1];
            Vmomi.Action.MethodActionArgument arg3 = this.mMethodAction.Argument[2];

            Vmomi.Folder f = arg1.Value as Vmomi.Folder;
            string name = arg2.Value as string;
            Vmomi.Vm.CloneSpec cs = arg3.Value as Vmomi.Vm.CloneSpec;

            this.mTargetName = name;
            this.mOutFolder = f;
            this.mPageHostPin.InitialHost = cs.Location.Host;
            this.mPageDatastore.InitCurrentDatastore(cs.Location);
            this.mPageCustomize.PowerOnAfter = cs.PowerOn;
         }
      }

      protected void OnDebugDumpEnv(object sender, EventArgs args)
      {
         DoDebugDumpEnv();
      }

      /// <summary>
      /// Logs the environment browser, options and config target; the form is disabled with a wait
      /// cursor while it runs.
      /// </summary>
      protected void DoDebugDumpEnv()
      {
         Cursor = Cursors.WaitCursor;
         Enabled = false;
         Log.Trace("NWz Debug Dump:");
         if (EnvBrowser != null)
         {
            Log.Trace("   Env Browser Suid " + EnvBrowser.Suid);
         }
         else
         {
            Log.Trace("   Env Browser not loaded");
         }
         ConfigHelpers.DumpOptions(Options, 3);
         Log.Trace("   ConfigTarget:");
         ConfigHelpers.DumpTargets(Target, 6);
         Cursor = Cursors.Default;
         Enabled = true;
      }

      protected void OnDebugDumpGOSList(object sender, EventArgs args)
      {
         DoDebugDumpGOSList(false);
      }

      protected void OnDebugDumpGOSListFull(object sender, EventArgs args)
      {
         DoDebugDumpGOSList(true);
      }

      /// <summary>
      /// Logs the guest OS list, in full or briefly.
      /// </summary>
      protected void DoDebugDumpGOSList(bool full)
      {
         Cursor = Cursors.WaitCursor;
         Enabled = false;
         Log.Trace("NWz GOS Dump:");
         if (Options != null)
         {
            ConfigHelpers.DumpGOSList(Options.GuestOSDescriptor, 3, full);
         }
         else
         {
            Log.Trace("   Options not loaded");
         }
         Cursor = Cursors.Default;
         Enabled = true;
      }

      /// <summary>
      /// Any change in the disk pages' thread triggers a full rethread.
      /// </summary>
      private void mVirtualDiskPages_PageThreadChanged(object sender, EventArgs e)
      {
         ReviseThread();
      }

      /// <summary>
      /// Keeps only locators that have a datastore. Example: three locators with one null datastore
      /// leave two; if none remain the list becomes empty rather than null.
      /// </summary>
      protected static void FixDiskLocators(Vmomi.Vm.RelocateSpec relocateSpec)
      {
         // We should only send disk locators with actual datastore values set.
         if (relocateSpec != null && relocateSpec.Disk != null)
         {
            Vmomi.Vm.RelocateSpec.DiskLocatorArray filteredDiskLocators = new Vmomi.Vm.RelocateSpec.DiskLocatorArray();
            foreach (Vmomi.Vm.RelocateSpec.DiskLocator diskLocator in relocateSpec.Disk)
            {
               if (diskLocator.Datastore != null)
               {
                  filteredDiskLocators.Append(diskLocator);
               }
            }
            relocateSpec.Disk = filteredDiskLocators;
         }
      }

      /// <summary>
      /// Marks complete again only those pages from target onward that DecompletePages recorded,
      /// removing each from the record.
      /// </summary>
      protected void RecompletePages(TocWzPage target)
      {
         PageList.PageListDelegate d = new PageList.PageListDelegate(this.RecompletePage);
         mPages.ForAllFrom(target, d, null);
      }

      protected bool RecompletePage(TocWzPage page, object cookie)
      {
         if (mCompletePages.Contains(page))
         {
            mCompletePages.Remove(page);
            //set complete will cause a recurse, so we didn't need to insert
            // this into our working set to prevent recursion, but we can't
            // really re-recurse either, so we don't bother.
            page.Complete = true;
         }
         return false;
      }

      /// <summary>
      /// Clears the record, then for each complete page from target onward records it and marks it
      /// incomplete.
      /// </summary>
      protected void DecompletePages(TocWzPage target)
      {
         mCompletePages.Clear();
         PageList.PageListDelegate d = new PageList.PageListDelegate(this.DecompletePage);
         mPages.ForAllFrom(target, d, null);
      }

      protected bool DecompletePage(TocWzPage page, object cookie)
      {
         if (page.Complete)
         {
            mCompletePages.Add(page);
            page.Complete = false; // recurse!
         }
         return false;
      }

      /// <summary>
      /// Restores initial settings on every page from target onward.
      /// </summary>
      protected void ForceResetToInitial(TocWzPage target)
      {
         PageList.PageListDelegate d = new PageList.PageListDelegate(this.ResetToInitial);
         mPages.ForAllFrom(target, d, null);
      }

      protected bool ResetToInitial(TocWzPage page, object cookie)
      {
         page.RestoreInitialSettings();
         return false;
      }

      #region Vestigial VM version functions
      /// <summary>
      /// Uses the version number of the current mOptions 
      /// object to generate the VM version label that will
      /// appear on the NWz object.
      /// </summary>
      internal void SetVmVersionLabel()
      {
         // Label and tooltip come from the current options' version; with no options both stay
         // null, which hides the label.
         String text = null;
         String toolTip = null;
         String productVersion = null;

         if (mOptions != null)
         {
            ConfigHelpers.DescribeVMVersion(mOptions.Version, out productVersion, out toolTip);
            text = String.Format(VpxClient.Common.Localization.Resource.GetString("NWz.VMVersion.Format"), productVersion);
         }

         SetVmVersionLabel(text, toolTip);
      }

      /// <summary>
      /// Set the specific version string and tooltip. This is 
      /// available as an internal (not private) method to allow
      /// the outer dialog to set specific attribute strings.
      /// </summary>
      internal void SetVmVersionLabel(String versionLabel, String toolTip)
      {
         // A null label hides the gray text; any other value, the empty string included, is shown
         // with its tooltip.
         if (versionLabel == null)
         {
            mGrayText.Hide();
         }
         else
         {
            mGrayText.Text = versionLabel;
            mToolTipper.SetToolTip(mGrayText, toolTip);
            mGrayText.Show();
         }
      }
      #endregion

      /// <summary>
      /// Chooses which hardware versions the host allows and establishes one. Only create-supported
      /// descriptors for the host, or all when host is null, are kept; version 6 is dropped when
      /// version 7 exists unless 6 is the default; a default is picked; then a single version, no
      /// version or the default is established, or the version page is prepared.
      /// </summary>
      private void InitializeConfigOptions(Vmomi.HostSystem host)
      {
         Vmomi.Vm.ConfigOptionDescriptorArray sortedOptionDescriptors = new Vmomi.Vm.ConfigOptionDescriptorArray();

         // reset the default key so we can set it and establish it below
         mDefaultVersionKey = null;

         VpxDebug.Assert(this.mOptionDescriptors != null, "InitializeConfigOptions() called before filling in mOptionDescriptors");
         if (this.mOptionDescriptors == null)
         {
            return;
         }

         // detect "unofficial" HW7 support
         bool foundHW7 = false;
         // for overriding HW6 with HW7
         Vmomi.Vm.ConfigOptionDescriptor is6 = null;
         VpxDebug.Assert(this.mOptionDescriptors.Count > 0,
            "QueryConfigOptionDescriptor returned empty array!");

         // Detect if EnvBrowser reports two-digit vmx version keys.
         System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"^vmx-\d{2}$");
         // Set when any key matches vmx- followed by exactly two digits.
         bool foundVMX09andup = false;

         foreach (Vmomi.Vm.ConfigOptionDescriptor descriptor in mOptionDescriptors)
         {
            if (host == null || descriptor.Host.Contains(host))
            {
               if (descriptor.CreateSupported)
               {
                  int index = 0;
                  // Example: key vmx-07 gives index 7 from the text after the fourth character; a
                  // key not matching the pattern keeps index 0.
                  if (regex.IsMatch(descriptor.Key))
                  {
                     foundVMX09andup = true;
                     String i = descriptor.Key.Substring(4);
                     index = Convert.ToInt32(i);
                  }
                  // Version 6 after 7 was seen is skipped outright; a version 6 seen first is
                  // remembered and removed after the loop.
                  if (index == 6)
                  {
                     if (foundHW7)
                     {
                        continue;
                     }

                     is6 = descriptor;
                  }
                  if (index == 7)
                     foundHW7 = true;
                  sortedOptionDescriptors.Append(descriptor);
                  // The descriptor marked default supplies mDefaultVersionKey; the assert expects
                  // only one.
                  if (descriptor.DefaultConfigOption)
                  {
                     VpxDebug.Assert(String.IsNullOrEmpty(mDefaultVersionKey),
                        "More than one ConfigOptionDescriptor had 'default' set!");
                     mDefaultVersionKey = descriptor.Key;
                  }
               }
            }
         }
         if (is6 != null)
         {
            if (foundHW7)
            {
               VpxDebug.Assert(is6.Key != mDefaultVersionKey, "Hey, HW7 is available but HWV6 was the default!");
               if (is6.Key != mDefaultVersionKey)
               {
                  sortedOptionDescriptors.Remove(is6);
               }
            }
         }
         // Example: vmx-07 and vmx-08 with no default pick the highest through
         // GetMaxHwVersionOptionDescriptor.
         if (sortedOptionDescriptors.Count > 1 && String.IsNullOrEmpty(mDefaultVersionKey))
         {
            // in the absence of a default, use the highest version supported
            Vmomi.Vm.ConfigOptionDescriptor optionDescriptor = ConfigHelpers.GetMaxHwVersionOptionDescriptor(sortedOptionDescriptors);
            if (optionDescriptor != null)
            {
               mDefaultVersionKey = optionDescriptor.Key;
            }
         }

         //check for only one config option before establishing. no hw version page
         if (sortedOptionDescriptors.Count == 1)
         {
            // One version: establish it and never show the version page.
            EstablishVersion(sortedOptionDescriptors[0].Key);
            mCanShowVmVersionPage = false;
         }
         else if (sortedOptionDescriptors.Count < 1 || String.IsNullOrEmpty(mDefaultVersionKey))
         {
            // No versions or no default: a null key goes to EstablishVersion, which re-queries
            // only if a non-null key was current.
            EstablishVersion(null);
            mCanShowVmVersionPage = false;
         }
         else if (!foundVMX09andup)
         {
            // Unable to select the Hardware version for the new VM. 
            // Bug 404061: Cannot provision a new 3.0.2 VM on 3.0.2 host through VC2.0 (or viclient).
            EstablishVersion(mDefaultVersionKey);
            // No two-digit keys at all: the default is established and the page stays hidden.
            mCanShowVmVersionPage = false;
         }
         else
         {
            // Several versions: the page is filled; typical establishes the default right away
            // while custom waits for the page.
            mPageVmVersion.Init(sortedOptionDescriptors);
            mCanShowVmVersionPage = true;

            mShowVmVersionPage = !mTypical && mCanShowVmVersionPage;
            if (mTypical)
            {
               EstablishVersion(mDefaultVersionKey);
            }
         }
         // Forces the next EstablishGOS to reapply even an unchanged guest OS over the new
         // options.
         mForceEstablishGOS = true;
      }

      /// <summary>
      /// Get the list of networks available for the network mapping 
      /// page. This is only available on the Import Wizard.
      /// </summary>
      /// <returns>Available networks the user may assign</returns>
      private Vmomi.NetworkArray GetNetworksFromConfigTarget()
      {
         // Networks the user can attach a VM to: standard networks with the Network.Assign
         // privilege, plus distributed portgroups that can be bound and carry the same privilege.
         VpxDebug.Assert(Target != null, "ConfigTarget is null when trying to get networks");

         Vmomi.NetworkArray nets = new Vmomi.NetworkArray();

         Vmomi.Vm.NetworkInfoArray ninfos = Target.Network;
         foreach (Vmomi.Vm.NetworkInfo netinfo in ninfos)
         {
            if (VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(netinfo.Network.Network, VmomiSupport.PrivilegeIds.Network.Assign))
               nets.Append(netinfo.Network.Network);
         }

         Vmomi.Dvs.DistributedVirtualPortgroupInfoArray dpginfos = Target.DistributedVirtualPortgroup;
         foreach (Vmomi.Dvs.DistributedVirtualPortgroupInfo dpginfo in dpginfos)
         {
            if (DVSUtil.CanBindTo(dpginfo) && VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(dpginfo.Portgroup, VmomiSupport.PrivilegeIds.Network.Assign))
            {
               nets.Append(dpginfo.Portgroup);
            }
         }
         return nets;
      }

#region Security Permission check
      /// <summary>
      /// Sees if the user has enough permissions to at least establish the default folder, a resource pool 
      /// and a datastore if forced.
      /// </summary>
      /// <returns>Null if the user has all the privileges, or a list of error strings indicating the missing privileges on the specified entities</returns>
      public List<string> CheckVitalPermissions()
      {
         // Null means nothing was checked, which is always the case in OVF import mode; an empty
         // list means every vital privilege is present.
         List<string> errors = null;

         if (mVimContext.Service.Inventory.IsSingleHost)
         {
            if (mMode != NWzModes.OvfImport)
            {
               errors = CheckHostClientVitalPermissions();
            }
         }
         else
         {
            // For the new Vm wizard in OvfImport mode we allow the users to edit the datastore, resource pool etc. pages for the wizard. 
            // Although if they don't have permission on the Vm folder (or a specific resource pool)
            // , they won't be able to import the OVF package.
            if (mMode != NWzModes.OvfImport)
            {
               errors = CheckServerVitalPermissions();
            }
         }
         return errors;
      }

      /// <summary>
      /// Sees if the user has enough permissions to at least establish the default folder, a resource pool 
      /// and a datastore if forced.
      /// </summary>
      /// <returns>A list of error strings indicating the missing privileges on the specified entities</returns>
      private List<string> CheckServerVitalPermissions()
      {
         // Checks in order: folder create rights when forced, create rights in a vApp pool, vApp
         // assign rights for a vApp pool, pool assignment for a forced compute resource, and
         // datastore space when forced.
         List<string> errors = new List<string>();
         if (mForceFolder && !Helper.CheckPrivilegeOnEntity(mDefaultFolder, VmomiSupport.PrivilegeIds.VirtualMachine.Inventory.Create))
         {
            errors.Add(mPermissionHelper.CreateErrorMessage(VmomiSupport.PrivilegeIds.VirtualMachine.Inventory.Create, mDefaultFolder));
         }
         if (mForceResourceGroup && Voe.VAppTools.IsInVApp(mDefaultResourceGroup) && !Helper.CheckPrivilegeOnEntity(mDefaultResourceGroup, VmomiSupport.PrivilegeIds.VirtualMachine.Inventory.Create))
         {
            //this means that the resource group is inside a vApp and the user lacks the perms to create the VM in a vApp.
            errors.Add(mPermissionHelper.CreateErrorMessage(VmomiSupport.PrivilegeIds.VirtualMachine.Inventory.Create, mDefaultResourceGroup));
         }
         if (mDefaultResourceGroup is Vmomi.VirtualApp && !Helper.CheckPrivilegeOnEntity(mDefaultResourceGroup, VmomiSupport.PrivilegeIds.VApp.AssignVM))
         {
            //the resource group is a vApp and the user lacks the perms to assign the VM to it.
            errors.Add(mPermissionHelper.CreateErrorMessage(VmomiSupport.PrivilegeIds.VApp.AssignVM, mDefaultResourceGroup));
         }
         if (mForceCluster)
         {
            Vmomi.ResourcePool resourcePool = null;
            Vmomi.ManagedEntity entity = null;
            bool assignVms = false;
            bool canAssign = false;
            bool checkChildPools = false;
            bool childPoolsChecked = false;
            bool vAppsFound = false;
            //if the forced cluster is a cluster, search the cluster and child pools for the permission to assign VMs. otherwise just check the pool itself. If no pool is provided, use the
            //default pool for the host/cluster.
            if (mForceResourceGroup)
            {
               if (mDefaultResourceGroup is Vmomi.VirtualApp)
               {
                  //this check is handled in the above statement.
                  assignVms = true;
               }
               else
               {
                  // A forced ordinary pool is checked on its own, without child pools.
                  entity = resourcePool = mDefaultResourceGroup;
                  checkChildPools = false;
               }
            }
            else
            {
               // A forced host checks its root pool and child pools, naming the cluster in errors
               // when it belongs to one.
               if (mForcePinHost)
               {
                  resourcePool = mVimContext.Service.Inventory.ResourcePoolFor[mDefaultPinHost];
                  if (mDefaultCluster is Vmomi.ClusterComputeResource)
                  {
                     entity = mDefaultCluster;
                  }
                  else
                  {
                     entity = mDefaultPinHost;
                  }
                  checkChildPools = true;
               }
               else
               {
                  // Otherwise the resource's root pool and child pools are checked, naming the
                  // cluster or its standalone host.
                  if (mDefaultCluster is Vmomi.ClusterComputeResource)
                  {
                     entity = mDefaultCluster;
                  }
                  else
                  {
                     entity = mVimContext.Service.Inventory.HostFor[mDefaultCluster];
                  }
                  resourcePool = mVimContext.Service.Inventory.ResourcePoolFor[mDefaultCluster];
                  checkChildPools = true;
               }
            }
            if (!assignVms)
            {
               canAssign = this.mPermissionHelper.CanAssignVMToPool(resourcePool, checkChildPools, ref childPoolsChecked, ref vAppsFound);
               // A miss is reported only when no vApp was involved; the message mentions child
               // pools when they were searched.
               if (!canAssign && !vAppsFound)
               {
                  if (childPoolsChecked)
                  {
                     errors.Add(mPermissionHelper.CreateCustomErrorMessage("NWz.NoPermission.Generic.AndBelowPools", VmomiSupport.PrivilegeIds.Resource.AssignVMToPool, entity));
                  }
                  else
                  {
                     errors.Add(mPermissionHelper.CreateErrorMessage(VmomiSupport.PrivilegeIds.Resource.AssignVMToPool, entity));
                  }
               }
            }
         }
         if (mForceDatastore && !mPermissionHelper.CanAllocateSpaceOnStorage(mDefaultDatastore.Datastore.Datastore))
         {
            errors.Add(mPermissionHelper.CreateErrorMessage(VmomiSupport.PrivilegeIds.Datastore.AllocateSpace, mDefaultDatastore.Datastore.Datastore));
         }
         return errors;
      }

      /// <summary>
      /// Sees if the user has enough permissions to at least establish the default folder
      /// and a resource pool if forced.
      /// </summary>
      /// <returns>A list of error strings indicating the missing privileges on the specified entities</returns>
      private List<string> CheckHostClientVitalPermissions()
      {
         // Host client variant: folder create rights are reported against the single host, and
         // pool assignment only when a pool is forced.
         VpxDebug.Assert(mForceFolder, "mForceFolder is not true in host client mode!");

         // in host client the host spec gives us the folder/resource group/datastore
         List<string> errors = new List<string>();
         if (!Helper.CheckPrivilegeOnEntity(mDefaultFolder, VmomiSupport.PrivilegeIds.VirtualMachine.Inventory.Create))
         {
            errors.Add(mPermissionHelper.CreateErrorMessage(VmomiSupport.PrivilegeIds.VirtualMachine.Inventory.Create, mVimContext.Service.Inventory.SingleHost));
         }
         if (mForceResourceGroup && !Helper.CheckPrivilegeOnEntity(mDefaultResourceGroup, VmomiSupport.PrivilegeIds.Resource.AssignVMToPool))
         {
            errors.Add(mPermissionHelper.CreateErrorMessage(VmomiSupport.PrivilegeIds.Resource.AssignVMToPool, mDefaultResourceGroup));
         }
         return errors;
      }
#endregion

      #region GOS
      /// <summary>
      /// Adds hardware the guest OS recommends. ICH7M and SMC are set true when recommended and
      /// left unset otherwise; a recommended EHCI or XHCI controller is added when no device of
      /// that exact type exists; without a USB recommendation existing USB controllers are removed.
      /// </summary>
      private void PopulateGosDefaultDevices()
      {
         if (mOutConfig == null)
         {
            return;
         }

         var currentGosDescriptor = ConfigHelpers.FindGOS(mOutConfig.GuestId, mOptions);
         if (currentGosDescriptor == null)
         {
            Log.Trace("GOS was not found. Cannot set GOS dependent hardware.", Log.TraceType.DEBUG);
            return;
         }

         // the following GOS-dependent devices will be activated only if the VM HW version
         // supports these features (the same works for USB controllers); otherwise these settings
         // will be silently ignored

         // ICH-7M chipset
         mOutConfig.VirtualICH7MPresent = currentGosDescriptor.Ich7mRecommended ? true : new bool?();
         // Enhanced SMC chipset
         mOutConfig.VirtualSMCPresent = currentGosDescriptor.SmcRecommended ? true : new bool?();

         // USB controller
         if (currentGosDescriptor.UsbRecommended)
         {
            Type usbControllerType = null;
            // USB XHCI controller
            var USB_XHCI_TYPE = typeof(VirtualUSBXHCIController);
            // USB controller
            var USB_CONTROLLER_TYPE = typeof(VirtualUSBController);
            var recController = currentGosDescriptor.RecommendedUSBController;

            if (recController == USB_CONTROLLER_TYPE)
            {
               usbControllerType = USB_CONTROLLER_TYPE;
            }
            else if (recController == USB_XHCI_TYPE)
            {
               usbControllerType = USB_XHCI_TYPE;
            }
            else
            {
               Log.Trace("Recommended USB Controller is either null or not supported.", Log.TraceType.DEBUG);
            }

            // only change USB controller type if it is supported by GOS
            if (usbControllerType != null && !DeviceExists(mOutConfig.DeviceChange, usbControllerType))
            {
               // A missing or deprecated option yields null and nothing is added.
               var spec = TryCreateUSBControllerSpec(usbControllerType);
               if (spec != null)
               {
                  mOutConfig.DeviceChange.Append(spec);
               }
            }
         }
         else
         {
            CleanupUSBControllersIfAny();
         }
      }

      /// <summary>
      /// Creates an add spec for a USB controller of the given kind from the matching device
      /// option, copying auto-connect and EHCI defaults only where supported; returns null when no
      /// option exists or it is deprecated.
      /// </summary>
      private VirtualDeviceSpec TryCreateUSBControllerSpec(Type usbCtrlType)
      {
         bool isUSBXHCI = typeof(VirtualUSBXHCIController).IsAssignableFrom(usbCtrlType);
         VirtualControllerOption usbOption = null;

         foreach (VirtualDeviceOption option in mOptions.HardwareOptions.VirtualDeviceOption)
         {
            if (isUSBXHCI && option is VirtualUSBXHCIControllerOption)
            {
               usbOption = (VirtualUSBXHCIControllerOption)option;
               break;
            }
            if (!isUSBXHCI && option is VirtualUSBControllerOption)
            {
               usbOption = (VirtualUSBControllerOption)option;
               break;
            }
         }
         if (usbOption == null)
         {
            string message = string.Format("Option for USB{0} controller was not found.", isUSBXHCI ? " XHCI" : string.Empty);
            Log.Trace(message, Log.TraceType.DEBUG);
            return null;
         }
         if (usbOption.Deprecated)
         {
            string message = string.Format("USB{0}controller is deprecated.", isUSBXHCI ? " XHCI" : string.Empty);
            Log.Trace(message, Log.TraceType.DEBUG);
            return null;
         }

         VirtualController ctrl = null;
         if (isUSBXHCI)
         {
            VirtualUSBXHCIController xhci = VirtualUSBXHCIController.NewInstance();
            ctrl = xhci;
            var xhciOption = (VirtualUSBXHCIControllerOption)usbOption;

            if (xhciOption.AutoConnectDevices != null && xhciOption.AutoConnectDevices.Supported)
               xhci.AutoConnectDevices = xhciOption.AutoConnectDevices.DefaultValue;
         }
         else
         {
            VirtualUSBController ehci = VirtualUSBController.NewInstance();
            ctrl = ehci;
            var ehciOption = (VirtualUSBControllerOption)usbOption;

            if (ehciOption.EhciSupported != null && ehciOption.EhciSupported.Supported)
               ehci.EhciEnabled = ehciOption.EhciSupported.DefaultValue;

            if (ehciOption.AutoConnectDevices != null && ehciOption.AutoConnectDevices.Supported)
               ehci.AutoConnectDevices = ehciOption.AutoConnectDevices.DefaultValue;
         }
         ctrl.Key = mNextKey--;
         SetControllerOptions(ctrl, usbOption);

         VirtualDeviceSpec spec = VirtualDeviceSpec.NewInstance();
         spec.Device = ctrl;
         spec.Operation_ = VirtualDeviceSpec.Operation.add;
         // No file operation is set for a controller.
         spec.FileOperation_ = null;
         return spec;
      }

      /// <summary>
      /// Removes the last spec found for each USB controller type; a list without either is left
      /// unchanged.
      /// </summary>
      private void CleanupUSBControllersIfAny()
      {
         if (mOutConfig == null || mOutConfig.DeviceChange == null)
         {
            return;
         }
         VirtualDeviceSpec ehciSpec = null;
         VirtualDeviceSpec xhciSpec = null;

         foreach (VirtualDeviceSpec spec in mOutConfig.DeviceChange)
         {
            if (spec.Device is VirtualUSBController)
            {
               ehciSpec = spec;
            }
            if (spec.Device is VirtualUSBXHCIController)
            {
               xhciSpec = spec;
            }
         }
         if (ehciSpec != null)
         {
            mOutConfig.DeviceChange.Remove(ehciSpec);
         }
         if (xhciSpec != null)
         {
            mOutConfig.DeviceChange.Remove(xhciSpec);
         }
      }

      /// <summary>
      /// Clears any backing and fills connect info from the supported defaults of the option.
      /// </summary>
      private void SetControllerOptions(VirtualController ctrl, VirtualControllerOption option)
      {
         // prevent attaching a new controller device to an old controller device that was just removed
         ctrl.Backing = null;
         if (option.ConnectOption_ != null)
         {
            var connectInfo = VirtualDevice.ConnectInfo.NewInstance(); 
            if (option.ConnectOption_.AllowGuestControl != null && option.ConnectOption_.AllowGuestControl.Supported)
            {
               connectInfo.AllowGuestControl = option.ConnectOption_.AllowGuestControl.DefaultValue;
            }
            if (option.ConnectOption_.StartConnected != null && option.ConnectOption_.StartConnected.Supported)
            {
               connectInfo.StartConnected = option.ConnectOption_.StartConnected.DefaultValue;
            }
            ctrl.Connectable = connectInfo;
         }
      }

      /// <summary>
      /// Matches the exact runtime type, so a subclass instance does not count; null inputs give
      /// false.
      /// </summary>
      private static bool DeviceExists(VirtualDeviceSpecArray deviceSpecArray, Type deviceType)
      {
         if (deviceSpecArray == null || deviceType == null)
         {
            return false;
         }
         foreach (VirtualDeviceSpec spec in deviceSpecArray)
         {
            if (deviceType == spec.Device.GetType())
            {
               return true;
            }
         }
         return false;
      }
      #endregion

#region PageEvents
      /// <summary>
      /// After successful welcome checks: forced objects are applied, the welcome page is hidden
      /// and the wizard moves to the next page.
      /// </summary>
      private void mPageWelcome_ChecksCompleted(bool result)
      {
         if (result)
         {
            EstablishForcedObjects();
            mShowWelcomePage = false;
            ReviseThread();
            Paranoia();
            DoNewPage();
         }
      }
#endregion

      /// <summary>
      /// Disk locators as formatted by the datastore page.
      /// </summary>
      public Vmomi.Vm.RelocateSpec.DiskLocatorArray GetFormattedDiskLocators()
      {
         return mPageDatastore.GetFormattedDiskLocatorArray();
      }

      #region Nested Hardware Settings
      /// <summary>
      /// An accumulating class to hold all stuff about what
      /// hardware and what options to show in a VM directory listing
      /// </summary>
      public class HardwareSettings
      {
         /// <summary>
         /// Guest OS chosen by EstablishGOS.
         /// </summary>
         public Vmomi.Vm.GuestOsDescriptor GOS;
         /// <summary>
         /// IDE controller keys found by CreateDefaultDevices.
         /// </summary>
         public int IDE0Key;
         public int IDE1Key;
         /// <summary>
         /// Maximum SCSI controllers from the PCI controller option.
         /// </summary>
         public int maxSCSI;
         /// <summary>
         /// SCSI and IDE bus managers; bmgr is null until CreateSCSIControllers runs and after
         /// CreateDefaultDevices.
         /// </summary>
         public BusNodeManager bmgr;
         public BusNodeManager bmgrIDE;

         /// <summary>
         /// Option per NIC type, returned by NICOption.
         /// </summary>
         public Vmomi.Vm.Device.VirtualPCNet32Option OptionVlance;
         public Vmomi.Vm.Device.VirtualVmxnetOption OptionVmxnet;
         public Vmomi.Vm.Device.VirtualE1000Option OptionE1000;
         public Vmomi.Vm.Device.VirtualVmxnet2Option OptionVmxnet2;
         public Vmomi.Vm.Device.VirtualVmxnet3Option OptionVmxnet3;
         public Vmomi.Vm.Device.VirtualE1000eOption OptionE1000e;

         /// <summary>
         /// Adapter type per NIC slot, used by DoNicSettings.
         /// </summary>
         public System.Type NIC1Type;
         public System.Type NIC2Type;
         public System.Type NIC3Type;
         public System.Type NIC4Type;

         /// <summary>
         /// Maps a NIC type to its stored option; an unknown type asserts and returns null.
         /// </summary>
         public Vmomi.Vm.Device.VirtualEthernetCardOption NICOption(System.Type NICType)
         {
            if (NICType == typeof(Vmomi.Vm.Device.VirtualPCNet32))
               return OptionVlance;
            else if (NICType == typeof(Vmomi.Vm.Device.VirtualVmxnet))
               return OptionVmxnet;
            else if (NICType == typeof(Vmomi.Vm.Device.VirtualE1000))
               return OptionE1000;
            else if (NICType == typeof(Vmomi.Vm.Device.VirtualVmxnet2))
               return OptionVmxnet2;
            else if (NICType == typeof(Vmomi.Vm.Device.VirtualVmxnet3))
               return OptionVmxnet3;
            else if (NICType == typeof(Vmomi.Vm.Device.VirtualE1000e))
               return OptionE1000e;
            else
               VpxDebug.Assert(false, "Unrecognized NIC type in NICOption()");
            return null;
         }

         /// <summary>
         /// Number of NICs DoNicSettings creates, one by default.
         /// </summary>
         public int NICcount = 1;
         public string NIC1Name = String.Empty;
         public bool NIC1Connect = true;
         public string NIC2Name = String.Empty;
         public bool NIC2Connect = true;
         public string NIC3Name = String.Empty;
         public bool NIC3Connect = true;
         public string NIC4Name = String.Empty;
         public bool NIC4Connect = true;

         /**
          * This is the only place where we force the backing type for CREATE VM.
          * Networks are NetworkBacking and Distributed Portgroups are
          * DistributedVirtualPortBacking.
          * 
          * We can't make the type of DVPorts depend on whether the shell has
          * DVPorts or not, because we display both Network and DPGs, and the non-DVS
          * shell would return the network name, but register it under the 
          * DistributedVirtualPortKey.
          * 
          * We can't make the type of networks depend on whether the shell has DVS'd
          * portgroups because we display the portgroups now.
          * 
          * So we need to maintain the name . dvskey -> backing map on the NWz
          * and we need to do it in this manner so that we accumulate all the
          * port keys and finally populate the correct backings.
          * 
          */
         public System.Collections.Generic.Dictionary<int, VirtualEthernetCard.DistributedVirtualPortBackingInfo> NicToDVSBackingMap =
            new Dictionary<int, VirtualEthernetCard.DistributedVirtualPortBackingInfo>();
      }
      #endregion

      /// <summary>
      /// Permission checks over the inventory. Compute-resource checks descend to hosts and fall
      /// back to a cluster's own networks or datastores only when it has no host children; pool
      /// checks can recurse through child pools; the message helpers turn a missing privilege into
      /// localized text.
      /// </summary>
      public class PermissionHelper
      {
         private VimContext mVimContext;
         /// <summary>
         /// The context object that manages all the data
         /// </summary>
         public EvteTo.Vim.Ui.Framework.VimContext VimContext
         {
            get { return mVimContext; }
            set { mVimContext = value; }
         }

#region Check Network Permission
         /// <summary>
         /// A cluster is checked through its hosts; a standalone resource through its host, or
         /// false when none is found.
         /// </summary>
         public bool CanAssignVMToNetwork(Vmomi.ComputeResource computeResource, ref bool multipleEntitiesChecked)
         {
            if (computeResource is Vmomi.ClusterComputeResource)
            {
               return CanAssignVMToNetwork((Vmomi.ClusterComputeResource)computeResource, ref multipleEntitiesChecked);
            }
            else
            {
               Vmomi.HostSystem host = computeResource.Service.Inventory.HostFor[computeResource];
               if (host == null)
               {
                  return false;
               }
               return CanAssignVMToNetwork(host, ref multipleEntitiesChecked);
            }
         }

         /// <summary>
         /// True as soon as any host child has an assignable network; the cluster's own networks
         /// are checked only when it has no host children. Each host check may overwrite
         /// multipleEntitiesChecked.
         /// </summary>
         public bool CanAssignVMToNetwork(Vmomi.ClusterComputeResource cluster, ref bool multipleEntitiesChecked)
         {
            VmomiSupport.TopologyNode node = mVimContext.Service.Inventory.Topology.GetNode(cluster);
            if (node == null)
            {
               return false;
            }
            bool gotHost = false;
            foreach (VmomiSupport.TopologyNode child in node.Children)
            {
               if (child.Entity is Vmomi.HostSystem)
               {
                  gotHost = true;
                  if (CanAssignVMToNetwork((Vmomi.HostSystem)child.Entity, ref multipleEntitiesChecked) == true)
                  {
                     return true;
                  }
               }
            }
            if (!gotHost)
            {
               Vmomi.NetworkArray networks = cluster.GetNetwork();
               if (networks == null)
               {
                  return false;
               }
               multipleEntitiesChecked = networks.Count > 1;
               foreach (Vmomi.Network network in networks)
               {
                  if (this.CanAssignVMToNetwork(network) == true)
                  {
                     return true;
                  }
               }
            }
            return false;
         }

         /// <summary>
         /// Prefers the cached host node's networks, falls back to querying the host, and is false
         /// with no networks; multipleEntitiesChecked becomes true when more than one network
         /// exists.
         /// </summary>
         public bool CanAssignVMToNetwork(Vmomi.HostSystem host, ref bool multipleEntitiesChecked)
         {
            Vmomi.NetworkArray networks = null;
            VmomiSupport.TopologyNode node = VimContext.Service.Inventory.Topology.GetNode(host);
            if (node == null)
            {
               return false;
            }
            VmomiSupport.HostSystemNode hostNode = (VmomiSupport.HostSystemNode)mVimContext.Service.Inventory.GetNode(host);
            if (hostNode != null)
            {
               networks = hostNode.Networks;
            }
            if (networks == null)
            {
               networks = host.GetNetwork();
            }
            if (networks == null || networks.Count == 0)
            {
               return false;
            }
            multipleEntitiesChecked = networks.Count > 1;
            foreach (Vmomi.Network network in networks)
            {
               if (this.CanAssignVMToNetwork(network) == true)
               {
                  return true;
               }
            }
            return false;
         }

         /// <summary>
         /// Checks if the user can assign a Vm to a network
         /// </summary>
         /// <param name="network">The target Network/PortGroup</param>
         /// <returns>true if user has permission on the Network, false otherwise</returns>
         public bool CanAssignVMToNetwork(Vmomi.Network network)
         {
            if (Helper.CheckPrivilegeOnEntity(network, VmomiSupport.PrivilegeIds.Network.Assign) == true)
            {
               return true;
            }
            return false;
         }
#endregion

#region Check Datastore Permission
         /// <summary>
         /// Same structure as the network checks, for datastore space.
         /// </summary>
         public bool CanAllocateSpaceOnStorage(Vmomi.ComputeResource computeResource, ref bool multipleEntitiesChecked)
         {
            if (computeResource is Vmomi.ClusterComputeResource)
            {
               return CanAllocateSpaceOnStorage((Vmomi.ClusterComputeResource)computeResource, ref multipleEntitiesChecked);
            }
            else
            {
               Vmomi.HostSystem host = computeResource.Service.Inventory.HostFor[computeResource];
               if (host == null)
               {
                  return false;
               }
               return CanAllocateSpaceOnStorage(host, ref multipleEntitiesChecked);
            }
         }

         /// <summary>
         /// True as soon as any host can allocate space; the cluster's own datastores are checked
         /// only when it has no host children.
         /// </summary>
         public bool CanAllocateSpaceOnStorage(Vmomi.ClusterComputeResource cluster, ref bool multipleEntitiesChecked)
         {
            VmomiSupport.TopologyNode node = mVimContext.Service.Inventory.Topology.GetNode(cluster);
            if (node == null)
            {
               return false;
            }
            bool gotHost = false;
            foreach (VmomiSupport.TopologyNode child in node.Children)
            {
               if (child.Entity is Vmomi.HostSystem)
               {
                  gotHost = true;
                  if (CanAllocateSpaceOnStorage((Vmomi.HostSystem)child.Entity, ref multipleEntitiesChecked) == true)
                  {
                     return true;
                  }
               }
            }
            if (!gotHost)
            {
               Vmomi.DatastoreArray datastores = cluster.GetDatastore();
               if (datastores == null)
               {
                  return false;
               }
               multipleEntitiesChecked = datastores.Count > 1;
               foreach (Vmomi.Datastore store in datastores)
               {
                  if (this.CanAllocateSpaceOnStorage(store) == true)
                  {
                     return true;
                  }
               }
            }
            return false;
         }

         /// <summary>
         /// Cached datastores first, then the host query; false when there are none.
         /// </summary>
         public bool CanAllocateSpaceOnStorage(Vmomi.HostSystem host, ref bool multipleEntitiesChecked)
         {
            Vmomi.DatastoreArray datastores = null;
            VmomiSupport.TopologyNode node = VimContext.Service.Inventory.Topology.GetNode(host);
            if (node == null)
            {
               return false;
            }
            VmomiSupport.HostSystemNode hostNode = (VmomiSupport.HostSystemNode)mVimContext.Service.Inventory.GetNode(host);
            if (hostNode != null)
            {
               datastores = hostNode.Datastores;
            }
            if (datastores == null)
            {
               datastores = host.GetDatastore();
            }
            if (datastores == null || datastores.Count == 0)
            {
               return false;
            }
            multipleEntitiesChecked = datastores.Count > 1;
            foreach (Vmomi.Datastore store in datastores)
            {
               if (this.CanAllocateSpaceOnStorage(store) == true)
               {
                  return true;
               }
            }
            return false;
         }

         /// <summary>
         /// Checks if the user can allocate space on a datastore
         /// </summary>
         /// <param name="ds">The target datastore to add space in</param>
         /// <returns>true if user has permission on the datastore, false otherwise</returns>
         public bool CanAllocateSpaceOnStorage(Vmomi.Datastore ds)
         {
            if (Helper.CheckPrivilegeOnEntity(ds, VmomiSupport.PrivilegeIds.Datastore.AllocateSpace) == true)
            {
               return true;
            }
            return false;
         }
#endregion

#region Check ResPool Permission
         /// <summary>
         /// Checks Resource.AssignVMToPool on the pool and optionally its children.
         /// </summary>
         public bool CanAssignVMToPool(Vmomi.ResourcePool pool, bool checkChildPools, ref bool childPoolsChecked, ref bool vAppsFound)
         {
            return this.CanDoSomethingWithPool(pool, VmomiSupport.PrivilegeIds.Resource.AssignVMToPool, checkChildPools, ref childPoolsChecked, ref vAppsFound);
         }

         /// <summary>
         /// Same check for VApp.Import.
         /// </summary>
         public bool CanImportVappIntoPool(Vmomi.ResourcePool pool, bool checkChildPools, ref bool childPoolsChecked, ref bool vAppsFound)
         {
            return this.CanDoSomethingWithPool(pool, VmomiSupport.PrivilegeIds.VApp.Import, checkChildPools, ref childPoolsChecked, ref vAppsFound);
         }

         /// <summary>
         /// Checks if a user has the required priv to perform an operation on a resource pool.
         /// </summary>
         /// <param name="pool">the target resource pool</param>
         /// <param name="priv">the priv to check to see if operation succeed or not</param>
         /// <param name="checkChildPools">indicates if child resource pools should also be checked for possible operation - useful when the provided resource pool is of type ComputeResource for example.</param>
         /// <param name="childPoolsChecked">Returns if child pools were checked or not. Note that it would be true even if it found a matching pool since in that case it wouldn't need to check anymore.</param>
         /// <param name="vAppsFound">Returns if the pool or any of the child pools was a vApp</param>
         /// <returns>true if user has permission to perform the operation, false otherwise</returns>
         private bool CanDoSomethingWithPool(Vmomi.ResourcePool pool, VmomiSupport.PrivilegeId priv, bool checkChildPools, ref bool childPoolsChecked, ref bool vAppsFound)
         {
            // Depth-first check of the pool, then its children. childPoolsChecked is reset on
            // entry and set once any child pool is visited; vAppsFound accumulates over the whole
            // walk. Example: a root pool without the privilege and one child with it returns true
            // with childPoolsChecked true.
            childPoolsChecked = false;
            vAppsFound = vAppsFound || pool is Vmomi.VirtualApp;
            //first check on the resource pool itself
            if (Helper.CheckPrivilegeOnEntity(pool, priv) == true)
            {
               return true;
            }

            //if we're not checking for child permissions return pessimistic message.
            if (!checkChildPools)
            {
               return false;
            }
            VmomiSupport.TopologyNode node = pool.Service.Inventory.Topology.GetNode(pool);
            if (node == null)
            {
               return false;
            }
            //else go through the children. if a child pool is found, try figuring out if it matches or not, along with any child pools that might be attached.
            foreach (VmomiSupport.TopologyNode child in node.Children)
            {
               if (child.Entity is Vmomi.ResourcePool)
               {
                  childPoolsChecked = true;
                  // A separate flag is passed down so nested calls do not reset the caller's
                  // childPoolsChecked.
                  bool tempChildPoolVar = true;
                  if (CanDoSomethingWithPool((Vmomi.ResourcePool)child.Entity, priv, checkChildPools, ref tempChildPoolVar, ref vAppsFound) == true)
                  {
                     return true;
                  }
               }
            }
            return false;
         }
#endregion

#region messages
         /// <summary>
         /// Constructs a permission error string for exception messages.
         /// </summary>
         /// <param name="privilegeId">The missing privilege</param>
         /// <param name="entity">The entity that lacks the given privilege</param>
         /// <returns>An error string</returns>
         public string CreateErrorMessage(VmomiSupport.PrivilegeId privilegeId, Vmomi.ManagedEntity entity)
         {
            // Formats the generic message with the privilege label and the entity's localized type
            // name.
            string privilegeString = (mVimContext.Service as VmomiSupport.VcService).EntityDescriptions.GetPrivLabel(privilegeId.Value);
            return string.Format(Common.Localization.Resource.GetString("NWz.NoPermission.Generic"), privilegeString, this.GetManagedEntityTypeName(entity));
         }

         /// <summary>
         /// Constructs a permission error string for exception messages.
         /// </summary>
         /// <param name="messageID">The id of the message to use</param>
         /// <param name="privilegeId">The missing privilege</param>
         /// <returns>An error string</returns>
         public string CreateCustomErrorMessage(string messageID, VmomiSupport.PrivilegeId privilegeId)
         {
            string privilegeString = (mVimContext.Service as VmomiSupport.VcService).EntityDescriptions.GetPrivLabel(privilegeId.Value);
            return string.Format(Common.Localization.Resource.GetString(messageID), privilegeString);
         }

         /// <summary>
         /// Constructs a permission error string for exception messages.
         /// </summary>
         /// <param name="messageID">The id of the message to use</param>
         /// <param name="privilegeId">The missing privilege</param>
         /// <param name="entity">The entity that lacks the given privilege</param>
         /// <returns>An error string</returns>
         public string CreateCustomErrorMessage(string messageID, VmomiSupport.PrivilegeId privilegeId, Vmomi.ManagedEntity entity)
         {
            // Formats the chosen message with the privilege label, the entity's type name and its
            // name.
            string privilegeString = (mVimContext.Service as VmomiSupport.VcService).EntityDescriptions.GetPrivLabel(privilegeId.Value);
            return string.Format(Common.Localization.Resource.GetString(messageID), privilegeString, this.GetManagedEntityTypeName(entity), this.GetManagedEntityName(entity));
         }

         /// <summary>
         /// Looks up the TopologyNode for an entity and returns the node name.
         /// If no TopologyNode is found, the last resort is to see if the entity's Id can be used.
         /// In such a case, the name returned would be the Id itself.
         /// </summary>
         /// <param name="entity">The entity to search for</param>
         private string GetManagedEntityName(Vmomi.ManagedEntity entity)
         {
            // Falls back to the entity Id when the topology has no node for it.
            VmomiSupport.TopologyNode node = mVimContext.Service.Inventory.Topology.GetNode(entity);
            if (node != null)
            {
               return node.Name;
            }
            else
            {
               return entity.Id;
            }
         }

         private string GetManagedEntityTypeName(Vmomi.ManagedEntity entity)
         {
            // Example: a Folder entity looks up the resource NWz.NoPermission.Types.Folder.
            string key = entity.GetType().Name;
            return Common.Localization.Resource.GetString("NWz.NoPermission.Types." + key);
         }
#endregion
      }

      /// <summary>
      /// Handler type for VmVersionChanged, receiving the new option key.
      /// </summary>
      public delegate void VmVersionChangedEventHandler(string versionKey);
   }
}
