/*
 * A table-of-contents wizard that adds storage to a host. The storage can be a VMFS datastore on a
 * disk or LUN (create, add extent, expand, or mount an existing unresolved volume), an NFS or CIFS
 * share, a diagnostic partition, or a local directory datastore. The constructor creates every
 * page, and AddPages registers them. Rethread calls then chain pages into a path that depends on
 * the chosen type, the mount option and whether the host supports VMFS 5. Pages write their
 * choices into the wizard's properties, and DoFinish reads those to build a spec and issue a host
 * call. FinishHandler then records the new datastore and raises OnStorageCreated.
 */
namespace VpxClient.HostConfig.DatastoresAndVolumes
{   
using System;
using System.Resources;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;
using Vim = Vmomi;
using VpxClient.Common;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using VpxClient.Common.Localization;

public class AddDatastoreWizard : TocWizard {
   
   /// <summary>
   /// DiskOrLUNExtent is chosen only through the isAddExtent constructor argument. It gets the
   /// short page list in AddPages and shares the VMFS branch of DoFinish with DiskOrLUN.
   /// </summary>
   public enum DatastoreType {
      DiskOrLUNExtent,
      DiskOrLUN,
      NAS,
      Diagnostic,
      LocalDatastore,
   }

   /// <summary>
   /// success is true when the asynchronous host call finished without error, or after a diagnostic
   /// partition was created. It is false when DoFinish caught an exception.
   /// </summary>
   public delegate void StorageCreated(AddDatastoreWizard wz, bool success);
   
   private System.ComponentModel.Container components;
   private Vim.Datacenter mDatacenter;

   //host config
   private Vim.Host.StorageSystem mStorageSystem;
   private Vim.Host.DatastoreSystem mDatastoreSystem;
   private Vim.Host.DatastoreSystem mExpandDatastoreSystem;
   private ScsiDevice mScsiDevice;
   private string mVolumeName;
   private string mDatastoreName;
   private DatastoreType mDatastoreType;
   private Vim.Host.VmfsDatastoreOption mVmfsDatastoreOptionOrig;
   /// <summary>
   /// The runtime type of this option's Spec (create, extend or expand) decides which datastore
   /// call DoFinish makes. It stays null until a page assigns it, and DoFinish dereferences it on
   /// the VMFS path.
   /// </summary>
   private Vim.Host.VmfsDatastoreOption mVmfsDatastoreOption = null;
   private Vim.Host.VmfsDatastoreOptionArray mVmfsExpandOptions = null;
   
   private string mNFSServerName;
   private string mNFSFolder;
   private string mDirectoryPath; // only used for creating local datastore

   private bool mIsExpanding = false;
   private string mExtentVolume = null;
   private Vim.Datastore mDatastore = null;
   private Vim.Host.DiagnosticSystem mDiagnosticSystem;
   private Vim.Host.DatastoreSystem.Capabilities mCapabilities;
   private Vim.Host.FileSystemVolumeInfo mFsvInfo;
   private QuabeVia.StringArray mVolumeTypeList = null;
   private string mUsername;
   private string mPassword;

   /// <summary>
   /// The default value means no mount option has been picked. SetPagesForDiskOrLUN treats that
   /// like a wizard without resignature support and threads the plain format path.
   /// </summary>
   private VMFSMountOptions.MountOption mMountOption;
   /// <summary>
   /// Both parameterized constructors overwrite this. The three-argument one passes
   /// eVMFSVer.DEFAULT, so VMFS_3 survives only with the parameterless constructor.
   /// </summary>
   private eVMFSVer mVMFSVersion = eVMFSVer.VMFS_3;

   /// <summary>
   /// When false, AddPages leaves out the VMFS mount options page, and DoFinish skips the branch
   /// that mounts or resignatures an existing volume.
   /// </summary>
   public bool mSupportResignature = true;
   public bool DisableLVM;
   public event EventHandler OnFinish;
   public event StorageCreated OnStorageCreated;

   /// <summary>
   /// Creates no pages and assigns no storage or datastore system. Those are set only by the
   /// four-argument constructor.
   /// </summary>
   public AddDatastoreWizard() {
      InitializeComponent();

   }
   private Vim.Host.DiskPartitionInfo.BlockRange mPrimaryPart;
   public Vim.Host.DiskPartitionInfo.BlockRange PrimaryPart {
      get {
         return this.mPrimaryPart;
      }
      set {
         this.mPrimaryPart = value;
      }
   }

   private Vim.Host.DiskPartitionInfo.BlockRange mSecondaryPart;
   public Vim.Host.DiskPartitionInfo.BlockRange SecondaryPart {
      get {
         return this.mSecondaryPart;
      }
      set {
         this.mSecondaryPart = value;
      }
   }

   /// <summary>
   /// Assigning partitions clears DiskPartitionsInvalid. The VMFSVersion setter sets it again when
   /// the version changes, which marks the stored partitions as computed for another version.
   /// </summary>
   private Vim.Host.DiskPartitionInfoArray mDiskPartitions;
   public Vim.Host.DiskPartitionInfoArray DiskPartitions {
      get {
         return mDiskPartitions;
      }
      set {
         this.mDiskPartitions = value;
         this.mDiskPartitionsInvalid = false;
      }
   }

   /// <summary>
   /// Filled in by FinishHandler once the host call returns. It stays null if no matching datastore
   /// was found.
   /// </summary>
   private Vim.Datastore mNewDatastore;
   public Vim.Datastore NewDatastore {
      get {
         return mNewDatastore;
      }
   }

   /// <summary>
   /// Write-only. DoFinish reads it only for NFS shares, to choose a read-only or read-write access
   /// mode.
   /// </summary>
   private bool mMountReadOnly;
   public bool MountReadOnly {
      set {
         this.mMountReadOnly = value;
      }
   }

   private Vim.Host.StorageDeviceInfo mStorage;
   public Vim.Host.StorageDeviceInfo StorageInfo {
      get {
         return mStorage;
      }
      set {
         mStorage = value;
      }
   }
    
   /// <summary>
   /// The setter does not store the value directly. It goes through ChangeVMFSMountOption, which
   /// may rethread the pages and force them to be redone.
   /// </summary>
   public VMFSMountOptions.MountOption MountOption {
       get {
           return mMountOption;
       }
       set {
           ChangeVMFSMountOption(value);
       }
   }

   /// <summary>
   /// Delegates to the four-argument constructor with eVMFSVer.DEFAULT.
   /// </summary>
   public AddDatastoreWizard(Vim.Host.StorageSystem storageSystem,
                             Vim.Host.DatastoreSystem datastoreSystem, 
                             bool isAddExtent) :
      this(storageSystem, datastoreSystem, isAddExtent, eVMFSVer.DEFAULT) {
      
   }
   
   /// <summary>
   /// isAddExtent selects the title, the datastore type and the context help ID. Every page is
   /// created here with a back-reference to this wizard, whether or not AddPages later registers
   /// it.
   /// </summary>
   public AddDatastoreWizard(Vim.Host.StorageSystem storageSystem,
                             Vim.Host.DatastoreSystem datastoreSystem, 
                             bool isAddExtent, eVMFSVer vmfsVersion)
   {
      InitializeComponent();
      DialogsDisplayParams.SetDialogDisplayParams(this);

      this.Text = Resource.GetString("DatastoreWizard");
      mTocWidth = 185;

      mHelpFileName = Constants.HELP_FILE_NAME;
      
      if (isAddExtent) {
         this.Text = Resource.GetString("DatastoreWizard.Extent");
         mDatastoreType = DatastoreType.DiskOrLUNExtent;
         this.mWzContextHelpID = "IDH_ADD_EXTENT";
      } else {
         mDatastoreType = DatastoreType.DiskOrLUN;
         this.mWzContextHelpID = "IDH_HOST_STORAGE_ADD";
      }

      // Starts as an empty string rather than null, so readers of ExtentVolume get "" until a page
      // sets it.
      mExtentVolume = "";
      mGrayText.Text="";
      this.mStorageSystem = storageSystem;
      this.mDatastoreSystem = datastoreSystem;
      mVMFSVersion = vmfsVersion;
      
      mSelectHostPage = new SelectHostPage(this);
      mStorageTypePage = new StorageTypePg(this, false);
      mLocalDatastorePg = new LocalDatastorePg(this);
      mNASPage = new NASPg(this);
      mSelectDiskPage = new SelectDiskPg(this);
      mFileSystemVersionPage = new FileSystemVersionPg(this);
      mVMFSMountOptionsPage = new VMFSMountOptions(this);
      mSelectCreationMethodPage = new SelectCreationMethodPg(this);
      mDiskPartitionConfigPage = new DiskPartitionConfigPg(this);
      mDiskFormattingPage = new DiskLunFormattingPg(this);
      mDiskTypicalPropertiesPage = new DiskLunTypicalPropertiesPg(this);
      mDiskLunSummaryPage = new DiskLunSummary(this);
      mDiagnosticTypePage = new DiagnosticPartitionType(this);
      mSummaryPage = new TocSummaryPage(this, 
              Resource.GetString("DatastoresAndVolumes.AddDatastoreWizard.NetworkFileSystem"), 
              Resource.GetString("DatastoresAndVolumes.AddDatastoreWizard.SharedVMFSDataStore"));
   }

   public bool IsExpanding {
      get {
         return mIsExpanding;
      }
      set {
         mIsExpanding = value;        
      }
   }
   
   private ArrayList mOrigExtents;
   public ArrayList OrigExtents {
      get {
         return mOrigExtents;
      }
      set {
         mOrigExtents = value;
      }
   }

   public string ExtentVolume {
      get {
         return mExtentVolume;
      }
      set {
         mExtentVolume = value;
      }
   }

   public Vim.Datacenter Datacenter {
      get {
         return this.mDatacenter;
      }
      set {
         this.mDatacenter = value;
      }
   }

   public Vim.Host.StorageSystem StorageSystem {
      get {
         return this.mStorageSystem;
      }
   }
   
   public Vim.Host.DatastoreSystem DatastoreSystem {
      get {
         return this.mDatastoreSystem;
      }
   }
   
   public Vim.Host.DatastoreSystem ExpandDatastoreSystem {
      get {
         return this.mExpandDatastoreSystem;
      }
      set {
         mExpandDatastoreSystem = value;
      }
   }
   
   public string DatastoreName {
      get {
         return this.mDatastoreName;
      }
      set {
         this.mDatastoreName = value;
      }
   }
   
   public string VolumeName {
      get {
         return this.mVolumeName;
      }
      set {
         this.mVolumeName = value;
      }
   }
   
   public Vim.Datastore ExtendDatastore {
      get {
         return mDatastore;
      }
      set {
         mDatastore = value;
      }
   }   

   public ScsiDevice ScsiDevice {
      get {
         return mScsiDevice;
      }
      set {
         mScsiDevice = value;
      }
   }
   
   public Vim.Host.DiagnosticSystem DiagnosticSystem {
      get {
         return mDiagnosticSystem;
      }
      set {
         mDiagnosticSystem = value;
      }
   }
   
   public DatastoreType Type {
      get {
         return mDatastoreType;
      }
      set {
         mDatastoreType = value;
      }
   }
   
   public string DiagnosticType {
      get {
         return mDiagnosticType;
      }
      set {
         mDiagnosticType = value;
      }
   }

   public string StorageType {
      get {
         return mStorageType;
      }
      set {
         mStorageType = value;
      }
   }

   public Vim.Host.DiagnosticPartition.CreateDescription DiagnosticCreateDesc {
      get {
         return mCreateDesc;
      }
      set {
         mCreateDesc = value;
      }
   }

   public Vim.Host.VmfsDatastoreOption VmfsDatastoreOptionOrig {
      get {
         return mVmfsDatastoreOptionOrig;
      }
      set {
         mVmfsDatastoreOptionOrig = value;
      }
   }

   public Vim.Host.VmfsDatastoreOption VmfsDatastoreOption {
      get {
         return mVmfsDatastoreOption;
      }
      set {
         mVmfsDatastoreOption = value;
      }
   }

   public Vim.Host.VmfsDatastoreOptionArray VmfsExpandOptions {
      get {
         return mVmfsExpandOptions;
      }
      set {
         mVmfsExpandOptions = value;
      }
   }

   public string NFSServerName {
      get {
         return mNFSServerName;
      }
      set {
         this.mNFSServerName = value;
      }
   }

   public string NFSFolder {
      get {
         return mNFSFolder;
      }
      set {
         this.mNFSFolder = value;
      }
   }

   public string DirectoryPath {
      get {
         return mDirectoryPath;
      }
      set {
         mDirectoryPath = value;
      }
   }
   
   public string MaxFileSize {
      get {
         return this.mMaxFileSize;
      }
      set {
         this.mMaxFileSize = value;
      }
   }

   public string BlockSize {
      get {
         return this.mBlockSize;
      }
      set {
         this.mBlockSize = value;
      }
   }

   public Vim.HostSystem HostSystem {
      get {
         return mHostSystem;
      }
      set {
         mHostSystem = value;
      }
   }

   public Vim.Host.DatastoreSystem.Capabilities Capabilities {
      get {
         return mCapabilities;
      }
      set {
         mCapabilities = value;
      }
   }

   public Vim.Host.FileSystemVolumeInfo FsvInfo {
      get {
         return mFsvInfo;
      }
      set {
         mFsvInfo = value;
      }
   }

   public QuabeVia.StringArray VolumeTypeList {
      get {
         return mVolumeTypeList;
      }
      set {
         mVolumeTypeList = value;
      }
   }
   
   public string Username {
      get {
         return mUsername;
      }
      set {
         mUsername = value;
      }
   }
   
   public string Password {
      get {
         return mPassword;
      }
      set {
         mPassword = value;
      }
   }

   /// <summary>
   /// A change of version marks the cached partitions invalid. For example, going from VMFS_3 to
   /// VMFS_5 sets DiskPartitionsInvalid to true, while assigning VMFS_5 again leaves the flag as it
   /// was.
   /// </summary>
   public eVMFSVer VMFSVersion {
       get {
           return mVMFSVersion;
       }
       set {
           if (!mVMFSVersion.Equals(value)) {
               mDiskPartitionsInvalid = true;
           }
           mVMFSVersion = value;
       }
   }

   private Vim.Host.DiagnosticPartition.CreateDescription mCreateDesc;
   private string mDiagnosticType;
   private string mStorageType;
   private string mMaxFileSize;
   private string mBlockSize;
   private bool mDiskPartitionsInvalid = false;
   public bool DiskPartitionsInvalid {
      get {
         return mDiskPartitionsInvalid;
      }
      set {
         mDiskPartitionsInvalid = value;
      }
   }
   private Vim.HostSystem mHostSystem;
   /// <summary>
   /// Replaces the storage, datastore and diagnostic systems with the ones from this host's config
   /// manager. It then loads the storage device info synchronously, which blocks the UI thread; the
   /// wait cursor covers that time.
   /// </summary>
   public void EstablishHost(Vim.HostSystem host) {
      System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
      mHostSystem = host;
      Vim.Host.ConfigManager hostConfigManager = host.GetConfigManager();
      mStorageSystem = (Vim.Host.StorageSystem)hostConfigManager.StorageSystem;
      mDatastoreSystem = (Vim.Host.DatastoreSystem)hostConfigManager.DatastoreSystem;
      mDiagnosticSystem = hostConfigManager.DiagnosticSystem;

      // the storage device info is fetched synchronously
      mStorage = mStorageSystem.GetStorageDeviceInfo();

      System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
   }

   protected SelectHostPage mSelectHostPage;
   protected StorageTypePg mStorageTypePage;
   protected LocalDatastorePg mLocalDatastorePg;
   protected NASPg mNASPage;
   protected SelectDiskPg mSelectDiskPage;
   protected VMFSMountOptions mVMFSMountOptionsPage;
   protected SelectCreationMethodPg mSelectCreationMethodPage;
   protected DiskPartitionConfigPg mDiskPartitionConfigPage;
   protected DiskLunFormattingPg mDiskFormattingPage;
   protected DiskLunTypicalPropertiesPg mDiskTypicalPropertiesPage;
   protected FileSystemVersionPg mFileSystemVersionPage;
   protected DiskLunSummary mDiskLunSummaryPage;
   protected DiagnosticPartitionType mDiagnosticTypePage;
   protected TocSummaryPage mSummaryPage;

   /// <summary>
   /// In extent mode only four pages are registered, in a fixed order, with no select-host or
   /// storage-type step. In the other modes every page is registered, and Rethread links the
   /// storage type page directly to the summary page. That shortcut is the path until
   /// ChangeDatastoreType threads in the chosen branch.
   /// </summary>
   public override void AddPages() {
      if (mDatastoreType != DatastoreType.DiskOrLUNExtent) {
         // don't know host or datacenter
         if (mHostSystem == null) {
            // datacenter is needed to show the select host page.
            VpxDebug.Assert(mDatacenter != null);
            // The select host page is added only when no host was established. It needs the
            // datacenter, which the assertion checks.
            mPages.AddPage(mSelectHostPage);
         }

         mPages.AddPage(mStorageTypePage);
         mPages.AddPage(mSelectDiskPage);
         mPages.AddPage(mFileSystemVersionPage);
         if (mSupportResignature)
         {
             mPages.AddPage(mVMFSMountOptionsPage);
         }
         mPages.AddPage(mDiagnosticTypePage);
         mPages.AddPage(mDiskPartitionConfigPage);
         mPages.AddPage(mDiskFormattingPage);
         mPages.AddPage(mDiskTypicalPropertiesPage);
         mPages.AddPage(mNASPage);
         mPages.AddPage(mLocalDatastorePg);
         mPages.AddPage(mSummaryPage);
         mPages.AddPage(mDiskLunSummaryPage);

         mPages.Initialize();
         mPages.Rethread(mStorageTypePage, mSummaryPage);

      } 
      else {
         mPages.AddPage(mSelectDiskPage);
         mPages.AddPage(mDiskPartitionConfigPage);
         mPages.AddPage(mDiskFormattingPage);
         mPages.AddPage(mDiskLunSummaryPage);
         mPages.Initialize();
      }
   }
   
   /// <summary>
   /// Each case links the pages that follow the storage type page. DiskOrLUNExtent has no case, so
   /// only the type is recorded. ForceRedoFrom makes every later page be visited again, and the
   /// table of contents is rebuilt to show the new path.
   /// </summary>
   public void ChangeDatastoreType(DatastoreType selectedType) {
      mDatastoreType = selectedType;
      switch (mDatastoreType) {
         case DatastoreType.DiskOrLUN:
            SetPagesForDiskOrLUN();
            break;
         case DatastoreType.NAS: {
            mPages.Rethread(mStorageTypePage, mNASPage);
            mPages.Rethread(mNASPage, mSummaryPage);
            break;
         }
         case DatastoreType.Diagnostic: {
            mPages.Rethread(mStorageTypePage, mDiagnosticTypePage);
            mPages.Rethread(mDiagnosticTypePage, mSelectDiskPage);
            mPages.Rethread(mSelectDiskPage, mDiskLunSummaryPage);
            break;
         }
         case DatastoreType.LocalDatastore: {
            mPages.Rethread(mStorageTypePage, mLocalDatastorePg);
            mPages.Rethread(mLocalDatastorePg, mSummaryPage);
            break;
         }
      }

      ForceRedoFrom(mStorageTypePage);
      RepopulateToc();
      mPages.TocExpandEnclosing(tocTOC, mPages.CurrentPage);
   }

   /// <summary>
   /// Only for DiskOrLUN does the formatting page get linked to the summary. Pages after the
   /// creation method page are then marked for redo and the table of contents is refreshed.
   /// </summary>
   public void ChangeCreationMethod(bool typical) {
      if (mDatastoreType == DatastoreType.DiskOrLUN) {
          mPages.Rethread(mDiskFormattingPage, mDiskLunSummaryPage);
      }
      
      ForceRedoFrom(mSelectCreationMethodPage);
      RepopulateToc();
      mPages.TocExpandEnclosing(tocTOC, mPages.CurrentPage);

      // check mSelectDiskPage and reload it in case VMFS volume info was cached
      ReloadSelectDiskPage();
   }

   /// <summary>
   /// Checks the escaped name against the datacenter's datastore folder, or with a null folder when
   /// no datacenter is set. Next is disabled during the check and restored in finally, so it is
   /// restored even if validation throws. On failure an error dialog is shown and false is
   /// returned.
   /// </summary>
   public bool ValidateDatastoreNameAtDatacenterLevel(string name) {
      bool nextEnabled = NextEnabled;
      string escapedName = Helper.EscapeSpecialCharacters(name);
      try {
         Vim.Folder lookInFolder = null;
         // disable the Next button while the name is being validated
         NextEnabled = false;
         if (Datacenter != null) {
            lookInFolder = Datacenter.GetDatastoreFolder();
         }

         string errorMessage = string.Empty;            
         if (Helper.ValidateEntityName(escapedName, typeof(Vim.Datastore), null, lookInFolder, ref errorMessage) == false) {
            Dialogs.ShowError(errorMessage, Resource.GetString("Common.Util.Error"));
            return false;
         }
         else {
            return true;
         }
      } finally {
         NextEnabled = nextEnabled;
      }
   }

   /// <summary>
   /// When no host is set, nothing is checked and true is returned. Otherwise one
   /// property-collector query walks from the host through its datastore property and fetches only
   /// each datastore's Name. The escaped name is compared by exact, case-sensitive equality. The
   /// error text shows the unescaped name.
   /// </summary>
   public bool ValidateDatastoreNameAtHostLevel(string datastoreName) {
      bool nextEnabled = NextEnabled;
      string escapedName = Helper.EscapeSpecialCharacters(datastoreName);
      try
      {
         if (HostSystem != null)
         {
                Vim.Core.PropertyCollector.FilterSpec spec = Vim.Core.PropertyCollector.FilterSpec.NewInstance();

                Vim.Core.PropertyCollector.ObjectSpec objSpec = Vim.Core.PropertyCollector.ObjectSpec.NewInstance();
                Vim.Core.PropertyCollector.FilterSpecArray fSpecArray = new Vim.Core.PropertyCollector.FilterSpecArray();
                // hostSystem is the start search root for datastore objects
                objSpec.Obj = HostSystem;
                objSpec.SelectSet = QuabeVia.Utils.PropertyCollectorOps.ToSelectSpecs(VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Datastore);
                spec.ObjectSet.Append(objSpec);

                // properties we need
                spec.PropSet = QuabeVia.Utils.PropertyCollectorOps.ToPropSpecs(VmomiSupport.MetaTypes.Vmomi.Datastore.PropertyPath.Name);

                fSpecArray.Append(spec);

                // perform the retrieval
                Vim.Core.PropertyCollector.ObjectContentArray retDatastoreArray = HostSystem.Service.UpdatesManager.PropertyCollector.RetrieveContents(fSpecArray);

                // now look for the one special named datastore
                foreach (Vim.Core.PropertyCollector.ObjectContent oc in retDatastoreArray) {
                    foreach (Vim.DynamicProperty dp in oc.PropSet) {
                        if (dp.Name == VmomiSupport.MetaTypes.Vmomi.Datastore.PropertyPath.Name) {
                            string dsname = dp.Val as string;
                            if (dsname != null && dsname == escapedName) {
                                string errorMessage = System.String.Format(Resource.GetString("AddDatastoreWizard.ValidateDatastoreNameAtHostLevel.DuplicateItemName"), datastoreName);
                                Dialogs.ShowError(errorMessage, Resource.GetString("Common.Util.Error"));
                                return false;
                            }
                        }
                    }
                }
         }
         return true;
      } finally {
         NextEnabled = nextEnabled;
      }
   }
   
   /// <summary>
   /// Ignored unless the type is DiskOrLUN. Setting the current option again returns early, so
   /// pages are rethreaded only on a real change.
   /// </summary>
   private void ChangeVMFSMountOption(VMFSMountOptions.MountOption option) {
      if (mDatastoreType != DatastoreType.DiskOrLUN)
            return;

      if (mMountOption == option) 
            return;

      mMountOption = option;

      SetPagesForDiskOrLUN();
      
      ForceRedoFrom(mStorageTypePage);
      RepopulateToc();
      mPages.TocExpandEnclosing(tocTOC, mPages.CurrentPage);
   }

   /// <summary>
   /// There are three page chains. Without resignature support, or with no option chosen, the chain
   /// is: select disk, optional VMFS version page, partition config, typical properties,
   /// formatting, summary. FORMAT puts the mount options page after disk selection, ahead of that
   /// same chain. Any other option, such as KEEP_SIGNATURE, goes select disk, mount options,
   /// summary and skips all partitioning pages.
   /// </summary>
   private void SetPagesForDiskOrLUN() {
      if (mSupportResignature == false 
          || (mMountOption == default(VMFSMountOptions.MountOption))) {
         mPages.Rethread(mStorageTypePage, mSelectDiskPage);
         RethreadVMFSVersionPage(mSelectDiskPage, mDiskPartitionConfigPage);
         mPages.Rethread(mDiskPartitionConfigPage, mDiskTypicalPropertiesPage);
         mPages.Rethread(mDiskTypicalPropertiesPage, mDiskFormattingPage);
         mPages.Rethread(mDiskFormattingPage, mDiskLunSummaryPage);
      }
      else {
         if (mMountOption == VMFSMountOptions.MountOption.FORMAT) {
            mPages.Rethread(mStorageTypePage, mSelectDiskPage);
            mPages.Rethread(mSelectDiskPage, mVMFSMountOptionsPage);
            RethreadVMFSVersionPage(mVMFSMountOptionsPage, mDiskPartitionConfigPage);
            mPages.Rethread(mDiskPartitionConfigPage, mDiskTypicalPropertiesPage);
            mPages.Rethread(mDiskTypicalPropertiesPage, mDiskFormattingPage);
            mPages.Rethread(mDiskFormattingPage, mDiskLunSummaryPage);
         }
         else {
            mPages.Rethread(mStorageTypePage, mSelectDiskPage);
            mPages.Rethread(mSelectDiskPage, mVMFSMountOptionsPage);
            mPages.Rethread(mVMFSMountOptionsPage, mDiskLunSummaryPage);
         }
      }
   }
   
   
   /// <summary>
   /// If the backing system supports VMFS5, rethread
   /// in FileSystemVersionPg between page1 and page2.
   /// </summary>
   private void RethreadVMFSVersionPage(TocWzPage page1, TocWzPage page2) {
	// Needs an established host. The capability is queried from the host on every call.
	VpxDebug.Assert(mHostSystem != null);

	Vim.Host.Capability capability = mHostSystem.GetCapability();
	// Supported only when the capability is present and its major-version list contains the
	// integer value of VMFS_5. Otherwise page1 is linked straight to page2.
	bool supported =  ( capability !=null &&
		((Vim.Host.Capability)capability).SupportedVmfsMajorVersion.Contains((int)eVMFSVer.VMFS_5) );
	if (supported) {
           mPages.Rethread(page1, mFileSystemVersionPage);
           mPages.Rethread(mFileSystemVersionPage, page2);
	}
	else
           mPages.Rethread(page1, page2);
   }

   public void ReloadSelectDiskPage() {
      // DLUN selection page caches VMFS volume[s] and resolved unresolved VMFS volume[s],
      // so reload the page when it is activated again.
      mSelectDiskPage.Activated = false;
   }

   /// <summary>
   /// Clears the list first, then the base Summarizer visits every page from the storage type page
   /// onward. BeginUpdate and EndUpdate batch the redraw.
   /// </summary>
   public override void AccumulateSummary(ListView list) {
      list.BeginUpdate();
      // clear the list up front.
      list.Items.Clear();

      PageList.PageListDelegate summarizer = new PageList.PageListDelegate(Summarizer);
      mPages.ForAllFrom(mStorageTypePage, summarizer, list);

      list.EndUpdate();
   }

   /// <summary>
   /// OnFinish is raised before any host call is made. Most branches call the host asynchronously,
   /// and FinishHandler later reports the result. Any exception thrown while building specs, or by
   /// a synchronous call, is shown and reported as OnStorageCreated(false).
   /// </summary>
   public override void DoFinish() {
      try {
         System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

         if (OnFinish != null) {
            OnFinish(this, null);
         }   
         switch (mDatastoreType) {
            case DatastoreType.DiskOrLUNExtent:
            case DatastoreType.DiskOrLUN:
            {

               // KEEP_SIGNATURE and NEW_SIGNATURE mount an existing unresolved volume, and each
               // break leaves the whole switch, so no create, extend or expand happens. If the
               // device has no unresolved extent, the switch is left without any host call or
               // OnStorageCreated event.
               if (mSupportResignature)
               {
                   // Need only mount existing volumes
                   if (mMountOption == VMFSMountOptions.MountOption.KEEP_SIGNATURE || 
                         mMountOption == VMFSMountOptions.MountOption.NEW_SIGNATURE)
                   {
                      try { 
                         if (mScsiDevice.UnresolvedExtent == null) {
                            VpxDebug.Assert(false, "UnresolvedExtent object not set.");
                            break;
                         }

                         // We should mount without re-signaturing
                         if (mMountOption == VMFSMountOptions.MountOption.KEEP_SIGNATURE)
                         {
                            // Keeping the signature sends a one-entry resolution spec with
                            // forceMount to the storage system, naming the unresolved extent's
                            // device path.
                            Vim.Host.UnresolvedVmfsResolutionSpec unresolvedVmfsResolutionSpec = new Vim.Host.UnresolvedVmfsResolutionSpec();
                            unresolvedVmfsResolutionSpec.ExtentDevicePath = new QuabeVia.StringArray();
                            unresolvedVmfsResolutionSpec.ExtentDevicePath.Append(mScsiDevice.UnresolvedExtent.DevicePath);
                            unresolvedVmfsResolutionSpec.UuidResolution =
                          QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vim.Host.UnresolvedVmfsResolutionSpec.VmfsUuidResolution.forceMount);

                            Vim.Host.UnresolvedVmfsResolutionSpecArray unresolvedVmfsResolutionSpecArray = new Vim.Host.UnresolvedVmfsResolutionSpecArray();
                            unresolvedVmfsResolutionSpecArray.Append(unresolvedVmfsResolutionSpec);

                            mStorageSystem.ResolveMultipleUnresolvedVmfsVolumes(unresolvedVmfsResolutionSpecArray, new QuabeVia.MethodInvocationReturnHandler(FinishHandler));
                         }
                         else
                         {
                            //mount with re-signature
                            Vim.Host.UnresolvedVmfsResignatureSpec unresolvedSig = new Vim.Host.UnresolvedVmfsResignatureSpec();
                            unresolvedSig.ExtentDevicePath = new QuabeVia.StringArray();
                            unresolvedSig.ExtentDevicePath.Append(mScsiDevice.UnresolvedExtent.DevicePath);
                            mDatastoreSystem.ResignatureUnresolvedVmfsVolume(unresolvedSig, new QuabeVia.MethodInvocationReturnHandler(FinishHandler));
                         }
                         break;
                      }
                      catch (Vim.Fault.HostConfigFault e) {
                         Dialogs.ShowException(e);
                         break;
                      }
                   }
               }

               // The partition layout is computed from the disk path and the option's layout. The
               // spec's partition format is passed when it is non-empty, and null otherwise. The
               // format also decides how the expand branch recomputes the layout.
               Vim.Host.DiskPartitionInfo pInfo = null;
               string format = string.Empty;
               if (TryToGetPartitionFormat(VmfsDatastoreOption.Spec, out format))
               {
                  pInfo = mStorageSystem.ComputeDiskPartitionInfo(
                      mScsiDevice.Disk.DevicePath, VmfsDatastoreOption.Info_.Layout, format);
               }
               else
               {
                  pInfo = mStorageSystem.ComputeDiskPartitionInfo(
                          mScsiDevice.Disk.DevicePath, VmfsDatastoreOption.Info_.Layout, null);
               }
               // brs holds flat start/end pairs chosen on the formatting page. l walks every
               // layout partition, while z advances by one pair only when a partition starts at
               // brs[z]. The first match sets the main VMFS extent's partition number; later
               // matches fill spec.Extent in order, up to its Count. Example: brs [2048, 9000,
               // 10240, 20000] with partitions 1 at 2048 and 2 at 10240 gives Vmfs.Extent
               // partition 1 and Extent[0] partition 2.
               if (VmfsDatastoreOption.Spec is Vim.Host.VmfsDatastoreCreateSpec) {
                  ArrayList brs = mDiskFormattingPage.BlockRanges;
                  Vim.Host.VmfsDatastoreCreateSpec spec = (Vim.Host.VmfsDatastoreCreateSpec)VmfsDatastoreOption.Spec;
                  spec.Vmfs.VolumeName = VolumeName;
                  spec.Partition = pInfo.Spec;

                  bool firstExtent = true;
                  int l = 0;
                  int extentIndex = 0;
                  // pInfo precomputed the spec.Partition.Extent for us, every expansion adds a new extent spec to it
                  for (int z = 0; (z < brs.Count) && (l < pInfo.Layout_.Partition.Count); l++) {
                     if (((long)brs[z]) == ((Vim.Host.DiskPartitionInfo.PartitionBlockRange)pInfo.Layout_.Partition[l]).Start.Block && firstExtent != false) {
                        z += 2; 
                        firstExtent = false;
                        spec.Vmfs.Extent.Partition_ = ((Vim.Host.DiskPartitionInfo.PartitionBlockRange)pInfo.Layout_.Partition[l]).Partition.Value;
                     } else if (((long)brs[z]) == ((Vim.Host.DiskPartitionInfo.PartitionBlockRange)pInfo.Layout_.Partition[l]).Start.Block) {
                        z += 2; 
                        if (extentIndex < spec.Extent.Count) {
                           spec.Extent[extentIndex].Partition_ = 
                                 ((Vim.Host.DiskPartitionInfo.PartitionBlockRange)pInfo.Layout_.Partition[l]).Partition.Value;
                           extentIndex++;
                        }
                     }
                  }
                  mDatastoreSystem.CreateVmfsDatastore(spec, new QuabeVia.MethodInvocationReturnHandler(FinishHandler));
               }
               else if (VmfsDatastoreOption.Spec is Vim.Host.VmfsDatastoreExtendSpec) {
                  ArrayList brs = mDiskFormattingPage.BlockRanges;
                  Vim.Host.VmfsDatastoreExtendSpec spec = (Vim.Host.VmfsDatastoreExtendSpec)VmfsDatastoreOption.Spec;
                  
                  spec.Partition = pInfo.Spec;

                  int i = 0;
                  int extentIndex = 0;
                  // for adding extent
                  for (int j = 0; (j < brs.Count) && (i < pInfo.Layout_.Partition.Count); i++) {
                     if (((long)brs[j]) == ((Vim.Host.DiskPartitionInfo.PartitionBlockRange)pInfo.Layout_.Partition[i]).Start.Block) {
                        j += 2; 
                        if (extentIndex < spec.Extent.Count) {
                           spec.Extent[extentIndex].Partition_ = 
                              ((Vim.Host.DiskPartitionInfo.PartitionBlockRange)pInfo.Layout_.Partition[i]).Partition.Value;
                           extentIndex++;
                        }
                     }
                  }
                  mDatastoreSystem.ExtendVmfsDatastore(mDatastore, spec, new QuabeVia.MethodInvocationReturnHandler(FinishHandler));
               }
               else if (VmfsDatastoreOption.Spec is Vim.Host.VmfsDatastoreExpandSpec) {
                  ArrayList brs = mDiskFormattingPage.BlockRanges;
                  Vim.Host.VmfsDatastoreExpandSpec spec = (Vim.Host.VmfsDatastoreExpandSpec)VmfsDatastoreOption.Spec;
                  Vim.Host.VmfsDatastoreOption.SingleExtentInfo sinfo = (Vim.Host.VmfsDatastoreOption.SingleExtentInfo)VmfsDatastoreOption.Info_;
                  
                  // For LUN Expansion
                  if (brs.Count > 0) {
                     VpxDebug.Assert(brs.Count == 2, "We need to have only start and end block ranges if expanding");
                     sinfo.VmfsExtent.Start.Block = (long)brs[0];
                     sinfo.VmfsExtent.End.Block = (long)brs[1];
                  }
                  if (!string.IsNullOrEmpty(format))
                  {
                         pInfo = mStorageSystem.ComputeDiskPartitionInfoForResize(spec.Extent, sinfo.VmfsExtent, format);
                  }
                  else
                  {
                      pInfo = mStorageSystem.ComputeDiskPartitionInfoForResize(spec.Extent, sinfo.VmfsExtent, null);
                  }
                  
                  spec.Partition = pInfo.Spec;

                  mDatastoreSystem.ExpandVmfsDatastore(mDatastore, spec, new QuabeVia.MethodInvocationReturnHandler(FinishHandler));
               }
            }
            break;
            // Server, path and local name are trimmed, so a null value throws into the outer
            // catch. Only an exact "CIFS" storage type sends credentials. Anything else mounts as
            // NFS, with an access mode taken from MountReadOnly.
            case DatastoreType.NAS: {
               Vim.Host.NasVolume.Specification spec = Vim.Host.NasVolume.Specification.NewInstance();
               spec.RemoteHost = NFSServerName.Trim();
               spec.RemotePath = NFSFolder.Trim();
               spec.LocalPath = DatastoreName.Trim();
               if (StorageType == "CIFS") {
                  spec.UserName = Username;
                  spec.Password = Password;
                  spec.Type = "cifs";
               }
               else {
                  string accessMode = "";
                  spec.Type = "nfs";
                  if (this.mMountReadOnly) {
                     accessMode = QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vim.Host.MountInfo.AccessMode.readOnly);
                  }
                  else {
                     accessMode = QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vim.Host.MountInfo.AccessMode.readWrite);
                  }
                  spec.AccessMode = accessMode;
               }
               mDatastoreSystem.CreateNasDatastore(spec, new QuabeVia.MethodInvocationReturnHandler(FinishHandler));
            }
            break;
            // The diagnostic partition is created synchronously from the description set through
            // DiagnosticCreateDesc. Because FinishHandler is not involved, success is reported
            // here. It needs DiagnosticSystem, which EstablishHost or the setter provides.
            case DatastoreType.Diagnostic: {
               Vim.Host.DiagnosticPartition.CreateDescription desc = mCreateDesc;
               mDiagnosticSystem.CreateDiagnosticPartition(desc.Spec);
               if (OnStorageCreated != null) {
                  OnStorageCreated(this, true);
               }
            }
            break;
            // Uses the name and directory path stored by the local datastore page.
            case DatastoreType.LocalDatastore: {
               mDatastoreSystem.CreateLocalDatastore(mDatastoreName, mDirectoryPath, new QuabeVia.MethodInvocationReturnHandler(FinishHandler));
               
            }
            break;
         }

         System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Arrow;
      }
      catch (System.Exception e) {
         Dialogs.ShowException(e);
         if (OnStorageCreated != null) {
            OnStorageCreated(this, false);
         }
      }
   }

   /// <summary>
   /// Any other spec type leaves format empty. The method returns true only when a non-empty format
   /// was found, and each known spec type must have a non-null Partition.
   /// </summary>
   private static bool TryToGetPartitionFormat(Vim.Host.VmfsDatastoreSpec spec, out string format)
   {
      format = string.Empty;
      if (spec is Vim.Host.VmfsDatastoreCreateSpec)
      {
         format = ((Vim.Host.VmfsDatastoreCreateSpec)spec).Partition.PartitionFormat;
      }
      else if (spec is Vim.Host.VmfsDatastoreExpandSpec)
      {
         format = ((Vim.Host.VmfsDatastoreExpandSpec)spec).Partition.PartitionFormat;
      }
      else if (spec is Vim.Host.VmfsDatastoreExtendSpec)
      {
         format = ((Vim.Host.VmfsDatastoreExtendSpec)spec).Partition.PartitionFormat;
      }

      return !string.IsNullOrEmpty(format);
   }

    /// <summary>
    /// Callback for every asynchronous host call in DoFinish. A Datastore result is taken as is. A
    /// VmfsVolume result, from mount or resignature, is matched by UUID against the VMFS datastores
    /// on the host's inventory node; if none matches, NewDatastore keeps its previous value. This
    /// needs an established host.
    /// </summary>
    private void FinishHandler(QuabeVia.MethodInvocation method) {
       if (method.ReturnValue is Vim.Datastore) {
          mNewDatastore = (Vim.Datastore)method.ReturnValue;
       }
       else if (method.ReturnValue is Vim.Host.VmfsVolume) {
          //hunt for the datastore of the volume which has returned.
          Vim.Host.VmfsVolume newVol = (Vim.Host.VmfsVolume)method.ReturnValue;
          VmomiSupport.HostSystemNode hostNode = 
             (VmomiSupport.HostSystemNode)mHostSystem.Service.Inventory.GetNode(mHostSystem);
          if (hostNode != null) {
             foreach (Vim.Datastore ds in hostNode.Datastores) {
                Vim.Datastore.Info info = UiCommands.Datastore.GetDatastoreInfo(ds);
                if (info != null) {
                   if (info is Vim.Host.VmfsDatastoreInfo ) {
                      Vim.Host.VmfsVolume ds_vol = ((Vim.Host.VmfsDatastoreInfo)info).Vmfs; 
                      if (ds_vol.Uuid == newVol.Uuid) {
                         mNewDatastore = ds;
                         break;
                      }
                   }
                }
             }
          }
       }

       // The event fires before any error dialog. Success means only that the method returned no
       // error.
       if (OnStorageCreated != null) {
          // We should set wizard to be true when no exceptions is thrown
          // during waiting for the task to complete.
          OnStorageCreated(this, method.Error == null);
       }

       if (method.Error != null) {
          AsyncError.DatastoreErrorHandler(method);
       }
    }

   /// <summary> 
   /// Clean up any resources being used.
   /// </summary>
   protected override void Dispose( bool disposing ) {
      if( disposing ) {
         if(components != null)
            components.Dispose();
      }
      base.Dispose( disposing );
   }

   /// <summary>
   /// Override the method ProcessDialogKey to pass the event to the device list
   /// so that the list can do key press processing from wizard.
   /// </summary>
   protected override bool ProcessDialogKey(Keys keyData) {
      // Keys are offered to the device list only while the disk selection page is current and its
      // list exists.
      if (mPages.CurrentPage == mSelectDiskPage)
      {
         if (mSelectDiskPage.DiskSelector.DeviceList != null)
         {
            if (mSelectDiskPage.DiskSelector.DeviceList.DoProcessKey(keyData) == true)
            {
               // no further processing is needed if device list processed the key,
               // else need default processing of wizard
               return false;
            }
         }
      } 
      return base.ProcessDialogKey(keyData);
   }
   #region Windows Form Designer generated code
   /// <summary>
   /// Required method for Designer support - do not modify 
   /// the contents of this method with the code editor.
   /// </summary>
   private void InitializeComponent() {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AddDatastoreWizard));
      this.pnlHeading.SuspendLayout();
      this.pnlButtons.SuspendLayout();
      this.SuspendLayout();
      // 
      // picWatermark
      // 
      this.picWatermark.Location = ((System.Drawing.Point)(resources.GetObject("picWatermark.Location")));
      this.picWatermark.Name = "picWatermark";
      // 
      // tocTOC
      // 
      this.tocTOC.Name = "tocTOC";
      this.tocTOC.Size = ((System.Drawing.Size)(resources.GetObject("tocTOC.Size")));
      // 
      // pnlHeading
      // 
      this.pnlHeading.Name = "pnlHeading";
      this.pnlHeading.Size = ((System.Drawing.Size)(resources.GetObject("pnlHeading.Size")));
      // 
      // lblTitle
      // 
      this.lblTitle.Name = "lblTitle";
      this.lblTitle.Size = ((System.Drawing.Size)(resources.GetObject("lblTitle.Size")));
      // 
      // lblSubtitle
      // 
      this.lblSubtitle.Name = "lblSubtitle";
      this.lblSubtitle.Size = ((System.Drawing.Size)(resources.GetObject("lblSubtitle.Size")));
      // 
      // mGrayText
      // 
      this.mGrayText.Location = ((System.Drawing.Point)(resources.GetObject("mGrayText.Location")));
      this.mGrayText.Name = "mGrayText";
      // 
      // pnlButtons
      // 
      this.pnlButtons.Location = ((System.Drawing.Point)(resources.GetObject("pnlButtons.Location")));
      this.pnlButtons.Name = "pnlButtons";
      this.pnlButtons.Size = ((System.Drawing.Size)(resources.GetObject("pnlButtons.Size")));
      // 
      // btnBack
      // 
      this.btnBack.Location = ((System.Drawing.Point)(resources.GetObject("btnBack.Location")));
      this.btnBack.Name = "btnBack";
      // 
      // btnNext
      // 
      this.btnNext.Location = ((System.Drawing.Point)(resources.GetObject("btnNext.Location")));
      this.btnNext.Name = "btnNext";
      // 
      // BtnCancel
      // 
      this.BtnCancel.Location = ((System.Drawing.Point)(resources.GetObject("BtnCancel.Location")));
      this.BtnCancel.Name = "BtnCancel";
      // 
      // pnlPage
      // 
      this.pnlPage.Name = "pnlPage";
      this.pnlPage.Size = ((System.Drawing.Size)(resources.GetObject("pnlPage.Size")));
      // 
      // AddDatastoreWizard
      // 
      this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
      this.AccessibleName = resources.GetString("$this.AccessibleName");
      this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
      this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
      this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
      this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
      this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
      this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
      this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
      this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
      this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
      this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
      this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
      this.Name = "AddDatastoreWizard";
      this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
      this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
      this.Text = resources.GetString("$this.Text");
      this.pnlHeading.ResumeLayout(false);
      this.pnlButtons.ResumeLayout(false);
      this.ResumeLayout(false);

   }
   #endregion
}
}
