/*
 * Shows a host's storage adapters in a list grouped under bold model rows, and shows details for
 * the selected adapter below it. RefreshManagedObjectRelatedData caches the host's storage and
 * network systems and requests the host capability asynchronously. Its callback subscribes to
 * storage device info and network info. OnUpdates stores each delivery, derives the adapter
 * topology and the list of free FCoE-capable NICs, rebuilds the list and recomputes which actions
 * are enabled. A selection change calls RenderDetails, which picks a header control by adapter
 * type and reloads the device and path views. Add, remove, refresh and rescan actions call
 * asynchronous storage-system methods, and a completed rescan for this storage system triggers
 * RefreshPage.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using QuabeVia;
using VmomiSupport;
using VpxClient.Common.Util;
using VpxClient.HostConfig.DatastoresAndVolumes;
using VpxClient.HostConfig.SoftwareFCoE;
using VpxClient.HostConfig.iSCSIInitiators;
using VpxClientCommon.Util;
using EvteTo.CustomControls;
using Helper = VpxClient.Common.Util.Helper;
using Resource = VpxClient.Common.Localization.Resource;
using MetaTypes = VmomiSupport.MetaTypes;

namespace VpxClient.HostConfig {
    /// <summary>
    /// A host configuration page whose data fields start out null and are filled by
    /// property-collector updates. Methods that read mStorageDeviceInfo, mNetworkInfo or
    /// mCapability therefore assume that at least one update or capability callback has already
    /// arrived.
    /// </summary>
    public class SCSIAdapters : HostConfigPage {
        /// <summary>
        /// Init runs first and builds the controls. The FCoE NIC list is created here so that
        /// OnNetworkInfoRetrieved and HostHasUnusedFcoeCapableNics can use it without null checks.
        /// </summary>
        public SCSIAdapters() {
            Init();
            mFcoeCapableNicList = new List<Vmomi.Host.PhysicalNic>();
        }

        /// <summary>
        /// Builds the designer controls and then adds the runtime wiring that the designer does not
        /// set. The event handlers attached here are detached again in UndoHostNodeHandlers and
        /// Dispose.
        /// </summary>
        private void Init() {
            InitializeComponent();
            // The link area spans the whole label text, so a click on any part of it raises
            // LinkClicked. The length is read after InitializeComponent has applied the localized
            // text.
            mRescanLinkButton.LinkArea = new LinkArea(0, mRescanLinkButton.Text.Length);
            // Records the size that the resources produced as the page's minimum size.
            mMinSize = Size;
            mSCSIAdaptersList.SelectedIndexChanged += SCSIAdaptersList_SelectedIndexChanged;
            mSCSIAdaptersList.EndEdit += mSCSIAdaptersList_EndEdit;
            // Removes the designer-assigned HBA menu so the list does not open it by itself.
            // ShowingContextMenu then chooses between the HBA menu and the add-adapter menu, based
            // on what is selected.
            mSCSIAdaptersList.ContextMenuStrip = null;
            mSCSIAdaptersList.ShowingContextMenu += mSCSIAdaptersList_ShowingContextMenu;
            // A subscription to a static event keeps this page reachable from the rescan manager.
            // Dispose removes it.
            StorageRescanRequestManager.OnHostRescanComplete += SCSIAdapters_OnRescanComplete;
            // Gives the first column one image for its rows. The count must match the single image
            // supplied here.
            DevicesColumnHeader.ColumnImage = (System.Drawing.Bitmap)Resource.GetImage("hostConfig/scsi");
            DevicesColumnHeader.ColumnImageCount = 1;
            // The device list shares the page-owned cache. RenderDetails clears this cache on
            // every selection change, so stale device data is not shown for another adapter.
            mDetailsView.DeviceView.List.DeviceDataCache = mDeviceDataCache;
        }

        /// <summary>
        /// Asks the framework to supply a HostSystem as this page's context object. A new spec is
        /// built on each read.
        /// </summary>
        public override EvteTo.Vim.Ui.Framework.DynamicPropertySpec VimContextSpec {
            get {
                EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl spec = new EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl();
                spec.AddPropertyId(typeof(Vmomi.HostSystem));
                return spec;
            }
        }

        /// <summary>
        /// Recomputed on every read with no caching. It is false while no managed object is set;
        /// otherwise it checks the host storage configuration privilege on the managed entity.
        /// </summary>
        public bool HasModifyPrivilege {
            get {
                return ManagedObject != null && Helper.CheckPrivilegeOnEntity(
                    ManagedObject as Vmomi.ManagedEntity, VmomiSupport.PrivilegeIds.Host.Config.Storage);
            }
        }

        /// <summary>
        /// The getter only defers to the base class. The setter also pushes the connection state
        /// into the details view, so the two stay in sync.
        /// </summary>
        public override bool IsHostConnected {
            get { 
                return base.IsHostConnected; 
            }
            set {
                mDetailsView.IsHostConnected = value;
                base.IsHostConnected = value;
            }
        }

        /// <summary>
        /// Passed to the iSCSI header controls as their ScsiConfigChangedHandler, so a
        /// configuration change made in a header reloads this page. Its signature matches the
        /// ScsiConfigChangedHandler delegate declared below.
        /// </summary>
        public void ScsiConfigChanged () {
            RefreshPage();
        }

        /// <summary>
        /// Does nothing, not even the base call, unless the managed object is a HostSystem. The
        /// capability request is asynchronous, so the base call at the end runs before filters are
        /// created and before the first OnUpdates.
        /// </summary>
        protected override void RefreshManagedObjectRelatedData() {
            Vmomi.HostSystem host = ManagedObject as Vmomi.HostSystem;
            if (host == null) {
                return;
            }

            try {
                mConfigManager = HostConfigManager;
                // With no config manager, or with the host disconnected, rescanning is switched
                // off and the cached iSCSI manager for this host is set to null.
                if (mConfigManager == null || !IsHostConnected) {
                    mRescanLinkButton.Enabled = false;
                    IscsiManagerAdapter.CacheIscsiManager(host, null);
                }

                // With a config manager, the cached iSCSI manager is replaced by the real one,
                // even when the branch above has just stored null because the host is
                // disconnected.
                if (mConfigManager != null) {
                    mStorageSystem = mConfigManager.StorageSystem;
                    mNetworkSystem = mConfigManager.NetworkSystem;
                    IscsiManagerAdapter.CacheIscsiManager(host, mConfigManager.IscsiManager);
                    ((Vmomi.HostSystem) ManagedObject).GetCapability(delegate(PropertyInvocation pi) {
                        if (pi.Error != null) {
                            Dialogs.ShowException(pi.Error);
                            return;
                        }

                        mCapability = pi.ReturnValue as Vmomi.Host.Capability;
                        // The list shows its loading state from here until the end of OnUpdates.
                        // If no update ever arrives, it stays in that state.
                        mSCSIAdaptersList.Loading = true;

                        // Filters are created before RefreshPage, so the storage and network data
                        // that the page depends on is subscribed before the refresh runs.
                        CreatePropertyFilters();
                        RefreshPage();
                        mDetailsView.PathView.SetStorageSystem(mStorageSystem);
                    });
                }
            }
            catch (Exception e) {
                // Catches only exceptions thrown synchronously in the try block. Errors that the
                // capability call reports are handled inside the callback above.
                Dialogs.ShowException(e);
            }
            base.RefreshManagedObjectRelatedData();
        }

        /// <summary>
        /// Builds one filter spec that covers two objects: the storage device info of the storage
        /// system and the network info of the network system. Matching changes are delivered to
        /// OnUpdates. CleanupManagedObjectRelatedData removes the filters associated with
        /// OnUpdates.
        /// </summary>
        private void CreatePropertyFilters() {
            Vmomi.Core.PropertyCollector.FilterSpec spec = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();

            AddPropertyPathsToFilterSpec(spec, mStorageSystem, 
                MetaTypes.Vmomi.Host.StorageSystem.PropertyPath.StorageDeviceInfo
            );

            AddPropertyPathsToFilterSpec(spec, mNetworkSystem,
                MetaTypes.Vmomi.Host.NetworkSystem.PropertyPath.NetworkInfo
            );

            CreateFilter(spec);
        }

        /// <summary>
        /// Each call appends exactly one ObjectSpec and one PropertySpec to the spec. The property
        /// type comes from the runtime type of mo, so mo must not be null: calling GetType on null
        /// throws NullReferenceException.
        /// </summary>
        private void AddPropertyPathsToFilterSpec(Vmomi.Core.PropertyCollector.FilterSpec spec,
            ManagedObject mo, params PropertyPath[] items) {
            Vmomi.Core.PropertyCollector.ObjectSpec objSpec = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
            objSpec.Obj = mo;
            spec.ObjectSet.Append(objSpec);

            Vmomi.Core.PropertyCollector.PropertySpec propSpec = Vmomi.Core.PropertyCollector.PropertySpec.NewInstance();
            propSpec.Type = mo.GetType();
            // All of the requested paths go into a single PropertySpec. With no paths given, the
            // PropertySpec is appended with an empty path set.
            foreach (PropertyPath item in items) {
                propSpec.PathSet.Append(item);
            }
            spec.PropSet.Append(propSpec);
        }

        /// <summary>
        /// Walks every change of every object in every filter update. A storage device info change
        /// is applied only when its value is non-null. A network info change is applied whatever
        /// its value.
        /// </summary>
        protected override void OnUpdates(Vmomi.Core.PropertyCollector.FilterUpdateArray fUpdates) {
            foreach (Vmomi.Core.PropertyCollector.FilterUpdate fUpdate in fUpdates) {
                foreach (Vmomi.Core.PropertyCollector.ObjectUpdate oUpdate in fUpdate.ObjectSet) {
                    foreach (Vmomi.Core.PropertyCollector.Change change in oUpdate.ChangeSet) {
                        if (change.Name == MetaTypes.Vmomi.Host.StorageSystem.PropertyPath.StorageDeviceInfo) {
                            if (change.Val != null) {
                                mStorageDeviceInfo = (Vmomi.Host.StorageDeviceInfo) change.Val;
                                OnStorageDeviceInfoRetrieved();
                            }
                        } else if (change.Name == MetaTypes.Vmomi.Host.NetworkSystem.PropertyPath.NetworkInfo) {
                            mNetworkInfo = (Vmomi.Host.NetworkInfo) change.Val;
                            OnNetworkInfoRetrieved();
                        }
                   }
                }
            }
            // Runs after every delivery, even one that carried no recognized change, so the list
            // is rebuilt and the actions re-enabled each time.
            PopulatePage();
            UpdateLinkState();
            // Ends the loading state that was started in the capability callback or by the refresh
            // button.
            mSCSIAdaptersList.Loading = false;
        }

        /// <summary>
        /// Returns early when the control is already disposed, because updates can still arrive
        /// after disposal. Otherwise it replaces the topology and rebuilds the disk capacity table
        /// from scratch.
        /// </summary>
        private void OnStorageDeviceInfoRetrieved() {
            VpxDebug.Assert(mStorageDeviceInfo != null, "Invalid storage device info!");
            if (IsDisposed) {
                return;
            }
            mScsiTopology = mStorageDeviceInfo.ScsiTopology;

            mhashDeviceInfo = new Hashtable();
            // Only ScsiDisk LUNs are put in the table. Other LUN kinds are skipped.
            foreach (var lun in mStorageDeviceInfo.ScsiLun) {
                if (lun is Vmomi.Host.ScsiDisk) {
                    Vmomi.Host.ScsiDisk scsiDisk = (Vmomi.Host.ScsiDisk) lun;
                    // Capacity in bytes is the block count times the block size. For example,
                    // 2097152 blocks of 512 bytes give 1073741824 bytes, which Format.Storage
                    // scales with divisor 1024.
                    float capacity = scsiDisk.Capacity.Block * scsiDisk.Capacity.BlockSize;
                    string strDevCap = Format.Storage(capacity, 2, null, null, "B", 1024);
                    // Hashtable.Add throws ArgumentException on a duplicate key, so two disks
                    // reporting the same Uuid would abort the rebuild.
                    mhashDeviceInfo.Add(scsiDisk.Uuid, strDevCap);
                }
            }
        }

        /// <summary>
        /// The list is cleared first, so a network info without a Pnic array leaves the list empty
        /// rather than stale.
        /// </summary>
        private void OnNetworkInfoRetrieved() {
            mFcoeCapableNicList.Clear();
            VpxDebug.Assert(mNetworkInfo != null, "Network info not initialized!");
            var pnicArray = mNetworkInfo.Pnic;
            if (pnicArray == null) {
                return;
            }

            foreach (Vmomi.Host.PhysicalNic pnic in pnicArray) {
                Vmomi.Host.FcoeConfig fcoeConfig = pnic.FcoeConfiguration;
                // A NIC qualifies when it has an FCoE configuration that is not active. For
                // example, among three NICs (one with no FCoE configuration, one active and one
                // inactive) only the inactive one is added.
                if (fcoeConfig != null && !fcoeConfig.FcoeActive) {
                    mFcoeCapableNicList.Add(pnic);
                }
            }
        }

        /// <summary>
        /// False until network info has arrived. After that it is true when the host has at least
        /// one virtual NIC. Software iSCSI setup is refused when it returns false.
        /// </summary>
        private bool HasIPStorageNetworking() {
            return mNetworkInfo != null &&
                mNetworkInfo.Vnic.Count > 0;

        }

        /// <summary>
        /// Reads the list built in OnNetworkInfoRetrieved, so it stays false until network info has
        /// arrived.
        /// </summary>
        private bool HostHasUnusedFcoeCapableNics() {
            return mFcoeCapableNicList.Count > 0;
        }

        /// <summary>
        /// Skips the refresh until RefreshManagedObjectRelatedData has obtained a config manager.
        /// </summary>
        public override void InitPage() {
            if (mConfigManager != null) {
                RefreshPage();
            }   
        }

        /// <summary>
        /// Adds one adapter row and, the first time a model is seen, one bold category row for that
        /// model, and then makes the adapter a child of its category. The row's tag is the topology
        /// interface, which selection and rendering read back later.
        /// </summary>
        private void AddScsiInterface(Vmomi.Host.ScsiTopology.Interface scsiInt) {
            Vmomi.Host.HostBusAdapter adapter = scsiInt.Adapter;
            var adpType = "";
            if (adapter is Vmomi.Host.ParallelScsiHba) {
                adpType = Resource.GetString("HostConfig.SCSIAdapters.ParallelSCSI");
            } else if (adapter is Vmomi.Host.BlockHba) {
                adpType = Resource.GetString("HostConfig.SCSIAdapters.BlockSCSI");
            } else if (adapter is Vmomi.Host.FibreChannelOverEthernetHba) {
                adpType = Resource.GetString("HostConfig.SCSIAdapters.FCoE");
            } else if (adapter is Vmomi.Host.FibreChannelHba) {
                adpType = Resource.GetString("HostConfig.SCSIAdapters.FibreChannelSCSI");
            } else if (adapter is Vmomi.Host.InternetScsiHba) {
                adpType = Resource.GetString("HostConfig.SCSIAdapters.iSCSI");
            }

            var wwn = "";
            var target = "";
            // Only the wwn output is shown, in the third column. The call gets no path (null).
            DatastoresAndVolumes.Util.GetPathAdapterTargetInfo(adapter, null, out wwn, out target); 

            ListViewItem adapterItem = mSCSIAdaptersList.AddItem(adapter.Device, 0);
            mSCSIAdaptersList.AddSubItem(adapterItem, adpType, 0);
            mSCSIAdaptersList.AddSubItem(adapterItem, wwn, 0);
            mSCSIAdaptersList.SetItemTag(adapterItem, scsiInt);
            mSCSIAdaptersList.Items.Add(adapterItem);
            
            // Compared with ==, so this keeps the selection only when the same interface object is
            // passed in. PopulatePage also reselects by Key afterwards.
            if (mSelectedInterface == scsiInt) {
                adapterItem.Selected = true;
            }
            var adapterModel = scsiInt.Adapter.Model;
            // An adapter with an empty model is grouped under a name built from its device name.
            // For example, a hardware adapter "hba5" with no model gets its own UnknownAdapter
            // category formatted with "hba5". A software FCoE adapter gets the SoftwareFCoEAdapter
            // text instead.
            if (adapterModel.Length == 0) {
                if (adapter is Vmomi.Host.FibreChannelOverEthernetHba &&
                    ((Vmomi.Host.FibreChannelOverEthernetHba) adapter).IsSoftwareFcoe) {
                    adapterModel = String.Format(
                        Resource.GetString("HostConfig.SCSIAdapters.SoftwareFCoEAdapter"),
                        scsiInt.Adapter.Device
                    );
                } else {
                    adapterModel =
                        String.Format(Resource.GetString("HostConfig.SCSIAdapters.UnknownAdapter"),
                                      scsiInt.Adapter.Device);
                }
            }
            ListViewItem categoryItem;
            // mCategories maps each model string to its category row, so all adapters of one model
            // share one parent row. The map is rebuilt on each PopulatePage.
            if (mCategories.Contains(adapterModel)) {
                categoryItem = (ListViewItem) mCategories[adapterModel];
            } else {
                categoryItem = AddAdapterCategory(adapterModel);
                mCategories.Add(adapterModel, categoryItem);
            }
            mSCSIAdaptersList.SetParentItem(adapterItem, categoryItem, true);
        }

        /// <summary>
        /// Category rows carry an ItemInfo styled Bold. AdapterComparer uses that style to tell
        /// categories from adapters. The ItemInfo holds no interface, so GetSelectedScsiInterface
        /// returns null for these rows.
        /// </summary>
        private ListViewItem AddAdapterCategory(string categoryName) {
            ListViewItem listItem = new ListViewItem(categoryName);
            EvteTo.CustomControls.ItemInfo categoryInfo = new EvteTo.CustomControls.ItemInfo();
            categoryInfo.Style = EvteTo.CustomControls.ItemStyle.Bold;
            listItem.Tag = categoryInfo;

            // Two empty sub-items fill the type and WWN columns, so the category row has as many
            // cells as an adapter row.
            listItem.SubItems.Add("");
            listItem.SubItems.Add("");
            mSCSIAdaptersList.Items.Add(listItem);
            return listItem;
        }

        protected override void RefreshPageData() {
            UpdateLinkState();
            base.RefreshPageData();
        }

        /// <summary>
        /// Rescanning needs the storage privilege, a connected host, and no rescan already in
        /// progress on this storage system according to the rescan manager.
        /// </summary>
        private bool IsRescanAllowed()
        {                       
            return HasModifyPrivilege && IsHostConnected
                   && !StorageRescanRequestManager.IsRescanInProgress(mStorageSystem);            
        }

        /// <summary>
        /// Rebuilds the whole list from mScsiTopology and then restores the selection. The sorter
        /// is removed during the rebuild so that insertions do not trigger sorting. Setting it
        /// again at the end makes the ListView sort with AdapterComparer.
        /// </summary>
        private void PopulatePage() {
            try {
                mSCSIAdaptersList.ListViewItemSorter = null;
                mSCSIAdaptersList.RemoveItems(false);
                mCategories = new Hashtable();
                // A null topology, before any storage update, leaves the list empty.
                if (mScsiTopology != null) {
                    // Add the adapters in reverse order
                    for (int i = mScsiTopology.Adapter.Count - 1; i >= 0; i--) {
                        Vmomi.Host.ScsiTopology.Interface adp = mScsiTopology.Adapter[i];
                        AddScsiInterface(adp);
                    }
                }

                // Automatic selection happens only when there are more than two rows. For example,
                // one adapter gives one adapter row and one category row, which is two rows, so
                // nothing is selected for it.
                if (mSCSIAdaptersList.Items.Count > 2) {
                    string selectedKey = "";
                    if (mSelectedInterface != null) {
                        selectedKey = mSelectedInterface.Key;
                    }
                    // With no remembered selection the row at index 1 is selected. Otherwise the
                    // row whose interface has the same Key is selected.
                    if (selectedKey.Length == 0) {
                        mSCSIAdaptersList.SelectItem(mSCSIAdaptersList.GetItemTag(mSCSIAdaptersList.Items[1]));
                    } else {
                        bool tagFound = false;
                        foreach (ListViewItem item in mSCSIAdaptersList.Items) {
                            Vmomi.Host.ScsiTopology.Interface tag = mSCSIAdaptersList.GetItemTag (item)
                                                                         as Vmomi.Host.ScsiTopology.Interface;
                            // The match is by Key because each update delivers new interface
                            // objects. mSelectedInterface is then moved to the new object, so ==
                            // in AddScsiInterface matches on the next rebuild.
                            if (tag != null && tag.Key == selectedKey) {
                                mSCSIAdaptersList.SelectItem(tag);
                                mSelectedInterface = tag;
                                tagFound = true;
                                break;
                            }
                        }
                        // When the remembered adapter is gone from the topology, selection falls
                        // back to the row at index 1, as when nothing was remembered.
                        if (!tagFound) {
                            mSCSIAdaptersList.SelectItem(mSCSIAdaptersList.GetItemTag(mSCSIAdaptersList.Items[1]));
                        }
                    }
                }
                mSCSIAdaptersList.ListViewItemSorter = mAdapterComparer;
            }
            catch (Exception e) {
                // If an exception escapes before the last step, the sorter is left unset and the
                // error is shown in a dialog.
                Dialogs.ShowException(e);
            }
        }

        /// <summary>
        /// Recreates the details header for the current selection and reloads the device and path
        /// views. Three cases are handled: no selection gives empty views; a selected row with a
        /// null tag gives a new-iSCSI-initiator header; an adapter row gives a header chosen by
        /// adapter type. The device cache is cleared first, so nothing from the previous adapter
        /// remains.
        /// </summary>
        protected void RenderDetails() {
            try {
                Control headerControl = null;
                mPanelDetailsHeader.Controls.Clear();
                mDeviceDataCache.DeviceDataMap.Clear();

                if (mSCSIAdaptersList.SelectedItems.Count > 0) {
                    Vmomi.Host.ScsiTopology.Interface tag =
                        (Vmomi.Host.ScsiTopology.Interface) mSCSIAdaptersList.GetItemTag(
                                                                mSCSIAdaptersList.SelectedItems[0]);

                    Vmomi.Host.PlugStoreTopology.Adapter plugStoreAdapter = null;
                    // This branch returns early and leaves mSelectedInterface unchanged. The
                    // header gets no adapter or plug-store data, and the software-iSCSI-enabled
                    // flag is passed as false.
                    if (tag == null) {
                        //create new iSCSI initiator.
                        headerControl = new iSCSIInitiators.iSCSIInitiators(tag, null, null,
                                        false, HasIPStorageNetworking(), IsHostConnected, HasModifyPrivilege);
                        ((iSCSIInitiators.iSCSIInitiators) (object) headerControl).StorageSystem = mStorageSystem;
                        ((iSCSIInitiators.iSCSIInitiators) (object) headerControl).Host =
                            ManagedObject as Vmomi.HostSystem;
                        ((iSCSIInitiators.iSCSIInitiators) (object) headerControl).ScsiConfigChangedHandler = ScsiConfigChanged;
                        
                        // Places the header at the top and stacks the details view below it, with
                        // 10 pixels kept at the bottom. For example, a 400-pixel bottom panel and
                        // a header ending at 120 give a details view 270 pixels high.
                        headerControl.Location = new System.Drawing.Point(0, 0);
                        mPanelDetailsHeader.Height = headerControl.Height;
                        mDetailsView.Top = mPanelDetailsHeader.Bottom;
                        mDetailsView.Height = mBottomPanel.Height - mPanelDetailsHeader.Bottom - 10;

                        headerControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                        headerControl.Width = mPanelDetailsHeader.Width;
                        mPanelDetailsHeader.Controls.Add(headerControl);
                        mDetailsView.DeviceView.List.Reload(ManagedObject, null, null, null);
                        mDetailsView.PathView.LoadPaths(null, null);
                        return;
                    }
                    // Finds the plug-store adapter whose inner adapter Key equals the selected
                    // adapter's Key. The first match wins, and plugStoreAdapter stays null when
                    // nothing matches.
                    if (mStorageDeviceInfo.PlugStoreTopology != null) {
                        foreach (Vmomi.Host.PlugStoreTopology.Adapter adap in
                                mStorageDeviceInfo.PlugStoreTopology.Adapter_) {
                            if (adap.Adapter_.Key == tag.Adapter.Key) {
                                plugStoreAdapter = adap;
                                break;
                            }
                        }
                    }
                    Vmomi.Host.PlugStoreTopology plugStoreTopology = null;
                    if (mStorageDeviceInfo != null) {
                        plugStoreTopology = mStorageDeviceInfo.PlugStoreTopology;
                    }
                    // Remembered so that the next PopulatePage can reselect this adapter by Key.
                    mSelectedInterface = tag;
                    // Parallel and block adapters share one header type. The Fibre Channel branch
                    // also covers FCoE adapters, and only software FCoE adapters are given their
                    // underlying physical NIC.
                    if (tag.Adapter is Vmomi.Host.ParallelScsiHba ||
                        tag.Adapter is Vmomi.Host.BlockHba) {
                        headerControl = new SCSIBlockParallelDetailsHeader(tag,
                                                     plugStoreAdapter, plugStoreTopology);
                    } else if (tag.Adapter is Vmomi.Host.FibreChannelHba) { 
                        Vmomi.Host.PhysicalNic physicityNic = null;
                        if (tag.Adapter is Vmomi.Host.FibreChannelOverEthernetHba) {
                            Vmomi.Host.FibreChannelOverEthernetHba fcoeHba =
                                (Vmomi.Host.FibreChannelOverEthernetHba) tag.Adapter;
                            if (fcoeHba.IsSoftwareFcoe) {
                                physicityNic = FindPNICByDeviceName(fcoeHba.UnderlyingNic);
                            }
                        }
                        headerControl = new SCSIFibreChannelDetailsHeader(tag,
                                                       plugStoreAdapter, plugStoreTopology, physicityNic);
                    } else if (tag.Adapter is Vmomi.Host.InternetScsiHba) {
                        // The iSCSI header receives the current software-iSCSI enablement, and the
                        // same storage system, host and change handler as the new-initiator case.
                        bool isiSCSIEnabled = IsSoftwareiSCSIEnabled();
                        headerControl = new iSCSIInitiators.iSCSIInitiators(tag,
                                                         plugStoreAdapter, plugStoreTopology,
                                                         isiSCSIEnabled,
                                                         HasIPStorageNetworking(), IsHostConnected, HasModifyPrivilege);
                        ((iSCSIInitiators.iSCSIInitiators) (object) headerControl).StorageSystem = mStorageSystem;
                        ((iSCSIInitiators.iSCSIInitiators) (object) headerControl).Host =
                            ManagedObject as Vmomi.HostSystem;
                        ((iSCSIInitiators.iSCSIInitiators) (object) headerControl).ScsiConfigChangedHandler =
                            ScsiConfigChanged;
                    }

                    VpxDebug.Assert(headerControl != null, "Could not determine type of scsi adapter");

                    // Same layout steps as the new-initiator branch above, applied to whichever
                    // header was built.
                    headerControl.Location = new System.Drawing.Point(0, 0);
                    mPanelDetailsHeader.Height = headerControl.Height;
                    mDetailsView.Top = mPanelDetailsHeader.Bottom;
                    mDetailsView.Height = mBottomPanel.Height - mPanelDetailsHeader.Bottom - 10;

                    headerControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                    headerControl.Width = mPanelDetailsHeader.Width;
                    mPanelDetailsHeader.Controls.Add(headerControl);

                    // With a plug-store adapter, the device list gets the full storage data and
                    // the path view gets the device info. Without one, both views load with the
                    // adapter alone and no storage data.
                    if (plugStoreAdapter != null) {
                        mDetailsView.DeviceView.List.Reload(ManagedObject, 
                            mStorageSystem, mStorageDeviceInfo, plugStoreAdapter);
                        mDetailsView.PathView.LoadPaths(mStorageDeviceInfo, tag.Adapter);                    
                    } else {
                        mDetailsView.DeviceView.List.Reload(ManagedObject,
                            null, null, plugStoreAdapter);
                        mDetailsView.PathView.LoadPaths(null, tag.Adapter);                    
                    }
                } else {
                    // With nothing selected, both views are reloaded empty for the host.
                    mDetailsView.DeviceView.List.Reload(ManagedObject, null, null, null);
                    mDetailsView.PathView.LoadPaths(null, null);
                }
            } catch (Exception e) {
                Dialogs.ShowException(e);
            }
        }

        /// <summary>
        /// Detaches the three list handlers attached in Init. It does nothing when ManagedObject is
        /// null.
        /// </summary>
        private void UndoHostNodeHandlers() {
            if (ManagedObject == null) {
                return;
            }

            mSCSIAdaptersList.SelectedIndexChanged -= SCSIAdaptersList_SelectedIndexChanged;
            mSCSIAdaptersList.EndEdit -= mSCSIAdaptersList_EndEdit;
            mSCSIAdaptersList.ShowingContextMenu -= mSCSIAdaptersList_ShowingContextMenu;
        }

        #region Cleanup

        /// <summary>
        /// Removes the property filters associated with OnUpdates, so deliveries for the previous
        /// managed object stop reaching this page.
        /// </summary>
        protected override void CleanupManagedObjectRelatedData() {
            QuabeVia.UpdatesManager updatesManager = VimContext.Service.UpdatesManager;
            updatesManager.RemoveAssociatedFilters(OnUpdates);
            base.CleanupManagedObjectRelatedData();
        }

        /// <summary>
        /// On explicit disposal it detaches the list handlers and the static rescan-complete
        /// handler, and disposes the components container that owns the two context menus.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                UndoHostNodeHandlers();

                StorageRescanRequestManager.OnHostRescanComplete -= SCSIAdapters_OnRescanComplete;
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
        private void InitializeComponent () {
            // Both context menus are created with this container, so components.Dispose in Dispose
            // also disposes them.
            this.components = new System.ComponentModel.Container();
            // The split container is a local variable and not a field; after setup it is reachable
            // only through this page's Controls.
            System.Windows.Forms.SplitContainer splitContainer;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SCSIAdapters));
            this.mTopPanel = new System.Windows.Forms.Panel();
            this.mAddHBALinkBtn = new LinkButton();
            this.mRemoveHBALinkBtn = new LinkButton();
            this.mRefreshBtn = new LinkButton();
            this.mRescanLinkButton = new LinkButton();
            this.label3 = new System.Windows.Forms.Label();
            this.mSCSIAdaptersList = new EvteTo.CustomControls.ListViewEx();
            this.DevicesColumnHeader = new EvteTo.CustomControls.ColumnHeaderEx();
            this.DevicesColumnType = new EvteTo.CustomControls.ColumnHeaderEx();
            this.DevicesColumnWWN = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mHbaMenu = new EvteTo.CustomControls.ContextMenuStripEx(this.components);
            this.miRescanHba = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miHbaProperties = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.miHbaMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.miHbaRemove = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.mLabelDetails = new System.Windows.Forms.Label();
            this.mBottomPanel = new System.Windows.Forms.Panel();
            this.mDetailsView = new VpxClient.HostConfig.StorageAdapterDetailsView();
            this.mPanelDetailsHeader = new System.Windows.Forms.Panel();
            this.mAddAdapterMenu = new EvteTo.CustomControls.ContextMenuStripEx(this.components);
            this.mMenuItemAddSWiSCSI = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.mMenuItemAddSWFCoE = new EvteTo.CustomControls.ToolStripMenuItemEx();
            splitContainer = new System.Windows.Forms.SplitContainer();
            // Layout is suspended on every container being configured and resumed in the matching
            // calls at the end of the method.
            splitContainer.Panel1.SuspendLayout();
            splitContainer.Panel2.SuspendLayout();
            splitContainer.SuspendLayout();
            this.mTopPanel.SuspendLayout();
            this.mHbaMenu.SuspendLayout();
            this.mBottomPanel.SuspendLayout();
            this.mAddAdapterMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            resources.ApplyResources(splitContainer, "splitContainer");
            splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            splitContainer.Panel1.Controls.Add(this.mTopPanel);
            // 
            // splitContainer.Panel2
            // 
            splitContainer.Panel2.Controls.Add(this.mLabelDetails);
            splitContainer.Panel2.Controls.Add(this.mBottomPanel);
            // 
            // mTopPanel
            // 
            this.mTopPanel.BackColor = System.Drawing.Color.White;
            this.mTopPanel.Controls.Add(this.mAddHBALinkBtn);
            this.mTopPanel.Controls.Add(this.mRemoveHBALinkBtn);
            this.mTopPanel.Controls.Add(this.mRefreshBtn);
            this.mTopPanel.Controls.Add(this.mRescanLinkButton);
            this.mTopPanel.Controls.Add(this.label3);
            this.mTopPanel.Controls.Add(this.mSCSIAdaptersList);
            resources.ApplyResources(this.mTopPanel, "mTopPanel");
            this.mTopPanel.Name = "mTopPanel";
            // 
            // mAddHBALinkBtn
            // 
            resources.ApplyResources(this.mAddHBALinkBtn, "mAddHBALinkBtn");
            this.mAddHBALinkBtn.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.mAddHBALinkBtn.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
            this.mAddHBALinkBtn.Name = "mAddHBALinkBtn";
            this.mAddHBALinkBtn.TabStop = true;
            this.mAddHBALinkBtn.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
            // The add link reacts to LinkClicked, while the remove link below uses the general
            // Click event.
            this.mAddHBALinkBtn.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnAddHBALinkClicked);
            // 
            // mRemoveHBALinkBtn
            // 
            resources.ApplyResources(this.mRemoveHBALinkBtn, "mRemoveHBALinkBtn");
            this.mRemoveHBALinkBtn.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.mRemoveHBALinkBtn.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
            this.mRemoveHBALinkBtn.Name = "mRemoveHBALinkBtn";
            this.mRemoveHBALinkBtn.TabStop = true;
            this.mRemoveHBALinkBtn.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
            this.mRemoveHBALinkBtn.Click += new System.EventHandler(this.OnRemoveHBALinkClicked);
            // 
            // mRefreshBtn
            // 
            resources.ApplyResources(this.mRefreshBtn, "mRefreshBtn");
            this.mRefreshBtn.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.mRefreshBtn.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
            this.mRefreshBtn.Name = "mRefreshBtn";
            this.mRefreshBtn.TabStop = true;
            this.mRefreshBtn.UseCompatibleTextRendering = true;
            this.mRefreshBtn.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
            this.mRefreshBtn.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mRefreshBtn_LinkClicked);
            // 
            // mRescanLinkButton
            // 
            resources.ApplyResources(this.mRescanLinkButton, "mRescanLinkButton");
            this.mRescanLinkButton.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.mRescanLinkButton.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
            this.mRescanLinkButton.Name = "mRescanLinkButton";
            this.mRescanLinkButton.TabStop = true;
            this.mRescanLinkButton.UseCompatibleTextRendering = true;
            this.mRescanLinkButton.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
            this.mRescanLinkButton.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mRescanLinkButton_LinkClicked);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // mSCSIAdaptersList
            // 
            this.mSCSIAdaptersList.AllowColumnReorder = true;
            this.mSCSIAdaptersList.AlwaysFireBeforeAfterSelectEvent = false;
            this.mSCSIAdaptersList.AntiAliasedText = false;
            this.mSCSIAdaptersList.ApplyMultiSelectionChanges = false;
            this.mSCSIAdaptersList.AutoResizeVertical = false;
            this.mSCSIAdaptersList.AutoSizeColumn = false;
            this.mSCSIAdaptersList.AutoSizeLastCol = false;
            this.mSCSIAdaptersList.BackColor = System.Drawing.Color.White;
            this.mSCSIAdaptersList.CacheFilteredItems = false;
            this.mSCSIAdaptersList.CanSelectColumn = true;
            this.mSCSIAdaptersList.CanSelectSubItem = true;
            this.mSCSIAdaptersList.CanShowHeaderContextMenu = true;
            this.mSCSIAdaptersList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mSCSIAdaptersList.CenterDraw = true;
            this.mSCSIAdaptersList.ChangeSelectionOnRightClick = true;
            this.mSCSIAdaptersList.CollapseExpandColumn = null;
            // Columns are added to both the standard Columns collection and the ColumnsEx
            // collection of the extended list; the two sets hold the same three headers in the
            // same order.
            this.mSCSIAdaptersList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.DevicesColumnHeader,
            this.DevicesColumnType,
            this.DevicesColumnWWN});
            this.mSCSIAdaptersList.ColumnsEx.Add(this.DevicesColumnHeader);
            this.mSCSIAdaptersList.ColumnsEx.Add(this.DevicesColumnType);
            this.mSCSIAdaptersList.ColumnsEx.Add(this.DevicesColumnWWN);
            this.mSCSIAdaptersList.ComboBoxAutoSuggest = false;
            // This designer assignment is undone in Init. The HBA menu is then shown only from
            // mSCSIAdaptersList_ShowingContextMenu.
            this.mSCSIAdaptersList.ContextMenuStrip = this.mHbaMenu;
            this.mSCSIAdaptersList.DefaultFilterColumns = null;
            this.mSCSIAdaptersList.DefaultImageColumn = 0;
            this.mSCSIAdaptersList.DefaultImageColumnIndex = -1;
            this.mSCSIAdaptersList.DefaultInlineEditColumnIndex = -1;
            this.mSCSIAdaptersList.DefaultShowFiltering = false;
            this.mSCSIAdaptersList.DesignProp = true;
            this.mSCSIAdaptersList.DisplayMessage = "";
            resources.ApplyResources(this.mSCSIAdaptersList, "mSCSIAdaptersList");
            this.mSCSIAdaptersList.DoubleBuffer = true;
            this.mSCSIAdaptersList.DrawGrid = false;
            this.mSCSIAdaptersList.EnableClipboardCopying = true;
            this.mSCSIAdaptersList.EnableContextMenu = true;
            this.mSCSIAdaptersList.EnableDelete = false;
            this.mSCSIAdaptersList.EnableDrag = false;
            this.mSCSIAdaptersList.EnableRename = false;
            this.mSCSIAdaptersList.EnableSetRedraw = true;
            this.mSCSIAdaptersList.EnableShowInView = false;
            this.mSCSIAdaptersList.EnableShowInViewColor = false;
            this.mSCSIAdaptersList.EnableSubitemSelection = false;
            this.mSCSIAdaptersList.EndDrag = false;
            this.mSCSIAdaptersList.EndTrack = false;
            this.mSCSIAdaptersList.EscapeEdit = false;
            this.mSCSIAdaptersList.FullRowSelect = true;
            this.mSCSIAdaptersList.HasEmbeddedControls = false;
            this.mSCSIAdaptersList.HasFilterControl = false;
            this.mSCSIAdaptersList.HeaderColumnsWidthProp = "";
            this.mSCSIAdaptersList.HeaderControlHeight = 17;
            this.mSCSIAdaptersList.HeaderControlIntegral = 1;
            this.mSCSIAdaptersList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
            this.mSCSIAdaptersList.InitialExpandState = true;
            this.mSCSIAdaptersList.InsertItems = false;
            this.mSCSIAdaptersList.IntegralHeight = false;
            this.mSCSIAdaptersList.ItemHeight = 17;
            this.mSCSIAdaptersList.Loading = false;
            this.mSCSIAdaptersList.MatrixView = false;
            this.mSCSIAdaptersList.MaxLengthInlineEditing = 80;
            // Single selection means SelectedItems[0] is the only selected row, which the
            // selection helpers rely on.
            this.mSCSIAdaptersList.MultiSelect = false;
            this.mSCSIAdaptersList.Name = "mSCSIAdaptersList";
            this.mSCSIAdaptersList.PropagateCheckboxStates = true;
            this.mSCSIAdaptersList.RemoveSelectionOnClick = true;
            this.mSCSIAdaptersList.RemovingItems = false;
            this.mSCSIAdaptersList.SavePropWhenDestroyed = false;
            this.mSCSIAdaptersList.SavePropWhenModified = true;
            this.mSCSIAdaptersList.ShowLines = false;
            this.mSCSIAdaptersList.SortedColumnProp = "";
            this.mSCSIAdaptersList.SubitemSelectionIndex = -1;
            this.mSCSIAdaptersList.TopLevelContextMenu = true;
            this.mSCSIAdaptersList.UseCompatibleStateImageBehavior = false;
            this.mSCSIAdaptersList.UseDefaultLinkColor = true;
            this.mSCSIAdaptersList.UseHeaderFont = true;
            this.mSCSIAdaptersList.UseInitialExpandState = true;
            this.mSCSIAdaptersList.View = System.Windows.Forms.View.Details;
            // 
            // DevicesColumnHeader
            // 
            this.DevicesColumnHeader.AllowDuplicateText = true;
            this.DevicesColumnHeader.AntiAliasedText = false;
            this.DevicesColumnHeader.CanCollapseExpand = false;
            this.DevicesColumnHeader.CanDisposeFont = true;
            this.DevicesColumnHeader.CanDrag = true;
            this.DevicesColumnHeader.CanEdit = false;
            this.DevicesColumnHeader.CanEditMultiSelect = false;
            this.DevicesColumnHeader.CanResize = true;
            this.DevicesColumnHeader.CanShowHide = true;
            this.DevicesColumnHeader.CanSort = true;
            this.DevicesColumnHeader.CheckBoxImage = null;
            this.DevicesColumnHeader.CheckBoxImageCount = 5;
            this.DevicesColumnHeader.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
            this.DevicesColumnHeader.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.DevicesColumnHeader.CollapseExpandImage = null;
            this.DevicesColumnHeader.CollapseExpandImageCount = 2;
            this.DevicesColumnHeader.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.DevicesColumnHeader.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
            this.DevicesColumnHeader.ColumnImage = null;
            this.DevicesColumnHeader.ColumnImageCount = 1;
            this.DevicesColumnHeader.ColumnImageCountEx = 1;
            this.DevicesColumnHeader.ColumnImageEx = null;
            this.DevicesColumnHeader.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Left;
            this.DevicesColumnHeader.Custom = false;
            this.DevicesColumnHeader.Disabled = false;
            this.DevicesColumnHeader.HasCheckBox = false;
            this.DevicesColumnHeader.HasMultiLineText = false;
            this.DevicesColumnHeader.HasRadioButton = false;
            this.DevicesColumnHeader.HdrColumnImageCount = 1;
            this.DevicesColumnHeader.HdrImageIndex = 0;
            this.DevicesColumnHeader.HeaderImage = null;
            this.DevicesColumnHeader.Hidden = false;
            this.DevicesColumnHeader.ImageOffset = 4;
            this.DevicesColumnHeader.IntegralHeight = false;
            this.DevicesColumnHeader.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.DevicesColumnHeader.LinkColor = System.Drawing.Color.Blue;
            this.DevicesColumnHeader.LinkLabel = false;
            this.DevicesColumnHeader.RadioButtonImage = null;
            this.DevicesColumnHeader.RadioButtonImageCount = 4;
            this.DevicesColumnHeader.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.DevicesColumnHeader.Selected = false;
            this.DevicesColumnHeader.SortOrder = System.Windows.Forms.SortOrder.None;
            this.DevicesColumnHeader.TagEx = null;
            resources.ApplyResources(this.DevicesColumnHeader, "DevicesColumnHeader");
            this.DevicesColumnHeader.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
            this.DevicesColumnHeader.TextEx = "";
            this.DevicesColumnHeader.TextWrap = false;
            this.DevicesColumnHeader.ToolTip = null;
            this.DevicesColumnHeader.TransparentColor = System.Drawing.Color.Empty;
            this.DevicesColumnHeader.ValidateValue = false;
            // Initial widths are 200, 100 and 260 for the name, type and WWN columns.
            this.DevicesColumnHeader.WidthEx = 200;
            // 
            // DevicesColumnType
            // 
            this.DevicesColumnType.AllowDuplicateText = true;
            this.DevicesColumnType.AntiAliasedText = false;
            this.DevicesColumnType.CanCollapseExpand = false;
            this.DevicesColumnType.CanDisposeFont = true;
            this.DevicesColumnType.CanDrag = true;
            this.DevicesColumnType.CanEdit = false;
            this.DevicesColumnType.CanEditMultiSelect = false;
            this.DevicesColumnType.CanResize = true;
            this.DevicesColumnType.CanShowHide = true;
            this.DevicesColumnType.CanSort = true;
            this.DevicesColumnType.CheckBoxImage = null;
            this.DevicesColumnType.CheckBoxImageCount = 5;
            this.DevicesColumnType.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
            this.DevicesColumnType.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.DevicesColumnType.CollapseExpandImage = null;
            this.DevicesColumnType.CollapseExpandImageCount = 2;
            this.DevicesColumnType.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.DevicesColumnType.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
            this.DevicesColumnType.ColumnImage = null;
            this.DevicesColumnType.ColumnImageCount = 1;
            this.DevicesColumnType.ColumnImageCountEx = 1;
            this.DevicesColumnType.ColumnImageEx = null;
            this.DevicesColumnType.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Left;
            this.DevicesColumnType.Custom = false;
            this.DevicesColumnType.Disabled = false;
            this.DevicesColumnType.HasCheckBox = false;
            this.DevicesColumnType.HasMultiLineText = false;
            this.DevicesColumnType.HasRadioButton = false;
            this.DevicesColumnType.HdrColumnImageCount = 1;
            this.DevicesColumnType.HdrImageIndex = 0;
            this.DevicesColumnType.HeaderImage = null;
            this.DevicesColumnType.Hidden = false;
            this.DevicesColumnType.ImageOffset = 4;
            this.DevicesColumnType.IntegralHeight = false;
            this.DevicesColumnType.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.DevicesColumnType.LinkColor = System.Drawing.Color.Blue;
            this.DevicesColumnType.LinkLabel = false;
            this.DevicesColumnType.RadioButtonImage = null;
            this.DevicesColumnType.RadioButtonImageCount = 4;
            this.DevicesColumnType.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.DevicesColumnType.Selected = false;
            this.DevicesColumnType.SortOrder = System.Windows.Forms.SortOrder.None;
            this.DevicesColumnType.TagEx = null;
            resources.ApplyResources(this.DevicesColumnType, "DevicesColumnType");
            this.DevicesColumnType.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
            this.DevicesColumnType.TextEx = "";
            this.DevicesColumnType.TextWrap = false;
            this.DevicesColumnType.ToolTip = null;
            this.DevicesColumnType.TransparentColor = System.Drawing.Color.Empty;
            this.DevicesColumnType.ValidateValue = false;
            this.DevicesColumnType.WidthEx = 100;
            // 
            // DevicesColumnWWN
            // 
            this.DevicesColumnWWN.AllowDuplicateText = true;
            this.DevicesColumnWWN.AntiAliasedText = false;
            this.DevicesColumnWWN.CanCollapseExpand = false;
            this.DevicesColumnWWN.CanDisposeFont = true;
            this.DevicesColumnWWN.CanDrag = true;
            this.DevicesColumnWWN.CanEdit = false;
            this.DevicesColumnWWN.CanEditMultiSelect = false;
            this.DevicesColumnWWN.CanResize = true;
            this.DevicesColumnWWN.CanShowHide = true;
            this.DevicesColumnWWN.CanSort = true;
            this.DevicesColumnWWN.CheckBoxImage = null;
            this.DevicesColumnWWN.CheckBoxImageCount = 5;
            this.DevicesColumnWWN.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
            this.DevicesColumnWWN.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.DevicesColumnWWN.CollapseExpandImage = null;
            this.DevicesColumnWWN.CollapseExpandImageCount = 2;
            this.DevicesColumnWWN.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.DevicesColumnWWN.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
            this.DevicesColumnWWN.ColumnImage = null;
            this.DevicesColumnWWN.ColumnImageCount = 1;
            this.DevicesColumnWWN.ColumnImageCountEx = 1;
            this.DevicesColumnWWN.ColumnImageEx = null;
            this.DevicesColumnWWN.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Left;
            this.DevicesColumnWWN.Custom = false;
            this.DevicesColumnWWN.Disabled = false;
            this.DevicesColumnWWN.HasCheckBox = false;
            this.DevicesColumnWWN.HasMultiLineText = false;
            this.DevicesColumnWWN.HasRadioButton = false;
            this.DevicesColumnWWN.HdrColumnImageCount = 1;
            this.DevicesColumnWWN.HdrImageIndex = 0;
            this.DevicesColumnWWN.HeaderImage = null;
            this.DevicesColumnWWN.Hidden = false;
            this.DevicesColumnWWN.ImageOffset = 4;
            this.DevicesColumnWWN.IntegralHeight = false;
            this.DevicesColumnWWN.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.DevicesColumnWWN.LinkColor = System.Drawing.Color.Blue;
            this.DevicesColumnWWN.LinkLabel = false;
            this.DevicesColumnWWN.RadioButtonImage = null;
            this.DevicesColumnWWN.RadioButtonImageCount = 4;
            this.DevicesColumnWWN.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.DevicesColumnWWN.Selected = false;
            this.DevicesColumnWWN.SortOrder = System.Windows.Forms.SortOrder.None;
            this.DevicesColumnWWN.TagEx = null;
            resources.ApplyResources(this.DevicesColumnWWN, "DevicesColumnWWN");
            this.DevicesColumnWWN.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
            this.DevicesColumnWWN.TextEx = "";
            this.DevicesColumnWWN.TextWrap = false;
            this.DevicesColumnWWN.ToolTip = null;
            this.DevicesColumnWWN.TransparentColor = System.Drawing.Color.Empty;
            this.DevicesColumnWWN.ValidateValue = false;
            this.DevicesColumnWWN.WidthEx = 260;
            // 
            // mHbaMenu
            // 
            this.mHbaMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miRescanHba,
            this.miHbaProperties,
            this.miHbaMenuSeparator,
            this.miHbaRemove});
            this.mHbaMenu.Name = "mHbaMenu";
            resources.ApplyResources(this.mHbaMenu, "mHbaMenu");
            // 
            // miRescanHba
            // 
            this.miRescanHba.Id = -1;
            this.miRescanHba.Name = "miRescanHba";
            this.miRescanHba.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miRescanHba, "miRescanHba");
            this.miRescanHba.Click += new System.EventHandler(this.miRescanHba_Click);
            // 
            // miHbaProperties
            // 
            this.miHbaProperties.Id = -1;
            this.miHbaProperties.Name = "miHbaProperties";
            this.miHbaProperties.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miHbaProperties, "miHbaProperties");
            this.miHbaProperties.Click += new System.EventHandler(this.OnHBAPropertiesMenuClick);
            // 
            // miHbaMenuSeparator
            // 
            this.miHbaMenuSeparator.Name = "miHbaMenuSeparator";
            resources.ApplyResources(this.miHbaMenuSeparator, "miHbaMenuSeparator");
            // 
            // miHbaRemove
            // 
            this.miHbaRemove.Id = -1;
            this.miHbaRemove.Name = "miHbaRemove";
            this.miHbaRemove.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.miHbaRemove, "miHbaRemove");
            this.miHbaRemove.Click += new System.EventHandler(this.OnRemoveHBAMenuClick);
            // 
            // mLabelDetails
            // 
            resources.ApplyResources(this.mLabelDetails, "mLabelDetails");
            this.mLabelDetails.Name = "mLabelDetails";
            // 
            // mBottomPanel
            // 
            resources.ApplyResources(this.mBottomPanel, "mBottomPanel");
            this.mBottomPanel.BackColor = System.Drawing.Color.White;
            this.mBottomPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mBottomPanel.Controls.Add(this.mDetailsView);
            this.mBottomPanel.Controls.Add(this.mPanelDetailsHeader);
            this.mBottomPanel.Name = "mBottomPanel";
            // 
            // mDetailsView
            // 
            this.mDetailsView.Active = false;
            resources.ApplyResources(this.mDetailsView, "mDetailsView");
            this.mDetailsView.AutoArrangeButtons = true;
            this.mDetailsView.BackColor = System.Drawing.Color.White;
            this.mDetailsView.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.mDetailsView.BottomSeparator = true;
            this.mDetailsView.ButtonsStartPosition = new System.Drawing.Point(50, 6);
            this.mDetailsView.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.ShowImageOnly;
            this.mDetailsView.CanHideToolbar = true;
            this.mDetailsView.CanShowButtonsTextOptions = false;
            // The details view is its own content control.
            this.mDetailsView.Content = this.mDetailsView;
            this.mDetailsView.ControlIndex = 0;
            this.mDetailsView.DockPaddingExtend = 6;
            this.mDetailsView.FilterableDataList = null;
            this.mDetailsView.FilterControl = null;
            this.mDetailsView.GapBetweenButtons = 4;
            this.mDetailsView.HasBorder = false;
            this.mDetailsView.HostConfigManager = null;
            this.mDetailsView.InsertControl = false;
            this.mDetailsView.IsHostConnected = false;
            this.mDetailsView.LeftSeparator = false;
            this.mDetailsView.Name = "mDetailsView";
            this.mDetailsView.Owner = null;
            this.mDetailsView.RightSeparator = false;
            this.mDetailsView.Serializable = false;
            this.mDetailsView.SlidingBtnText = "";
            this.mDetailsView.StyleEx = 0L;
            this.mDetailsView.TabStyleButtons = false;
            this.mDetailsView.ToolbarProp = "";
            this.mDetailsView.TopSeparator = false;
            this.mDetailsView.ViewID = EvteTo.CustomControls.ViewID.Null;
            this.mDetailsView.ViewType = EvteTo.CustomControls.ViewType.Toolbar;
            this.mDetailsView.VimContext = null;
            // 
            // mPanelDetailsHeader
            // 
            resources.ApplyResources(this.mPanelDetailsHeader, "mPanelDetailsHeader");
            this.mPanelDetailsHeader.BackColor = System.Drawing.Color.WhiteSmoke;
            this.mPanelDetailsHeader.Name = "mPanelDetailsHeader";
            // 
            // mAddAdapterMenu
            // 
            this.mAddAdapterMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mMenuItemAddSWiSCSI,
            this.mMenuItemAddSWFCoE});
            this.mAddAdapterMenu.Name = "mAddAdapterMenu";
            resources.ApplyResources(this.mAddAdapterMenu, "mAddAdapterMenu");
            // 
            // mMenuItemAddSWiSCSI
            // 
            this.mMenuItemAddSWiSCSI.Id = -1;
            this.mMenuItemAddSWiSCSI.Name = "mMenuItemAddSWiSCSI";
            this.mMenuItemAddSWiSCSI.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.mMenuItemAddSWiSCSI, "mMenuItemAddSWiSCSI");
            this.mMenuItemAddSWiSCSI.Click += new System.EventHandler(this.OnAddSoftwareiSCSIHBAMenuClick);
            // 
            // mMenuItemAddSWFCoE
            // 
            this.mMenuItemAddSWFCoE.Id = -1;
            this.mMenuItemAddSWFCoE.Name = "mMenuItemAddSWFCoE";
            this.mMenuItemAddSWFCoE.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.mMenuItemAddSWFCoE, "mMenuItemAddSWFCoE");
            this.mMenuItemAddSWFCoE.Click += new System.EventHandler(this.OnAddSoftwareFCoEHBA);
            // 
            // SCSIAdapters
            // 
            this.Controls.Add(splitContainer);
            // Applies the page-level resources stored under the "$this" key.
            resources.ApplyResources(this, "$this");
            this.Name = "SCSIAdapters";
            splitContainer.Panel1.ResumeLayout(false);
            splitContainer.Panel2.ResumeLayout(false);
            splitContainer.Panel2.PerformLayout();
            splitContainer.ResumeLayout(false);
            this.mTopPanel.ResumeLayout(false);
            this.mTopPanel.PerformLayout();
            this.mHbaMenu.ResumeLayout(false);
            this.mBottomPanel.ResumeLayout(false);
            this.mAddAdapterMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Recomputes this page's link states before the base class updates its own.
        /// </summary>
        protected override void SetLinkState() {
            UpdateLinkState();
            base.SetLinkState();
        }

        /// <summary>
        /// Refresh needs a connected host, the privilege reported by the datastore utility and no
        /// refresh in flight. Rescan follows IsRescanAllowed. Add is enabled when either software
        /// adapter type can be added. Remove is enabled only for an unmarked software FCoE adapter.
        /// </summary>
        public void UpdateLinkState() {
            mRefreshBtn.Enabled = IsHostConnected && DatastoresAndVolumes.Util.HasModifyPrivilege(ManagedObject) && !mStorageIsRefreshing;
            mRescanLinkButton.Enabled = IsRescanAllowed();

            mAddHBALinkBtn.Enabled = CanAddNewHBA();
            mRemoveHBALinkBtn.Enabled = CanRemoveSelectedHBA();
        }

        /// <summary>
        /// Returns the selected row's topology interface, or null when nothing is selected or the
        /// row's ItemInfo holds something else, such as a category row.
        /// </summary>
        private Vmomi.Host.ScsiTopology.Interface GetSelectedScsiInterface() {
            if (mSCSIAdaptersList.SelectedItems == null ||
                mSCSIAdaptersList.SelectedItems.Count == 0) {
                return null;
            }

            ListViewItem item = mSCSIAdaptersList.SelectedItems[0];
            if (item != null && item.Tag != null) {
                // The row Tag is expected to be the list's ItemInfo wrapper, and the interface
                // sits in that wrapper's own Tag.
                object tag = ((EvteTo.CustomControls.ItemInfo) item.Tag).Tag;
                if (tag is Vmomi.Host.ScsiTopology.Interface) {
                    return (Vmomi.Host.ScsiTopology.Interface) tag;
                }
            }
            return null;
        }

        /// <summary>
        /// Null when GetSelectedScsiInterface returns null, so every caller must handle a missing
        /// adapter.
        /// </summary>
        private Vmomi.Host.HostBusAdapter GetSelectedHBA() {
            Vmomi.Host.ScsiTopology.Interface tag = GetSelectedScsiInterface();
            if (tag != null) {
                return tag.Adapter;
            }
            return null;
        }

        /// <summary>
        /// Turns on software iSCSI after a confirmation. The prerequisite check only shows dialogs
        /// or a wizard, and its outcome does not gate the confirmation that follows. The page is
        /// not refreshed here; the resulting state has to come through OnUpdates or a later
        /// refresh.
        /// </summary>
        private void EnableSoftwareiSCSI() {
            bool isiSCSIEnabled = IsSoftwareiSCSIEnabled();
            VpxDebug.Assert(!isiSCSIEnabled, "Software iSCSI already enabled!");

            if (!isiSCSIEnabled) {
                CheckSoftwareiSCSIEnablementPrerequisites();

                DialogResult result = Dialogs.ShowWarning(
                    Resource.GetString("HostConfig.SCSIAdapters.AddSoftwareiSCSI.Message"),
                    Resource.GetString("HostConfig.SCSIAdapters.AddSoftwareiSCSI.Caption"),
                    MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button1);
                if (result == DialogResult.OK) {
                        // Asynchronous. The callback only reports errors.
                        mStorageSystem.UpdateSoftwareInternetScsiEnabled(true,
                            OnSoftwareiSCSIEnabled);
                }
            }
        }

        /// <summary>
        /// Reports failures through the shared asynchronous error handler and does nothing on
        /// success.
        /// </summary>
        private void OnSoftwareiSCSIEnabled(QuabeVia.MethodInvocation method) {
            if (method.Error != null) {
                AsyncError.Handler(method);
            }
        }

        /// <summary>
        /// A software adapter needs at least one virtual NIC, otherwise only an error is shown.
        /// After the modal dialog closes, a rescan of this one adapter is offered when the dialog
        /// asks for it; No is the default button.
        /// </summary>
        private void DispalyiSCSIHBAProperties(Vmomi.Host.InternetScsiHba adapter) {
            if (adapter.IsSoftwareBased && !HasIPStorageNetworking()) {
                Dialogs.ShowError(Resource.GetString("iSCSIInitiators.iSCSIInitiators.VMotion"), 
                    Resource.GetString("iSCSIInitiators.iSCSIInitiators.SoftWareISCSI"));
                return;
            }

            using (FormiScsiInitiatorProps dlg = new FormiScsiInitiatorProps()) {
                dlg.iSCSIInitiatorEnabled = IsSoftwareiSCSIEnabled();
                dlg.Host = (Vmomi.HostSystem) ManagedObject;
                dlg.iSCSIHba = adapter;
                dlg.StorageSystem = mStorageSystem;
                dlg.ShowDialog(this);
                if (dlg.RescanRequired) {
                    DialogResult result = Dialogs.ShowWarning(
                        Resource.GetString("HostConfig.iSCSIInitiators.RescanRequired"),
                        Resource.GetString("HostConfig.iSCSIInitiators.RescanRequiredCaption"),
                        MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2);

                    if (result == DialogResult.Yes) {
                        StorageRescanRequestManager.RescanHba(mStorageSystem, adapter.Device);
                    }
                }
            }
        }

        /// <summary>
        /// Debug assertions document the preconditions: the adapter is non-null and its underlying
        /// NIC is found by device name. The form is then shown modally with the adapter and that
        /// NIC.
        /// </summary>
        private void DisplaySoftwareFCoEHBAProperties(Vmomi.Host.FibreChannelOverEthernetHba adapter) {
            VpxDebug.Assert(adapter != null, "Invalid HBA selected!");
            Vmomi.Host.PhysicalNic nic = FindPNICByDeviceName(adapter.UnderlyingNic);
            VpxDebug.Assert(nic != null, "Invalid HBA selected!");
            VpxDebug.Assert(nic.Device == adapter.UnderlyingNic, "FCoE HBA underlying device mismatch!");
            using (FCoEAdapterPropertiesForm form = new FCoEAdapterPropertiesForm()) {
                form.Init(adapter, nic);
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Linear search by exact device name. It returns the first match, or null when there is
        /// none. mNetworkInfo must already be set.
        /// </summary>
        private Vmomi.Host.PhysicalNic FindPNICByDeviceName(string device) {
            VpxDebug.Assert(mNetworkInfo != null, "Missing network info!");
            foreach (Vmomi.Host.PhysicalNic nic in mNetworkInfo.Pnic) {
                if (nic.Device == device) {
                    return nic;
                }
            }

            return null;
        }

        /// <summary>
        /// Shows an error and stops when the host has no virtual NIC. Otherwise, when a common NIC
        /// is required and none exists, it opens the wizard for adding one.
        /// </summary>
        private void CheckSoftwareiSCSIEnablementPrerequisites() {
            if (!HasIPStorageNetworking()) {
                    Dialogs.ShowError(Resource.GetString("iSCSIInitiators.iSCSIInitiators.VMotion"), 
                        Resource.GetString("iSCSIInitiators.iSCSIInitiators.SoftWareISCSI"));
                return;
            }

            Vmomi.HostSystem host = (Vmomi.HostSystem) ManagedObject;
            bool commonNicRequired = iSCSIInitiators.Util.IsCommonNicRequired(host);
            bool commonNicExists = iSCSIInitiators.Util.HasCommonNicForConsoleAndStorage(host);
            if (commonNicRequired && !commonNicExists) {
                iSCSIInitiators.Util.ShowAddServiceConsoleWizard(host);
            }
        }

        /// <summary>
        /// Reports software iSCSI as enabled (true) while no storage info exists, which keeps the
        /// add action off until data arrives. A software iSCSI adapter that can be disabled also
        /// counts as enabled, even when the storage-level flag is false.
        /// </summary>
        private bool IsSoftwareiSCSIEnabled() {
            if (mStorageDeviceInfo == null) {
                return true;
            }

            if (!mStorageDeviceInfo.SoftwareInternetScsiEnabled &&
                mStorageDeviceInfo.ScsiTopology != null) {
                foreach (Vmomi.Host.ScsiTopology.Interface adapter in
                    mStorageDeviceInfo.ScsiTopology.Adapter) {
                    // For example, with the flag false and one software iSCSI adapter whose
                    // CanBeDisabled is true, the result is true. With CanBeDisabled null,
                    // GetValueOrDefault gives false, the loop ends and the flag's false is
                    // returned.
                    if ((adapter.Adapter is Vmomi.Host.InternetScsiHba) &&
                        ((Vmomi.Host.InternetScsiHba) adapter.Adapter).IsSoftwareBased &&
                        ((Vmomi.Host.InternetScsiHba) adapter.Adapter).CanBeDisabled.GetValueOrDefault()) {
                        return true;
                    }
                }
            }

            return mStorageDeviceInfo.SoftwareInternetScsiEnabled;
        }

        /// <summary>
        /// Drives the add link. The add dialog and the add menu query the two parts separately.
        /// </summary>
        private bool CanAddNewHBA() {
            return CanAddSoftwareiSCSIHBA() || CanAddSoftwareFCoEHBA();
        }

        /// <summary>
        /// mCapability is null until the asynchronous capability call returns, so adding software
        /// iSCSI stays disabled before then.
        /// </summary>
        private bool CanAddSoftwareiSCSIHBA() {
            bool swIscsiSupported = mCapability != null && mCapability.IscsiSupported;
            return swIscsiSupported && HasModifyPrivilege && !IsSoftwareiSCSIEnabled();
        }

        private bool CanAddSoftwareFCoEHBA() {
            return HasModifyPrivilege &&
                   HostHasUnusedFcoeCapableNics();
        }

        /// <summary>
        /// Only a software FCoE adapter that is not yet marked for removal can be removed, and only
        /// with the storage privilege. Every other adapter type gives false.
        /// </summary>
        private bool CanRemoveSelectedHBA() {
            Vmomi.Host.HostBusAdapter adapter = GetSelectedHBA();
            if (adapter == null) {
                return false;
            }

            if (adapter is Vmomi.Host.FibreChannelOverEthernetHba) {
                Vmomi.Host.FibreChannelOverEthernetHba fcoeHba = (Vmomi.Host.FibreChannelOverEthernetHba) adapter;
                return HasModifyPrivilege &&
                       fcoeHba.IsSoftwareFcoe && !fcoeHba.MarkedForRemoval;
            }

            return false;
        }

        /// <summary>
        /// The adapter type is not checked again here; the method relies on the link and menu being
        /// enabled only when CanRemoveSelectedHBA is true. No is the default answer in the
        /// confirmation.
        /// </summary>
        private void RemoveSelectedFCoEHBA() {
            // verify precondition
            Vmomi.Host.HostBusAdapter adapter = GetSelectedHBA();
            if (adapter != null) {
                DialogResult userChoice = Dialogs.ShowWarning(Resource.GetString("HostConfig.SCSIAdapters.RemoveAdapter.Message"),
                    Resource.GetString("HostConfig.SCSIAdapters.RemoveAdapter.Caption"),
                    MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2);
                if (userChoice == DialogResult.Yes) {
                    // Asks the storage system to mark the device for removal. The call is
                    // asynchronous and only its errors are reported.
                    mStorageSystem.MarkForRemoval(adapter.Device, true, OnRemoveFCoEHBAComplete);
                }
            }
        }

        private void OnRemoveFCoEHBAComplete(QuabeVia.MethodInvocation method) {
            if (method.Error != null) {
                AsyncError.Handler(method);
            }
        }

        /// <summary>
        /// Enable states are computed just before showing, so they reflect the current data. The
        /// menu opens at the point that Helper.PointToClient gives for the list's origin.
        /// </summary>
        private void ShowAddHBAMenu() {
            ComputeAddHBAMenu();
            mAddAdapterMenu.Show(mSCSIAdaptersList, Helper.PointToClient(mSCSIAdaptersList, System.Drawing.Point.Empty));
        }

        private void ComputeAddHBAMenu() {
            mMenuItemAddSWiSCSI.Enabled = CanAddSoftwareiSCSIHBA();
            mMenuItemAddSWFCoE.Enabled =  CanAddSoftwareFCoEHBA();
        }

        /// <summary>
        /// Offers both software adapter types in one dialog. If iSCSI is checked it takes
        /// precedence and the FCoE flow does not start.
        /// </summary>
        private void ShowAddHBAForm() {
            using (FormAddStorageAdapter dlg = new FormAddStorageAdapter()) {
                dlg.AddIscsiEnabled = CanAddSoftwareiSCSIHBA();
                dlg.AddFcoeEnabled = CanAddSoftwareFCoEHBA();
                if (DialogResult.OK != dlg.ShowDialog(this)) {
                    return;
                }
                if (dlg.AddIscsiChecked) {
                    EnableSoftwareiSCSI();
                } else if (dlg.AddFcoeChecked) {
                    ShowAddFcoeForm();
                }
            }
        }

        /// <summary>
        /// Properties are enabled for any FCoE adapter without a privilege check, and for iSCSI
        /// adapters only with the storage privilege. Remove follows CanRemoveSelectedHBA.
        /// </summary>
        private void ComputeHBAContextMenu(Vmomi.Host.HostBusAdapter selectedAdapter) {
            VpxDebug.Assert(selectedAdapter != null, "HBA does not exist!");
            miRescanHba.Enabled = IsRescanAllowed();
            miHbaProperties.Enabled = (selectedAdapter is Vmomi.Host.FibreChannelOverEthernetHba) ||
                                        ((selectedAdapter is Vmomi.Host.InternetScsiHba) && HasModifyPrivilege);
            miHbaRemove.Enabled = CanRemoveSelectedHBA();
        }

        private void OnAddHBALinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            ShowAddHBAForm();
        }

        private void OnRemoveHBALinkClicked(object sender, EventArgs e) {
            RemoveSelectedFCoEHBA();
        }

        private void OnAddSoftwareiSCSIHBAMenuClick(object sender, EventArgs e) {
            EnableSoftwareiSCSI();
        }

        private void OnAddSoftwareFCoEHBA(object sender, EventArgs e) {
            ShowAddFcoeForm();
        }

        /// <summary>
        /// The form is given the current list of free FCoE-capable NICs. On OK its specification is
        /// passed to an asynchronous discovery whose callback only reports errors.
        /// </summary>
        private void ShowAddFcoeForm() {
            using (AddSoftwareFCoEAdapterForm form = new AddSoftwareFCoEAdapterForm()) {
                form.Init(mFcoeCapableNicList);
                DialogResult result = form.ShowDialog();
                if (result == DialogResult.OK) {
                    Vmomi.Host.FcoeConfig.FcoeSpecification spec = form.FCoESpecification;
                    mStorageSystem.DiscoverFcoeHbas(spec, OnDiscoverFCoEHBAComplete);
                }
            }
        }

        private void OnDiscoverFCoEHBAComplete(QuabeVia.MethodInvocation method) {
            if (method.Error != null) {
                AsyncError.Handler(method);
            }
        }

        /// <summary>
        /// iSCSI is checked before FCoE. Any other adapter type only triggers a debug assertion.
        /// </summary>
        private void OnHBAPropertiesMenuClick(object sender, EventArgs e) {
            Vmomi.Host.HostBusAdapter selectedHba = GetSelectedHBA();
            if (selectedHba != null) {
                if (selectedHba is Vmomi.Host.InternetScsiHba) {
                 DispalyiSCSIHBAProperties((Vmomi.Host.InternetScsiHba) selectedHba);
                } else if (selectedHba is Vmomi.Host.FibreChannelOverEthernetHba) {
                    DisplaySoftwareFCoEHBAProperties((Vmomi.Host.FibreChannelOverEthernetHba) selectedHba);
                } else {
                    VpxDebug.Assert(false, "Invalid HBA selected!");
                }
            }
        }

        private void OnRemoveHBAMenuClick(object sender, EventArgs e) {
            RemoveSelectedFCoEHBA();
        }

        /// <summary>
        /// The flag blocks a second refresh while one is running. The loading state on the three
        /// lists and the disabled button are undone in OnStorageRefreshDone.
        /// </summary>
        private void mRefreshBtn_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            if (mStorageSystem != null && !mStorageIsRefreshing) {
                mStorageIsRefreshing = true;
                mRefreshBtn.Enabled = false;
                mSCSIAdaptersList.Loading = true;
                mDetailsView.DeviceView.List.Loading = true;
                mDetailsView.PathView.List.Loading = true;
                mStorageSystem.Refresh(OnStorageRefreshDone);
            }
        }

        /// <summary>
        /// The flag is cleared and any error is shown before the disposed check, so both happen
        /// even for a disposed page. Only the control updates are skipped in that case.
        /// </summary>
        private void OnStorageRefreshDone(QuabeVia.MethodInvocation mi) {
            mStorageIsRefreshing = false;

            if (mi.Error != null){
                Dialogs.ShowException(mi.Error);
            }

            if (IsDisposed) {
                return;
            }

            mSCSIAdaptersList.Loading = false;
            mDetailsView.DeviceView.List.Loading = false;
            mDetailsView.PathView.List.Loading = false;

            UpdateLinkState();
        }

        /// <summary>
        /// Updates the remove link at once, without a full UpdateLinkState, and then rebuilds the
        /// details for the new selection.
        /// </summary>
        private void SCSIAdaptersList_SelectedIndexChanged(object sender, EventArgs e) {
            mRemoveHBALinkBtn.Enabled = CanRemoveSelectedHBA(); 
            RenderDetails();
        }

        /// <summary>
        /// The event is raised for rescans of any host, so only a rescan of this page's storage
        /// system refreshes the page.
        /// </summary>
        private void SCSIAdapters_OnRescanComplete(Vmomi.Host.StorageSystem target) {
            if (target == mStorageSystem) {
                RefreshPage();
            }
        }

        private void mRescanLinkButton_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            try {
                using(FormRescanStorage dlg = new FormRescanStorage()) {
                    if (dlg.ShowDialog() == DialogResult.OK) {
                        // Lets the closing dialog finish painting before the rescan requests are
                        // issued.
                        Application.DoEvents();
                        // The rescan link is disabled when at least one scan was chosen, and
                        // enabled when neither was. For example, choosing only HBAs disables the
                        // link and the HBA menu item and starts only RescanAllHba. It is
                        // re-enabled by a later UpdateLinkState.
                        mRescanLinkButton.Enabled = !dlg.ScanHBAs && !dlg.ScanVMFSs;

                        if (dlg.ScanHBAs) {
                            miRescanHba.Enabled = false;
                            StorageRescanRequestManager.RescanAllHba(mStorageSystem);
                        }
                        if (dlg.ScanVMFSs) {
                            StorageRescanRequestManager.RescanVmfs(mStorageSystem);
                        }
                    }
                }

            } catch (Exception ex) {
                Dialogs.ShowException(ex);
            }
        }

        private void mSCSIAdaptersList_EndEdit(object sender, EvteTo.CustomControls.LabelEditEventArgsEx e) {
            // Every inline label edit is cancelled, so rows cannot be renamed.
            e.CancelEdit = true;
        }

        /// <summary>
        /// Rescans only the selected adapter, identified by its device name. Both rescan controls
        /// are disabled until link states are recomputed. Rows without an interface tag are
        /// ignored.
        /// </summary>
        private void miRescanHba_Click(object sender, EventArgs e) {
            if (0 < mSCSIAdaptersList.SelectedItems.Count) {
                ListViewItem listItem =  mSCSIAdaptersList.SelectedItems[0];
                if (listItem != null) {
                    object tag = mSCSIAdaptersList.GetItemTag(listItem);
                    Vmomi.Host.ScsiTopology.Interface scsiInt = tag as Vmomi.Host.ScsiTopology.Interface;
                    if (scsiInt != null) {
                        miRescanHba.Enabled = mRescanLinkButton.Enabled = false;
                        string hbaName = scsiInt.Adapter.Device;
                        StorageRescanRequestManager.RescanHba(mStorageSystem, hbaName);
                    }
                }
            }
        }

        /// <summary>
        /// With an adapter selected, the HBA menu opens at the click point. A click on empty space
        /// (e.Item null) opens the add-adapter menu. A click on a row without an adapter, such as a
        /// category row, opens no menu.
        /// </summary>
        private void mSCSIAdaptersList_ShowingContextMenu(object sender, EvteTo.CustomControls.ContextMenuEventArgs e) {
            Vmomi.Host.HostBusAdapter adapter = GetSelectedHBA();
            if (adapter != null) {
                ComputeHBAContextMenu(adapter);
                mHbaMenu.Show(mSCSIAdaptersList, Helper.PointToClient(mSCSIAdaptersList, e.Location));
            } else if (e.Item == null){
                ShowAddHBAMenu();
            }
        }

    #region Private Data

        /// <summary>
        /// Delegate type for the header controls' change callback. ScsiConfigChanged matches it.
        /// </summary>
        public delegate void ScsiConfigChangedHandler();
        /// <summary>
        /// Orders only adapter rows that share the same parent, by the number in their text. Any
        /// pair that includes a category row (Bold or Highlighted style), or that spans two
        /// categories, compares as equal.
        /// </summary>
        internal class AdapterComparer : IComparer {
            /// <summary>
            /// The digits searched for by IndexOfAny to find where the number in a row's text
            /// begins.
            /// </summary>
            private static char[] mNumeric = new Char[] { '1', '2', '3', '4', '5', '6', '7', '8', '9', '0' };

            public int Compare (object a, object b) {
                ListViewItem itemA = a as ListViewItem;
                ListViewItem itemB = b as ListViewItem;
                // A row without ItemInfo is treated as an adapter row with a null parent.
                bool isHost1 = true;
                bool isHost2 = true;
                ListViewItem parent1 = null;
                ListViewItem parent2 = null;
                EvteTo.CustomControls.ItemInfo info = itemA.Tag as EvteTo.CustomControls.ItemInfo;
                if (info != null) {
                    parent1 = info.ParentItem;
                    if (info.Style == EvteTo.CustomControls.ItemStyle.Bold ||
                        info.Style == EvteTo.CustomControls.ItemStyle.Highlighted) {
                        isHost1 = false;
                    }
                }

                info = itemB.Tag as EvteTo.CustomControls.ItemInfo;
                if (info != null) {
                    parent2 = info.ParentItem;
                    if (info.Style == EvteTo.CustomControls.ItemStyle.Bold ||
                        info.Style == EvteTo.CustomControls.ItemStyle.Highlighted) {
                        isHost2 = false;
                    }
                }

                // Different parents or any category row make the pair equal, so only siblings in
                // one category get a numeric order.
                if (parent1 != parent2 || !isHost1 || !isHost2) {
                    return 0;
                }
                return NodeCompare(itemA.Text, itemB.Text);
            }

            /// <summary>
            /// Empty text counts as 0 and succeeds. Otherwise parsing starts at the first digit.
            /// For example, "adapter12" gives 12. Text that starts with a digit, or contains none,
            /// is parsed whole, so "abc" fails, and so does "hba2x" because "2x" is not an integer.
            /// </summary>
            private bool GetNumericPortion(string s, out int result) {
                string res = s;
                if (s.Length == 0) {
                    result = 0;
                    return true;
                } else {
                    int index = s.IndexOfAny(mNumeric);
                    if (index > 0)
                        res = s.Substring(index);
                }
                bool success = Int32.TryParse(res, out result);
                return success;
           }

            /// <summary>
            /// Compares the numbers, not the text. For example, "hba2" against "hba10" gives 2 &lt;
            /// 10, so -1. If either number cannot be parsed, the pair is equal.
            /// </summary>
            private int NodeCompare(string a, string b) {
                int val1, val2;
                if (GetNumericPortion(a, out val1) &&
                    GetNumericPortion(b, out val2)) {
                    if (val1 < val2) {
                        return -1;
                    } else if (val1 > val2) {
                        return 1;
                    } else {
                        return 0;
                    }
                }
                return 0;
            }
        }        



        /// <summary>
        /// Owns the context menus and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel mTopPanel;
        private EvteTo.CustomControls.ListViewEx mSCSIAdaptersList;
        private EvteTo.CustomControls.ColumnHeaderEx DevicesColumnHeader;
        private System.Windows.Forms.Panel mBottomPanel;
        private System.Windows.Forms.Label label3;
        private EvteTo.CustomControls.ColumnHeaderEx DevicesColumnType;
        private System.Windows.Forms.Panel mPanelDetailsHeader;
        private StorageAdapterDetailsView mDetailsView;
        private System.Windows.Forms.Label mLabelDetails;
        private LinkButton mRescanLinkButton;
        private EvteTo.CustomControls.ColumnHeaderEx DevicesColumnWWN;
        private EvteTo.CustomControls.ContextMenuStripEx mHbaMenu;
        private EvteTo.CustomControls.ToolStripMenuItemEx miRescanHba;
        
        /// <summary>
        /// Reinstalled as the list's sorter at the end of each PopulatePage.
        /// </summary>
        private AdapterComparer mAdapterComparer = new AdapterComparer();
        /// <summary>
        /// Maps each disk Uuid to its formatted capacity text. It is rebuilt on each storage device
        /// info update.
        /// </summary>
        private Hashtable mhashDeviceInfo;
        /// <summary>
        /// Shared with the details device list and cleared at the start of every RenderDetails.
        /// </summary>
        private VpxClient.HostConfig.StorageDevices.DeviceDataCache mDeviceDataCache = 
            new VpxClient.HostConfig.StorageDevices.DeviceDataCache();
        /// <summary>
        /// Set in RefreshManagedObjectRelatedData from the config manager. The target of every
        /// refresh, rescan, add and remove call.
        /// </summary>
        private Vmomi.Host.StorageSystem mStorageSystem;
        private Vmomi.Host.NetworkSystem mNetworkSystem;
        /// <summary>
        /// Null until the first storage device info update; a null value in an update is ignored.
        /// </summary>
        private Vmomi.Host.StorageDeviceInfo mStorageDeviceInfo;
        /// <summary>
        /// Null until the first network info update. It is read for virtual NIC counts and for NIC
        /// lookup by device name.
        /// </summary>
        private Vmomi.Host.NetworkInfo mNetworkInfo;
        private Vmomi.Host.ScsiTopology mScsiTopology;
        /// <summary>
        /// The interface of the last adapter rendered. Its Key lets PopulatePage reselect the same
        /// adapter after the topology is replaced.
        /// </summary>
        private Vmomi.Host.ScsiTopology.Interface mSelectedInterface;
        /// <summary>
        /// Model string to category row for the current list contents. It is replaced on each
        /// PopulatePage.
        /// </summary>
        private Hashtable mCategories;
        /// <summary>
        /// Null until the capability callback stores it. It gates adding software iSCSI.
        /// </summary>
        private Vmomi.Host.Capability mCapability;
        private Vmomi.Host.ConfigManager mConfigManager;

        private LinkButton mRefreshBtn;
        private LinkButton mRemoveHBALinkBtn;
        private LinkButton mAddHBALinkBtn;
        private EvteTo.CustomControls.ContextMenuStripEx mAddAdapterMenu;
        private EvteTo.CustomControls.ToolStripMenuItemEx mMenuItemAddSWiSCSI;
        private EvteTo.CustomControls.ToolStripMenuItemEx mMenuItemAddSWFCoE;
        private EvteTo.CustomControls.ToolStripMenuItemEx miHbaProperties;
        private ToolStripSeparator miHbaMenuSeparator;
        private EvteTo.CustomControls.ToolStripMenuItemEx miHbaRemove;
        /// <summary>
        /// True between a refresh click and its completion callback. It disables the refresh link
        /// and blocks repeated clicks.
        /// </summary>
        private bool mStorageIsRefreshing;

        /// <summary>
        /// Physical NICs that have an inactive FCoE configuration. It is rebuilt on each network
        /// info update and passed to the add-FCoE form.
        /// </summary>
        private List<Vmomi.Host.PhysicalNic> mFcoeCapableNicList;
    #endregion
    }
}
