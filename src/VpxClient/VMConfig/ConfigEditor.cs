/*
 * Hosts the dialog for editing an existing virtual machine's configuration or for preparing the
 * configuration of a new or cloned one. Each of the three mode constructors first runs the
 * parameterless constructor to build the form. It then collects the environment data the dialog
 * works from (config option, config target, datastore browser, host capability, resource usage and
 * privileges) and then calls ConstructSpec, AmendSpec, CreateSpecialPages and BuildColumnImages in
 * that order. Read-only accessors expose that gathered state, and the Out* properties carry the
 * user's placement choices back to the caller. The vApp IP-assignment properties edit
 * OutSpec.VAppConfig.IpAssignment in place, and the guest OS descriptor is resolved lazily from
 * the config option by the spec's guest id.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Collections;
using System.Drawing.Design;
using EvteTo.CustomControls;
using QuabeVia.Utils;
using QuabeVia;
using VmomiSupport;
using Vmomi;
using VpxClientCommon;
using VpxClientCommon.DatastoreBrowserClient;
using VpxClient.StoragePod;
using VpxClient.VMMigration;
using VpxClient.Ovf.OvfConsumer.vService;

namespace VpxClient.VMConfig
{
   public partial class ConfigEditor : System.Windows.Forms.Form {

      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.Button btnOK;
      private System.Windows.Forms.Button btnCancel;
      private System.Windows.Forms.TabPage tabHardware;
      private System.Windows.Forms.TabPage tabOptions;
      private System.Windows.Forms.TabPage tabResources;
      private System.Windows.Forms.TabControl tabs;
      private System.Windows.Forms.Panel pnlHardware;
      private System.Windows.Forms.Button btnRemove;
      private System.Windows.Forms.Button btnAdd;
      private System.Windows.Forms.ImageList imgDevices;
      private System.Windows.Forms.Panel mPnlOptions;
      private ColumnHeaderEx columnHeaderEx1;
      private ColumnHeaderEx columnHeaderEx2;
      private Panel mPnlRes;
      private ListViewEx mListOptions;
      private ListViewEx mListRes;
      private ColumnHeaderEx hardwareColumn;
      private ColumnHeaderEx summaryColumn;
      private ColumnHeaderEx colOptions;
      private ColumnHeaderEx colOptionSummary;
      private ColumnHeaderEx colResources;
      private ColumnHeaderEx colResourceSummary;
      private ListViewEx mListViewHardware;
      private System.Windows.Forms.Button mHelpButton;
      private Panel mHardwareListPanel;
      private Label mTextGray;
      protected System.Windows.Forms.ToolTip mToolTipper;
      private CheckBox mChkShowAll;
      private System.Windows.Forms.TabPage tabProfiles;
      private ListViewEx mListProfiles;
      private ColumnHeaderEx profileColumn;
      private Panel mProfilesPanel;
      private ColumnHeaderEx profileSummaryColumn;
      private System.Windows.Forms.TabPage tabVServices;
      private VpxClient.Ovf.OvfConsumer.vService.UI.DependencyTab.VServiceDependencyManager mVServiceDependencyControl;

      /// <summary>
      /// Returns null rather than an empty list when no pod editor manager has been created, so
      /// callers must check for null before iterating.
      /// </summary>
      public List<IStoragePodConfigImpl> PodEditors {
         get { return mPodEditorsManager == null ? null : mPodEditorsManager.GetPodEditors(); }
      }
      
      private List<Control> mTagControls = new List<Control>();

      // Used for scaling.
      protected SizeF mScalingSize = new SizeF(1.0f, 1.0f);

      public int mNextNewDeviceKey = -100;
      private string mEditorHelpID = string.Empty;
      protected int? mPCIKey = null;
      private readonly Map<int, Sps.Profile.StorageProfile> mNewDiskPolicies = new Map<int, Sps.Profile.StorageProfile>();
      private VpxClient.StoragePBM.VirtualDiskTaskTrackerSpec mVirtualDiskTaskTrackerSpec = new VpxClient.StoragePBM.VirtualDiskTaskTrackerSpec();

      /// <summary>
      /// Readonly, so it is assigned only in constructors. The parameterized constructors each set
      /// it explicitly. A form built through the parameterless constructor alone keeps the enum
      /// default, Edit, because Edit is the first member.
      /// </summary>
      private readonly EditorMode mEditorMode;
      public enum EditorMode {
         /// <summary>
         /// Editing an existing VM
         /// </summary> 
         Edit,
         /// <summary>
         /// Creating a new VM, or cloning an existing VM. Vm
         /// object is always NULL!
         /// </summary>
         Create,
         /// <summary>
         /// Cloning a VM is a special case of create.  This distinction
         /// avoids creating yet another editor mode to manage the overlap
         /// of clone deploying and cloning a VM.
         /// </summary>
         CloneDeploy
      };
      public EditorMode Mode {
         get { return mEditorMode; }
      }
      private OPSDRSRulesPage mSdrsRulesPage = null;
      private List<Vmomi.StoragePod> mVMStoragePods;
      private PodEditorManager mPodEditorsManager;

      private Vmomi.Vm.GuestOsDescriptor mGOS;
      private Vmomi.Vm.GuestOsDescriptor.GuestOsFamily mGOSFamily;
      /// <summary>
      /// Each read runs LookupGOS. That needs mSpec and mOptions to be set, and it can show a
      /// warning dialog if the spec's guest id is not among the option's descriptors.
      /// </summary>
      public Vmomi.Vm.GuestOsDescriptor GOSDescriptor {
         get { LookupGOS(); return mGOS;
         }
      }
      /// <summary>
      /// Goes through LookupGOS like GOSDescriptor. If no descriptor is found, the family keeps
      /// whatever value it already held.
      /// </summary>
      public Vmomi.Vm.GuestOsDescriptor.GuestOsFamily GOSFamily {
         get {
            LookupGOS(); return mGOSFamily;
         }
      }
      
      #region Profiles

      private bool mStartWithProfilesTab;
      /// <summary>
      /// Write-only. The stored flag is only read by code that decides which tab to open first.
      /// </summary>
      public bool StartWithProfilesTab { set { mStartWithProfilesTab = value; } }

      #endregion

      private VmomiSupport.Service mService;
      public VmomiSupport.Service VIService {
         get { return mService; }
         // In a single-host inventory the profiles tab is hidden and taken out of the tab control.
         // Setting a later service that is multi-host, or setting null, does not put the tab back.
         set
         {
            mService = value;
            if (value != null && value.Inventory.IsSingleHost)
            {
               //Profile support must be hidden if editing VM on a host
               tabProfiles.Visible = false;
               tabs.Controls.Remove(tabProfiles);
            }
         }
      }

      #region accessors

      public SizeF ScalingSize { get { return mScalingSize; } }

      /// <summary>
      /// Each of these static helpers casts the opaque token to DeviceTagObject. Passing any other
      /// object throws InvalidCastException, and passing null throws NullReferenceException when a
      /// field is read.
      /// </summary>
      public static HardwareRemoveType RemoveTypeOf(object token) {
         DeviceTagObject to = (DeviceTagObject)token;
         return to.page.RemoveType;
      }
      /// <summary>
      /// True only when the tag's operation is Replacement. Added and Edited are tested by the two
      /// helpers below.
      /// </summary>
      public static bool IsDeviceReplacement(object token) {
         DeviceTagObject to = (DeviceTagObject)token;
         return to.op == DeviceOp.Replacement;
      }
      public static bool IsDeviceAdded(object token) {
         DeviceTagObject to = (DeviceTagObject)token;
         return to.op == DeviceOp.Added;
      }
      public static bool IsDeviceEdited(object token) {
         DeviceTagObject to = (DeviceTagObject)token;
         return to.op == DeviceOp.Edited;
      }
      /// <summary>
      /// Retrieve the Config.Device spec this hardware object is built upon
      /// </summary>
      public static Vmomi.Vm.Device.VirtualDeviceSpec GetUnderlyingSpec(object token) {
         DeviceTagObject to = (DeviceTagObject)token;
         return to.owner;
      }
      /// <summary>
      /// Returns the device as it was before editing, as held in the tag's original field.
      /// </summary>
      public static Vmomi.Vm.Device.VirtualDevice GetOriginalDevice(object token) {
         DeviceTagObject to = (DeviceTagObject)token;
         return to.original;
      }

      protected Vmomi.VirtualMachine mVM;
      /// <summary>
      /// VirtualMachine object being edited, NULL when creating a new VM
      /// </summary>
      public Vmomi.VirtualMachine VM {
         get { return mVM; }
      }

      private Vmomi.Datastore mVmxDatastore;
      /// <summary>
      /// Datastore where the vm is stored or where it's being created
      /// </summary>
      public Vmomi.Datastore VmxDatastore {
         get { return mVmxDatastore; }
      }
      protected Vmomi.VirtualMachine mOriginalVm;

      protected System.Collections.ICollection mClientConnections;
      /// <summary>
      /// Routines need to be able to make RPCs on the VM at times
      /// </summary>
      public System.Collections.ICollection ClientConnections {
         get { return mClientConnections; }
      }
      /// <summary>
      /// Current power state of the VM being edited, always PoweredOff when creating a new VM
      /// </summary>
      protected Vmomi.VirtualMachine.PowerState mVMPowerState;
      public Vmomi.VirtualMachine.PowerState VMPowerState {
         get { return mVMPowerState; }
      }
      /// <summary> 
      /// True if the Tools CD is mounted
      /// </summary>
      protected bool mToolsInstalling;
      public bool ToolsInstallInProgress {
         get { return mToolsInstalling; }
      }
      /// <summary>
      /// Current DeviceRuntimInfo
      /// </summary>
      protected Vmomi.Vm.DeviceRuntimeInfoArray mVMDeviceRuntimeInfo;
      public Vmomi.Vm.DeviceRuntimeInfoArray VMDeviceRuntimeInfo {
         get { return mVMDeviceRuntimeInfo; }
      }
      /// <summary>
      /// ConfigInfo from inventory, not given when creating new VM
      /// </summary>
      protected Vmomi.Vm.ConfigInfo mOrigConfig;
      public Vmomi.Vm.ConfigInfo OrigConfig {
         get { return mOrigConfig; }
      }
      protected Vmomi.Vm.ConfigSpec mOrigSpec;
      protected Vmomi.Vm.CloneSpec mCloneSpec;
      /// <summary>
      /// Original spec which ConfigEditor used to construct
      /// </summary>
      public Vmomi.Vm.ConfigSpec OrigSpec {
         get { return mOrigSpec; }
      }
      protected DiskFileLocatorArray mDiskFileLocatorsArray;
      public DiskFileLocatorArray DiskFileLocators {
         get { return mDiskFileLocatorsArray; }
      }
      /// <summary>
      /// Valid set of options determined by QueryConfigOption()
      /// </summary>
      protected Vmomi.Vm.ConfigOption mOptions;
      public Vmomi.Vm.ConfigOption Options {
         get { return mOptions; }
      }
      /// <summary>
      /// Target details, e.g. device limits on current IO controllers
      /// </summary>
      protected Vmomi.Vm.ConfigTarget mConfigTarget;
      public Vmomi.Vm.ConfigTarget Target {
         get { return mConfigTarget; }
      }
      /// <summary>
      /// Target host's capabilities
      /// </summary>
      protected Vmomi.Host.Capability mHostCapability;
      public Vmomi.Host.Capability HostCapability {
         get { return mHostCapability; }
      }
      /// <summary>
      /// DatastoreBrowser, which allows browse operations and obtaining supported vol formats
      /// </summary>
      protected Vmomi.Host.DatastoreBrowser mDSBrowser;
      public Vmomi.Host.DatastoreBrowser DSBrowser {
         get { return mDSBrowser; }
      }
      /// <summary>
      /// EnvironmentBrowser
      /// </summary>
      private Vmomi.EnvironmentBrowser mEnvironmentBrowser;
      public Vmomi.EnvironmentBrowser EnvBrowser {
         get { return mEnvironmentBrowser; }
      }
      /// <summary>
      /// Reservation aware Memory resource information from our current resource pool, or the root resource pool
      /// </summary>
      protected Vmomi.ResourcePool.ResourceUsage mMemUsage;
      public Vmomi.ResourcePool.ResourceUsage MemoryResUsage {
         get { return mMemUsage; }
      }
      /// <summary>
      /// Reservation aware CPU resource information
      /// </summary>
      protected Vmomi.ResourcePool.ResourceUsage mCPUUsage;
      public Vmomi.ResourcePool.ResourceUsage CPUResUsage {
         get { return mCPUUsage; }
      }
      protected Vmomi.Vm.ConfigSpec mSpec;
      public Vmomi.Vm.ConfigSpec OutSpec {
         get { return mSpec; }
      }
      protected Vmomi.Host.CpuIdInfoArray mCPUID;
      public Vmomi.Host.CpuIdInfoArray CPUID {
         get { return mCPUID; }
         // Unlike most accessors here, CPUID can be replaced from outside after construction.
         set {
            mCPUID = value;
         }
      }

      private PropertiesChanged mPropertiesChangedEvent;
      /// <summary>
      /// Custom accessors wrap the private delegate so that the setters below can invoke it
      /// directly after a null check.
      /// </summary>
      public event PropertiesChanged PropertiesChangedEvent {
         add {
            mPropertiesChangedEvent += value;
         }
         remove {
            mPropertiesChangedEvent -= value;
         }
      }
      /// <summary>
      /// Store the original VAppProperties
      /// </summary>
      protected Vmomi.VApp.PropertyInfoArray mOrigProperties;
      /// <summary>
      /// Allows the Properties page to give us back a collection of properties
      /// in its UI object.
      /// </summary>
      protected Vmomi.VApp.PropertyInfoArray mEditedProperties;
      public Vmomi.VApp.PropertyInfoArray VAppProperties {
         get { return mEditedProperties; }
         // Raises PropertiesChangedEvent on every assignment, even when the same array is assigned
         // again, and passes the new value to the handlers.
         set {
            mEditedProperties = value;
            if (mPropertiesChangedEvent != null) {
               mPropertiesChangedEvent(value);
            }
         }
      }
      /// <summary>
      /// True if the VM has network properties, defined locally or in a parent vApp
      /// </summary>
      protected bool mHasParentNetworkProperties;
      /// <summary>
      /// A parent-level network property decides the answer at once. Otherwise it scans the edited
      /// properties, so a null mEditedProperties yields false.
      /// </summary>
      public bool HasNetworkProperties() {
         if (mHasParentNetworkProperties) {
            return true;
         } else {
            if (null != mEditedProperties) {
               foreach (Vmomi.VApp.PropertyInfo pi in mEditedProperties) {
                  if (VpxClient.Voe.VAppTools.IsNetworkProperty(pi)) {
                     return true;
                  }
               }
            }
            return false;
         }
      }

      private IpAssignmentPolicyChanged mIpAssignmentPolicyChangedEvent;
      public event IpAssignmentPolicyChanged IpAssignmentPolicyChangedEvent {
         add {
            mIpAssignmentPolicyChangedEvent += value;
         }
         remove {
            mIpAssignmentPolicyChangedEvent -= value;
         }
      }
      /// <summary>
      /// Reading this property has a side effect: it creates an empty IPAssignmentInfo on
      /// OutSpec.VAppConfig when none exists. VAppConfig itself must already be non-null, which is
      /// only asserted.
      /// </summary>
      public string IpAssignmentPolicy {
         get {
            VpxDebug.Assert(null != OutSpec.VAppConfig);
            if (null == OutSpec.VAppConfig.IpAssignment) {
               OutSpec.VAppConfig.IpAssignment = new Vmomi.VApp.IPAssignmentInfo();
            }
            return OutSpec.VAppConfig.IpAssignment.IpAllocationPolicy_;
         }
         set {
            VpxDebug.Assert(null != OutSpec.VAppConfig);
            if (null == OutSpec.VAppConfig.IpAssignment) {
               OutSpec.VAppConfig.IpAssignment = new Vmomi.VApp.IPAssignmentInfo();
            }
            // String != compares values here, so assigning the current policy again does nothing
            // and raises no event. For example, changing from one policy name to a different one
            // stores the new name and notifies the handlers once.
            if (OutSpec.VAppConfig.IpAssignment.IpAllocationPolicy_ != value) {
               OutSpec.VAppConfig.IpAssignment.IpAllocationPolicy_ = value;
               if (mIpAssignmentPolicyChangedEvent != null) {
                  mIpAssignmentPolicyChangedEvent(value);
               }
            }
         }
      }
      private SupportedAssignmentChanged mSupportedAssignmentChangedEvent;
      public event SupportedAssignmentChanged SupportedAssignmentChangedEvent {
         add {
            mSupportedAssignmentChangedEvent += value;
         }
         remove {
            mSupportedAssignmentChangedEvent -= value;
         }
      }
      /// <summary>
      /// Like the policy getter, this creates IpAssignment on first read. Callers can therefore get
      /// back a null scheme array inside a newly created info object.
      /// </summary>
      public StringArray SupportedIPAssignmentSchemes {
         get {
            VpxDebug.Assert(null != OutSpec.VAppConfig);
            if (null == OutSpec.VAppConfig.IpAssignment) {
               OutSpec.VAppConfig.IpAssignment = new Vmomi.VApp.IPAssignmentInfo();
            }
            return OutSpec.VAppConfig.IpAssignment.SupportedAllocationScheme;
         }
         private set {
            VpxDebug.Assert(null != OutSpec.VAppConfig);
            if (null == OutSpec.VAppConfig.IpAssignment) {
               OutSpec.VAppConfig.IpAssignment = new Vmomi.VApp.IPAssignmentInfo();
            }
            // The casts to object make this a reference comparison. A different array with equal
            // contents is still stored. Unlike the policy setter, no event is raised.
            if ((object)OutSpec.VAppConfig.IpAssignment.SupportedAllocationScheme != (object)value) {
               OutSpec.VAppConfig.IpAssignment.SupportedAllocationScheme = value;
            }
         }
      }
      /// <summary>
      /// Follows the same lazy-create and reference-comparison pattern as
      /// SupportedIPAssignmentSchemes, but for the supported IP protocols.
      /// </summary>
      public StringArray SupportedIpProtocols {
         get {
            VpxDebug.Assert(null != OutSpec.VAppConfig);
            if (null == OutSpec.VAppConfig.IpAssignment) {
               OutSpec.VAppConfig.IpAssignment = new Vmomi.VApp.IPAssignmentInfo();
            }
            return OutSpec.VAppConfig.IpAssignment.SupportedIpProtocol;
         }
         private set {
            VpxDebug.Assert(null != OutSpec.VAppConfig);
            if (null == OutSpec.VAppConfig.IpAssignment) {
               OutSpec.VAppConfig.IpAssignment = new Vmomi.VApp.IPAssignmentInfo();
            }
            if ((object)OutSpec.VAppConfig.IpAssignment.SupportedIpProtocol != (object)value) {
               OutSpec.VAppConfig.IpAssignment.SupportedIpProtocol = value;
            }
         }
      }
      protected ConfigLimitChecker mLimitChecker;
      public ConfigLimitChecker LimitChecker {
         get { return mLimitChecker; }
      }
      protected PrivilegeHelper mPrivileges;
      public PrivilegeHelper Privileges {
         get { return mPrivileges; }
      }
      /// <summary>
      /// Both bus managers are null until FinishConstruction runs.
      /// </summary>
      public BusNodeManager mBmgrSCSI;
      public BusNodeManager mBmgrIDE;
      /// <summary>
      /// Storage Placement recommendations resulting from creating a new Storage Pod
      /// </summary>
      protected Vmomi.Cluster.RecommendationArray mOutStorageRecommendations;
      public Vmomi.Cluster.RecommendationArray OutStorageRecommendations {
         get { return mOutStorageRecommendations; }
         set { mOutStorageRecommendations = value; }
      }
      /// <summary>
      /// The selected folder in Folder picker
      /// </summary>
      protected Vmomi.Folder mOutFolder;
      public Vmomi.Folder OutFolder {
         get { return mOutFolder; }
         set { mOutFolder = value; }
      }
      /// <summary>
      /// The selected resource pool in ResourcePool picker
      /// </summary>
      protected Vmomi.ResourcePool mOutResPool;
      public Vmomi.ResourcePool OutResPool {
         get { return mOutResPool; }
         set { mOutResPool = value; }
      }
      /// <summary>
      /// The host selected in the ComputeResource picker
      /// </summary>
      protected Vmomi.HostSystem mOutHostSystem;
      public Vmomi.HostSystem OutHostSystem {
         get { return mOutHostSystem; }
         set { mOutHostSystem = value; }
      }
      /// <summary>
      /// The StoragePod selected in Datastore picker
      /// </summary>
      protected StorageSummaryInfo mOutStoragePod;
      public StorageSummaryInfo OutStoragePod {
         get { return mOutStoragePod; }
         set { mOutStoragePod = value; }
      }
      /// <summary>
      /// The datastore selected in Datastore picker
      /// </summary>
      protected StorageSummaryInfo mOutDatastore;
      public StorageSummaryInfo OutDatastore {
         get { return mOutDatastore; }
         set { mOutDatastore = value; }
      }
      /// <summary>
      /// (Only set in CloneDeploy or Create modes) The target name as specified by the user
      /// </summary>
      protected string mTargetName;
      public string OutTargetName {
         get { return mTargetName; }
      }
      // Whether the selected host is managed by a VC, determined once from the
      // host's summary in the inventory.
      protected bool? mIsOutHostSystemManagedByVC = null;
      /// <summary>
      /// Returns null while no host is selected. On the first read that finds a host, it computes
      /// and caches whether that host's summary names a management server IP. Later reads return
      /// the cached value without checking which host is current.
      /// </summary>
      public bool? IsOutHostSystemManagedByVC {
         get {
            Vmomi.HostSystem outHostSys = this.OutHostSystem;
            if (outHostSys == null)
               return null;
            if (!mIsOutHostSystemManagedByVC.HasValue) {
               var host = (HostSystemNode)outHostSys.Service.Inventory.GetNode(outHostSys);
               // The summary from the inventory node is preferred. Only when that is null is the
               // summary fetched from the host object.
               var hostSummary = host.Summary != null ? host.Summary : outHostSys.GetSummary();
               // A null or empty ManagementServerIp counts as not managed. Any non-empty value
               // counts as managed.
               mIsOutHostSystemManagedByVC = !string.IsNullOrEmpty(hostSummary.ManagementServerIp);
            }
            return mIsOutHostSystemManagedByVC;
         }
      }

      private DeviceTagObject mCurrentSelectedPage;
      private GenericPage mCurrentOptionPage;
      private GenericPage mCurrentResourcePage;
      private GenericPage mCurrentProfilesPage;

      /// <summary>
      /// Configured to show all devices (even ineligible ones) or simple hardware
      /// UI mode. This is stored for layout purposes.
      /// </summary>
      protected bool mShowAllMode;

      protected HPMemory mPageMemory;
      protected DeviceTagObject mDtoMemory;

      protected HPVirtualCPU mPageCPU;
      protected DeviceTagObject mDtoCPU;

      protected HPRemoved mPageRemoved;
      #region swapfile
      private SwapfileLocationFacade mSwapfileLocationFacade;
      #endregion
      #region Network/DVS support

      private List<Vmomi.Dvs.DistributedVirtualPortgroupInfo> mAssignableDvsPortGroupInfo;
      /// <summary>
      /// Built lazily from the config target's distributed port groups and sorted once. The cached
      /// list is then returned on every later read, even if Target changes.
      /// </summary>
      public List<Vmomi.Dvs.DistributedVirtualPortgroupInfo> AssignableDvsPortGroupInfo {
         get {
            if (mAssignableDvsPortGroupInfo != null) {
               return mAssignableDvsPortGroupInfo;
            }
            mAssignableDvsPortGroupInfo = NWzUtilities.Network.GetAssignablePortGroups(Target.DistributedVirtualPortgroup);
            mAssignableDvsPortGroupInfo.Sort(VpxClient.DVS.Util.PortgroupInfoComparer);
            return mAssignableDvsPortGroupInfo;
         }
      }
      #endregion

      #endregion

      #region SDRS rules
      private bool mEditSDRSRulesOnly;
      private bool mIsSdrsDisabledPerVm;
      #endregion

      protected List<int> mSCSIKeys;
      protected List<int> mIDEKeys;

      public DatastoreBrowserUserInterface mDatastoreBrowserUI;

      #region Construction
      /// <summary>
      /// Parameterless construction only builds the form, sets the tab tooltips and records the
      /// scaling ratio. The mode constructors chain to it before filling in any state.
      /// </summary>
      public ConfigEditor() {
         InitializeComponent();


         // Update tab tooltips.
         tabResources.ToolTipText = VpxClient.Common.Localization.Resource.GetString("VMConfig.ConfigEditor.ResourceAllocations");

         tabHardware.ToolTipText = VpxClient.Common.Localization.Resource.GetString("VMConfig.ConfigEditor.NonHardwareConfiguration");
         tabOptions.ToolTipText = VpxClient.Common.Localization.Resource.GetString("VMConfig.ConfigEditor.VirtualHardwareConfiguration");
         tabProfiles.ToolTipText = VpxClient.Common.Localization.Resource.GetString("VMConfig.ConfigEditor.ProfilesConfiguration");

         // The scaling ratio is AutoScaleBaseSize divided by AutoScaleDimensions on each axis. For
         // example, a base width of 5 against a dimension width of 6 gives 0.833.
         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);

         // Remember mapping for resizing.
         mScalingSize = new SizeF(AutoScaleBaseSize.Width / AutoScaleDimensions.Width,
                                  AutoScaleBaseSize.Height / AutoScaleDimensions.Height);

         // Subscribed once here, so every mode constructor gets the tab-deselection handling.
         tabs.Deselected += OnTabDeselected;
      }

      /// <summary>
      /// Edit mode. Every piece of environment data comes from the VM itself, and a missing config,
      /// environment browser, target, option, datastore browser or capability aborts construction
      /// with a StartupException naming the missing part.
      /// </summary>
      public ConfigEditor(
         Vmomi.VirtualMachine vm,
         System.Collections.ICollection clientConnections)
         : this() {
         VpxDebug.Assert(null != vm, "ConfigEditor no longer supports 'demo mode' with a null VM");
         mEditorMode = EditorMode.Edit;
         mVM = vm;
         DatastoreArray dsAry = mVM.GetDatastore();
         mVMStoragePods = new List<Vmomi.StoragePod>();
         // Collects the distinct storage pods that contain any of the VM's datastores. A datastore
         // whose parent is not a pod is skipped, and a pod is added only once even if several of
         // its datastores are used.
         foreach (Vmomi.Datastore ds in dsAry) {
            var parent = vm.Service.Inventory.GetParent(ds);
            Vmomi.StoragePod pod = parent as Vmomi.StoragePod;
            if (pod != null && !mVMStoragePods.Contains(pod)) {
               mVMStoragePods.Add(pod);
            }
         }
         // In a single-host inventory the VM's own host becomes the output host, because there is
         // no other host to choose.
         if (mVM.Service.Inventory.IsSingleHost) {
            mOutHostSystem = mVM.Service.Inventory.HostFor[vm];
         }
         Vmomi.Vm.RuntimeInfo vmRuntimeInfo = mVM.GetRuntime();
         if (null != vmRuntimeInfo) {
            mVMPowerState = vmRuntimeInfo.PowerState;
            // A mounted tools installer only produces a warning and sets mToolsInstalling. Editing
            // still continues.
            if (vmRuntimeInfo.ToolsInstallerMounted) {
               VpxClientCommon.Util.Dialogs.ShowWarning(
                  VpxClient.Common.Localization.Resource.GetString("CfgEdit.ToolsInstalling.Text"),
                  VpxClient.Common.Localization.Resource.GetString("CfgEdit.StartupWarning.Caption"),
                  MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
               mToolsInstalling = true;
            }
            mVMDeviceRuntimeInfo = vmRuntimeInfo.Device;
         }
         // The form's caption is used as a format string, and the VM name fills its first
         // placeholder.
         this.Text = string.Format(this.Text, mVM.Service.Inventory.GetName(vm));

         mClientConnections = clientConnections;
         mOrigConfig = vm.GetConfig();

         if (null == mOrigConfig) {
            throw new StartupException(StartupProblems.NullConfig);
         }
         // The target, option, datastore browser and capabilities are all queried from this
         // environment browser, so it must be checked before any of them.
         mEnvironmentBrowser = vm.GetEnvironmentBrowser();
         if (null == mEnvironmentBrowser) {
            throw new StartupException(StartupProblems.NullEB);
         }
         mConfigTarget = mEnvironmentBrowser.QueryConfigTarget(null);
         if (null == mConfigTarget) {
            throw new StartupException(StartupProblems.NullTarget);
         }
         mOptions = mEnvironmentBrowser.QueryConfigOption(null, null);
         if (null == mOptions) {
            throw new StartupException(StartupProblems.NullOption);
         }
         mDSBrowser = mEnvironmentBrowser.GetDatastoreBrowser();
         if (null == mDSBrowser) {
            throw new StartupException(StartupProblems.NullDSB);
         }
         mDatastoreBrowserUI = new DatastoreBrowserUserInterface(
            vm.Service as VcService,
            Target.Datastore,
            mDSBrowser);

         mHostCapability = mEnvironmentBrowser.QueryTargetCapabilities(null);
         if (null == mHostCapability) {
            throw new StartupException(StartupProblems.NullCapabilities);
         }
         // A null resource pool only fails the debug assertion. Memory and CPU usage then stay
         // null.
         VpxDebug.Assert(null != mConfigTarget.ResourcePool, "ConfigTarget.ResourcePool is null");
         if (null != mConfigTarget.ResourcePool) {
            mMemUsage = mConfigTarget.ResourcePool.Memory;
            mCPUUsage = mConfigTarget.ResourcePool.Cpu;
         }
         mPrivileges = new PrivilegeHelper(vm, mConfigTarget);
         // The limit checker receives this form and is created before ConstructSpec, so spec
         // construction can already consult it.
         mLimitChecker = new ConfigLimitChecker(this);

         // The order of these steps matters. The spec is built from the original config, then
         // amended, and only then are the special pages created from it.
         ConstructSpec(mOrigConfig);
         AmendSpec();
         CreateSpecialPages(); //populate some special objects

         EvteTo.CustomControls.ListViewEx unused = new EvteTo.CustomControls.ListViewEx();
         BuildColumnImages();

         mHasParentNetworkProperties = VpxClient.Voe.VAppTools.HasParentNetworkProperties(vm);

         string version;
         string compatibleHosts;
         // The version text goes into the gray label, and the list of compatible hosts becomes
         // that label's tooltip.
         ConfigHelpers.DescribeVMVersion(mOptions, out version, out compatibleHosts);
         string msgFormat = VpxClient.Common.Localization.Resource.GetString("CfgEdit.VMVersion.Format");
         string msg = string.Format(msgFormat, version);
         mTextGray.Text = msg;
         mToolTipper.SetToolTip(mTextGray, compatibleHosts);

         // Looks up the datastore holding the .vmx file by matching the VM path name against the
         // VM's datastores.
         mVmxDatastore = FindVmxDatastore(mOrigConfig.Files.VmPathName, dsAry);
      }

      /// <summary>
      /// Create mode. All environment data is supplied by the caller instead of being queried. The
      /// pool must be non-null, because its service, parent and runtime are read directly.
      /// </summary>
      public ConfigEditor(
         Vmomi.Vm.ConfigSpec spec,
         Vmomi.ResourcePool pool,
         Vmomi.EnvironmentBrowser eb,
         Vmomi.Vm.ConfigOption option,
         Vmomi.Vm.ConfigTarget target,
         Vmomi.Host.DatastoreBrowser dsb,
         Vmomi.Host.Capability hcap,
         PrivilegeHelper priv,
         bool clusterHasHost)
         : this() {
         // No VM object exists in this mode, so mVM stays null and the power state keeps its
         // default value.
         mEditorMode = EditorMode.Create;
         mOrigSpec = spec;
         mEnvironmentBrowser = eb;
         mOptions = option;
         mConfigTarget = target;
         mDSBrowser = dsb;
         mHostCapability = hcap;
         mDatastoreBrowserUI = new DatastoreBrowserUserInterface(
            pool.Service as VcService,
            target.Datastore,
            mDSBrowser);
         mPrivileges = priv;
         mLimitChecker = new ConfigLimitChecker(this);
         // Support CreateVM_Task in nested DRS resource pool without actually creating VM (via host)
         // Also Deploy OVF in nested DRS resource pool without actually creating a VM (via host)
         // Since we're operating in a DRS cluster and there are NO hosts, we're likely in this situation. However, 
         // we also need to make sure we do not lock out the user from customizing nested DRS resource pool 
         // when all hosts in that cluster are disconnected.
         if (pool.GetParent() is ClusterComputeResource && !clusterHasHost) {
            mDatastoreBrowserUI.BrowsingDRSVM = true;
         }

         // Resource usage comes from the target pool's runtime info, and that pool also becomes
         // the output resource pool.
         Vmomi.ResourcePool.RuntimeInfo ri = pool.GetRuntime();
         mMemUsage = ri.Memory;
         mCPUUsage = ri.Cpu;
         mOutResPool = pool;
         this.Text = string.Format(this.Text, spec.Name);
         // Unlike edit mode, the spec is built from the caller's ConfigSpec rather than from a
         // ConfigInfo. The same amend-then-create-pages sequence follows.
         ConstructSpec(spec);
         AmendSpec();
         CreateSpecialPages(); //populate some special objects
         EvteTo.CustomControls.ListViewEx unused = new EvteTo.CustomControls.ListViewEx();
         BuildColumnImages();
         mTextGray.Text = string.Empty;
      }
      /// <summary>
      /// CloneDeploy mode. The spec is built from the source VM's ConfigInfo, while the title and
      /// final name come from the clone spec.
      /// </summary>
      public ConfigEditor(
         Vmomi.Vm.CloneSpec spec,
         Vmomi.Vm.ConfigInfo info, //from original vm being cloned
         Vmomi.ResourcePool pool, //may be null if unchanged
         DiskFileLocatorArray diskLocators,
         string newVmName,
         Vmomi.VirtualMachine originalVm,
         Vmomi.EnvironmentBrowser eb,
         Vmomi.Vm.ConfigOption option,
         Vmomi.Vm.ConfigTarget target,
         Vmomi.Host.DatastoreBrowser dsb,
         Vmomi.Host.Capability hcap,
         PrivilegeHelper priv,
         bool editSDRSrulesonly)
         : this() {
         mEditorMode = EditorMode.CloneDeploy;
         mEditSDRSRulesOnly = editSDRSrulesonly;

         this.Text = string.Format(this.Text, spec.Config.Name);
         mCloneSpec = spec;
         mDiskFileLocatorsArray = diskLocators;
         mOriginalVm = originalVm;
         mTargetName = newVmName;
         mOrigConfig = info;
         mEnvironmentBrowser = eb;
         mOptions = option;
         mConfigTarget = target;
         mHostCapability = hcap;
         mDSBrowser = dsb;
         // The datastore browser's service is used here, so dsb must be non-null.
         mDatastoreBrowserUI = new DatastoreBrowserUserInterface(
            mDSBrowser.Service as VcService,
            target.Datastore,
            mDSBrowser);
         mPrivileges = priv;
         mLimitChecker = new ConfigLimitChecker(this);

         // When no pool is given, memory usage, CPU usage and the output pool all stay null.
         if (null != pool) {
            Vmomi.ResourcePool.RuntimeInfo ri = pool.GetRuntime();
            mMemUsage = ri.Memory;
            mCPUUsage = ri.Cpu;
            mOutResPool = pool;
         }

         ConstructSpec(mOrigConfig);
         AmendSpec();
         // This runs after AmendSpec so that the clone spec's name replaces the name copied from
         // the source VM's config.
         OutSpec.Name = spec.Config.Name;
         CreateSpecialPages(); //populate some special objects
         EvteTo.CustomControls.ListViewEx unused = new EvteTo.CustomControls.ListViewEx();
         BuildColumnImages();
         mTextGray.Text = string.Empty;
      }

      /// <summary>
      /// Performs all construction and initialization once the ConfigSpec has been created
      /// </summary>
      protected void FinishConstruction() {
         // Any power state other than poweredOff, suspended included, counts as powered on for the
         // bus managers. FinishConstruction must run after mSpec and mLimitChecker exist.
         bool vmIsPoweredOn = (mVMPowerState != Vmomi.VirtualMachine.PowerState.poweredOff);
         mBmgrSCSI = new BusNodeManager(
            mSpec,
            mLimitChecker.MaximumSCSIControllers,
            new BusNodeManager.MakeControllerDelegate(MakeController),
            vmIsPoweredOn);
         // The IDE manager gets 0 as its controller limit, while the SCSI manager is capped by the
         // limit checker's maximum.
         mBmgrIDE = new BusNodeManager(
            mSpec,
            0, //never any restrictions on IDE
            new BusNodeManager.MakeControllerDelegate(MakeController),
            vmIsPoweredOn);
      }
      #endregion

      #region Looking up GOS
      /// <summary>
      /// Returns the first descriptor whose Id equals the key, compared case-insensitively. It
      /// returns null when none matches. When trace is true, each candidate checked is logged.
      /// </summary>
      private Vmomi.Vm.GuestOsDescriptor _FindGOS(string key, bool trace) {
         foreach (Vmomi.Vm.GuestOsDescriptor gosd in mOptions.GuestOSDescriptor) {
            if (0 == string.Compare(gosd.Id, key, true)) {
               if (trace) {
                  Log.Trace("...found '" + gosd.Id + "', match (early returning)");
               }
               return gosd;
            } else if (trace) {
               Log.Trace("...found '" + gosd.Id + "', not a match");
            }
         }
         return null;
      }
      /// <summary>
      /// mSpec and mOptions must both be set before this is called. A lookup happens when no
      /// descriptor is cached yet, or when the cached Id differs from the spec's guest id and no
      /// warning has been shown so far.
      /// </summary>
      protected void LookupGOS() {
         VpxDebug.Assert(null != mSpec && null != mOptions, "Hey! LookupGOS() called before full initialization!");
         // Example: if the guest id "foo" is missing, the warning is shown, the flag is set and
         // "otherGuest" is cached. On the next call the Id "otherGuest" differs from "foo", but
         // the flag blocks a repeat lookup, so the cached fallback is kept.
         if (null == mGOS || (0 != string.Compare(mGOS.Id, mSpec.GuestId, true) && !sAlreadyComplainedAboutGOS)) {
            Log.Trace("ConfigEditor.LookupGOS looking up guest id '" + mSpec.GuestId + "':");
            mGOS = _FindGOS(mSpec.GuestId, true);
            if (null != mGOS) {
               mGOSFamily = ConfigHelpers.FamilyFromString(mGOS.Family);
            }
            if (null == mGOS) {
               Log.Trace("... '" + mSpec.GuestId + "' NOT FOUND. Trying 'otherGuest'.");
               string minvc = VpxClient.Common.Localization.Resource.GetString("CfgEdit.Startup.BadGOS");
               string msg = string.Format(minvc, mSpec.GuestId);
               VpxClientCommon.Util.Dialogs.ShowWarning(msg, VpxClient.Common.Localization.Resource.GetString("CfgEdit.StartupWarning.Caption"));
               // The flag is set before the fallback lookup, so the warning dialog appears at most
               // once while it stays set.
               sAlreadyComplainedAboutGOS = true;
               // Falls back to the "otherGuest" descriptor without tracing each candidate. If that
               // is also missing, mGOS stays null and callers receive null.
               mGOS = _FindGOS("otherGuest", false);
               if (null == mGOS) {
                  Log.Trace("... 'otherGuest' NOT FOUND either. ConfigEditor crash likely imminent.");
               } else {
                  // The family is set here for the fallback descriptor. A direct match sets
                  // mGOSFamily right after the lookup.
                  mGOSFamily = ConfigHelpers.FamilyFromString(mGOS.Family);
               }
            }
         } else {
            // This branch is also reached when the guest id has changed after a warning was shown,
            // so the cached descriptor may not match mSpec.GuestId.
            Log.Trace("ConfigEditor.LookupGOS, guest id '" + mSpec.GuestId + "' already loaded");
         }
      }
      #endregion
   }
}
