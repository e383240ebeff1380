/*
 * Builds the virtual disk device and its backing description for a VM, using the disk options the
 * server offers and the choices a user makes through switch objects. Initialize reads the disk
 * device options from VirtualContext, keeps the SCSI option when both SCSI and IDE are offered,
 * extracts the backing options, and seeds the switches, the capacity and the datastore list;
 * BuildDevice and BuildBackingInfo read the fields it fills, so it has to run first. The
 * CreateDiskOption choice, held in mBackingOptionSwitch, decides which backing is built: a new
 * flat or sparse file, an existing file, or a raw LUN mapping. Assigning StorageInfo raises
 * StorageChanged, then recomputes the capacity limits and raises CapacityLimitsChanged, and then
 * resets the thin and eager-zero switches.
 */
namespace VpxClient.VMConfig.HWzInternals.HardDisk {
    using System;
    using System.Collections;
    using QuabeVia;
    using QuabeVia.Utils;
    using VpxClient.Common;
    using VpxClient.Common.ControlBinding;
    using VpxClient.Common.Localization;
    using VimUtil = QuabeVia.Utils;
    using Vmomi;
    using static Vmomi.Host.DatastoreBrowser;
    using Sps.Profile;
    using VmomiSupport;
    using Vmomi.Vm;
    using Vmomi.Vm.Device;

    /// <summary>
    /// Derives from BusDeviceBuilder and overrides BuildDevice, BuildBackingInfo and
    /// BuildConnectInfo. All state lives in the fields below, filled by Initialize and then by the
    /// UI through the properties and switches.
    /// </summary>
    public class VirtualDiskBuilder : BusDeviceBuilder {
        /// <summary>
        /// The option Initialize settles on. It is the last matching entry in the option
        /// collection, or the SCSI option when both SCSI and IDE are found. ComputeCapacityLimits,
        /// the backing option lookups and BuildConnectInfo all read it.
        /// </summary>
        private VirtualDiskOption mVirtualDiskOption;
        /// <summary>
        /// Initialize sets this and the IDE field back to null before scanning, so an earlier run's
        /// options do not linger.
        /// </summary>
        private VirtualDiskOption mVirtualDiskOptionOnSCSI;
        private VirtualDiskOption mVirtualDiskOptionOnIDE;
        /// <summary>
        /// Each backing option field stays null when the chosen disk option does not offer that
        /// backing type, and later code treats null as "not offered".
        /// </summary>
        private VirtualDiskOption.FlatVer1BackingOption mFlatVer1BackingOption;
        private VirtualDiskOption.FlatVer2BackingOption mFlatVer2BackingOption;
        private VirtualDiskOption.SparseVer1BackingOption mSparseVer1BackingOption;
        private VirtualDiskOption.SparseVer2BackingOption mSparseVer2BackingOption;
        private VirtualDiskOption.RawDiskMappingVer1BackingOption
                                      mRawDiskMappingVer1BackingOption;
        private VirtualDiskOption.RawDiskVer2BackingOption mRawDiskVer2BackingOption;

        /// <summary>
        /// Storage that holds the VM's configuration. IsNFS falls back to it when no storage has
        /// been chosen, and Initialize uses it to enable thin provisioning.
        /// </summary>
        private StorageSummaryInfo mVmxStorage;
        /// <summary>
        /// Backing info types the disk option allows. Initialize appends them in the order flat v1,
        /// flat v2, sparse v1, sparse v2, raw mapping v1, raw v2.
        /// </summary>
        private TypeArray mDiskTypeArray = new TypeArray();

        // set in UI and passed to Virtual Disk Device Builder
        private IEnumImpl mBackingOptionSwitch = new IEnumImpl((int) CreateDiskOptions.None);

        /// <summary>
        /// Capacity starts at DEFAULT_CAP_BYTES. Initialize replaces it with the guest OS
        /// recommendation, and assigning VmDiskInfo replaces it again.
        /// </summary>
        private long mCapacityInBytes = DEFAULT_CAP_BYTES;
        private long mMinCapacity = DEFAULT_MIN_CAP;
        private long mMaxCapacity = DEFAULT_MAX_CAP;
        /// <summary>
        /// When this is non-empty, the CapacityString getter returns it instead of formatting
        /// mCapacityInBytes.
        /// </summary>
        private string mCapacityString = String.Empty;

        /// <summary>
        /// Each switch carries both an Enabled flag and a State. Initialize and OnStorageChanged
        /// adjust both, and the backing builders read only State.
        /// </summary>
        private IBooleanImpl mThinProvisioningSwitch = new IBooleanImpl(false);
        private IBooleanImpl mFlatBackingFileSwitch = new IBooleanImpl(true);
        private IBooleanImpl mSplitBackingFileSwitch = new IBooleanImpl(true);
        private IBooleanImpl mWriteThroughSwitch = new IBooleanImpl(true);
        private IBooleanImpl mEagerlyZeroSwitch = new IBooleanImpl(false);

        /// <summary>
        /// The storage the user chose, whose Entity is either a Datastore or a StoragePod.
        /// </summary>
        private StorageSummaryInfo mStorageInfo;
        private StorageProfile mStorageProfile;
        private StorageProfile.ConfigInfo mStorageProfileConfigInfo;
        private Datastore mRecommendedDatastore;
        private Datastore.SummaryArray mDatastoreSummaryArray =
                                            new Datastore.SummaryArray();
        /// <summary>
        /// Initialize overwrites this, setting it to true only when VM storage is known.
        /// </summary>
        private bool mBoolStoreWithVirtualMachine = true;

        private string mExistingDisk = String.Empty;
        private string mDiskName;
        /// <summary>
        /// Path of an existing disk file. It is the FileName for ReuseDisk backings and for
        /// existing-file backings.
        /// </summary>
        private string mVmDiskInfoPath = String.Empty;
        private string mStorageProfileName = string.Empty;
        /// <summary>
        /// ConfigHelpers.DiskModeToString turns this into the string that BuildDiskMode returns.
        /// </summary>
        private VirtualDiskOption.DiskMode mDiskMode;

        private VmDiskInfo mVmDiskInfo;
        /// <summary>
        /// Starts at Physical, which makes BuildDiskMode return an empty mode for a mapped LUN.
        /// </summary>
        private IEnum mCompatibilityMode = new IEnumImpl((int)CompatibilityType.Physical);
        /// <summary>
        /// Holds one TargetLunInfo per SCSI disk device. BuildTargetLunInfos fills it, and
        /// BuildRawDiskMappingVer1BackingInfo reads its selection.
        /// </summary>
        private SimpleSingleSelection mTargetLunInfos =
                     new SimpleSingleSelection(typeof(TargetLunInfo));

        /// <summary>
        /// Null means unknown. BuildFlatBackingInfo handles the unknown case separately when it
        /// sets EagerlyScrub.
        /// </summary>
        private bool? mIsHardwareAccelerationSupported = null;

        /// <summary>
        /// Chooses the file name form in BuildBackingInfoFilename when a new disk is created on a
        /// datastore. Initialize overwrites whatever was set before it ran.
        /// </summary>
        public bool BoolStoreWithVirtualMachine {
            get {
                return mBoolStoreWithVirtualMachine;
            }
            set {
                mBoolStoreWithVirtualMachine = value;
            }
        }

        /// <summary>
        /// Static readonly fields are set before any instance is constructed, so the instance field
        /// initializers above read these values even though they are declared earlier.
        /// </summary>
        public static readonly long DEFAULT_CAP_BYTES = 4 * Constants.Gigabyte;
        public static readonly long DEFAULT_MIN_CAP = (Constants.Megabyte);
        public static readonly long DEFAULT_MAX_CAP = 4096 * Constants.Gigabyte;

        /// <summary>
        /// Raised at the end of every ComputeCapacityLimits call, after both limits have been
        /// updated.
        /// </summary>
        public event EventHandler CapacityLimitsChanged;
        /// <summary>
        /// Raised first in OnStorageChanged, before the limits and switches change, so handlers
        /// still see the old limits and switch states.
        /// </summary>
        public event EventHandler StorageChanged;
        public StorageSummaryInfo StorageInfo {
            get {
                return mStorageInfo;
            }
            // OnStorageChanged runs on every assignment, including the same value and null, so the
            // limits are recomputed and the event fires each time.
            set {
                if (value != mStorageInfo) {
                    mStorageInfo = value;
                }
                OnStorageChanged();
            }
        }

        public StorageProfile StorageProfile {
            get {
                return mStorageProfile;
            }
            set {
                mStorageProfile = value;
            }
        }

        public StorageProfile.ConfigInfo StorageProfileConfigInfo {
            get {
                return mStorageProfileConfigInfo;
            }
            set {
                mStorageProfileConfigInfo = value;
            } 
        }

        public string StorageProfileName {
            get {
                return mStorageProfileName;
            }
            set {
                mStorageProfileName = value;
            }
        }

        /// <summary>
        /// The chosen entity, either a Datastore or a StoragePod, or null when nothing is chosen.
        /// BuildBackingInfoFilename tests it for StoragePod.
        /// </summary>
        public ManagedEntity Storage {
            get {
                if (mStorageInfo != null) {
                    return mStorageInfo.Entity;
                }
                return null;
            }
        }

        /// <summary>
        /// Stored and returned only; no other member in this class reads it.
        /// </summary>
        public Datastore RecommendedDatastore {
            get {
                return mRecommendedDatastore;
            }
            set {
                if (value != mRecommendedDatastore) {
                    mRecommendedDatastore = value;
                }
            }
        }

        public Nullable<bool> IsHardwareAccelerationSupported {
            get {
                return mIsHardwareAccelerationSupported;
            }
            set {
                mIsHardwareAccelerationSupported = value;
            }
        }

        /// <summary>
        /// The chosen storage takes precedence over the VM storage. The comparison with "NFS" is
        /// ordinal and case-sensitive, and the result is false when both storages are null.
        /// </summary>
        private bool IsNFS {
            get {
                bool nfs = false;
                if(mStorageInfo != null) {
                    nfs = (mStorageInfo.Type == "NFS");
                } else if(mVmxStorage != null) {
                    nfs = (mVmxStorage.Type == "NFS");
                }
                return nfs;
            }
        }

        /// <summary>
        /// The order matters: handlers of StorageChanged run before the limits change, and the
        /// switch reset runs last, so any handler of CapacityLimitsChanged still sees the old thin
        /// and eager-zero states.
        /// </summary>
        private void OnStorageChanged() {
            if (StorageChanged != null) {
                StorageChanged(this, EventArgs.Empty);
            }

            ComputeCapacityLimits();
            if (mStorageInfo != null) {
                // Enabled is computed from the new storage before State is forced below, so the
                // thin switch can end up checked while disabled.
                mThinProvisioningSwitch.Enabled =
                    IsThinProvisioningSupported(mStorageInfo);

                // NFS turns thin provisioning on, and non-NFS storage clears it. Eager zeroing
                // is cleared either way. This overrides whatever the user had chosen before the
                // storage changed.
                bool nfs = IsNFS;
                mThinProvisioningSwitch.State = nfs;
                mEagerlyZeroSwitch.State = false;
            }
        }

        /// <summary>
        /// For a Datastore it defers to the Datastore overload. For a StoragePod it is true only
        /// when the pod has at least one child and every child reports ThinProvSupported; for
        /// example, three children with one false give false, and an empty pod gives false. Any
        /// other entity gives false.
        /// </summary>
        private bool IsThinProvisioningSupported(StorageSummaryInfo info)
        {
            bool supported = false;
            if (info.Entity is Datastore)
            {
                supported = IsThinProvisioningSupported((Datastore)info.Entity);
            }
            else if (info.Entity is StoragePod)
            {
                if (info.Children != null && info.Children.Count > 0)
                {
                    supported = true;

                    foreach (StorageSummaryInfo di in info.Children)
                    {
                        if (!di.ThinProvSupported)
                        {
                            supported = false;
                            break;
                        }
                    }
                }
            }
            return supported;
        }
    
        /// <summary>
        /// The branches apply in order. A null datastore or one missing from the service inventory
        /// gives false. An enabled flat-file switch gives false. Otherwise per-file thin support
        /// gives true, and failing that the flat v2 option's ThinProvisioned.Supported decides.
        /// </summary>
        private bool IsThinProvisioningSupported(Datastore ds)
        {
            if (ds == null) {
                return false;
            }

            bool thinSupported = false;
            Service service = ds.Service;
            DatastoreNode dataStore =
                service.Inventory.GetNode<DatastoreNode>(ds);

            if (dataStore != null) {
                if (mFlatBackingFileSwitch.Enabled) {
                    thinSupported = false;
                } else if (dataStore.PerFileThinProvisioningSupported) {
                    thinSupported = true;
                } else {
                    thinSupported = ((mFlatVer2BackingOption != null) &&
                                      mFlatVer2BackingOption.ThinProvisioned.Supported);
                }
            }

            return thinSupported;
        }

        public StorageSummaryInfo GetVmxDatastore()
        {
            return mVmxStorage;
        }

        /// <summary>
        /// Calling this before Initialize keeps that value, because Initialize queries
        /// VirtualContext.GetVmxStorage only when this field is still null.
        /// </summary>
        public void SetVmxDatastore(StorageSummaryInfo storageInfo)
        {
            mVmxStorage = storageInfo;
        }

        /// <summary>
        /// The setter calls SetChoice only when GetChoice differs from None.
        /// </summary>
        public VirtualDiskBuilder()
        {
            CreateDiskOption = CreateDiskOptions.None;
        }

        /// <summary>
        /// Fills the builder from VirtualContext in a fixed order. The options are scanned, then
        /// the backing options extracted, the allowed types listed, the LUN list built, the create
        /// choice defaulted, the capacity and switches seeded, and the datastore list built.
        /// VirtualDeviceOption is assigned last.
        /// </summary>
        public override void Initialize()
        {
            // The base initialization runs first, ahead of the first use of VirtualContext below.
            base.Initialize();

            mVirtualDiskOptionOnSCSI = null;
            mVirtualDiskOptionOnIDE = null;

            if (mVmxStorage == null) {
                mVmxStorage = VirtualContext.GetVmxStorage();
            }

            // Without known VM storage, new disks get a bracketed datastore name in
            // BuildBackingInfoFilename instead of the bare disk name.
            if (mVmxStorage == null) {
                mBoolStoreWithVirtualMachine = false;
            } else {
                mBoolStoreWithVirtualMachine = true;
            }

            /*
             * Search allowed devices for:
             *      vim.vm.device.VirtualDiskOption's onSCSIBus
             *      vim.vm.device.VirtualDiskOption's onIDEBus
             */
            ICollection collection = VirtualContext.GetDeviceOptions(typeof(VirtualDiskOption));
            // Debug builds expect at most two disk options, one per bus.
            VpxDebug.Assert(collection.Count < 3);

            mScsiSupported = false;
            mIdeSupported = false;

            foreach (VirtualDiskOption option in collection) {
                // During hot add only plug-and-play options count. Outside hot add every option
                // counts.
                if (option.PlugAndPlay || !VirtualContext.IsHotAdd) {
                    // NOTE: Don't break here, we need to look for both ControllerType's
                    mVirtualDiskOption = option;

                    if (option.ControllerType != null) {
                        // IsAssignableFrom is true when the SCSI controller type is or derives
                        // from ControllerType, so an option naming a common base type marks both
                        // SCSI and IDE as supported.
                        if (option.ControllerType.IsAssignableFrom(
                                                  typeof(VirtualSCSIController))) {
                            mVirtualDiskOptionOnSCSI = option;
                            mScsiSupported = true;
                        }

                        if (option.ControllerType.IsAssignableFrom(
                                                  typeof(VirtualIDEController))) {
                            mVirtualDiskOptionOnIDE = option;
                            mIdeSupported = true;
                        }
                    }
                }
            }

            /*
             * Consistency check
             * 
             * The backingOption array from both venues *should* be the same, but just
             * force it to assign from SCSI path
             */
            if (mVirtualDiskOptionOnSCSI != null && mVirtualDiskOptionOnIDE != null)
            {
                // Debug builds check that both bus options list the same number of backing options
                // before the SCSI one is preferred.
                VpxDebug.Assert(
                        mVirtualDiskOptionOnIDE.BackingOption_.Count ==
                        mVirtualDiskOptionOnSCSI.BackingOption_.Count,
                        "Different count of SCSI and IDE backing options");

                mVirtualDiskOption = mVirtualDiskOptionOnSCSI;
            }

            /*
             * Extract six backing options
             */
            mFlatVer1BackingOption = FindBackingOption(mVirtualDiskOption,
                                       typeof(VirtualDiskOption.FlatVer1BackingOption))
                                             as VirtualDiskOption.FlatVer1BackingOption;
            // Each lookup here and above casts with as, so a missing backing option, or one of
            // another type, leaves its field null.
            mFlatVer2BackingOption = FindBackingOption(mVirtualDiskOption,
                                       typeof(VirtualDiskOption.FlatVer2BackingOption))
                                             as VirtualDiskOption.FlatVer2BackingOption;
            mSparseVer1BackingOption = FindBackingOption(mVirtualDiskOption,
                                       typeof(VirtualDiskOption.SparseVer1BackingOption))
                                             as VirtualDiskOption.SparseVer1BackingOption;
            mSparseVer2BackingOption = FindBackingOption(mVirtualDiskOption,
                                       typeof(VirtualDiskOption.SparseVer2BackingOption))
                                             as VirtualDiskOption.SparseVer2BackingOption;
            mRawDiskMappingVer1BackingOption = FindBackingOption(mVirtualDiskOption,
                                       typeof(VirtualDiskOption.RawDiskMappingVer1BackingOption))
                                             as VirtualDiskOption.RawDiskMappingVer1BackingOption;
            mRawDiskVer2BackingOption = FindBackingOption(mVirtualDiskOption,
                                       typeof(VirtualDiskOption.RawDiskVer2BackingOption))
                                             as VirtualDiskOption.RawDiskVer2BackingOption;

            /*
             * Allowed backing style types
             */
            if(mFlatVer1BackingOption != null) {
                // A backing info type is listed only when its matching option was found above.
                mDiskTypeArray.Append(typeof(VirtualDisk.FlatVer1BackingInfo));
            }

            if(mFlatVer2BackingOption != null) {
                mDiskTypeArray.Append(typeof(VirtualDisk.FlatVer2BackingInfo));
            }

            if(mSparseVer1BackingOption != null) {
                mDiskTypeArray.Append(typeof(VirtualDisk.SparseVer1BackingInfo));
            }

            if(mSparseVer2BackingOption != null) {
                mDiskTypeArray.Append(typeof(VirtualDisk.SparseVer2BackingInfo));
            }

            if (mRawDiskMappingVer1BackingOption != null) {
                mDiskTypeArray.Append(typeof(VirtualDisk.RawDiskMappingVer1BackingInfo));
            }

            if(mRawDiskVer2BackingOption != null) {
                mDiskTypeArray.Append(typeof(VirtualDisk.RawDiskVer2BackingInfo));
            }

            /*
             * Create Source and Control methods
             */
            if (mFlatVer2BackingOption != null) {
                // The flat v2 split default seeds SplitBackingFile; the switch block further down
                // assigns it again.
                SplitBackingFile = mFlatVer2BackingOption.Split.DefaultValue;
            }
            // SCSI is the default bus.
            Bus = Buses.SCSI;

            // The LUN list has to be built before InitializeBackingOptionSwitch, because MappedLun
            // is enabled only when at least one target LUN exists.
            BuildTargetLunInfos();

            InitializeBackingOptionSwitch();
            // The handler is subscribed after InitializeBackingOptionSwitch, so the default choice
            // made there is not relayed through FireBackingOptionChanged by this handler.
            mBackingOptionSwitch.ChoiceChanged +=
                new EventHandler(mBackingOptionSwitch_ChoiceChanged);

            /*
             * Recommended default disk size is stored in terms of MB.
             * This is not the actual guest Os disk size, but rather a recommendation
             * from the server (really a guest os owned value).
             */
            long recommendedMB = VirtualContext.GetGuestOsDescriptor().RecommendedDiskSizeMB;
            // This replaces DEFAULT_CAP_BYTES. A recommendation of 2048 gives 2048 times
            // Constants.Megabyte bytes, which is 2 GiB for a 1048576-byte megabyte.
            mCapacityInBytes = (recommendedMB * Constants.Megabyte);

            // With no sparse v2 option, or with flat v2 supporting thin provisioning, the flat
            // switch is locked on (disabled and checked), so only flat disks can be created.
            // Otherwise the switch keeps its earlier state.
            if (((mSparseVer2BackingOption == null)) || 
                ((mFlatVer2BackingOption != null) && 
                 (mFlatVer2BackingOption.ThinProvisioned.Supported)))
            {
                mFlatBackingFileSwitch.Enabled = false;
                mFlatBackingFileSwitch.State = true;
            }

            // Without a flat v2 option the switches keep their field initial values, and the
            // limits stay at the defaults of 1 MB and 4096 GB until storage is assigned.
            if (mFlatVer2BackingOption != null)
            {
                // Thin provisioning is enabled only when the VM storage reports support for it,
                // and it always starts unchecked.
                mThinProvisioningSwitch.Enabled = 
                    ((mVmxStorage != null) && mVmxStorage.ThinProvSupported);
                mThinProvisioningSwitch.State = false;
                mSplitBackingFileSwitch.Enabled =
                                     mFlatVer2BackingOption.Split.Supported;
                mSplitBackingFileSwitch.State =
                                     mFlatVer2BackingOption.Split.DefaultValue;
                mWriteThroughSwitch.Enabled =
                                     mFlatVer2BackingOption.WriteThrough.Supported;
                mWriteThroughSwitch.State =
                                     mFlatVer2BackingOption.WriteThrough.DefaultValue;
                mEagerlyZeroSwitch.Enabled =
                                      mFlatVer2BackingOption.EagerlyScrub.Supported;
                mEagerlyZeroSwitch.State =
                                     mFlatVer2BackingOption.EagerlyScrub.DefaultValue;

                // ComputeCapacityLimits reads mVirtualDiskOption.CapacityInKB, so it is called
                // only after an option has been chosen above.
                ComputeCapacityLimits();
            }

            BuildDatastoreSummaryArray();

            // Do this last
            VirtualDeviceOption = mVirtualDiskOption;
        }

        /// <summary>
        /// Rebuilds the list from scratch on each call. Null summaries are skipped, and so are
        /// datastores whose mode compares equal to read-only. The list is left empty when
        /// VirtualContext is null.
        /// </summary>
        private void BuildDatastoreSummaryArray()
        {
            mDatastoreSummaryArray = new Datastore.SummaryArray();

            if (VirtualContext != null)
            {
                Datastore.SummaryArray scs = VirtualContext.GetDatastoreSummaryArray();
                foreach (Datastore.Summary ds in scs)
                {
                    if (ds != null)
                    {
                        Datastore datastore = ds.Datastore;
					    DatastoreInfo dsInfo = VirtualContext.LookupDatastoreInfo(datastore);

                        if (!IsReadOnlyDatastore(dsInfo))
                        {
                            mDatastoreSummaryArray.Append(ds);
                        }
                    }
                }
            }   // if(VirtualContext != null)
        }

        /// <summary>
        /// Counts the LUN selection by enumerating it into a list.
        /// </summary>
        private int GetTargetLunCount()
        {
            ArrayList targetLuns = new ArrayList();
            foreach (Object o in mTargetLunInfos) {
                targetLuns.Add(o);
            }

            return targetLuns.Count;
        }

        /// <summary>
        /// Each AddState registers a choice together with its enabled flag. A choice is enabled
        /// only when the needed backing option exists and the user holds the matching privilege.
        /// UnmappedLun is always added disabled.
        /// </summary>
        private void InitializeBackingOptionSwitch()
        {
            // RawDiskVer2 counts toward disk support here, although CreateDisk and ReuseDisk never
            // select that backing in GetBackingOption.
            bool isDiskTypeSupported = (mFlatVer1BackingOption != null ||
                                        mFlatVer2BackingOption != null ||
                                        mSparseVer1BackingOption != null ||
                                        mSparseVer2BackingOption != null ||
                                        mRawDiskVer2BackingOption != null);

            // A mapped LUN needs both the raw mapping v1 option and at least one target LUN.
            bool isLunTypeSupported = mRawDiskMappingVer1BackingOption != null &&
                                      GetTargetLunCount() != 0;

            mBackingOptionSwitch.AddState((int)
                                  CreateDiskOptions.CreateDisk,
                                  isDiskTypeSupported &&
                                  VirtualContext.Privileges.AddNewDisk);
            mBackingOptionSwitch.AddState((int)
                                  CreateDiskOptions.ReuseDisk,
                                  isDiskTypeSupported &&
                                  VirtualContext.Privileges.AddExistingDisk);
            mBackingOptionSwitch.AddState((int)
                                  CreateDiskOptions.MappedLun,
                                  isLunTypeSupported &&
                                  VirtualContext.Privileges.RawDevice);
            mBackingOptionSwitch.AddState((int)
                                  CreateDiskOptions.UnmappedLun,
                                  false);

            // When nothing is chosen yet and the user has not touched the switch, the first
            // enabled choice is taken in the order CreateDisk, ReuseDisk, MappedLun, UnmappedLun.
            // For example, lacking the AddNewDisk privilege but holding AddExistingDisk gives
            // ReuseDisk. If no choice is enabled, the option stays None.
            if (CreateDiskOption == CreateDiskOptions.None &&
                BackingOptionSwitch.Modified == false)
            {
                if (BackingOptionSwitch.IsEnabled((int)
                                        CreateDiskOptions.CreateDisk)) {
                    CreateDiskOption = CreateDiskOptions.CreateDisk;
                } else if (BackingOptionSwitch.IsEnabled((int)
                                               CreateDiskOptions.ReuseDisk)) {
                    CreateDiskOption = CreateDiskOptions.ReuseDisk;
                } else if (BackingOptionSwitch.IsEnabled((int)
                                               CreateDiskOptions.MappedLun)) {
                    CreateDiskOption = CreateDiskOptions.MappedLun;
                } else if (BackingOptionSwitch.IsEnabled((int)
                                               CreateDiskOptions.UnmappedLun)) {
                    CreateDiskOption = CreateDiskOptions.UnmappedLun;
                }
            }
        }

        public TypeArray DiskTypes {
            get {
                return mDiskTypeArray;
            }
        }

        /// <summary>
        /// None means no device is built: BuildDevice returns null for it.
        /// </summary>
        public enum CreateDiskOptions {
            None = 0,
            CreateDisk,
            ReuseDisk,
            MappedLun,
            UnmappedLun
        }

        /// <summary>
        /// The choice is stored as an int inside mBackingOptionSwitch, so the enum values must line
        /// up with the states added in InitializeBackingOptionSwitch.
        /// </summary>
        public CreateDiskOptions CreateDiskOption {
            get {
                return (CreateDiskOptions) mBackingOptionSwitch.GetChoice();
            }

            set {
                if ((int) value != mBackingOptionSwitch.GetChoice()) {
                    mBackingOptionSwitch.SetChoice((int) value);
                }
            }
        }

        public string DiskName {
            get {
                return mDiskName;
            }
            set {
                mDiskName = value;
            }
        }

        public IBoolean ThinProvisioningSwitch {
            get {
                return mThinProvisioningSwitch;
            }

        }

        public IEnum BackingOptionSwitch {
            get {
                return mBackingOptionSwitch;
            }
        }

        /// <summary>
        /// Neither this setter nor ComputeCapacityLimits clamps the capacity to MinCapacity and
        /// MaxCapacity.
        /// </summary>
        public long CapacityInBytes {
            get {
                return mCapacityInBytes;
            }
            set {
                mCapacityInBytes = value;
            }
        }

        public long MinCapacity {
            get {
                return mMinCapacity;
            }
            set {
                mMinCapacity = value;
            }
        }

        public long MaxCapacity {
            get {
                return mMaxCapacity;
            }
            set {
                mMaxCapacity = value;
            }
        }

        /// <summary>
        /// An explicit string wins. Otherwise bytes are divided by Constants.Gigabyte as a decimal
        /// and formatted through the resource string, so 1.5 gigabytes of bytes gives 1.5 rather
        /// than 1.
        /// </summary>
        public string CapacityString {
            get {
                if (mCapacityString != String.Empty) {
                    return mCapacityString;
                }

                decimal gigabytes = (decimal) mCapacityInBytes / Constants.Gigabyte;
                return String.Format(
                          Resource.GetString("HardDisk.VirtualDiskPrototype.ParamGB"),
                          gigabytes);
            }
            set {
                mCapacityString = value;
            }
        }

        /// <summary>
        /// Applies only when the flat file switch is on. Eager zeroing wins over thin provisioning,
        /// so with flat, eager and thin all on the Thick text is returned. With the flat switch off
        /// the Sparse text is returned whatever the other switches hold.
        /// </summary>
        public string BackingOptionString {
            get {
                if(FlatBackingFile) {
                    if(EagerlyZero) {
                        return Resource.GetString(
                            "VMConfig.HPVirtualDisk.DiskType.Thick");
                    }
                    else if(ThinProvisioning) {
                        return Resource.GetString(
                            "VMConfig.HPVirtualDisk.DiskType.Thin");
                    } else {
                        return Resource.GetString(
                            "VMConfig.HPVirtualDisk.DiskType.Flat");
                    }
                }
                else {
                    return Resource.GetString(
                        "VMConfig.HPVirtualDisk.DiskType.Sparse");
                }
            }
        }

        /// <summary>
        /// On success it writes the product and returns true. On overflow the checked multiply
        /// throws before the assignment, so result keeps its prior value and the method returns
        /// false.
        /// </summary>
        private bool CheckedProduct(long x, long y, ref long result) {
            bool OK = false;

            try {
                result = checked((x) * (y));
                OK = true;
            }
            catch(OverflowException) {
                OK = false;
            }

            return OK;
        }

        /// <summary>
        /// The caller's initial values act as overflow fallbacks: 0 for the minimum and
        /// Int64.MaxValue for the maximum. For example, a maximum of 68719476736 KB times 1024
        /// gives 64 TiB, and a storage MaxFileSize of 2 TiB then lowers the maximum to 2 TiB.
        /// </summary>
        private void ComputeCapacityLimits() {
            long newMin = 0;
            CheckedProduct(mVirtualDiskOption.CapacityInKB.Min,
                           Constants.Kilobyte,
                           ref newMin);

            long newMax = Int64.MaxValue;
            CheckedProduct(mVirtualDiskOption.CapacityInKB.Max,
                           Constants.Kilobyte,
                           ref newMax);

            // Save away new limits
            mMinCapacity = newMin;
            mMaxCapacity = newMax;

            // The storage file size limit applies only when it is at least
            // ConfigHelpers.SmallestValidMaxFileSize and below the option's maximum. A smaller
            // value is ignored rather than treated as the limit.
            if (mStorageInfo != null && mStorageInfo != null &&
                mStorageInfo.MaxFileSize >= ConfigHelpers.SmallestValidMaxFileSize &&
                mStorageInfo.MaxFileSize < mMaxCapacity)
            {
                mMaxCapacity = mStorageInfo.MaxFileSize;
            }

            // Fire new limits event
            if (CapacityLimitsChanged != null) {
                CapacityLimitsChanged(this, EventArgs.Empty);
            }
        }

        public bool ThinProvisioning {
            get {
                return (ThinProvisioningSwitch.State);
            }
            set {
                ThinProvisioningSwitch.State = value;
            }
        }

        public IBoolean FlatBackingFileSwitch {
            get {
                return mFlatBackingFileSwitch;
            }
        }

        public bool FlatBackingFile {
            get {
                return (FlatBackingFileSwitch.State);
            }
            set {
                FlatBackingFileSwitch.State = value;
            }
        }

        /// <summary>
        /// The result depends on the current CreateDiskOption and switches. It is built from a null
        /// backing option for UnmappedLun, for None, and for a missing option.
        /// </summary>
        public DiskModeSet GetDiskModeSet()
        {
            VirtualDeviceOption.BackingOption backingOption = GetBackingOption();

            DiskModeSet modeSet =
                ConfigHelpers.GetDiskModeSet(backingOption);

            return modeSet;
        }

        public VirtualDiskOption.DiskMode DiskMode {
            get {
                return mDiskMode;
            }
            set {
                mDiskMode = value;
            }
        }

        public IBoolean SplitBackingFileSwitch {
            get {
                return mSplitBackingFileSwitch;
            }
        }

        public bool SplitBackingFile {
            get {
                return (SplitBackingFileSwitch.State);
            }
            set {
                SplitBackingFileSwitch.State = value;
            }
        }

        public IBoolean WriteThroughSwitch {
            get {
                return mWriteThroughSwitch;
            }
        }

        public bool WriteThrough {
            get {
                return (WriteThroughSwitch.State);
            }
            set {
                WriteThroughSwitch.State = value;
            }
        }

        public IBoolean EagerlyZeroSwitch {
            get {
                return mEagerlyZeroSwitch;
            }
        }

        public bool EagerlyZero {
            get {
                return (mEagerlyZeroSwitch.State);
            }
            set {
                mEagerlyZeroSwitch.State = value;
            }
        }

        public string StorageName {
            get {
                if (mStorageInfo == null) {
                    return String.Empty;
                }

                return mStorageInfo.Name;
            }
        }

        /// <summary>
        /// A non-null disk info sets the capacity from its CapacityKb, multiplied in long, so
        /// 10485760 KB becomes 10737418240 bytes. Assigning null leaves the capacity unchanged.
        /// </summary>
        public VmDiskInfo VmDiskInfo {
            get {
                return mVmDiskInfo;
            }
            set {
                mVmDiskInfo = value;

                if (mVmDiskInfo != null) {
                    mCapacityInBytes = ((long) mVmDiskInfo.CapacityKb) * 1024;
                }
            }
        }

        public string VmDiskInfoPath {
            get {
                return mVmDiskInfoPath;
            }
            set {
                mVmDiskInfoPath = value;
            }
        }

        /// <summary>
        /// Accepts any non-empty string. No other property of the path is checked here.
        /// </summary>
        public bool IsValidExistingDisk(string path)
        {
            VpxDebug.Assert(null != path);
            if (path != null && String.Empty != path) {
                return true;
            } else {
                return false;
            }
        }

        public IEnum CompatibilityModeSwitch {
            get {
                return mCompatibilityMode;
            }
        }

        public enum CompatibilityType {
            None = 0,
            Physical = 1,
            Virtual = 2
        }

        public CompatibilityType CompatibilityMode {
            get {
                return (CompatibilityType) mCompatibilityMode.GetChoice();
            }
            // Unlike CreateDiskOption, this setter calls SetChoice even when the value is
            // unchanged.
            set {
                mCompatibilityMode.SetChoice((int) value);
            }
        }

        /// <summary>
        /// Rebuilds the LUN list if the field is null. It is assigned only at its declaration in
        /// this class.
        /// </summary>
        public ISingleSelection TargetLunInfos {
            get {
                VpxDebug.Assert(null != mTargetLunInfos);
                if (mTargetLunInfos == null) {
                    BuildTargetLunInfos();
                }

                return mTargetLunInfos;
            }
        }

        /// <summary>
        /// Wraps a ScsiDiskDeviceInfo for display in the LUN selection. The name getters fall back
        /// to empty text rather than returning null.
        /// </summary>
        public class TargetLunInfo {
            private ScsiDiskDeviceInfo mScsiDiskDeviceInfo;

            public TargetLunInfo(ScsiDiskDeviceInfo info)
            {
                VpxDebug.Assert(null != info);
                mScsiDiskDeviceInfo = info;
            }

            public string DeviceName {
                get {
                    if (mScsiDiskDeviceInfo != null &&
                       mScsiDiskDeviceInfo.Disk != null &&
                       mScsiDiskDeviceInfo.Disk.DeviceName != null)
                    {
                        return mScsiDiskDeviceInfo.Disk.DeviceName;
                    }
                    return String.Empty;
                }
            }

            public string CanonicalName {
                get {
                    if (mScsiDiskDeviceInfo != null &&
                       mScsiDiskDeviceInfo.Disk != null &&
                       mScsiDiskDeviceInfo.Disk.CanonicalName != null)
                    {
                        return mScsiDiskDeviceInfo.Disk.CanonicalName;
                    }
                    return String.Empty;
                }
            }

            /// <summary>
            /// Falls back to CanonicalName, which falls back to an empty string, so a disk without
            /// names shows as empty.
            /// </summary>
            public string DisplayName {
                get {
                    if (mScsiDiskDeviceInfo!= null &&
                        mScsiDiskDeviceInfo.Disk != null &&
                        mScsiDiskDeviceInfo.Disk.DisplayName != null)
                    {
                        return mScsiDiskDeviceInfo.Disk.DisplayName;
                    }
                    return CanonicalName;
                }
            }

            /// <summary>
            /// A reported Capacity above zero wins; comparing a null nullable with 0 yields false,
            /// so null falls through. Otherwise BlockSize times Block is used, for example 512
            /// times 2097152 gives 1073741824. With no disk at all the result is 0.
            /// </summary>
            public decimal Capacity {
                get {
                    if (mScsiDiskDeviceInfo != null) {
                        decimal capacity = new decimal(0);
                        if ((mScsiDiskDeviceInfo.Capacity > 0) &&
                            (mScsiDiskDeviceInfo.Capacity.HasValue)) {
                            capacity = mScsiDiskDeviceInfo.Capacity.Value;
                        }
                        else if (mScsiDiskDeviceInfo.Disk != null) {
                            capacity = (mScsiDiskDeviceInfo.Disk.Capacity.BlockSize *
                                        mScsiDiskDeviceInfo.Disk.Capacity.Block);
                        }
                        return capacity;
                    }
                    VpxDebug.Assert(false, "Shouldn't get here");
                    return new decimal(0);
                }
            }

            public int? LUNNumber {
                get {
                    return mScsiDiskDeviceInfo.LunNumber;
                }
            }

            public string TransportHint {
                get {
                    return (mScsiDiskDeviceInfo.TransportHint);
                }
            }

            public string HardwareAccelerationText {
                get {
                    return VpxClientCommon.Util.Helper.GetHardwareAccelerationStatus(
                                                       mScsiDiskDeviceInfo.Disk);
                }
            }
        }

        /// <summary>
        /// Returns the result of ValueClone rather than the field itself, or an empty array when
        /// the field is null.
        /// </summary>
        public Datastore.SummaryArray GetDatastoreSummaryArray()
        {
            if (mDatastoreSummaryArray != null) {
                return mDatastoreSummaryArray.ValueClone() as Datastore.SummaryArray;
            }
            else {
                return new Datastore.SummaryArray();
            }
        }

        /// <summary>
        /// Clears the selection and adds one entry per SCSI disk device, in the order
        /// VirtualContext returns them.
        /// </summary>
        private void BuildTargetLunInfos()
        {
            ICollection devInfos = VirtualContext.GetDeviceInfos(typeof(ScsiDiskDeviceInfo));

            mTargetLunInfos.Clear();
            
            foreach (ScsiDiskDeviceInfo info in devInfos) {
                TargetLunInfo tgtInfo = new TargetLunInfo(info);
                mTargetLunInfos.Add(tgtInfo);
            }
        }

        /// <summary>
        /// No device is built while the choice is None. The capacity is converted with integer
        /// division, so with a 1024-byte Kilobyte, 1536 bytes becomes 1 KB.
        /// </summary>
        protected override VirtualDevice BuildDevice()
        {
            VirtualDisk device = null;

            if (CreateDiskOption != CreateDiskOptions.None) {
                device = VirtualDisk.NewInstance();
                device.CapacityInKB = (CapacityInBytes / Constants.Kilobyte);

                AssignDeviceKey(device);
            }

            return device;
        }

        /// <summary>
        /// Maps the current choice to a backing option. A new disk gets flat v2 or sparse v2
        /// according to the flat switch. A reused disk gets the option matching its disk type,
        /// which requires VmDiskInfo to be set. A mapped LUN gets raw mapping v1, and the remaining
        /// cases give null.
        /// </summary>
        private VirtualDeviceOption.BackingOption GetBackingOption()
        {
            VirtualDeviceOption.BackingOption bo = null;

            switch (CreateDiskOption) {
                case CreateDiskOptions.CreateDisk:
                {
                    if (FlatBackingFile) {
                        bo = mFlatVer2BackingOption;
                    } else {
                        bo = mSparseVer2BackingOption;
                    }
                    break;
                }
                case CreateDiskOptions.ReuseDisk:
                {
                    if (mVmDiskInfo.DiskType != null) {
                        bo = LookupBackingOptions(mVmDiskInfo.DiskType);
                    }
                    break;
                }
                case CreateDiskOptions.MappedLun:
                {
                    bo = mRawDiskMappingVer1BackingOption;
                    break;
                }
                case CreateDiskOptions.UnmappedLun:
                {
                    VpxDebug.Assert(false, "CreateDiskOptions.UnmappedLun case not implemented");
                    break;
                }
                default:
                {
                    VpxDebug.Assert(false, "CreateDiskOptions is not supported");
                    break;
                }
            }

            return bo;
        }

        /// <summary>
        /// Compares exact types. RawDiskVer2 and any unknown type yield null.
        /// </summary>
        private VirtualDeviceOption.BackingOption LookupBackingOptions(Type backingInfoType)
        {
            if(typeof(VirtualDisk.FlatVer1BackingInfo) == backingInfoType) {
                return mFlatVer1BackingOption;
            }
            else if(typeof(VirtualDisk.FlatVer2BackingInfo) == backingInfoType) {
                return mFlatVer2BackingOption;
            }
            else if(typeof(VirtualDisk.SparseVer1BackingInfo) == backingInfoType) {
                return mSparseVer1BackingOption;
            }
            else if(typeof(VirtualDisk.SparseVer2BackingInfo) == backingInfoType) {
                return mSparseVer2BackingOption;
            }
            else if(typeof(VirtualDisk.RawDiskMappingVer1BackingInfo) == backingInfoType) {
                return mRawDiskMappingVer1BackingOption;
            }
            return null;
        }

        /// <summary>
        /// Sets FileOperation to create for a new disk and for a mapped LUN, and clears it for a
        /// reused disk, alongside building the backing. UnmappedLun and None yield null.
        /// </summary>
        protected override VirtualDevice.BackingInfo BuildBackingInfo()
        {
            VirtualDevice.BackingInfo bi;

            switch (CreateDiskOption) {
                case CreateDiskOptions.CreateDisk:
                    FileOperation = VirtualDeviceSpec.FileOperation.create;
                    bi = BuildFileBackingInfo();
                    break;
                case CreateDiskOptions.ReuseDisk:
                    FileOperation = null;
                    bi = BuildExistingFileBackingInfo();
                    break;
                case CreateDiskOptions.MappedLun:
                    FileOperation = VirtualDeviceSpec.FileOperation.create;
                    bi = BuildRawDiskMappingVer1BackingInfo();
                    break;
                case CreateDiskOptions.UnmappedLun:
                    VpxDebug.Assert(false, "Not implemented");
                    bi = null;
                    break;
                default:
                    VpxDebug.Assert(false, "Not supported");
                    bi = null;
                    break;
            }

            VpxDebug.Assert(null != bi);
            return bi;
        }

        private VirtualDevice.BackingInfo BuildFileBackingInfo() {
            VirtualDevice.BackingInfo bi;

            if (FlatBackingFile) {
                bi = BuildFlatBackingInfo();
            } else {
                bi = BuildSparseBackingInfo();
            }

            return bi;
        }

        /// <summary>
        /// The backing type comes from VmDiskInfo and defaults to flat v2 when it is unknown. Only
        /// flat v2, raw mapping v1 and sparse v2 are built, each only when its option exists;
        /// anything else yields null. Every type takes mVmDiskInfoPath as its file name.
        /// </summary>
        private VirtualDevice.BackingInfo BuildExistingFileBackingInfo() {
            VirtualDevice.BackingInfo bi;

            Type backingType;
            if (VmDiskInfo != null && VmDiskInfo.DiskType != null) {
                backingType = VmDiskInfo.DiskType;
            } else {
               backingType = typeof(VirtualDisk.FlatVer2BackingInfo);
            }

            if(typeof(VirtualDisk.FlatVer2BackingInfo) == backingType) {
                if(mFlatVer2BackingOption != null) {
                    VirtualDisk.FlatVer2BackingInfo bInfo =
                                         new VirtualDisk.FlatVer2BackingInfo();
                    bInfo.FileName = mVmDiskInfoPath;
                    bInfo.DiskMode = BuildDiskMode();

                    if (VmDiskInfo != null) {
                        // Only the flat v2 backing carries the existing disk's thin flag.
                        bInfo.ThinProvisioned = VmDiskInfo.Thin;
                    }

                    bi = bInfo;
                } else {
                    bi = null;
                    VpxDebug.Assert(false, "FlatVer2BackingOption is null");
                }
            }
            else if(typeof(VirtualDisk.RawDiskMappingVer1BackingInfo) == backingType) {
                if(mRawDiskMappingVer1BackingOption != null) {
                    VirtualDisk.RawDiskMappingVer1BackingInfo bInfo =
                        new VirtualDisk.RawDiskMappingVer1BackingInfo();
                    bInfo.FileName = this.mVmDiskInfoPath;
                    // The reused raw mapping is given an empty compatibility mode instead of a
                    // value from CompatibilityModeSwitch.
                    bInfo.CompatibilityMode = String.Empty;
                    bInfo.DiskMode = BuildDiskMode();
                    bi = bInfo;
                } else {
                    bi = null;
                    VpxDebug.Assert(false, "RawDiskMappingVer1BackingOption is null");
                }
            }
            else if(typeof(VirtualDisk.SparseVer2BackingInfo) == backingType) {
                if(mSparseVer2BackingOption != null) {
                    VirtualDisk.SparseVer2BackingInfo bInfo =
                                         new VirtualDisk.SparseVer2BackingInfo();
                    bInfo.FileName = mVmDiskInfoPath;
                    bInfo.DiskMode = BuildDiskMode();
                    bi = bInfo;
                } else {
                    bi = null;
                    VpxDebug.Assert(false, "SparseVer2BackingOption is null");
                }
            } else {
                bi = null;
                VpxDebug.Assert(false);
            }

            return bi;
        }

        /// <summary>
        /// EagerlyScrub follows these rules. A known missing hardware acceleration on NFS forces
        /// false. Any other known value passes EagerlyZero through. An unknown value passes
        /// EagerlyZero only off NFS, so unknown support on NFS with eager zeroing checked gives
        /// false.
        /// </summary>
        private VirtualDevice.BackingInfo BuildFlatBackingInfo() {
            VpxDebug.Assert(null != mFlatVer2BackingOption);
            if(mFlatVer2BackingOption != null) {
                VirtualDisk.FlatVer2BackingInfo bInfo =
                                VirtualDisk.FlatVer2BackingInfo.NewInstance();
                bInfo.Split = SplitBackingFile;
                bInfo.WriteThrough = WriteThrough;

                if (IsHardwareAccelerationSupported != null) {
                    if (IsNFS &&
                        IsHardwareAccelerationSupported.Value == false) {
                        bInfo.EagerlyScrub = false;
                    } else {
                        bInfo.EagerlyScrub = EagerlyZero;
                    }
                } else {
                    bInfo.EagerlyScrub = (!IsNFS && EagerlyZero);
                }

                bInfo.DiskMode = BuildDiskMode();
                bInfo.FileName = BuildBackingInfoFilename();

                // Thin provisioning is copied from the switch state, even when that switch is
                // disabled.
                bInfo.ThinProvisioned = ThinProvisioning;

                return bInfo;
            }

            return null;
        }

        /// <summary>
        /// A sparse backing takes disk mode, split, write-through and file name, but no thin or
        /// eager-zero settings.
        /// </summary>
        private VirtualDevice.BackingInfo BuildSparseBackingInfo() {
            VpxDebug.Assert(null != mSparseVer2BackingOption);
            if (mSparseVer2BackingOption != null) {
                VirtualDisk.SparseVer2BackingInfo bInfo =
                    VirtualDisk.SparseVer2BackingInfo.NewInstance();

                bInfo.DiskMode = BuildDiskMode();
                bInfo.Split = SplitBackingFile;
                bInfo.WriteThrough = WriteThrough;
                bInfo.FileName = BuildBackingInfoFilename();
                return bInfo;
            } else {
                return null;
            }
        }

        /// <summary>
        /// A reused disk keeps its path. A new disk on a storage pod gets an empty name. Storing
        /// with the VM gives the bare DiskName, unless SDRS is manually disabled on the chosen
        /// storage, which gives "[ds1]disk.vmdk" for storage ds1. Any other case, with VM storage
        /// off, gives that bracketed form too. Other choices yield an empty name.
        /// </summary>
        private string BuildBackingInfoFilename() {
            string backingInfoFileName = String.Empty;

            if (CreateDiskOptions.ReuseDisk == CreateDiskOption) {
                backingInfoFileName = mVmDiskInfoPath;
            }
            else if (CreateDiskOptions.CreateDisk == CreateDiskOption) {
                /* SDRS/SPBM - In SDRS/SPBM, its recommended to give empty datastore and let API
                               decide the datastore. */
                if (this.Storage is StoragePod) {
                    // Recommended as empty datastore and let API handle the storage placement decision.
                    backingInfoFileName = String.Empty;
                }
                else if (BoolStoreWithVirtualMachine) {
                    // The disk is created in the VM's home/Datastore. SDRS may move it to other datastore
                    
                    // When SDRS has no recomendations, we indicate it to API by setting
                    // backingInfoFileName as empty string. So, API would select the default datastore.
                    if (mStorageInfo != null && mStorageInfo.IsSdrsManuallyDisabled()) {
                        backingInfoFileName = String.Format("[{0}]{1}", 
                                                             StorageName, DiskName);
                    } else {
                        backingInfoFileName = DiskName;
                    }
                }
                else {
                    backingInfoFileName = String.Format("[{0}]{1}",
                                                         StorageName, DiskName);
                }
            } else {
                VpxDebug.Assert(false);
            }
            return backingInfoFileName;
        }

        /// <summary>
        /// Physical compatibility applies only to a mapped LUN; a virtual-mode mapped LUN and every
        /// file backing get the converted DiskMode.
        /// </summary>
        public string BuildDiskMode()
        {
            if (CreateDiskOptions.MappedLun == CreateDiskOption &&
                CompatibilityType.Physical == CompatibilityMode)
            {
                // For Physical DiskMode must be empty
                return String.Empty;
            }

            string diskMode = ConfigHelpers.DiskModeToString(DiskMode);

            return diskMode;
        }

        /// <summary>
        /// Returns a new raw v2 backing with no fields set.
        /// </summary>
        private VirtualDevice.BackingInfo BuildRawDiskVer2BackingInfo()
        {
            VirtualDisk.RawDiskVer2BackingInfo bInfo =
                VirtualDisk.RawDiskVer2BackingInfo.NewInstance();
            return bInfo;
        }

        /// <summary>
        /// Takes the device name from the selected LUN, and as file name only the bracketed
        /// datastore, such as "[ds1]", or empty text when no storage is chosen. With no LUN
        /// selected, both fields stay as NewInstance left them. The compatibility mode is set from
        /// the server enum name for the current mode.
        /// </summary>
        private VirtualDevice.BackingInfo BuildRawDiskMappingVer1BackingInfo()
        {
            VirtualDisk.RawDiskMappingVer1BackingInfo bInfo =
                VirtualDisk.RawDiskMappingVer1BackingInfo.NewInstance();

            VpxDebug.Assert(null != TargetLunInfos.SelectedItem);
            TargetLunInfo info = TargetLunInfos.SelectedItem as TargetLunInfo;
            if (info != null) {
                bInfo.DeviceName = info.DeviceName;
                if (StorageName == null ||
                    String.Empty == StorageName) {
                    bInfo.FileName = String.Empty;
                } else {
                    bInfo.FileName =
                        String.Format("[{0}]",
                                      StorageName);
                }
            }

            if (CompatibilityMode == CompatibilityType.Virtual) {
                 bInfo.CompatibilityMode = TypeOps.ServerGivenEnumName(VirtualDiskOption.CompatibilityMode.virtualMode);
            } else if (CompatibilityMode == CompatibilityType.Physical) {
                 bInfo.CompatibilityMode = TypeOps.ServerGivenEnumName(VirtualDiskOption.CompatibilityMode.physicalMode);
            } else {
                 VpxDebug.Assert(false);
            }

            bInfo.DiskMode = BuildDiskMode();

            return bInfo;
        }

        public Datastore.Summary GetDatastoreSummary(Datastore datastore)
        {
            if (VirtualContext != null) {
                return VirtualContext.LookupDatastoreSummary(datastore);
            } else {
                return null;
            }
        }

        /// <summary>
        /// Compares the datastore's mode with the server name of the read-only access mode,
        /// ignoring case. A null Mode compares lower than any string, so it counts as writable.
        /// </summary>
        private static bool IsReadOnlyDatastore(DatastoreInfo datastoreInfo)
        {
            string accessMode = TypeOps.ServerGivenEnumName(
                                        Vmomi.Host.MountInfo.AccessMode.readOnly);
            bool ignoreCase = true;
            int nSign = string.Compare(datastoreInfo.Mode, accessMode, ignoreCase);

            return (0 == nSign);
        }

        /// <summary>
        /// Returns -1 when no storage is chosen, which debug builds report through the assertion.
        /// </summary>
        public long GetDatastoreFreeSpace()
        {
            long freeSpace = -1;
            if (mStorageInfo != null) {
                freeSpace = mStorageInfo.FreeSpace;
            }
            VpxDebug.Assert(freeSpace >= 0);
            return freeSpace;
        }

        public string GetDatastoreName()
        {
            if (mStorageInfo == null) {
                return String.Empty;
            } else {
                return mStorageInfo.Name;
            }
        }

        /// <summary>
        /// Connect info comes from the same option Initialize selected, so it follows the SCSI
        /// preference made there.
        /// </summary>
        protected override VirtualDevice.ConnectInfo BuildConnectInfo()
        {
            return BuildConnectInfo((VirtualDeviceOption) mVirtualDiskOption);
        }

        /// <summary>
        /// Relays every change of the create choice to FireBackingOptionChanged.
        /// </summary>
        private void mBackingOptionSwitch_ChoiceChanged(object sender,
                                                        EventArgs e)
        {
            FireBackingOptionChanged();
        }
    }
}
