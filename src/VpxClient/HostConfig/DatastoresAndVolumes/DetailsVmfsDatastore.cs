/*
 * A WinForms control that shows one datastore's details. A local datastore is filled straight from
 * its summary. A VMFS datastore is filled from a cache, or else through a chain of asynchronous
 * calls on the storage system. On a cache miss, RenderVmfsDetails maps extent disk names to device
 * paths and requests disk partition info. Its callback stores the partitions and requests
 * multipath state. That callback builds a DatastoreData through the cache, stores it and renders
 * it. The partial state between the calls lives in the storage system, device info, item info,
 * volume info and partition fields.
 */
namespace VpxClient.HostConfig.DatastoresAndVolumes {

   using VpxClient.Common;
   using VpxClient.Common.Util;
   using Helper = VpxClient.Common.Util.Helper;
   using VpxClient.Common.Localization;
   using VpxClient.StoragePBM.StorageCapabilies;
   using VpxClient.StoragePBM;
   using VpxClientCommon.Util;
   using Vmomi.Host;
   using Summary = Vmomi.Datastore.Summary;
   
   using EvteTo.CustomControls;
   using System.Windows.Forms;
   using static VpxClientCommon.DatastoreList;

   using System;
   using System.Drawing;
   using System.Collections.Generic;

   using Vim   = QuabeVia;
   using Fault = Vmomi.Fault;
   
   public class DetailsVmfsDatastore : UserControl {

      private const int TOTAL_EXTENT_OFFSET              = 8; // Vertical offset needed to separate total from other extents
      
      private Panel             mExtentsPanel;
      private Label             mDetailsDatastoreName;
      private Label             mBlockSize;
      private Label             mFileSystem;
      private Label             staticBlockSize;
      private Label             staticFileSystem;
      private Label             label2;
      private Label             staticDatastoreNameLabel;
      private Label             staticVolumeLabel;
      private Label             mDisabledFailoverPaths;
      private Label             mBrokenFailoverPaths;
      private Label             mTotalFailoverPaths;
      private Label             staticDisabled;
      private Label             staticBroken;
      private Label             staticTotal;
      private Label             staticFailoverPaths;
      private Label             staticFailoverPolicy;
      private Label             staticProperties;
      private Label             staticSpanedVolumes;
      private Label             mFailoverPolicy;
      private Label             staticLocation;
      private DiskCapacity      mDiskCapacity;
      private HeaderLabel       staticHeader1;
      private System.ComponentModel.Container components;

      private StorageSystem         mStorageSystem;
      private FileSystemVolumeInfo  mVolumeInfo;
      private Panel                 mPanelMultipathing;
      private LabelEx               mDetailsLocationValue;
      /// <summary>
      /// Running vertical offset where the next extent row goes; reset to zero on each render and
      /// advanced by each row's height.
      /// </summary>
      private int                   mExtentHeight;
      private StorageDeviceInfo     mStorageDeviceInfo;
      private LabelEx               mDatastoreNameLabel;
      private LabelEx               mVolumeLabel;
      private DatastoreItemInfo     mDatastoreItemInfo;
      /// <summary>
      /// Only the partition-info callback sets this, so after a cache hit it still holds whatever
      /// an earlier fetch left.
      /// </summary>
      private DiskPartitionInfoArray mDiskPartitions;
      private Panel                  mPropertiesPanel;
      /// <summary>
      /// Maps an extent's disk name to a device path; RenderVmfsDetails reads it on a cache miss,
      /// so it must be set before then.
      /// </summary>
      private Dictionary<string, string>  mDevicePathMap;
      /// <summary>
      /// Created here, but the setter below can replace it with another instance.
      /// </summary>
      private DatastoreDataCache    mDatastoreDataCache = new DatastoreDataCache();
      private Label staticIOStoragePropertiesLabel;
      private Label mStorageIOControlEnabledLabel;
      private Label staticHardwareAcceleration;
      private LabelEx mHardwareAccelerationValue;
      private DatastoreCapabilitiesControl mDatastoreCapabilitiesControl;
      private TableLayoutPanel mStorageProfilesTableLayoutPanel;
      private LinkLabelEx mRefreshStorageProfilesLinkLabel;

      /// <summary>
      /// completes rendering the VMFS details
      /// </summary>
      public delegate void OnVMFSRendered(DetailsVmfsDatastore details);

      /// <summary>
      /// invoked when the currently selected VMFS is completely rendered
      /// </summary>
      public event OnVMFSRendered VMFSRendered;

      /// <summary>
      /// Exposes the partition info from the most recent fetch, or null before any fetch has
      /// completed.
      /// </summary>
      public DiskPartitionInfoArray ArrDiskPartitions {
         get { return mDiskPartitions; }
      }
      
      public DatastoreDataCache DatastoreDataCache {
         set { mDatastoreDataCache = value; }
      }
   
      /// <summary>
      /// DevicePath Map
      /// </summary>
      public Dictionary<string, string> DevicePathMap {
         set { mDevicePathMap = value; }
      }

      public DetailsVmfsDatastore ()  {
         InitializeComponent();
         mExtentHeight = 0;
      }

      /// <summary>
      /// Renders the Local VMFS details
      /// </summary>
      /// <param name="info">Datastore info</param>
      public void RenderLocalDetails (DatastoreItemInfo info) {

         // A local datastore has no multipathing, so the properties panel takes the multipath
         // panel's place, and the multipath, extent and volume rows are hidden.
         mPropertiesPanel.Location = mPanelMultipathing.Location;
         mPanelMultipathing.Visible = false;
         this.mExtentsPanel.Visible = false;
         this.staticSpanedVolumes.Visible = false;

         this.staticVolumeLabel.Visible = false;
         this.label2.Visible = false;
         this.staticBlockSize.Visible = false;
         this.staticFileSystem.Visible = false;
         // The datastore name label moves up into the hidden volume label's slot.
         this.staticDatastoreNameLabel.Location = this.staticVolumeLabel.Location;

         mVolumeLabel.Text = Helper.UnescapeSpecialCharacters(info.info.Name);

         mDetailsLocationValue.Text = info.info.Url;
         Summary localSummary = info.summary;
         mDiskCapacity.Units              = Resource.GetString("DatastoresAndVolumes.DetailsVmfsDatastore.GB");
         mDiskCapacity.MaxCapacity        = localSummary.Capacity;
         mDiskCapacity.MaxCapacityString  = Format.Storage(localSummary.Capacity, 2, null, null, "B", 1024);
         mDiskCapacity.FreeCapacity       = localSummary.FreeSpace;
         mDiskCapacity.FreeCapacityString = Format.Storage(localSummary.FreeSpace, 2, null, null, "B", 1024);
         // Used space is derived, not read: a capacity of 100 GB with 40 GB free gives 60 GB used.
         mDiskCapacity.UsedCapacity       = localSummary.Capacity - localSummary.FreeSpace;
         mDiskCapacity.UsedCapacityString = Format.Storage(localSummary.Capacity - localSummary.FreeSpace, 2, null, null, "B", 1024);
         mDetailsDatastoreName.Text = Helper.UnescapeSpecialCharacters(localSummary.Name);
      }
      
      /// <summary>
      /// Renders the VMFS details
      /// </summary>
      public void RenderVmfsDetails(
            StorageSystem        storageSystem, 
            StorageDeviceInfo    storageInfo,
            DatastoreItemInfo    info,
            FileSystemVolumeInfo fsvInfo) {

         if(mStorageSystem != storageSystem) {
            mStorageSystem           = storageSystem;
         }
         mStorageDeviceInfo       = storageInfo;
         mDatastoreItemInfo = info;
         mVolumeInfo              = fsvInfo;
         // Finds the VMFS volume in mVolumeInfo whose Uuid matches the item's file system volume,
         // which is cast to VmfsVolume. If device info or that volume is missing, nothing is
         // rendered and VMFSRendered is not raised.
         VmfsVolume localVolume = Helper.FindVmfsVolume(((VmfsVolume)mDatastoreItemInfo.fsv).Uuid, mVolumeInfo);
         if (mStorageDeviceInfo == null || localVolume == null) return;

         // A cache hit skips both remote calls and renders at once.
         DatastoreData datastoreCache = mDatastoreDataCache.GetDatastoreData(info.summary);
         if (datastoreCache == null) {
            Vim.StringArray arrDevicePaths = new Vim.StringArray();
            // Extents whose disk name is not in the map are skipped; if none match, the method
            // returns without rendering.
            foreach (ScsiDisk.Partition o in localVolume.Extent) {
               if (mDevicePathMap.ContainsKey(o.DiskName)) {
                  arrDevicePaths.Append(mDevicePathMap[o.DiskName]);
               }
            }

            if (arrDevicePaths.Count == 0) {
               return;
            }

            try {
               // Asynchronous; the result arrives in OnRetrieveDiskPartitionInfo, which continues
               // the chain.
               mStorageSystem.RetrieveDiskPartitionInfo(arrDevicePaths, 
                  new Vim.MethodInvocationReturnHandler(this.OnRetrieveDiskPartitionInfo));
            } catch (Exception x) {

               // ManagedObjectNotFound for this same storage system ends quietly; any other
               // exception is shown in a dialog.
               if ((x is Fault.ManagedObjectNotFound) && 
                  (((Fault.ManagedObjectNotFound)x).Obj == mStorageSystem)) {
                  return;
               }
               Dialogs.ShowException(x);
            }
         } else {
            RenderVmfsDetailsWithPartitionInfo(datastoreCache);
         }
      }

      /// <summary>
      /// OnRetrieveDiskPartitionInfo
      /// </summary>
      /// <param name="mi">MethodInvocation</param>
      private void OnRetrieveDiskPartitionInfo(Vim.MethodInvocation mi) {
         // A HostNotConnected error ends the chain silently, while other errors are shown; in both
         // cases nothing is rendered.
         if (mi.Error != null) {
            if (!(mi.Error is Fault.HostNotConnected)) {
               Dialogs.ShowException(mi.Error);
            }
            return;
         }

         // The reply can arrive after the control is disposed, so the chain stops here instead of
         // touching disposed labels.
         if (IsDisposed) return;

         // The `as` cast leaves null when the return value is of another type, and that null is
         // passed on to the cache.
         mDiskPartitions = mi.ReturnValue as DiskPartitionInfoArray;
        
         // calling back again
         RenderVmfsDetailsWithPartitionInfo(null);
      }

      /// <summary>
      /// RenderVmfsDetailsWithPartitionInfo
      /// </summary>
      /// <param name="datastoreData">datastoreData</param>
      private void RenderVmfsDetailsWithPartitionInfo(DatastoreData datastoreData) {
         // Null means the data still has to be fetched, as on the callback path; a non-null value
         // comes from a cache hit and is rendered directly.
         if (datastoreData == null) {
            
            try {
               mStorageSystem.GetMultipathStateInfo(
                  new Vim.PropertyInvocationReturnHandler(this.OnGetMultipathStateInfo));
            } catch (Exception x) {
               Dialogs.ShowException(x);
            }            
         } else {
            RenderVmfsDetailsWithCachedData(datastoreData);
         }
      }

      /// <summary>
      /// OnGetMultipathStateInfo
      /// </summary>
      /// <param name="pi">Get PropertyInvocation</param>
      private void OnGetMultipathStateInfo (Vim.PropertyInvocation pi) {
         // Unlike the partition callback, every error is shown here, including HostNotConnected.
         if (pi.Error != null) {
            Dialogs.ShowException(pi.Error);
            return;
         }
         if (IsDisposed) return;

         MultipathStateInfo pathInfo = pi.ReturnValue as MultipathStateInfo;
         Summary            summary  = mDatastoreItemInfo.summary;
         // The callback carries only the invocation, so the volume is looked up again from the
         // fields. Those fields hold whatever the latest RenderVmfsDetails call stored.
         VmfsVolume   volume   = Helper.FindVmfsVolume(((VmfsVolume)mDatastoreItemInfo.fsv).Uuid, mVolumeInfo);
         DatastoreData      datastoreData =
            mDatastoreDataCache.AddDatastoreData(pathInfo, 
                                                      mStorageDeviceInfo,
                                                      mDiskPartitions, 
                                                      mDevicePathMap, 
                                                      mDatastoreItemInfo, 
                                                      volume);
         // Also stored in the cache's map under the summary's URL.
         mDatastoreDataCache.DatastoreDataMap[summary.Url] = datastoreData;             
         RenderVmfsDetailsWithCachedData(datastoreData);
      }

      /// <summary>
      /// RenderVmfsDetailsWithCachedData
      /// </summary>
      /// <param name="datastoreData">datastoreData</param>
      private void RenderVmfsDetailsWithCachedData(DatastoreData datastoreData) {
         mVolumeLabel.Text  = Helper.UnescapeSpecialCharacters(datastoreData.VmfsName);
         mFileSystem.Text   = datastoreData.FileSystem;
         mBlockSize.Text    = datastoreData.BlockSize;
         mDetailsLocationValue.Text  = datastoreData.Path;
         mDiskCapacity.Units              = datastoreData.CapacityUnit;
         mDiskCapacity.MaxCapacity        = datastoreData.MaxCapacityValue;
         mDiskCapacity.MaxCapacityString  = datastoreData.MaxCapacity;
         mDiskCapacity.FreeCapacity       = datastoreData.FreeCapacityValue;
         mDiskCapacity.FreeCapacityString = datastoreData.FreeCapacity;
         mDiskCapacity.UsedCapacity       = datastoreData.UsedCapacityValue;
         mDiskCapacity.UsedCapacityString = datastoreData.UsedCapacity;
         // Forces the capacity bar to repaint with the new values.
         mDiskCapacity.Invalidate();
         mDetailsDatastoreName.Text  = datastoreData.Accessible;
         mDatastoreNameLabel.Text    = datastoreData.Name;

         mFailoverPolicy.Text = datastoreData.PathSelectionPolicy;
         mTotalFailoverPaths.Text  = datastoreData.TotalPaths;
         mBrokenFailoverPaths.Text = datastoreData.DeadPaths;
         mDisabledFailoverPaths.Text =  datastoreData.DisabledPaths;

         // Earlier rows are removed and rows start at the top. With two extents, the rows sit at 0 and 16,
         // the offset becomes 32, and after the 8-pixel gap the total row sits at 40, so the panel
         // becomes 56 high.
         while (mExtentsPanel.Controls.Count > 0) {
            // Disposing a child removes it from its parent's Controls, so the count drops and the
            // loop ends.
            mExtentsPanel.Controls[0].Dispose();
         }
         mExtentHeight = 0;
         foreach (KeyValuePair<string, long> kvp in datastoreData.Extents) {
            AddExtent(kvp.Key, kvp.Value);
         }
      
         /* add offset to totalExtent start */
         mExtentHeight += TOTAL_EXTENT_OFFSET;
         AddExtent(Resource.GetString("DatastoresAndVolumes.DetailsVmfsDatastore.TotalCapacity"), 
                   datastoreData.TotalCapacity);

         // The panel is sized to the rows just added, including the gap before the total row.
         mExtentsPanel.Height = mExtentHeight;
         
         // The properties panel only grows, never shrinks. For example, with an extents bottom of
         // 200 and a panel height of 180, the panel becomes 208 and the control ends 8 pixels
         // below it.
         if (mPropertiesPanel.Height < mExtentsPanel.Bottom) {
            mPropertiesPanel.Height = mExtentsPanel.Bottom + 8;
            Height = (mPropertiesPanel.Bottom + 8);
         }
         // fire event
         if(VMFSRendered != null) VMFSRendered(this);

            // clear out anything already there
         staticIOStoragePropertiesLabel.Visible = false;
         mStorageIOControlEnabledLabel.Visible = false;

         // Only display Storage IORM information for multi-host setups.
            // For single-host/AllInOne, the IORM settings will be configured to
            // the default state and is not settable by the user.
         if (mDatastoreItemInfo != null &&
             mDatastoreItemInfo.datastore != null &&
             mDatastoreItemInfo.iormConfigInfo != null &&
                !this.mDatastoreItemInfo.datastore.Service.Inventory.IsSingleHost) {
            // Shown only when a datastore and IORM config exist and the inventory is not
            // single-host; otherwise the labels stay hidden from just above.
            staticIOStoragePropertiesLabel.Visible = true;
            mStorageIOControlEnabledLabel.Visible = true;

            // Supported datastores show Enabled or Disabled from the config; all others show
            // NotSupported.
            if (mDatastoreItemInfo.storageIormSupported) {
               // show the current state is Enabled or disabled
               if (mDatastoreItemInfo.iormConfigInfo.Enabled) {
                  mStorageIOControlEnabledLabel.Text =
                     Resource.GetString("Datastores.Details.StorageIorm.Enabled");
               } else {
                  mStorageIOControlEnabledLabel.Text =
                     Resource.GetString("Datastores.Details.StorageIorm.Disabled");
               }
            } else {
               mStorageIOControlEnabledLabel.Text =
                  Resource.GetString("Datastores.Details.StorageIorm.NotSupported");
            }
         }

         // Stays empty when no mount path equals the datastore path, which leaves the label blank.
         string hardwareAccelerationStatus = string.Empty;
         if ((mVolumeInfo != null) && (mVolumeInfo.MountInfo != null)) {
            foreach (FileSystemMountInfo mountInfo in mVolumeInfo.MountInfo) {
               // The first mount whose path matches wins; later matches are ignored.
               if (mountInfo.MountInfo.Path.Equals(datastoreData.Path)) {
                  hardwareAccelerationStatus = Helper.GetHardwareAccelerationStatus(mountInfo);
                  break;
               }
            }
         }

         mHardwareAccelerationValue.Text = hardwareAccelerationStatus;

         // Nothing here hides the profiles panel again, so once shown it stays visible for later
         // renders of single-host datastores.
         if (datastoreData.datastore != null &&
             !datastoreData.datastore.Service.Inventory.IsSingleHost) {        
            mStorageProfilesTableLayoutPanel.Visible = true;
            this.RefreshStorageProfiles();
         }
      }

      /// <summary>
      /// AddExtent
      /// </summary>
      private void AddExtent(string sExtentName, long nExtentSize) {

         // Suspending layout lets both labels of a row be added with one layout pass at
         // ResumeLayout.
         mExtentsPanel.SuspendLayout();

         // Add extent label
         LabelEx labelLocal = new LabelEx();
         // Rows sit at the current offset; the name takes the panel width minus 68, and the size
         // takes the last 68 pixels. With a panel 300 wide, the name spans 0 to 232 and the size
         // spans 232 to 300.
         labelLocal.Location = new Point(0, mExtentHeight);
         labelLocal.AntiAliasedText = false;
         labelLocal.Size = new Size(mExtentsPanel.Width - 68, 16);
         labelLocal.Text = sExtentName;
         labelLocal.TextAlign = ContentAlignment.BottomLeft;
         mExtentsPanel.Controls.Add(labelLocal);

         // Add extent size
         String strSize = Format.Storage(nExtentSize, 2, null, null, "B", 1024);
         LabelEx labelLocalEx = new LabelEx();
         labelLocalEx.AntiAliasedText = false;
         labelLocalEx.Location = new Point(mExtentsPanel.Width - 68, mExtentHeight);
         labelLocalEx.Size = new Size(68, 16);
         labelLocalEx.Text = strSize;
         labelLocalEx.TextAlign = ContentAlignment.BottomRight;

         mExtentsPanel.Controls.Add(labelLocalEx);

         // Update the height of the panel
         mExtentHeight += labelLocal.Height;

         // The offset was advanced by the name label's height, 16 as sized above, which is what
         // spaces the rows 16 apart.
         mExtentsPanel.ResumeLayout();
      }

      private void RefreshStorageProfiles(){

         // disable so the the link cannot be clicked multiple times
         this.mRefreshStorageProfilesLinkLabel.Enabled = false;
         // With no datastore, no load starts, and only the loaded handler below re-enables the
         // link.
         if (this.mDatastoreItemInfo.datastore != null) {
            this.mDatastoreCapabilitiesControl.LoadStorageCapabilities(this.mDatastoreItemInfo.datastore);
         }
      }

      private void mRefreshStorageProfilesLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
         this.RefreshStorageProfiles();
      }

      private void mDatastoreCapabilitiesControl_StorageCapabilitiesLoaded (object sender, EventArgs e) {

         // Re-enabled after a load only when a datastore exists and
         // StoragePbmUtil.HasViewPrivilege allows it for that service.
         this.mRefreshStorageProfilesLinkLabel.Enabled = this.mDatastoreItemInfo.datastore != null &&
            StoragePbmUtil.HasViewPrivilege(this.mDatastoreItemInfo.datastore.Service);
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing) {
         // Releases designer-created components before the base class disposes the child controls.
         if (disposing && components != null)
            components.Dispose();
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailsVmfsDatastore));
         this.mExtentsPanel = new System.Windows.Forms.Panel();
         this.mDetailsDatastoreName = new System.Windows.Forms.Label();
         this.mBlockSize = new System.Windows.Forms.Label();
         this.mFileSystem = new System.Windows.Forms.Label();
         this.staticBlockSize = new System.Windows.Forms.Label();
         this.staticFileSystem = new System.Windows.Forms.Label();
         this.label2 = new System.Windows.Forms.Label();
         this.staticDatastoreNameLabel = new System.Windows.Forms.Label();
         this.staticVolumeLabel = new System.Windows.Forms.Label();
         this.mDisabledFailoverPaths = new System.Windows.Forms.Label();
         this.mBrokenFailoverPaths = new System.Windows.Forms.Label();
         this.mTotalFailoverPaths = new System.Windows.Forms.Label();
         this.staticDisabled = new System.Windows.Forms.Label();
         this.staticBroken = new System.Windows.Forms.Label();
         this.staticTotal = new System.Windows.Forms.Label();
         this.staticFailoverPaths = new System.Windows.Forms.Label();
         this.staticFailoverPolicy = new System.Windows.Forms.Label();
         this.staticProperties = new System.Windows.Forms.Label();
         this.staticSpanedVolumes = new System.Windows.Forms.Label();
         this.mFailoverPolicy = new System.Windows.Forms.Label();
         this.staticLocation = new System.Windows.Forms.Label();
         this.mDiskCapacity = new EvteTo.CustomControls.DiskCapacity();
         this.mPanelMultipathing = new System.Windows.Forms.Panel();
         this.mDetailsLocationValue = new EvteTo.CustomControls.LabelEx();
         this.mDatastoreNameLabel = new EvteTo.CustomControls.LabelEx();
         this.mVolumeLabel = new EvteTo.CustomControls.LabelEx();
         this.mPropertiesPanel = new System.Windows.Forms.Panel();
         this.staticIOStoragePropertiesLabel = new System.Windows.Forms.Label();
         this.mStorageIOControlEnabledLabel = new System.Windows.Forms.Label();
         this.staticHardwareAcceleration = new System.Windows.Forms.Label();
         this.mHardwareAccelerationValue = new EvteTo.CustomControls.LabelEx();
         this.mStorageProfilesTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
         this.mRefreshStorageProfilesLinkLabel = new EvteTo.CustomControls.LinkLabelEx();
         this.mDatastoreCapabilitiesControl = new VpxClient.StoragePBM.StorageCapabilies.DatastoreCapabilitiesControl();
         this.staticHeader1 = new HeaderLabel();
         this.mPanelMultipathing.SuspendLayout();
         this.mPropertiesPanel.SuspendLayout();
         this.mStorageProfilesTableLayoutPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // mExtentsPanel
         // 			 
         resources.ApplyResources(this.mExtentsPanel, "mExtentsPanel");
         this.mExtentsPanel.Name = "mExtentsPanel";
         // 
         // mDetailsDatastoreName
         // 
         this.mDetailsDatastoreName.AutoEllipsis = true;
         resources.ApplyResources(this.mDetailsDatastoreName, "mDetailsDatastoreName");
         this.mDetailsDatastoreName.Name = "mDetailsDatastoreName";
         // 
         // mBlockSize
         // 
         resources.ApplyResources(this.mBlockSize, "mBlockSize");
         this.mBlockSize.Name = "mBlockSize";
         // 
         // mFileSystem
         // 
         resources.ApplyResources(this.mFileSystem, "mFileSystem");
         this.mFileSystem.Name = "mFileSystem";
         // 
         // staticBlockSize
         // 
         resources.ApplyResources(this.staticBlockSize, "staticBlockSize");
         this.staticBlockSize.Name = "staticBlockSize";
         // 
         // staticFileSystem
         // 
         resources.ApplyResources(this.staticFileSystem, "staticFileSystem");
         this.staticFileSystem.Name = "staticFileSystem";
         // 
         // label2
         // 
         resources.ApplyResources(this.label2, "label2");
         this.label2.Name = "label2";
         // 
         // staticDatastoreNameLabel
         // 
         resources.ApplyResources(this.staticDatastoreNameLabel, "staticDatastoreNameLabel");
         this.staticDatastoreNameLabel.Name = "staticDatastoreNameLabel";
         // 
         // staticVolumeLabel
         // 
         resources.ApplyResources(this.staticVolumeLabel, "staticVolumeLabel");
         this.staticVolumeLabel.Name = "staticVolumeLabel";
         // 
         // mDisabledFailoverPaths
         // 
         resources.ApplyResources(this.mDisabledFailoverPaths, "mDisabledFailoverPaths");
         this.mDisabledFailoverPaths.Name = "mDisabledFailoverPaths";
         // 
         // mBrokenFailoverPaths
         // 
         resources.ApplyResources(this.mBrokenFailoverPaths, "mBrokenFailoverPaths");
         this.mBrokenFailoverPaths.Name = "mBrokenFailoverPaths";
         // 
         // mTotalFailoverPaths
         // 
         resources.ApplyResources(this.mTotalFailoverPaths, "mTotalFailoverPaths");
         this.mTotalFailoverPaths.Name = "mTotalFailoverPaths";
         // 
         // staticDisabled
         // 
         resources.ApplyResources(this.staticDisabled, "staticDisabled");
         this.staticDisabled.Name = "staticDisabled";
         // 
         // staticBroken
         // 
         resources.ApplyResources(this.staticBroken, "staticBroken");
         this.staticBroken.Name = "staticBroken";
         // 
         // staticTotal
         // 
         resources.ApplyResources(this.staticTotal, "staticTotal");
         this.staticTotal.Name = "staticTotal";
         // 
         // staticFailoverPaths
         // 
         resources.ApplyResources(this.staticFailoverPaths, "staticFailoverPaths");
         this.staticFailoverPaths.Name = "staticFailoverPaths";
         // 
         // staticFailoverPolicy
         // 
         resources.ApplyResources(this.staticFailoverPolicy, "staticFailoverPolicy");
         this.staticFailoverPolicy.Name = "staticFailoverPolicy";
         // 
         // staticProperties
         // 
         resources.ApplyResources(this.staticProperties, "staticProperties");
         this.staticProperties.Name = "staticProperties";
         // 
         // staticSpanedVolumes
         // 
         resources.ApplyResources(this.staticSpanedVolumes, "staticSpanedVolumes");
         this.staticSpanedVolumes.Name = "staticSpanedVolumes";
         // 
         // mFailoverPolicy
         // 
         this.mFailoverPolicy.AutoEllipsis = true;
         resources.ApplyResources(this.mFailoverPolicy, "mFailoverPolicy");
         this.mFailoverPolicy.Name = "mFailoverPolicy";
         // 
         // staticLocation
         // 
         resources.ApplyResources(this.staticLocation, "staticLocation");
         this.staticLocation.Name = "staticLocation";
         // 
         // mDiskCapacity
         // 
         this.mDiskCapacity.BackColor = System.Drawing.Color.White;
         resources.ApplyResources(this.mDiskCapacity, "mDiskCapacity");
         this.mDiskCapacity.FreeCapacity = 0F;
         this.mDiskCapacity.FreeColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(196)))), ((int)(((byte)(222)))));
         this.mDiskCapacity.MaxCapacity = 0F;
         this.mDiskCapacity.Name = "mDiskCapacity";
         this.mDiskCapacity.Units = null;
         this.mDiskCapacity.UsedCapacity = 0F;
         this.mDiskCapacity.UsedColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(136)))), ((int)(((byte)(184)))));
         //			 
         // mPanelMultipathing
         // 
         this.mPanelMultipathing.Controls.Add(this.staticFailoverPaths);
         this.mPanelMultipathing.Controls.Add(this.mFailoverPolicy);
         this.mPanelMultipathing.Controls.Add(this.staticFailoverPolicy);
         this.mPanelMultipathing.Controls.Add(this.mDisabledFailoverPaths);
         this.mPanelMultipathing.Controls.Add(this.mBrokenFailoverPaths);
         this.mPanelMultipathing.Controls.Add(this.mTotalFailoverPaths);
         this.mPanelMultipathing.Controls.Add(this.staticDisabled);
         this.mPanelMultipathing.Controls.Add(this.staticBroken);
         this.mPanelMultipathing.Controls.Add(this.staticTotal);
         resources.ApplyResources(this.mPanelMultipathing, "mPanelMultipathing");
         this.mPanelMultipathing.Name = "mPanelMultipathing";
         //			 
         // mDetailsLocationValue
         // 
         this.mDetailsLocationValue.AntiAliasedText = false;
         resources.ApplyResources(this.mDetailsLocationValue, "mDetailsLocationValue");
         this.mDetailsLocationValue.Name = "mDetailsLocationValue";
         // 
         // mDatastoreNameLabel
         // 
         this.mDatastoreNameLabel.AntiAliasedText = false;
         resources.ApplyResources(this.mDatastoreNameLabel, "mDatastoreNameLabel");
         this.mDatastoreNameLabel.Name = "mDatastoreNameLabel";
         // 
         // mVolumeLabel
         // 
         this.mVolumeLabel.AntiAliasedText = false;
         resources.ApplyResources(this.mVolumeLabel, "mVolumeLabel");
         this.mVolumeLabel.Name = "mVolumeLabel";
         // 
         // mPropertiesPanel
         // 
         this.mPropertiesPanel.Controls.Add(this.staticIOStoragePropertiesLabel);
         this.mPropertiesPanel.Controls.Add(this.mStorageIOControlEnabledLabel);
         this.mPropertiesPanel.Controls.Add(this.staticProperties);
         this.mPropertiesPanel.Controls.Add(this.mVolumeLabel);
         this.mPropertiesPanel.Controls.Add(this.staticSpanedVolumes);
         this.mPropertiesPanel.Controls.Add(this.mDatastoreNameLabel);
         this.mPropertiesPanel.Controls.Add(this.staticVolumeLabel);
         this.mPropertiesPanel.Controls.Add(this.staticDatastoreNameLabel);
         this.mPropertiesPanel.Controls.Add(this.label2);
         this.mPropertiesPanel.Controls.Add(this.mExtentsPanel);
         this.mPropertiesPanel.Controls.Add(this.staticFileSystem);
         this.mPropertiesPanel.Controls.Add(this.staticBlockSize);
         this.mPropertiesPanel.Controls.Add(this.mBlockSize);
         this.mPropertiesPanel.Controls.Add(this.mFileSystem);
         resources.ApplyResources(this.mPropertiesPanel, "mPropertiesPanel");
         this.mPropertiesPanel.Name = "mPropertiesPanel";
         // 
         // staticIOStoragePropertiesLabel
         // 
         resources.ApplyResources(this.staticIOStoragePropertiesLabel, "staticIOStoragePropertiesLabel");
         this.staticIOStoragePropertiesLabel.Name = "staticIOStoragePropertiesLabel";
         // 
         // mStorageIOControlEnabledLabel
         // 
         resources.ApplyResources(this.mStorageIOControlEnabledLabel, "mStorageIOControlEnabledLabel");
         this.mStorageIOControlEnabledLabel.Name = "mStorageIOControlEnabledLabel";
         // 
         // staticHardwareAcceleration
         // 
         resources.ApplyResources(this.staticHardwareAcceleration, "staticHardwareAcceleration");
         this.staticHardwareAcceleration.Name = "staticHardwareAcceleration";
         // 
         // mHardwareAccelerationValue
         // 
         this.mHardwareAccelerationValue.AntiAliasedText = false;
         resources.ApplyResources(this.mHardwareAccelerationValue, "mHardwareAccelerationValue");
         this.mHardwareAccelerationValue.Name = "mHardwareAccelerationValue";
         // 
         // mStorageProfilesTableLayoutPanel
         // 
         resources.ApplyResources(this.mStorageProfilesTableLayoutPanel, "mStorageProfilesTableLayoutPanel");
         this.mStorageProfilesTableLayoutPanel.Controls.Add(this.mDatastoreCapabilitiesControl, 0, 1);
         this.mStorageProfilesTableLayoutPanel.Controls.Add(this.mRefreshStorageProfilesLinkLabel, 0, 0);
         this.mStorageProfilesTableLayoutPanel.Name = "mStorageProfilesTableLayoutPanel";
         // 
         // mRefreshStorageProfilesLinkLabel
         // 
         resources.ApplyResources(this.mRefreshStorageProfilesLinkLabel, "mRefreshStorageProfilesLinkLabel");
         this.mRefreshStorageProfilesLinkLabel.Name = "mRefreshStorageProfilesLinkLabel";
         this.mRefreshStorageProfilesLinkLabel.TabStop = true;
         this.mRefreshStorageProfilesLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mRefreshStorageProfilesLinkLabel_LinkClicked);
         // 
         // mDatastoreCapabilitiesControl
         // 
         resources.ApplyResources(this.mDatastoreCapabilitiesControl, "mDatastoreCapabilitiesControl");
         this.mDatastoreCapabilitiesControl.Name = "mDatastoreCapabilitiesControl";
         this.mDatastoreCapabilitiesControl.StorageCapabilitiesLoaded += new System.EventHandler(this.mDatastoreCapabilitiesControl_StorageCapabilitiesLoaded);
         // 
         // staticHeader1
         // 
         resources.ApplyResources(this.staticHeader1, "staticHeader1");
         this.staticHeader1.BorderStyle_ = HeaderLabel.Style.DottedLine;
         this.staticHeader1.Caption = null;
         this.staticHeader1.CaptionTextAlign = HeaderLabel.TextAlign.Left;
         this.staticHeader1.Closed = false;
         this.staticHeader1.Name = "staticHeader1";
         // 
         // DetailsVmfsDatastore
         // 
         this.BackColor = System.Drawing.Color.White;
         this.Controls.Add(this.mStorageProfilesTableLayoutPanel);
         this.Controls.Add(this.mPropertiesPanel);
         this.Controls.Add(this.mDetailsLocationValue);
         this.Controls.Add(this.mHardwareAccelerationValue);
         this.Controls.Add(this.mPanelMultipathing);
         this.Controls.Add(this.mDetailsDatastoreName);
         this.Controls.Add(this.staticLocation);
         this.Controls.Add(this.staticHardwareAcceleration);
         this.Controls.Add(this.mDiskCapacity);
         this.Controls.Add(this.staticHeader1);
         this.Name = "DetailsVmfsDatastore";
         resources.ApplyResources(this, "$this");
         this.mPanelMultipathing.ResumeLayout(false);
         this.mPropertiesPanel.ResumeLayout(false);
         this.mPropertiesPanel.PerformLayout();
         this.mStorageProfilesTableLayoutPanel.ResumeLayout(false);
         this.mStorageProfilesTableLayoutPanel.PerformLayout();
         this.ResumeLayout(false);

      }

      #endregion

   }
}
