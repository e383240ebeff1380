/*
 * A Windows Forms properties dialog for one VMFS datastore. It shows the datastore's name,
 * capacity and formatting, lists its extents, and draws the partition layout of the disk behind
 * the selected extent. SetData fills the static labels and subscribes OnUpdates to changes of the
 * datastore's info and the storage system's device and volume info. Each relevant change runs
 * Render, which rebuilds the disk table and then uses cached partition data or asks the storage
 * system for partition info asynchronously. OnRetrieveDiskPartitionInfo merges the reply, rebuilds
 * mPartitionsMap and fills the extent list. BeginRendering and EndRendering bracket every
 * asynchronous step: the first disables the action buttons, the second re-enables them according
 * to privileges.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static VpxClientCommon.DatastoreList;
using Vmomi;
using Vmomi.Core;
using Vmomi.Host;
using VmomiSupport;
using EvteTo.CustomControls;
using QuabeVia;
using VpxClientCommon.Util;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using MetaTypes = VmomiSupport.MetaTypes;
using PrivilegeIds = VmomiSupport.PrivilegeIds;

namespace VpxClient.HostConfig.DatastoresAndVolumes
{
   /// <summary>
   /// Summary description for FormDatastoreDetails.
   /// </summary>
   public class FormDatastoreDetails : FormPropertiesBase
   {
      private ListViewEx mListExtents;
      /// <summary>
      /// Maps a LUN canonical name to its ScsiDisk. Render rebuilds it from mStorage, keeping only
      /// the first ScsiDisk for each name. Extents are matched to disks through it by DiskName.
      /// </summary>
      private Hashtable mHashDisks = new Hashtable();
      /// <summary>
      /// Partition info keyed by DiskPartitionInfo.DeviceName, while lookups use
      /// ScsiDisk.DevicePath. BuildExtentDetails rebuilds it from mArrDiskPartitions, or Render
      /// takes it once from mDatastoreData.
      /// </summary>
      public Dictionary<string, DiskPartitionInfo> mPartitionsMap = new Dictionary<string, DiskPartitionInfo>();
      // Add a panel and insert it above 'volume extents description'
      private Panel mExtentDevicePanel;
      private Button mManagePathsButton;
      private Label staticExtentDeviceDesc;
      private Label staticExtentDevice;
      private ColumnHeaderEx columnHeaderEx3;
      private ColumnHeaderEx columnHeaderEx4;
      private Label staticExtentsDesc;
      private Label staticExtents;
      private GroupBox mVolumeGeneralGroupBox;
      private Label staticDatastoreName;
      private Button mChangeButton;
      private Label mVolumeTotalCapacityLabel;
      private Label staticVolumeTotalCapacity;
      private Label staticVolumeProperties;
      private GroupBox mVolumesFormattingGroupBox;
      private Label mFormattingBlockSize;
      private Label staticBlockSize;
      private Button mReformatButton;
      private Label mFormattingMaxFileSizeLabel;
      private Label staticFormattingMaxFileSize;
      private Label mFormattingFileSystemLabel;
      private Label staticFormattingFileSystem;
      private Button mAddVolumeButton;
      private ColumnHeaderEx columnHeaderEx1;
      private ColumnHeaderEx columnHeaderEx2;
      private System.ComponentModel.IContainer components;
      private VmfsVolume mVmfs;
      private DatastoreItemInfo mInfo;
      private HostSystem mHostSystem;
      private StorageSystem mStorageSystem;
      private FileSystemVolumeInfo mVolumeInfo;
      private EvteTo.CustomControls.PanelEx panelEx1;
      private LabelEx mDatastoreNameLabel;
      private int mNextExtentControlY; // Y position for labels in extentDevicePanel
      private DatastoreSystem mDatastoreSystem;
      /// <summary>
      /// Partition info fetched from the storage system; null means nothing is cached. A
      /// StorageDeviceInfo change resets it to null, which makes Render fetch partition info for
      /// all extents again.
      /// </summary>
      private DiskPartitionInfoArray mArrDiskPartitions;
      private ScsiDisk.PartitionArray mExtents;
      private StorageDeviceInfo mStorage;
      private Button mRefreshButton;
      /// <summary>
      /// Flat list handed to the add-extent wizard. For each extent it holds the disk name, the
      /// partition number and the "disk:partition" label, followed by the capacity text and the
      /// byte count when partition info was found.
      /// </summary>
      private ArrayList mOrigExtents; // for retaining previously chosen extents
                                     // in the case where this dialog 
                                     // is the result of back operation of
                                     // wizard AddDatastoreExtensionWizard
      private ScsiDisk mModifiedDisk; // tracks if the storage system has changed under us
                                         // in which case, we will re-fetch the disk partition info
      private Panel mExtentsPanel;
      /// <summary>
      /// Partition data supplied by the caller. The first Render uses it once in place of a host
      /// fetch, then clears it.
      /// </summary>
      private DatastoreData mDatastoreData;
      private StorageIORM mStorageIORM;

      /// <summary>
      /// The action buttons and the storage I/O control start disabled. SetData and EndRendering
      /// enable them later, depending on privileges and data.
      /// </summary>
      public FormDatastoreDetails()
      {
         InitializeComponent();
         this.mReformatButton.Enabled = false;
         this.mAddVolumeButton.Enabled = false;
         this.mManagePathsButton.Enabled = false;
         this.mStorageIORM.Enabled = false;
         mOrigExtents = new ArrayList( );

         // Selecting an extent row redraws the device panel through RenderExtentDetails.
         this.mListExtents.SelectedIndexChanged += new System.EventHandler(this.mListExtents_SelectedIndexChanged);

         mHelpID = "IDH_HOST_STORAGE_EDIT";
      }
      /// <summary>
      /// Stores the host, storage and datastore objects, fills the static labels and subscribes to
      /// updates. info.fsv must be a VmfsVolume, and fsvInfo must contain a volume with the same
      /// UUID, because mVmfs is dereferenced immediately afterwards.
      /// </summary>
      public void SetData( HostSystem hostSystem, StorageSystem storageSystem, DatastoreSystem datastoreSystem, DatastoreItemInfo info, DatastoreData datastoreData, FileSystemVolumeInfo fsvInfo)
      {
         mHostSystem = hostSystem;
         mStorageSystem = storageSystem;
         mDatastoreSystem = datastoreSystem;
         mInfo = info;
         mDatastoreData = datastoreData;
         mVolumeInfo = fsvInfo;

         // Takes the volume from the supplied volume info rather than from info.fsv, matching on
         // UUID. Render repeats this lookup against fresher volume info.
         mVmfs = Helper.FindVmfsVolume( ((VmfsVolume)info.fsv).Uuid, mVolumeInfo );

         // The unescaped name is shown in both the title and the name label, so both display the
         // same text.
         String escapedName = Helper.UnescapeSpecialCharacters(info.summary.Name);
         this.Text = String.Format(Resource.GetString("DatastoresAndVolumes.FormDatastoreDetails.Properties"), escapedName);
         mDatastoreNameLabel.Text = escapedName;

         mFormattingBlockSize.Text = String.Format(Resource.GetString("VMConfig.NWzMemoryPage.MBVar"),
            Convert.ToString(mVmfs.BlockSizeMb));
         // The byte counts are formatted with base 1024 and two decimals, the same way as every
         // other size in this dialog.
         long maxFile = Util.GetMaxFileSizeInBytes(mVmfs);
         mFormattingMaxFileSizeLabel.Text = Format.Storage((float)maxFile, 2, null, null, "B", 1024);
         mFormattingFileSystemLabel.Text = mVmfs.Type + " " + mVmfs.Version;
         mVolumeTotalCapacityLabel.Text = Format.Storage((float)mVmfs.Capacity, 2, null, null, "B", 1024);

         // An inventory that holds a single host has no storage I/O control at all, so the control
         // is hidden and the form shrinks.
         bool isSingleHost = (mInfo != null) && mInfo.datastore.Service.Inventory.IsSingleHost;

         if (isSingleHost) {
            this.HideStorageIORM();
         } else {
            // The control is usable only when the datastore supports it and the user holds the
            // Datastore.Config privilege.
            bool isStorageIORMEvailable = (mInfo != null && mInfo.storageIormSupported && HasModifyPrivilegeOnDatastore());
            mStorageIORM.Enabled = isStorageIORMEvailable;
            mStorageIORM.SetDatastoreItemInfo(mInfo);
            // Shows the control as enabled only when it is usable and the current configuration
            // has it enabled. Advanced settings are allowed only in that case.
            mStorageIORM.StorageIOEnabled = (isStorageIORMEvailable && mInfo.iormConfigInfo.Enabled);
            mStorageIORM.StorageIOAdvancedPermitted = mStorageIORM.StorageIOEnabled;
         }

         UpdatesManager updatesManager = mInfo.datastore.Service.UpdatesManager;
         // Drops any filter already tied to this form's OnUpdates before creating a new one, so
         // calling SetData again does not subscribe twice. Delegates compare equal when they share
         // a target and method.
         updatesManager.RemoveAssociatedFilters( new UpdatesHandler(OnUpdates) );

         CreateFilter();
      }
      /// <summary>
      /// Subscribes OnUpdates to the datastore's Info property and to StorageDeviceInfo and
      /// FileSystemVolumeInfo on the storage system. The two object specs carry no traversal, so
      /// only these two objects are watched.
      /// </summary>
      private void CreateFilter()
      {
         UpdatesManager updatesManager = mInfo.datastore.Service.UpdatesManager;

         // Now create the filter to subscribe to updates.
         PropertyCollector.FilterSpec filterSpec = PropertyCollector.FilterSpec.NewInstance();

         // Set up the object spec to filter the updates only on the Datastore
         PropertyCollector.ObjectSpec objSpec = PropertyCollector.ObjectSpec.NewInstance();

         // Specify the root object
         objSpec.Obj = mInfo.datastore;

         // First we'll define the set of properties which we need from
         // all traversed objects. In this case we'll need the info
         // property from a specific datastore.
         PropertyCollector.PropertySpec propSpec = PropertyCollector.PropertySpec.NewInstance();
         // A property spec applies to objects of its type, so each property spec pairs with the
         // object spec of the same type.
         propSpec.Type = typeof(Vmomi.Datastore);
         propSpec.PathSet.Append( MetaTypes.Vmomi.Datastore.PropertyPath.Info_);

         PropertyCollector.ObjectSpec objSpec1 = PropertyCollector.ObjectSpec.NewInstance();
         objSpec1.Obj = mStorageSystem;

         PropertyCollector.PropertySpec propSpec1 = PropertyCollector.PropertySpec.NewInstance();
         propSpec1.Type = typeof(Vmomi.Host.StorageSystem);
         propSpec1.PathSet.Append(MetaTypes.Vmomi.Host.StorageSystem.PropertyPath.StorageDeviceInfo);
         propSpec1.PathSet.Append(MetaTypes.Vmomi.Host.StorageSystem.PropertyPath.FileSystemVolumeInfo); 

         // now add the two specs
         filterSpec.ObjectSet.Append(objSpec);
         filterSpec.ObjectSet.Append(objSpec1);
         filterSpec.PropSet.Append(propSpec);
         filterSpec.PropSet.Append(propSpec1);

         // Now create the filter. Passing false indicates that we do not
         // want partial updates.
         updatesManager.CreateFilter(null, filterSpec, false, new UpdatesHandler(OnUpdates));
      }
      /// <summary>
      /// Applies property changes to the cached state and redraws at most once per batch. Only the
      /// first FilterUpdate is read, because this form registers one filter.
      /// </summary>
      private void OnUpdates( PropertyCollector.FilterUpdateArray fUpdates )
      {
         bool rerender = false;
         Vmomi.Core.PropertyCollector.ObjectUpdateArray oUpdates = fUpdates[0].ObjectSet;
         foreach (Vmomi.Core.PropertyCollector.ObjectUpdate ou in oUpdates) {
            foreach (Vmomi.Core.PropertyCollector.Change c in ou.ChangeSet) {
               // A name change only updates the label and title. Rerendering is requested when the
               // info arrives with the same name, or when another change in the batch asks for it.
               if (c.Name == MetaTypes.Vmomi.Datastore.PropertyPath.Info_) {
                  mInfo.info = (Vmomi.Datastore.Info) c.Val;
                  if (mInfo.info is Vmomi.Host.VmfsDatastoreInfo) {
                     String escapedName = Helper.UnescapeSpecialCharacters(mInfo.info.Name);
                     if (this.mDatastoreNameLabel.Text != escapedName) {
                        this.mDatastoreNameLabel.Text = escapedName;
                        this.Text = String.Format(Resource.GetString("DatastoresAndVolumes.FormDatastoreDetails.Properties"), escapedName);
                     } else {
                        rerender = true;
                     }
                  }
               } else if (c.Name ==  MetaTypes.Vmomi.Host.StorageSystem.PropertyPath.StorageDeviceInfo) {
                  // New device info invalidates the cached partitions. Render therefore takes its
                  // full-fetch path for every extent instead of the single-disk path.
                  mStorage = (Vmomi.Host.StorageDeviceInfo) c.Val;
                  mArrDiskPartitions = null;
                  rerender = true;
               } else if (c.Name ==  MetaTypes.Vmomi.Host.StorageSystem.PropertyPath.FileSystemVolumeInfo) {
                  // Render looks up mVmfs in this new volume info by UUID.
                  mVolumeInfo = (Vmomi.Host.FileSystemVolumeInfo) c.Val;
                  rerender = true;
               } 
            }
         }

         if (rerender) {
            Render( );
         }
      }
      /// <summary>
      /// Redraws the extent list from current state. mInfo.info must be a VmfsDatastoreInfo.
      /// Partition data comes from the cache passed to SetData, from a fetch for all extents, or
      /// from a fetch for the wizard's modified disk only.
      /// </summary>
      private void Render()
      {
         mVmfs = Helper.FindVmfsVolume( ((VmfsDatastoreInfo)mInfo.info).Vmfs.Uuid, mVolumeInfo );
         // Returns before BeginRendering, so the buttons and cursor stay unchanged when the volume
         // is absent from the current volume info.
         if ( mVmfs == null ) {
            // no need to rerender this as it's not currently visible.
            return;
         }
         mExtents = mVmfs.Extent ;
         mDatastoreNameLabel.Text = Helper.UnescapeSpecialCharacters(mInfo.info.Name);
         mVolumeTotalCapacityLabel.Text = Format.Storage( (float)mVmfs.Capacity, 2, null, null, "B", 1024 );
         BeginRendering();
         // Rebuilt on every render so that it matches mStorage. With no device info the table
         // stays empty and no extent can be matched to a disk.
         mHashDisks.Clear();
         if (mStorage != null && mStorage.ScsiLun != null) {
            foreach (ScsiLun lun in mStorage.ScsiLun) {
               if ((lun is ScsiDisk) && !mHashDisks.ContainsKey(lun.CanonicalName)) {
                  mHashDisks.Add(lun.CanonicalName, lun);
               }
            }
         }

         // mArrDiskPartitions is still null after the cached-data path, so every later render on
         // that path fetches all extents from the host.
         if (mArrDiskPartitions == null) {
            // we are opening for the first time..
            if (mDatastoreData == null) {
               FetchAllExtentInfo();
            } else {
                // The cached map is used once. Clearing mDatastoreData sends later renders to the
                // host.
                mPartitionsMap = mDatastoreData.PartitionMap;
                RenderVmfsDetails();
                mDatastoreData = null;
            }            
         } else {
            // the storage system has been modified under us and it 
            // has notified us of this fact - now we need to fetch
            // retrieve info about extents of interest
            FetchModifiedExtentInfo();
         }
      }

      /// <summary>
      /// Host.Config.Storage on the host gates the refresh, change, add-extent and manage-paths
      /// buttons.
      /// </summary>
      private bool HasModifyPrivilegeOnHost()
      {
         VpxDebug.Assert(mHostSystem != null, "Trying to check privileges on nonexisting host!");
         return Helper.CheckPrivilegeOnEntity(mHostSystem, PrivilegeIds.Host.Config.Storage);
      }
      /// <summary>
      /// Returns false when no datastore info is set, which keeps the storage I/O control disabled.
      /// </summary>
      private bool HasModifyPrivilegeOnDatastore()
      {
         if (mInfo != null) {
            VpxDebug.Assert(mInfo.datastore != null, "Trying to check privileges on nonexisting datastore!");
            return Helper.CheckPrivilegeOnEntity(mInfo.datastore, PrivilegeIds.Datastore.Config);
         }
         return false;
      }

      /// <summary>
      /// Shrinks the panel and the form by the control's height plus its top margin. For example, a
      /// height of 100 and a margin of 3 remove 103 pixels. Each minimum size is lowered before its
      /// size, so the old minimum cannot block the smaller size.
      /// </summary>
      private void HideStorageIORM()
      {
         mStorageIORM.Visible = false;

         int yDistanceFromTop = mStorageIORM.Height + mStorageIORM.Margin.Top;
         panelEx1.MinimumSize = new System.Drawing.Size(panelEx1.Width, panelEx1.Height - yDistanceFromTop);
         panelEx1.Size = new System.Drawing.Size(panelEx1.Width, panelEx1.Height - yDistanceFromTop);
         this.MinimumSize = new System.Drawing.Size(this.Width, this.Height - yDistanceFromTop);
         this.Size = new System.Drawing.Size(this.Width, this.Height - yDistanceFromTop);
      }

      /// <summary>
      /// Rebuilds mPartitionsMap from mArrDiskPartitions. When a device appears more than once, the
      /// later entry overwrites the earlier one, so the entries that OnRetrieveDiskPartitionInfo
      /// appends take precedence.
      /// </summary>
      private void BuildExtentDetails()
      {
         mPartitionsMap.Clear();
         // A null array leaves the map empty. Extent capacities then show blank, and the device
         // panel shows the unknown-size text.
         if ( mArrDiskPartitions == null ) {
            // this can happen of someone unmounts underneath the datastore
            return;
         }
         for (int i = 0; i < mArrDiskPartitions.Count; i++) {
            if (mPartitionsMap.ContainsKey(mArrDiskPartitions[i].DeviceName)) {
               mPartitionsMap[mArrDiskPartitions[i].DeviceName] = mArrDiskPartitions[i];
            } else {
               mPartitionsMap.Add(mArrDiskPartitions[i].DeviceName, mArrDiskPartitions[i]);
            }
         }
      }

      /// <summary>
      /// Refills the extent list and mOrigExtents from mExtents, then selects the first row and
      /// calls EndRendering to re-enable the buttons.
      /// </summary>
      private void RenderVmfsDetails()
      {
         Int64 totalCapacity = 0;

         this.mOrigExtents.Clear( );
         mListExtents.RemoveItems( false );

         foreach (ScsiDisk.Partition extent in mExtents) {
            string diskName = extent.DiskName;

            // A disk's non-empty display name replaces its canonical name in the row label.
            // mOrigExtents still records the canonical name.
            if (mHashDisks.ContainsKey(extent.DiskName)) {
               String displayName = ((ScsiDisk) mHashDisks[extent.DiskName]).DisplayName;
               if ( displayName != null && displayName.Length > 0 ) {
                  diskName = displayName;
               }
            }
            
            mOrigExtents.Add (extent.DiskName);
            mOrigExtents.Add (extent.Partition_);

            // Disk name X with partition 1 produces the row text "X:1".
            string extentName2 = string.Format("{0}:{1}", diskName, extent.Partition_);
            mOrigExtents.Add (extentName2);
            var listExtentItem2 = mListExtents.AddItem(extentName2, 0);

            // Only extents whose disk is in mHashDisks get a capacity, a tag and an entry in
            // Items. RenderExtentDetails and the paths dialog read that tag.
            if (mHashDisks.Contains(extent.DiskName)) {
               string devicePath = ((ScsiDisk)mHashDisks[extent.DiskName]).DevicePath;
               DiskPartitionInfo diskPart = null;
               // The map is keyed by device path, so a disk without fetched partition info simply
               // finds nothing here.
               if (mPartitionsMap.ContainsKey(devicePath)) {
                  diskPart = mPartitionsMap[devicePath];
               }

               // if not found..
               Int64 partCapacity = 0;
               // Without partition info the capacity cell stays empty, and no capacity entries are
               // added to mOrigExtents for this extent.
               string extentCapacity2 = "";
               if (diskPart != null) {
                  // Computes the size from the disk's layout and the extent's partition number.
                  partCapacity = Util.GetSizeOfPartition( diskPart.Layout_, extent.Partition_ );
                  extentCapacity2 = Format.Storage( (float)( partCapacity ), 2, null, null, "B", 1024 );
                  mOrigExtents.Add( extentCapacity2 );
                  mOrigExtents.Add( partCapacity );
               }
               mListExtents.AddSubItem( listExtentItem2, extentCapacity2, 0 );
               mListExtents.SetItemTag(listExtentItem2, extent);
               mListExtents.Items.Add( listExtentItem2 );
               totalCapacity += partCapacity;
            }
         }
         // Selects the first row so that a device's details can be shown without a click.
         if (mListExtents.Items.Count > 0) {
            mListExtents.SelectItem(mListExtents.GetItemTag(mListExtents.Items[0]));
         }
         
         EndRendering();
      }
      /// <summary>
      /// Draws the selected extent's disk into mExtentDevicePanel as rows of left and right labels.
      /// The rows are the device and its total size, the primary partitions, and optionally an
      /// extended entry followed by its logical partitions. Rows start at y = 5, and each NextLine
      /// moves down 18 pixels.
      /// </summary>
      private void RenderExtentDetails()
      {
         mExtentDevicePanel.SuspendLayout();
         mExtentDevicePanel.Controls.Clear();
         mNextExtentControlY = 5;

         VpxDebug.Assert(mListExtents.SelectedItems.Count > 0);
         // Relies on the tag set by RenderVmfsDetails and on the disk still being present in
         // mHashDisks.
         ScsiDisk.Partition extent = (ScsiDisk.Partition)mListExtents.GetItemTag(mListExtents.SelectedItems[0]);
         ScsiDisk scsiDisk = (ScsiDisk)mHashDisks[extent.DiskName];

         DiskPartitionInfo diskPart = null;
         if (mPartitionsMap.ContainsKey(scsiDisk.DevicePath)) {
            diskPart = mPartitionsMap[scsiDisk.DevicePath];
         }

         // columns
         Label lbl = AddExtentDeviceLabel(Resource.GetString("DatastoresAndVolumes.FormDatastoreDetails.Device"), true, true);
         lbl = AddExtentDeviceLabel(Resource.GetString("DatastoresAndVolumes.FormDatastoreDetails.Capacity"), false, false);
         lbl.ForeColor = Color.FromKnownColor(KnownColor.GrayText);
         lbl.TextAlign = ContentAlignment.TopRight;
         NextLine();

         // device
         if (scsiDisk.DisplayName != null && scsiDisk.DisplayName.Length > 0) {
            AddExtentDeviceLabel("    " + scsiDisk.DisplayName, true, false);
         } else {
            AddExtentDeviceLabel("    " + scsiDisk.CanonicalName, true, false);
         }

         // whole size
         string capacity = "";
         if (diskPart != null) {
            // Total size equals block count times block size. For example, 2097152 blocks of 512
            // bytes give 1073741824 bytes.
            long size = (diskPart.Layout_.Total.Block * diskPart.Layout_.Total.BlockSize);
            capacity = Format.Storage(size, 2, null, null, "B", 1024);
         } else {
            capacity = Resource.GetString(
               "DatastoresAndVolumes.FormDatastoreDetails.UnknownSmall");
         }
         lbl = AddExtentDeviceLabel(capacity, false, false);
         lbl.TextAlign = ContentAlignment.TopRight;
         NextLine();
         NextLine();

         lbl = AddExtentDeviceLabel(Resource.GetString("DatastoresAndVolumes.FormDatastoreDetails.PrimaryPartitions"), true, true);
         lbl = AddExtentDeviceLabel(Resource.GetString("DatastoresAndVolumes.FormDatastoreDetails.Capacity"), false, false);
         lbl.ForeColor = Color.FromKnownColor(KnownColor.GrayText);
         lbl.TextAlign = ContentAlignment.TopRight;
         NextLine();

         // One running number is shared by the primary, extended and logical rows.
         int nPartCount = 1;
         long totalExtended = 0;
         ArrayList LogPartIndex = new ArrayList();
         if (diskPart != null) {

            // Collects the partition numbers that the spec marks as logical. The layout loop then
            // replaces each number with its block range.
            foreach (DiskPartitionInfo.Partition part in diskPart.Spec.Partition) {
               if (part.Logical) {
                  LogPartIndex.Add(part.Partition_);
               }
            }

            // Layout ranges that belong to logical partitions are summed into totalExtended and
            // skipped here. All other ranges become primary rows.
            foreach (DiskPartitionInfo.BlockRange partition in diskPart.Layout_.Partition) {
               if (partition.Partition != null && LogPartIndex.Count > 0) {
                  if (LogPartIndex.Contains(partition.Partition)) {
                     LogPartIndex[LogPartIndex.IndexOf(partition.Partition)] = partition;
                     totalExtended += Util.GetSizeOfBlockRange( partition );
                     continue;
                  }
               }

               AddLabelsFromBlock(partition, lbl, ref nPartCount);
            }

            // The extended entry appears only when there are logical ranges, and it is numbered
            // after the primaries. For example, one primary plus logical ranges of 1 GB and 2 GB
            // gives primary 1, extended 2 with 3 GB, and logical rows 3 and 4.
            if (totalExtended > 0) {
               AddExtentDeviceLabel("    " + nPartCount + ". " + Resource.GetString("DatastoresAndVolumes.FormDatastoreDetails.Extended"), true, false);
               lbl = AddExtentDeviceLabel(Format.Storage((float)totalExtended, 2, null, null, "B", 1024), false, false);
               lbl.TextAlign = ContentAlignment.TopRight;
               nPartCount++;
               NextLine();

               //logical partitions header row
               lbl = AddExtentDeviceLabel(Resource.GetString("DatastoresAndVolumes.FormDatastoreDetails.LogicalPartitions"), true, true);
               lbl = AddExtentDeviceLabel(Resource.GetString("DatastoresAndVolumes.FormDatastoreDetails.Capacity"), false, false);
               lbl.ForeColor = Color.FromKnownColor(KnownColor.GrayText);
               lbl.TextAlign = ContentAlignment.TopRight;
               NextLine();
            }
         }

         // Logical rows follow the header in the order the spec listed them. Without partition
         // info the list is empty and nothing is drawn.
         foreach (DiskPartitionInfo.BlockRange partition in LogPartIndex) {
            AddLabelsFromBlock(partition, lbl, ref nPartCount);
         }

         NextLine();
         mExtentDevicePanel.ResumeLayout();

         // Paths can be managed only with host storage privilege and a selected extent.
         mManagePathsButton.Enabled = HasModifyPrivilegeOnHost() && mListExtents.SelectedItems.Count > 0;
      }

      /// <summary>
      /// Adds one numbered row for a block range and advances the line. Ranges typed "none" get no
      /// label and no number, but they still take up a line. The label for a type comes from a
      /// resource key built from that type. Reassigning lbl does not affect the caller's variable.
      /// </summary>
      void AddLabelsFromBlock(DiskPartitionInfo.BlockRange block, Label lbl, ref int i) 
      {
         if (block.Type != "none") {
            string type = Resource.GetString("DatastoresAndVolumes.PartitionType." + block.Type);
            long partCapacity = Util.GetSizeOfBlockRange( block );
            string extentCapacity = Format.Storage((float)partCapacity, 2, null, null, "B", 1024);

            AddExtentDeviceLabel("    " + i + ". " + type, true, false);
            lbl = AddExtentDeviceLabel(extentCapacity.ToString(), false, false);
            lbl.TextAlign = ContentAlignment.TopRight;
            i++;
         }
         NextLine();
      }

      /// <summary>
      /// Adds a 16-pixel-high label at the current row. Left labels start at x = 5 with width 185.
      /// Right labels start at x = 175 with width 115. All labels are anchored to stretch with the
      /// panel's width.
      /// </summary>
      private Label AddExtentDeviceLabel(String sText, Boolean bOnLeft, Boolean bBold)
      {
         const int LEFT_EDGE_X = 5;
         const int WIDTH_ON_LEFT = 185;
         const int WIDTH_ON_RIGHT = 115;
         const int RIGHT_COL_LEFT_EDGE = 195;
         const int WIDTH_OFFSET_FROM_RIGHT = 20;

         Label lblAdd = new Label();
         lblAdd.Text = sText;
         lblAdd.AutoEllipsis = true;

         if (bOnLeft)
         {
            lblAdd.Size = new System.Drawing.Size(WIDTH_ON_LEFT, 16);
            lblAdd.Location = new Point(LEFT_EDGE_X, mNextExtentControlY);
            lblAdd.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
         } 
         else
         {
            lblAdd.Size = new System.Drawing.Size(WIDTH_ON_RIGHT, 16);
            lblAdd.Location = new Point(RIGHT_COL_LEFT_EDGE - WIDTH_OFFSET_FROM_RIGHT, mNextExtentControlY);
            lblAdd.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
         }

         if (bBold)
         {
            // The bold font is built from the label's default font.
            lblAdd.Font = new Font(lblAdd.Font, FontStyle.Bold);
         }

         mExtentDevicePanel.Controls.Add(lblAdd);

         return lblAdd;
      }

      private void NextLine()
      {
         // 18 pixels is the label height of 16 plus a 2-pixel gap.
         mNextExtentControlY = mNextExtentControlY + 18;
      }

      private void mListExtents_SelectedIndexChanged(object sender, System.EventArgs e)
      {
         if (mListExtents.SelectedItems.Count > 0)
         {
            RenderExtentDetails();
         } 
         else
         {
            // With no selection the device panel is emptied and the paths button is disabled.
            mExtentDevicePanel.Controls.Clear();
            mManagePathsButton.Enabled = false;
         }
      }

      protected override void Dispose( bool disposing )
      {
         // Removes the update subscription so OnUpdates does not run for a disposed form. This
         // requires mInfo, which SetData sets.
         UpdatesManager updatesManager = mInfo.datastore.Service.UpdatesManager;
         updatesManager.RemoveAssociatedFilters( new UpdatesHandler(OnUpdates) );
         if( disposing )
         {
            if (components != null) 
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

		#region Windows Form Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDatastoreDetails));
         this.mListExtents = new EvteTo.CustomControls.ListViewEx();
         this.columnHeaderEx3 = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnHeaderEx4 = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnHeaderEx1 = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnHeaderEx2 = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mExtentDevicePanel = new System.Windows.Forms.Panel();
         this.mManagePathsButton = new System.Windows.Forms.Button();
         this.staticExtentDeviceDesc = new System.Windows.Forms.Label();
         this.staticExtentDevice = new System.Windows.Forms.Label();
         this.staticExtentsDesc = new System.Windows.Forms.Label();
         this.staticExtents = new System.Windows.Forms.Label();
         this.mVolumeGeneralGroupBox = new System.Windows.Forms.GroupBox();
         this.mChangeButton = new System.Windows.Forms.Button();
         this.mDatastoreNameLabel = new EvteTo.CustomControls.LabelEx();
         this.staticDatastoreName = new System.Windows.Forms.Label();
         this.mVolumeTotalCapacityLabel = new System.Windows.Forms.Label();
         this.staticVolumeTotalCapacity = new System.Windows.Forms.Label();
         this.staticVolumeProperties = new System.Windows.Forms.Label();
         this.mVolumesFormattingGroupBox = new System.Windows.Forms.GroupBox();
         this.mFormattingBlockSize = new System.Windows.Forms.Label();
         this.staticBlockSize = new System.Windows.Forms.Label();
         this.mReformatButton = new System.Windows.Forms.Button();
         this.mFormattingMaxFileSizeLabel = new System.Windows.Forms.Label();
         this.staticFormattingMaxFileSize = new System.Windows.Forms.Label();
         this.mFormattingFileSystemLabel = new System.Windows.Forms.Label();
         this.staticFormattingFileSystem = new System.Windows.Forms.Label();
         this.mAddVolumeButton = new System.Windows.Forms.Button();
         this.panelEx1 = new EvteTo.CustomControls.PanelEx();
         this.mStorageIORM = new VpxClient.HostConfig.DatastoresAndVolumes.StorageIORM();
         this.mExtentsPanel = new System.Windows.Forms.Panel();
         this.mRefreshButton = new System.Windows.Forms.Button();
         this.mVolumeGeneralGroupBox.SuspendLayout();
         this.mVolumesFormattingGroupBox.SuspendLayout();
         this.panelEx1.SuspendLayout();
         this.mExtentsPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // mListExtents
         // 
         this.mListExtents.AllowColumnReorder = true;
         this.mListExtents.AlwaysFireBeforeAfterSelectEvent = false;
         resources.ApplyResources(this.mListExtents, "mListExtents");
         this.mListExtents.AntiAliasedText = false;
         this.mListExtents.ApplyMultiSelectionChanges = false;
         this.mListExtents.AutoResizeVertical = false;
         this.mListExtents.AutoSizeColumn = false;
         this.mListExtents.AutoSizeLastCol = false;
         this.mListExtents.BackColor = System.Drawing.Color.White;
         this.mListExtents.CacheFilteredItems = false;
         this.mListExtents.CanSelectColumn = true;
         this.mListExtents.CanSelectSubItem = true;
         this.mListExtents.CanShowHeaderContextMenu = true;
         this.mListExtents.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mListExtents.CenterDraw = true;
         this.mListExtents.ChangeSelectionOnRightClick = true;
         this.mListExtents.CollapseExpandColumn = null;
         this.mListExtents.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderEx3,
            this.columnHeaderEx4});
         this.mListExtents.ColumnsEx.Add(this.columnHeaderEx3);
         this.mListExtents.ColumnsEx.Add(this.columnHeaderEx4);
         this.mListExtents.ComboBoxAutoSuggest = false;
         this.mListExtents.DefaultFilterColumns = null;
         this.mListExtents.DefaultImageColumn = 0;
         this.mListExtents.DefaultImageColumnIndex = -1;
         this.mListExtents.DefaultInlineEditColumnIndex = -1;
         this.mListExtents.DefaultShowFiltering = false;
         this.mListExtents.DesignProp = true;
         this.mListExtents.DisplayMessage = "";
         this.mListExtents.DoubleBuffer = true;
         this.mListExtents.DrawGrid = false;
         this.mListExtents.EnableClipboardCopying = true;
         this.mListExtents.EnableContextMenu = true;
         this.mListExtents.EnableDelete = false;
         this.mListExtents.EnableDrag = true;
         this.mListExtents.EnableRename = true;
         this.mListExtents.EnableSetRedraw = true;
         this.mListExtents.EnableShowInView = false;
         this.mListExtents.EnableShowInViewColor = false;
         this.mListExtents.EnableSubitemSelection = false;
         this.mListExtents.EndDrag = false;
         this.mListExtents.EndTrack = false;
         this.mListExtents.EscapeEdit = false;
         this.mListExtents.FullRowSelect = true;
         this.mListExtents.HasEmbeddedControls = false;
         this.mListExtents.HasFilterControl = false;
         this.mListExtents.HeaderColumnsWidthProp = "";
         this.mListExtents.HeaderControlHeight = 17;
         this.mListExtents.HeaderControlIntegral = 1;
         this.mListExtents.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mListExtents.InitialExpandState = true;
         this.mListExtents.InsertItems = false;
         this.mListExtents.IntegralHeight = false;
         this.mListExtents.ItemHeight = 17;
         this.mListExtents.Loading = false;
         this.mListExtents.MatrixView = false;
         this.mListExtents.MaximumSize = new System.Drawing.Size(328, 0);
         this.mListExtents.MaxLengthInlineEditing = 80;
         this.mListExtents.MinimumSize = new System.Drawing.Size(328, 208);
         this.mListExtents.Name = "mListExtents";
         this.mListExtents.PropagateCheckboxStates = true;
         this.mListExtents.RemoveSelectionOnClick = true;
         this.mListExtents.RemovingItems = false;
         this.mListExtents.SavePropWhenDestroyed = false;
         this.mListExtents.SavePropWhenModified = true;
         this.mListExtents.ShowLines = false;
         this.mListExtents.SortedColumnProp = "";
         this.mListExtents.SubitemSelectionIndex = -1;
         this.mListExtents.TopLevelContextMenu = true;
         this.mListExtents.UseCompatibleStateImageBehavior = false;
         this.mListExtents.UseDefaultLinkColor = true;
         this.mListExtents.UseHeaderFont = true;
         this.mListExtents.UseInitialExpandState = true;
         this.mListExtents.View = System.Windows.Forms.View.Details;
         // 
         // columnHeaderEx3
         // 
         this.columnHeaderEx3.AllowDuplicateText = true;
         this.columnHeaderEx3.AntiAliasedText = false;
         this.columnHeaderEx3.CanCollapseExpand = false;
         this.columnHeaderEx3.CanDisposeFont = true;
         this.columnHeaderEx3.CanDrag = true;
         this.columnHeaderEx3.CanEdit = false;
         this.columnHeaderEx3.CanEditMultiSelect = false;
         this.columnHeaderEx3.CanResize = true;
         this.columnHeaderEx3.CanShowHide = true;
         this.columnHeaderEx3.CanSort = true;
         this.columnHeaderEx3.CheckBoxImage = null;
         this.columnHeaderEx3.CheckBoxImageCount = 5;
         this.columnHeaderEx3.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.columnHeaderEx3.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx3.CollapseExpandImage = null;
         this.columnHeaderEx3.CollapseExpandImageCount = 1;
         this.columnHeaderEx3.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx3.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.columnHeaderEx3.ColumnImage = null;
         this.columnHeaderEx3.ColumnImageCount = 1;
         this.columnHeaderEx3.ColumnImageCountEx = 1;
         this.columnHeaderEx3.ColumnImageEx = null;
         this.columnHeaderEx3.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.columnHeaderEx3.Custom = false;
         this.columnHeaderEx3.Disabled = false;
         this.columnHeaderEx3.HasCheckBox = false;
         this.columnHeaderEx3.HasMultiLineText = false;
         this.columnHeaderEx3.HasRadioButton = false;
         this.columnHeaderEx3.HdrColumnImageCount = 1;
         this.columnHeaderEx3.HdrImageIndex = 0;
         this.columnHeaderEx3.HeaderImage = null;
         this.columnHeaderEx3.Hidden = false;
         this.columnHeaderEx3.ImageOffset = 4;
         this.columnHeaderEx3.IntegralHeight = false;
         this.columnHeaderEx3.LinkBehavior = EvteTo.CustomControls.LinkBehavior.AlwaysUnderline;
         this.columnHeaderEx3.LinkColor = System.Drawing.Color.Blue;
         this.columnHeaderEx3.LinkLabel = false;
         this.columnHeaderEx3.RadioButtonImage = null;
         this.columnHeaderEx3.RadioButtonImageCount = 4;
         this.columnHeaderEx3.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx3.Selected = false;
         this.columnHeaderEx3.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnHeaderEx3.TagEx = null;
         resources.ApplyResources(this.columnHeaderEx3, "columnHeaderEx3");
         this.columnHeaderEx3.TextBoxType = EvteTo.CustomControls.TextBoxType.Regular;
         this.columnHeaderEx3.TextEx = "";
         this.columnHeaderEx3.TextWrap = false;
         this.columnHeaderEx3.ToolTip = null;
         this.columnHeaderEx3.TransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx3.ValidateValue = false;
         this.columnHeaderEx3.WidthEx = 60;
         // 
         // columnHeaderEx4
         // 
         this.columnHeaderEx4.AllowDuplicateText = true;
         this.columnHeaderEx4.AntiAliasedText = false;
         this.columnHeaderEx4.CanCollapseExpand = false;
         this.columnHeaderEx4.CanDisposeFont = true;
         this.columnHeaderEx4.CanDrag = true;
         this.columnHeaderEx4.CanEdit = false;
         this.columnHeaderEx4.CanEditMultiSelect = false;
         this.columnHeaderEx4.CanResize = true;
         this.columnHeaderEx4.CanShowHide = true;
         this.columnHeaderEx4.CanSort = true;
         this.columnHeaderEx4.CheckBoxImage = null;
         this.columnHeaderEx4.CheckBoxImageCount = 5;
         this.columnHeaderEx4.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.columnHeaderEx4.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx4.CollapseExpandImage = null;
         this.columnHeaderEx4.CollapseExpandImageCount = 1;
         this.columnHeaderEx4.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx4.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.columnHeaderEx4.ColumnImage = null;
         this.columnHeaderEx4.ColumnImageCount = 1;
         this.columnHeaderEx4.ColumnImageCountEx = 1;
         this.columnHeaderEx4.ColumnImageEx = null;
         this.columnHeaderEx4.ColumnStyle = EvteTo.CustomControls.ColumnStyle.TextRight;
         this.columnHeaderEx4.Custom = false;
         this.columnHeaderEx4.Disabled = false;
         this.columnHeaderEx4.HasCheckBox = false;
         this.columnHeaderEx4.HasMultiLineText = false;
         this.columnHeaderEx4.HasRadioButton = false;
         this.columnHeaderEx4.HdrColumnImageCount = 1;
         this.columnHeaderEx4.HdrImageIndex = 0;
         this.columnHeaderEx4.HeaderImage = null;
         this.columnHeaderEx4.Hidden = false;
         this.columnHeaderEx4.ImageOffset = 4;
         this.columnHeaderEx4.IntegralHeight = false;
         this.columnHeaderEx4.LinkBehavior = EvteTo.CustomControls.LinkBehavior.AlwaysUnderline;
         this.columnHeaderEx4.LinkColor = System.Drawing.Color.Blue;
         this.columnHeaderEx4.LinkLabel = false;
         this.columnHeaderEx4.RadioButtonImage = null;
         this.columnHeaderEx4.RadioButtonImageCount = 4;
         this.columnHeaderEx4.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx4.Selected = false;
         this.columnHeaderEx4.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnHeaderEx4.TagEx = null;
         resources.ApplyResources(this.columnHeaderEx4, "columnHeaderEx4");
         this.columnHeaderEx4.TextBoxType = EvteTo.CustomControls.TextBoxType.Regular;
         this.columnHeaderEx4.TextEx = "";
         this.columnHeaderEx4.TextWrap = false;
         this.columnHeaderEx4.ToolTip = null;
         this.columnHeaderEx4.TransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx4.ValidateValue = false;
         this.columnHeaderEx4.WidthEx = 60;
         // 
         // columnHeaderEx1
         // 
         this.columnHeaderEx1.AllowDuplicateText = true;
         this.columnHeaderEx1.AntiAliasedText = false;
         this.columnHeaderEx1.CanCollapseExpand = false;
         this.columnHeaderEx1.CanDisposeFont = true;
         this.columnHeaderEx1.CanDrag = true;
         this.columnHeaderEx1.CanEdit = false;
         this.columnHeaderEx1.CanEditMultiSelect = false;
         this.columnHeaderEx1.CanResize = true;
         this.columnHeaderEx1.CanShowHide = true;
         this.columnHeaderEx1.CanSort = true;
         this.columnHeaderEx1.CheckBoxImage = null;
         this.columnHeaderEx1.CheckBoxImageCount = 5;
         this.columnHeaderEx1.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.columnHeaderEx1.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx1.CollapseExpandImage = null;
         this.columnHeaderEx1.CollapseExpandImageCount = 1;
         this.columnHeaderEx1.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx1.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.columnHeaderEx1.ColumnImage = null;
         this.columnHeaderEx1.ColumnImageCount = 1;
         this.columnHeaderEx1.ColumnImageCountEx = 1;
         this.columnHeaderEx1.ColumnImageEx = null;
         this.columnHeaderEx1.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.columnHeaderEx1.Custom = false;
         this.columnHeaderEx1.Disabled = false;
         this.columnHeaderEx1.HasCheckBox = false;
         this.columnHeaderEx1.HasMultiLineText = false;
         this.columnHeaderEx1.HasRadioButton = false;
         this.columnHeaderEx1.HdrColumnImageCount = 1;
         this.columnHeaderEx1.HdrImageIndex = 0;
         this.columnHeaderEx1.HeaderImage = null;
         this.columnHeaderEx1.Hidden = false;
         this.columnHeaderEx1.ImageOffset = 4;
         this.columnHeaderEx1.IntegralHeight = false;
         this.columnHeaderEx1.LinkBehavior = EvteTo.CustomControls.LinkBehavior.AlwaysUnderline;
         this.columnHeaderEx1.LinkColor = System.Drawing.Color.Blue;
         this.columnHeaderEx1.LinkLabel = false;
         this.columnHeaderEx1.RadioButtonImage = null;
         this.columnHeaderEx1.RadioButtonImageCount = 4;
         this.columnHeaderEx1.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx1.Selected = false;
         this.columnHeaderEx1.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnHeaderEx1.TagEx = null;
         resources.ApplyResources(this.columnHeaderEx1, "columnHeaderEx1");
         this.columnHeaderEx1.TextBoxType = EvteTo.CustomControls.TextBoxType.Regular;
         this.columnHeaderEx1.TextEx = "";
         this.columnHeaderEx1.TextWrap = false;
         this.columnHeaderEx1.ToolTip = null;
         this.columnHeaderEx1.TransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx1.ValidateValue = false;
         this.columnHeaderEx1.WidthEx = 240;
         // 
         // columnHeaderEx2
         // 
         this.columnHeaderEx2.AllowDuplicateText = true;
         this.columnHeaderEx2.AntiAliasedText = false;
         this.columnHeaderEx2.CanCollapseExpand = false;
         this.columnHeaderEx2.CanDisposeFont = true;
         this.columnHeaderEx2.CanDrag = true;
         this.columnHeaderEx2.CanEdit = false;
         this.columnHeaderEx2.CanEditMultiSelect = false;
         this.columnHeaderEx2.CanResize = true;
         this.columnHeaderEx2.CanShowHide = true;
         this.columnHeaderEx2.CanSort = true;
         this.columnHeaderEx2.CheckBoxImage = null;
         this.columnHeaderEx2.CheckBoxImageCount = 5;
         this.columnHeaderEx2.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.columnHeaderEx2.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx2.CollapseExpandImage = null;
         this.columnHeaderEx2.CollapseExpandImageCount = 1;
         this.columnHeaderEx2.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx2.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.columnHeaderEx2.ColumnImage = null;
         this.columnHeaderEx2.ColumnImageCount = 1;
         this.columnHeaderEx2.ColumnImageCountEx = 1;
         this.columnHeaderEx2.ColumnImageEx = null;
         this.columnHeaderEx2.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.columnHeaderEx2.Custom = false;
         this.columnHeaderEx2.Disabled = false;
         this.columnHeaderEx2.HasCheckBox = false;
         this.columnHeaderEx2.HasMultiLineText = false;
         this.columnHeaderEx2.HasRadioButton = false;
         this.columnHeaderEx2.HdrColumnImageCount = 1;
         this.columnHeaderEx2.HdrImageIndex = 0;
         this.columnHeaderEx2.HeaderImage = null;
         this.columnHeaderEx2.Hidden = false;
         this.columnHeaderEx2.ImageOffset = 4;
         this.columnHeaderEx2.IntegralHeight = false;
         this.columnHeaderEx2.LinkBehavior = EvteTo.CustomControls.LinkBehavior.AlwaysUnderline;
         this.columnHeaderEx2.LinkColor = System.Drawing.Color.Blue;
         this.columnHeaderEx2.LinkLabel = false;
         this.columnHeaderEx2.RadioButtonImage = null;
         this.columnHeaderEx2.RadioButtonImageCount = 4;
         this.columnHeaderEx2.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx2.Selected = false;
         this.columnHeaderEx2.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnHeaderEx2.TagEx = null;
         resources.ApplyResources(this.columnHeaderEx2, "columnHeaderEx2");
         this.columnHeaderEx2.TextBoxType = EvteTo.CustomControls.TextBoxType.Regular;
         this.columnHeaderEx2.TextEx = "";
         this.columnHeaderEx2.TextWrap = false;
         this.columnHeaderEx2.ToolTip = null;
         this.columnHeaderEx2.TransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx2.ValidateValue = false;
         this.columnHeaderEx2.WidthEx = 80;
         // 
         // mExtentDevicePanel
         // 
         resources.ApplyResources(this.mExtentDevicePanel, "mExtentDevicePanel");
         this.mExtentDevicePanel.BackColor = System.Drawing.SystemColors.Window;
         this.mExtentDevicePanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.mExtentDevicePanel.MinimumSize = new System.Drawing.Size(300, 190);
         this.mExtentDevicePanel.Name = "mExtentDevicePanel";
         // 
         // mManagePathsButton
         // 
         resources.ApplyResources(this.mManagePathsButton, "mManagePathsButton");
         this.mManagePathsButton.Name = "mManagePathsButton";
         this.mManagePathsButton.Click += new System.EventHandler(this.mManagePathsButton_Click);
         // 
         // staticExtentDeviceDesc
         // 
         resources.ApplyResources(this.staticExtentDeviceDesc, "staticExtentDeviceDesc");
         this.staticExtentDeviceDesc.Name = "staticExtentDeviceDesc";
         // 
         // staticExtentDevice
         // 
         resources.ApplyResources(this.staticExtentDevice, "staticExtentDevice");
         this.staticExtentDevice.Name = "staticExtentDevice";
         // 
         // staticExtentsDesc
         // 
         resources.ApplyResources(this.staticExtentsDesc, "staticExtentsDesc");
         this.staticExtentsDesc.Name = "staticExtentsDesc";
         // 
         // staticExtents
         // 
         resources.ApplyResources(this.staticExtents, "staticExtents");
         this.staticExtents.Name = "staticExtents";
         // 
         // mVolumeGeneralGroupBox
         // 
         this.mVolumeGeneralGroupBox.Controls.Add(this.mChangeButton);
         this.mVolumeGeneralGroupBox.Controls.Add(this.mDatastoreNameLabel);
         this.mVolumeGeneralGroupBox.Controls.Add(this.staticDatastoreName);
         resources.ApplyResources(this.mVolumeGeneralGroupBox, "mVolumeGeneralGroupBox");
         this.mVolumeGeneralGroupBox.MaximumSize = new System.Drawing.Size(328, 78);
         this.mVolumeGeneralGroupBox.MinimumSize = new System.Drawing.Size(328, 78);
         this.mVolumeGeneralGroupBox.Name = "mVolumeGeneralGroupBox";
         this.mVolumeGeneralGroupBox.TabStop = false;
         // 
         // mChangeButton
         // 
         resources.ApplyResources(this.mChangeButton, "mChangeButton");
         this.mChangeButton.Name = "mChangeButton";
         this.mChangeButton.Click += new System.EventHandler(this.mChangeButton_Click);
         // 
         // mDatastoreNameLabel
         // 
         this.mDatastoreNameLabel.AntiAliasedText = false;
         resources.ApplyResources(this.mDatastoreNameLabel, "mDatastoreNameLabel");
         this.mDatastoreNameLabel.Name = "mDatastoreNameLabel";
         // 
         // staticDatastoreName
         // 
         resources.ApplyResources(this.staticDatastoreName, "staticDatastoreName");
         this.staticDatastoreName.Name = "staticDatastoreName";
         // 
         // mVolumeTotalCapacityLabel
         // 
         resources.ApplyResources(this.mVolumeTotalCapacityLabel, "mVolumeTotalCapacityLabel");
         this.mVolumeTotalCapacityLabel.Name = "mVolumeTotalCapacityLabel";
         // 
         // staticVolumeTotalCapacity
         // 
         resources.ApplyResources(this.staticVolumeTotalCapacity, "staticVolumeTotalCapacity");
         this.staticVolumeTotalCapacity.Name = "staticVolumeTotalCapacity";
         // 
         // staticVolumeProperties
         // 
         resources.ApplyResources(this.staticVolumeProperties, "staticVolumeProperties");
         this.staticVolumeProperties.Name = "staticVolumeProperties";
         // 
         // mVolumesFormattingGroupBox
         // 
         resources.ApplyResources(this.mVolumesFormattingGroupBox, "mVolumesFormattingGroupBox");
         this.mVolumesFormattingGroupBox.Controls.Add(this.mFormattingBlockSize);
         this.mVolumesFormattingGroupBox.Controls.Add(this.staticBlockSize);
         this.mVolumesFormattingGroupBox.Controls.Add(this.mReformatButton);
         this.mVolumesFormattingGroupBox.Controls.Add(this.mFormattingMaxFileSizeLabel);
         this.mVolumesFormattingGroupBox.Controls.Add(this.staticFormattingMaxFileSize);
         this.mVolumesFormattingGroupBox.Controls.Add(this.mFormattingFileSystemLabel);
         this.mVolumesFormattingGroupBox.Controls.Add(this.staticFormattingFileSystem);
         this.mVolumesFormattingGroupBox.MaximumSize = new System.Drawing.Size(0, 78);
         this.mVolumesFormattingGroupBox.MinimumSize = new System.Drawing.Size(320, 78);
         this.mVolumesFormattingGroupBox.Name = "mVolumesFormattingGroupBox";
         this.mVolumesFormattingGroupBox.TabStop = false;
         // 
         // mFormattingBlockSize
         // 
         resources.ApplyResources(this.mFormattingBlockSize, "mFormattingBlockSize");
         this.mFormattingBlockSize.Name = "mFormattingBlockSize";
         // 
         // staticBlockSize
         // 
         resources.ApplyResources(this.staticBlockSize, "staticBlockSize");
         this.staticBlockSize.Name = "staticBlockSize";
         // 
         // mReformatButton
         // 
         resources.ApplyResources(this.mReformatButton, "mReformatButton");
         this.mReformatButton.Name = "mReformatButton";
         this.mReformatButton.Click += new System.EventHandler(this.mReformatButton_Click);
         // 
         // mFormattingMaxFileSizeLabel
         // 
         resources.ApplyResources(this.mFormattingMaxFileSizeLabel, "mFormattingMaxFileSizeLabel");
         this.mFormattingMaxFileSizeLabel.Name = "mFormattingMaxFileSizeLabel";
         // 
         // staticFormattingMaxFileSize
         // 
         resources.ApplyResources(this.staticFormattingMaxFileSize, "staticFormattingMaxFileSize");
         this.staticFormattingMaxFileSize.Name = "staticFormattingMaxFileSize";
         // 
         // mFormattingFileSystemLabel
         // 
         resources.ApplyResources(this.mFormattingFileSystemLabel, "mFormattingFileSystemLabel");
         this.mFormattingFileSystemLabel.Name = "mFormattingFileSystemLabel";
         // 
         // staticFormattingFileSystem
         // 
         resources.ApplyResources(this.staticFormattingFileSystem, "staticFormattingFileSystem");
         this.staticFormattingFileSystem.Name = "staticFormattingFileSystem";
         // 
         // mAddVolumeButton
         // 
         resources.ApplyResources(this.mAddVolumeButton, "mAddVolumeButton");
         this.mAddVolumeButton.Name = "mAddVolumeButton";
         this.mAddVolumeButton.Click += new System.EventHandler(this.mAddVolumeButton_Click);
         // 
         // panelEx1
         // 
         this.panelEx1.BorderStyleEx = System.Windows.Forms.Border3DStyle.Raised;
         this.panelEx1.Controls.Add(this.mStorageIORM);
         this.panelEx1.Controls.Add(this.mExtentsPanel);
         this.panelEx1.Controls.Add(this.staticVolumeProperties);
         this.panelEx1.Controls.Add(this.mVolumeTotalCapacityLabel);
         this.panelEx1.Controls.Add(this.staticVolumeTotalCapacity);
         this.panelEx1.Controls.Add(this.mVolumesFormattingGroupBox);
         this.panelEx1.Controls.Add(this.mAddVolumeButton);
         this.panelEx1.Controls.Add(this.mVolumeGeneralGroupBox);
         resources.ApplyResources(this.panelEx1, "panelEx1");
         this.panelEx1.MinimumSize = new System.Drawing.Size(680, 456);
         this.panelEx1.Name = "panelEx1";
         this.panelEx1.Side = System.Windows.Forms.Border3DSide.All;
         // 
         // mStorageIORM
         // 
         resources.ApplyResources(this.mStorageIORM, "mStorageIORM");
         this.mStorageIORM.Name = "mStorageIORM";
         // 
         // mExtentsPanel
         // 
         resources.ApplyResources(this.mExtentsPanel, "mExtentsPanel");
         this.mExtentsPanel.Controls.Add(this.staticExtents);
         this.mExtentsPanel.Controls.Add(this.mListExtents);
         this.mExtentsPanel.Controls.Add(this.mRefreshButton);
         this.mExtentsPanel.Controls.Add(this.mManagePathsButton);
         this.mExtentsPanel.Controls.Add(this.mExtentDevicePanel);
         this.mExtentsPanel.Controls.Add(this.staticExtentsDesc);
         this.mExtentsPanel.Controls.Add(this.staticExtentDevice);
         this.mExtentsPanel.Controls.Add(this.staticExtentDeviceDesc);
         this.mExtentsPanel.Name = "mExtentsPanel";
         // 
         // mRefreshButton
         // 
         resources.ApplyResources(this.mRefreshButton, "mRefreshButton");
         this.mRefreshButton.Name = "mRefreshButton";
         this.mRefreshButton.UseVisualStyleBackColor = true;
         this.mRefreshButton.Click += new System.EventHandler(this.mRefreshButton_Click);
         // 
         // FormDatastoreDetails
         // 
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.panelEx1);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
         this.FormCloseStyle = FormPropertiesBase.FormCloseStyles.Close;
         this.Name = "FormDatastoreDetails";
         this.Controls.SetChildIndex(this.panelEx1, 0);
         this.mVolumeGeneralGroupBox.ResumeLayout(false);
         this.mVolumesFormattingGroupBox.ResumeLayout(false);
         this.panelEx1.ResumeLayout(false);
         this.mExtentsPanel.ResumeLayout(false);
         this.ResumeLayout(false);

      }
		#endregion
      /// <summary>
      /// Opens the multipathing dialog for the first selected extent's disk. It passes the
      /// canonical disk name and the label shown to the user, which is the display name when one
      /// exists. Any exception is shown in an error dialog.
      /// </summary>
      private void mManagePathsButton_Click(object sender, System.EventArgs e)
      {
         try {
            using (FormMultipathing dlgMultipathing = new FormMultipathing()) {
               ScsiDisk.Partition extent = (ScsiDisk.Partition)mListExtents.GetItemTag(mListExtents.SelectedItems[0]);

               String diskName = extent.DiskName;

               if (mHashDisks.ContainsKey(extent.DiskName)) {
                   String displayName = ((ScsiDisk) mHashDisks[extent.DiskName]).DisplayName;
                   if ( displayName != null && displayName.Length > 0 ) {
                     diskName = displayName;
                  }
               }
               dlgMultipathing.SetData( this.mStorageSystem, extent.DiskName, diskName );
               dlgMultipathing.ShowDialog();
            }

         } catch ( System.Exception ex ) {
			 VpxClientCommon.Util.Dialogs.ShowException(ex);
         }
      }
      /// <summary>
      /// Runs the add-datastore wizard in extend mode for this datastore. The wizard uses the
      /// volume's VMFS major version, or DEFAULT when no volume is known, and receives the current
      /// extents and formatting text.
      /// </summary>
      private void mAddVolumeButton_Click(object sender, System.EventArgs e)
      {
         try {
            using (AddDatastoreWizard wizard = new AddDatastoreWizard(mStorageSystem, 
               mDatastoreSystem, true, mVmfs==null?eVMFSVer.DEFAULT:(eVMFSVer)mVmfs.MajorVersion )) {
               wizard.StorageInfo = mStorage;
               wizard.ExtendDatastore = mInfo.datastore;
               wizard.MaxFileSize = mFormattingMaxFileSizeLabel.Text;
               wizard.BlockSize = mFormattingBlockSize.Text;

               wizard.OrigExtents = mOrigExtents;
               wizard.HostSystem = mHostSystem;

               wizard.Datacenter = mHostSystem.Service.Inventory.DatacenterFor[mHostSystem];
               bool run = wizard.Run( VpxClient.Common.Globals.TheApp );

               // A cancelled wizard leaves the form untouched.
               if( run == false )
               {
                  return;
               }
               // Remembers the disk that the wizard changed, so the next Render fetches partition
               // info only for that device. BeginRendering keeps the buttons disabled until that
               // fetch completes.
               mModifiedDisk = wizard.ScsiDevice.Disk;
               BeginRendering();
            } 
         } catch ( System.Exception ex ) {
			 VpxClientCommon.Util.Dialogs.ShowException(ex);
         }
      }

      /// <summary>
      /// Requests partition info by device name, one entry per extent. A disk that holds two
      /// extents is therefore listed twice.
      /// </summary>
      private void FetchAllExtentInfo()
      {
         StringArray extentDevNames = new StringArray();
         foreach (ScsiDisk.Partition extent in mExtents) {
            if (mHashDisks.ContainsKey(extent.DiskName)) {
               string devName = ((ScsiDisk)mHashDisks[extent.DiskName]).DeviceName;
               extentDevNames.Append( devName );
            } else {
               // should not be here.
               VpxDebug.Assert(false, "Unable to find extent in the hash table.");
            }
         }
         FetchAndRenderDiskPartitionInfo( extentDevNames );
      }
      /// <summary>
      /// Fetches partition info for the disk changed by the add-extent wizard only. Without such a
      /// disk it just calls EndRendering.
      /// </summary>
      private void FetchModifiedExtentInfo()
      {
         // There may be more than one extent on this modified device
         if (mModifiedDisk == null) {
            EndRendering();
            return;
         }
         StringArray extentDevNames = new StringArray();
         extentDevNames.Append(mModifiedDisk.DeviceName);

         // reset the chache of modified disks :
         mHashDisks[mModifiedDisk.CanonicalName] = mModifiedDisk;
         // Cleared so that only one later update refetches this disk.
         mModifiedDisk = null;

         FetchAndRenderDiskPartitionInfo( extentDevNames );
      }
      /// <summary>
      /// Opens the rename dialog. The new name reaches this form later as an Info change in
      /// OnUpdates.
      /// </summary>
      private void mChangeButton_Click(object sender, System.EventArgs e)
      {
		  try {
			  using (FormChangeDatastoreLabel dlgChangeDatastoreLabel = new FormChangeDatastoreLabel()) {
				  dlgChangeDatastoreLabel.Init(mInfo.datastore);
				  dlgChangeDatastoreLabel.ShowDialog();
			  }
		  } catch ( System.Exception ex ) {
			 VpxClientCommon.Util.Dialogs.ShowException(ex);
		  }
      }

      private void mReformatButton_Click(object sender, System.EventArgs e)
      {
         try {
            using (FormReformat dlgReformat = new FormReformat()) {
               dlgReformat.Init();
               dlgReformat.ShowDialog();
            }

         } catch ( System.Exception ex ) {
			 VpxClientCommon.Util.Dialogs.ShowException(ex);
         }
      }
      /// <summary>
      /// Starts an asynchronous partition query whose result goes to OnRetrieveDiskPartitionInfo.
      /// An empty or null list returns without calling EndRendering.
      /// </summary>
      private void FetchAndRenderDiskPartitionInfo( StringArray arrDevNames )
      {
         if (arrDevNames == null || arrDevNames.Count == 0) {
            return;
         }
         mStorageSystem.RetrieveDiskPartitionInfo( arrDevNames, new MethodInvocationReturnHandler( OnRetrieveDiskPartitionInfo ) );
      }
      /// <summary>
      /// Restores the cursor and re-enables the buttons according to host storage privilege.
      /// </summary>
      private void EndRendering()
      {
         Cursor = System.Windows.Forms.Cursors.Default;

         bool enableModify = HasModifyPrivilegeOnHost();
         mRefreshButton.Enabled = enableModify;
         mChangeButton.Enabled = enableModify;
         // A volume with force-mount info does not get the add-extent button.
         bool beingRefreshed = (mInfo.info != null &&
                                mInfo.info is VmfsDatastoreInfo &&
                                ((VmfsDatastoreInfo)mInfo.info).Vmfs.ForceMountedInfo != null);
         // The add-extent button needs fewer than 32 extents, so with 32 it stays disabled.
         mAddVolumeButton.Enabled = enableModify && !beingRefreshed && (mVmfs.Extent.Count < 32);
         
         if (mListExtents.SelectedItems.Count > 0) {
            ScsiDisk.Partition extent = (ScsiDisk.Partition)mListExtents.GetItemTag(mListExtents.SelectedItems[0]);
            mManagePathsButton.Enabled = enableModify;
         } else {
            mManagePathsButton.Enabled = false;
         }
      }
      /// <summary>
      /// Shows a wait cursor and disables the four action buttons for the length of an asynchronous
      /// step.
      /// </summary>
      private void BeginRendering()
      {
         Cursor = System.Windows.Forms.Cursors.WaitCursor;
         mAddVolumeButton.Enabled = false;
         mChangeButton.Enabled = false;
         mRefreshButton.Enabled = false;
         mManagePathsButton.Enabled = false;
      }
      /// <summary>
      /// Completes a partition fetch. Errors are shown and the buttons restored. A reply that
      /// arrives after the form was disposed is ignored. Otherwise the reply is merged into
      /// mArrDiskPartitions and the list is redrawn.
      /// </summary>
      private void OnRetrieveDiskPartitionInfo( MethodInvocation mi )
      {
         if (mi.Error != null) {
            Dialogs.ShowException(mi.Error);
            // The error is reported even after the form has closed, but its controls are touched
            // only while the form exists.
            if (!this.IsDisposed) {
               mListExtents.Loading = false;
               EndRendering();
            }
            return;
         }

         // the dialog might have been closed by the time we get here
         if (this.IsDisposed) {
            return;
         }

         // register mListExtents as not longer loading
         mListExtents.Loading = false;

         // may not return anything.
         DiskPartitionInfoArray arrDiskPartitions = mi.ReturnValue as DiskPartitionInfoArray;
         // A null reply ends the step without changing the list.
         if (arrDiskPartitions == null) {
            EndRendering();
            return;
         }
         if (mArrDiskPartitions == null) {
            mArrDiskPartitions = arrDiskPartitions;
         } else {
            // Names of the devices in the reply. Only the last cached entry that matches any of
            // them is removed, and then the reply is appended. For example, a cache of [A, B] with
            // reply [B2] becomes [A, B2].
            Dictionary<string, bool> newDevices = new Dictionary<string, bool>();
            foreach (DiskPartitionInfo newPart in arrDiskPartitions) {
               newDevices[newPart.DeviceName] = true;
            }
            // remove the last stale entry of a refetched device
            for (int i = mArrDiskPartitions.Count - 1; i >= 0; i--) {
               if (newDevices.ContainsKey(mArrDiskPartitions[i].DeviceName)) {
                  mArrDiskPartitions.RemoveAt(i);
                  break;
               }
            }
            // add these elements at the end of the array.
            foreach (DiskPartitionInfo newPart in arrDiskPartitions) {
               mArrDiskPartitions.Append(newPart);
            }
         }
         // The map is rebuilt before drawing, because RenderVmfsDetails reads capacities from it.
         BuildExtentDetails();
         RenderVmfsDetails();
      }
      /// <summary>
      /// Disables the buttons and asks the storage system to refresh. The list itself is redrawn
      /// only through OnUpdates.
      /// </summary>
      private void mRefreshButton_Click(object sender, System.EventArgs e)
      {
         BeginRendering();
         mStorageSystem.Refresh( new MethodInvocationReturnHandler(OnStorageRefreshDone) );
	  }
	  /// <summary>
	  /// Shows any refresh error, then restores the buttons if the form still exists.
	  /// </summary>
	  void OnStorageRefreshDone(MethodInvocation mi)
	  {
         if ( mi.Error != null ) {
            Dialogs.ShowException( mi.Error );
         }
         if (this.IsDisposed) {
            return;
         }
         EndRendering();
	  }
   }
}
