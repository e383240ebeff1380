/*
 * Shows, in a WinForms list, the storage paths that run through one host bus adapter, and lets the
 * user enable, disable or copy a path. SetStorageSystem drops any earlier update filter, stores
 * the storage system and registers a property-collector filter on its MultipathStateInfo.
 * LoadPaths stores the device info and adapter and rebuilds the rows, and OnUpdates rebuilds them
 * again, keeping the selection, whenever a new MultipathStateInfo arrives. UpdatePaths finds the
 * matching adapter in the plug-store topology and skips masked paths; AddPath fills each row,
 * records its raw state in mHashPathState and grows the control. The context menu reads that map
 * to decide which action to offer, and those actions call the storage system asynchronously with
 * OnPathUpdated as the callback.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Vmomi.Core;
using QuabeVia;
using VmomiSupport;
using VpxClient.Common.Localization;
using static VpxClient.Common.Util.Helper;
using VpxClient;
using VpxClientCommon.Util;
using EvteTo.CustomControls;
using Vmomi.Host;

namespace VpxClient.HostConfig
{
    public class StorageAdapterPathView : ViewEx
    {
        /// <summary>
        /// Plugin name compared with the names in PlugStoreTopology; any path claimed by a plugin
        /// with this name is left out of the list.
        /// </summary>
        private const string MASK_PATH_PLUGIN = "MASK_PATH";
        
        private System.ComponentModel.IContainer components;
        protected EvteTo.CustomControls.ListViewEx mPathList;
        private EvteTo.CustomControls.ColumnHeaderEx mTargetColumn;
        private EvteTo.CustomControls.ColumnHeaderEx mLunUuidColumn;
        private EvteTo.CustomControls.ColumnHeaderEx mStatusColumn;
        private EvteTo.CustomControls.ColumnHeaderEx mDeviceColumn;
        private EvteTo.CustomControls.ContextMenuStripEx mContextMenu;
        private EvteTo.CustomControls.ToolStripMenuItemEx mEnable;
        private EvteTo.CustomControls.ToolStripMenuItemEx mDisable;
        private EvteTo.CustomControls.ToolStripMenuItemEx mCopyPath;

        private Vmomi.Host.StorageSystem mStorageSystem;
        private StorageDeviceInfo mStorageDeviceInfo;
        private MultipathStateInfo mMultipathStateInfo;
        private Vmomi.Host.HostBusAdapter mHostBusAdapter;
        /// <summary>
        /// Raw state string for each listed path, taken from MultipathStateInfo or from the logical
        /// unit; cleared and refilled on every rebuild, and read by the context menu and
        /// GetAvailablePathsCount using the path objects stored as item tags.
        /// </summary>
        private Dictionary<Vmomi.Host.PlugStoreTopology.Path, string> mHashPathState = new Dictionary<Vmomi.Host.PlugStoreTopology.Path,string>();
        private EvteTo.CustomControls.ColumnHeaderEx mLunColumn;
        private EvteTo.CustomControls.ColumnHeaderEx mRuntimeNameColumn;
        /// <summary>
        /// Only decides whether the visible Enable or Disable entry can be clicked; it does not
        /// hide them.
        /// </summary>
        private bool mIsHostConnected;
        /// <summary>
        /// Total pixels AddPath added to both the list and the view during the last rebuild;
        /// UpdatePaths subtracts it first, so heights do not pile up. Example: three 17-pixel rows
        /// leave 51 here, and the next rebuild removes those 51 before adding its own rows.
        /// </summary>
        private int mAddedHeight;

        /// <summary>
        /// Returns the ListViewEx used to display the paths in the view
        /// </summary>
        public ListViewEx List
        {
            get
            {
                return mPathList;
            }
        }

        public bool IsHostConnected
        {
            // Write-only; the value is read only when the context menu is built.
            set { mIsHostConnected = value; }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public StorageAdapterPathView()
        {
            InitializeComponent();
            InitImages();
            // The designer assigns mContextMenu as the strip; clearing it here means the menu
            // appears only through mPathList_ShowingContextMenu, after that handler has set which
            // entries are visible.
            mPathList.ContextMenuStrip = null;
            mPathList.ShowingContextMenu += new ContextMenuEventHandler(mPathList_ShowingContextMenu);

            // Column layout is loaded when the list handle is created and saved when it is
            // destroyed, both under the same preference key.
            mPathList.HandleCreated += new EventHandler(GetHeaderProp);
            mPathList.HandleDestroyed += new EventHandler(SaveHeaderProp);
        }

        private void SaveHeaderProp(object sender, EventArgs e)
        {
            mPathList.SaveHeaderProp(VpxClientKey.Preferences, "UI", "StorageAdapterPathList");
        }

        private void GetHeaderProp(object sender, EventArgs e)
        {
            mPathList.GetHeaderProp(VpxClientKey.Preferences, "UI", "StorageAdapterPathList");
        }

        /// <summary>
        /// init the path state images in status column
        /// </summary>
        private void InitImages()
        {
            // The order of these calls sets the image indices 0 to 3 (active, standby, disabled,
            // dead) that AddPath passes as imagePos for the status subitem.
            mStatusColumn.AddColumnImage(Resource.GetImage("hostConfig/storage/path-active"));
            mStatusColumn.AddColumnImage(Resource.GetImage("hostConfig/storage/path-standby"));
            mStatusColumn.AddColumnImage(Resource.GetImage("hostConfig/storage/path-disabled"));
            mStatusColumn.AddColumnImage(Resource.GetImage("hostConfig/storage/path-dead"));
        }
        
        /// <summary>
        /// Called with a StorageSystem object that would be necessary for 
        /// performing operations on the paths (enable / disable)
        /// </summary>
        /// <param name="storageSystem">Storage system used to initialize the view</param>
        public void SetStorageSystem(Vmomi.Host.StorageSystem storageSystem)
        {
            // Must run before mStorageSystem is replaced, because Cleanup removes the filter
            // through the current storage system's service.
            Cleanup();
            
            mStorageSystem = storageSystem;
            
		    if (mStorageSystem != null)
            {
                // No rows are built here; they appear after LoadPaths or the first
                // MultipathStateInfo update, and UpdatePaths shows nothing until device info and
                // an adapter have been given.
                CreateFilter();
            }
        }

        /// <summary>
        /// Called with a StorageAdapterDeviceInfo object that holds info about the paths
        /// Also called with a StorageAdapter obj, that is useful to verify the path belongs to this one
        /// </summary>
        /// <param name="deviceInfo">The storage device for the LUN. It provides the path device info.</param>
        /// <param name="hbAdapter">The host bus adapter used by the paths. Several devices can
        /// share the same adapter</param>
        public void LoadPaths(Vmomi.Host.StorageDeviceInfo deviceInfo, Vmomi.Host.HostBusAdapter hbAdapter)
        {
            mStorageDeviceInfo = deviceInfo;
            mHostBusAdapter = hbAdapter;
            // Index 0 selects the first row of the fresh list instead of keeping the old index,
            // which pointed into another device's rows.
            UpdatePaths(0);
        }

        /// <summary>
        ///  Registers to get property changes from the host containing
        ///	 the currently displaying storage system.
        /// </summary>
        private void CreateFilter()
        {
            // The filter watches a single property, MultipathStateInfo, on this storage system
            // alone.
            Vmomi.Core.PropertyCollector.FilterSpec filter = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();
            Vmomi.Core.PropertyCollector.ObjectSpec oSpec = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();

            oSpec.Obj = mStorageSystem;
                
            Vmomi.Core.PropertyCollector.PropertySpec pSpec = Vmomi.Core.PropertyCollector.PropertySpec.NewInstance();
            pSpec.Type = typeof(Vmomi.Host.StorageSystem);
            pSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.PropertyPath.MultipathStateInfo);

            filter.ObjectSet.Append(oSpec);
            filter.PropSet.Append(pSpec);
            
            // OnUpdates is the handler Cleanup later passes to RemoveAssociatedFilters, so the two
            // must name the same method.
            mStorageSystem.Service.UpdatesManager.CreateFilter(null, filter, false, new UpdatesHandler(OnUpdates));
        }
        
        /// <summary>
        /// On updates listener. Updates the paths info.
        /// </summary>
        private void OnUpdates(Vmomi.Core.PropertyCollector.FilterUpdateArray fUpdates)
        {
            // Every MultipathStateInfo change replaces the stored state and triggers a full
            // rebuild, so a batch holding several such changes rebuilds once for each of them.
            foreach (Vmomi.Core.PropertyCollector.FilterUpdate fUpdate in fUpdates)
            {
                Vmomi.Core.PropertyCollector.ObjectUpdateArray oUpdates = fUpdate.ObjectSet;
                
                foreach (Vmomi.Core.PropertyCollector.ObjectUpdate oUpdate in oUpdates)
                {
                    foreach (Vmomi.Core.PropertyCollector.Change change in oUpdate.ChangeSet)
                    {
                        if (change.Val is Vmomi.Host.MultipathStateInfo)
                        {
                            mMultipathStateInfo = (Vmomi.Host.MultipathStateInfo) change.Val;
                            UpdatePaths(-1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Updates the paths info, or loads them
        /// </summary>
        /// <param name="pathSelected">The index of the path that we have to select after updating the views.
        /// -1 keeps the current selection, or selects the first item.</param>
        private void UpdatePaths(int pathSelected)
        {
            // The -1 case must be resolved before the list is cleared, since clearing loses the
            // selection. Example: with row 2 selected, pathSelected becomes 2 and row 2 is
            // selected again if the rebuilt list has at least three rows.
            if (pathSelected == -1)  
            {
                if (mPathList.SelectedIndices.Count > 0)
                {
                    pathSelected = mPathList.SelectedIndices[0];
                }
                else
                {
                    pathSelected = 0;
                }
            }
            
            // Rows, stored states and added height are reset before the null check, so missing
            // data leaves an empty view.
            mPathList.RemoveItems(false);
            mHashPathState.Clear();
            this.mPathList.Height -= mAddedHeight;
            this.Height -= mAddedHeight;
            mAddedHeight = 0;

            if (null == mStorageSystem || null == mStorageDeviceInfo || null == mHostBusAdapter) 
            {
                return;
            }
            
            // With no matching adapter entry the list stays empty and the loading flags are never
            // set.
            Vmomi.Host.PlugStoreTopology.Adapter adapter = FindAdapter();

            if (adapter != null)
            {

                // Loading and BeginUpdate/EndUpdate bracket the whole batch so the list is not
                // redrawn for each added row.
                mPathList.Loading = true;
                mPathList.BeginUpdate();

                // The logical unit is looked up again only when a path's device differs from the
                // previous one, so consecutive paths to one device share a single lookup; a path
                // with no device gets no logical unit.
                Vmomi.Host.PlugStoreTopology.Device prevPathDevice = null;
                Vmomi.Host.MultipathInfo.LogicalUnit mpLogicalUnit = null;
                foreach (Vmomi.Host.PlugStoreTopology.Path path in adapter.Path)
                {
                    if (path.Device == null)
                    {
                        mpLogicalUnit = null;
                    }
                    else if (path.Device != prevPathDevice)
                    {
                        prevPathDevice = path.Device;
                        mpLogicalUnit = DatastoresAndVolumes.Util.GetMPLogicalUnit(mStorageDeviceInfo, prevPathDevice.Lun.CanonicalName);
                    }

                    if (!IsPathMasked(path))
                    {
                        AddPath(path, mpLogicalUnit);
                    }
                }
                
                // An index that falls outside the rebuilt list leaves nothing selected.
                if (pathSelected != -1 && mPathList.Items.Count > 0 && pathSelected < mPathList.Items.Count)
                {
                    // Selection goes through the row's tag, which is the path object set in
                    // AddPath.
                    object selected = mPathList.GetItemTag(mPathList.Items[pathSelected]);
                    mPathList.SelectItem(selected);
                }

                mPathList.EndUpdate();
                mPathList.Loading = false;
            }
        }

        private Vmomi.Host.PlugStoreTopology.Adapter FindAdapter()
        {
            Vmomi.Host.PlugStoreTopology.Adapter adapter = null;
            // Adapters are matched by key and the first match wins; a null topology returns null,
            // which UpdatePaths treats as no adapter.
            if (null != mStorageDeviceInfo.PlugStoreTopology)
            {
                foreach (Vmomi.Host.PlugStoreTopology.Adapter adap in mStorageDeviceInfo.PlugStoreTopology.Adapter_)
                {
                    if (adap.Adapter_.Key == mHostBusAdapter.Key)
                    {
                        adapter = adap;
                        break;
                    }
                }
            }
            return adapter;
        }

        /// <summary>
        /// Compares by path name against every path claimed by every MASK_PATH plugin, so the cost
        /// grows with paths times claimed paths on each rebuild.
        /// </summary>
        private bool IsPathMasked(Vmomi.Host.PlugStoreTopology.Path path)
        {
            if (mStorageDeviceInfo.PlugStoreTopology != null)
            {
                foreach (Vmomi.Host.PlugStoreTopology.Plugin plugin in mStorageDeviceInfo.PlugStoreTopology.Plugin_)
                {
                    if (plugin.Name == MASK_PATH_PLUGIN)
                    {
                        foreach (Vmomi.Host.PlugStoreTopology.Path claimedPath in plugin.ClaimedPath)
                        {
                            if (claimedPath.Name == path.Name)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Add the path to the list view.
        /// </summary>
        private void AddPath(Vmomi.Host.PlugStoreTopology.Path path, Vmomi.Host.MultipathInfo.LogicalUnit lu)
        {
            String target = "";
            String id = "";
            try
            {
                ListViewItem item = null;
                String name = DatastoresAndVolumes.Util.GetRuntimeName(path);
                // A null runtime name still yields a row, with an empty first cell.
                if (name != null)
                {
                    item = mPathList.AddItem(name, 0);
                }
                else
                {
                    item = mPathList.AddItem("", 0);
                }

                Vmomi.Host.TargetTransport transport = null;
                if (path.Target != null)
                {
                    transport = path.Target.Transport;
                }
                // Only the target text goes into the list; it fills the target column.
                DatastoresAndVolumes.Util.GetPathAdapterTargetInfo(path.Adapter.Adapter_,
                                                                              transport, out id,
                                                                              out target);
                mPathList.AddSubItem(item, target, 0);
                
                // The LUN column stays empty when the server reports no LUN number.
                String lunUUID = path.LunNumber.HasValue ? path.LunNumber.ToString() : string.Empty;
                mPathList.AddSubItem(item, lunUUID, 0);

                Vmomi.Host.MultipathStateInfo.Path mPath = DatastoresAndVolumes.Util.FindMultiPath(mMultipathStateInfo, path.Name);

                //
                // Status icon - enabled / disabled / dead
                //
                // altPathstatus could be 
                //      active, standby, disabled (from mMultipathStateInfo) -and 
                //      preferred, notpreferred (from lu)
                //
                // pathStatus could be active, standby, disabled, dead, unknown
                // 
                String pathStatus = "";
                String altPathStatus = "";
                int imagePos = 0;
                Vmomi.Host.MultipathInfo.Path nmpPath = DatastoresAndVolumes.Util.FindNMPMultiPath(lu, path.Name);

                // A state from MultipathStateInfo takes priority over the logical unit's state; if
                // neither has the path, the empty string is passed on to GetPathStateWidgets.
                if (mPath != null)
                {
                    altPathStatus = mPath.PathState;
                }
                else if (nmpPath != null)
                {
                    // Path not found in MultipathStateInfo, using the information in lu
                    altPathStatus = nmpPath.PathState;
                }

                DatastoresAndVolumes.Util.GetPathStateWidgets(altPathStatus, 
                                                                         nmpPath, 
                                                                         out imagePos, 
                                                                         out pathStatus);

                mPathList.AddSubItem(item, pathStatus, imagePos);

                //
                // Disk
                //
                String diskName = "";
                String lunId = "";
                if (path.Device != null)
                {
                    // The display name is used when it is non-empty, otherwise the canonical name;
                    // the LUN id column always shows the canonical name. The designer hides both
                    // of these columns.
                    if (path.Device.Lun.DisplayName != null && path.Device.Lun.DisplayName.Length > 0)
                    {
                        diskName = path.Device.Lun.DisplayName;
                    }
                    else
                    {
                        diskName = path.Device.Lun.CanonicalName;
                    }
                    lunId = path.Device.Lun.CanonicalName;
                }
                mPathList.AddSubItem(item, diskName, 0);

                //
                // Lun UUID
                //
                mPathList.AddSubItem(item, lunId, 0);

                mPathList.Items.Add(item);
                mPathList.SetItemTag(item, path);
                // Stores the raw server state, not the shown text, because the context menu
                // compares it with server enum names.
                mHashPathState[path] = altPathStatus; // Keep track of physical path status

                // Each row grows the list and the view by one row height so every row shows
                // without scrolling; row 0's bounds are used as the height for all rows.
                int height = mPathList.GetItemRect(0, ItemBoundsPortion.Entire).Height;
                this.mPathList.Height += height;
                this.Height += height;
                mAddedHeight += height;
            }
            catch (Exception e)
            {
                // A failure shows a dialog and skips only this row; if it occurs before the height
                // step, no height is added for it.
                Dialogs.ShowException(e);
            }
        }


        /// <summary>
        /// Determines if the path has the requested state
        /// </summary>
        /// <param name="state">Path state</param>
        /// <param name="stateToCheck">State to check neasured against</param>
        /// <returns>True if both states are the same</returns>
        private bool CheckPathState(String state, MultipathInfo.PathState stateToCheck)
        {
            // Plain string equality with the server's name for the enum value, so case and
            // spelling must match exactly.
            return (state == QuabeVia.Utils.TypeOps.ServerGivenEnumName(stateToCheck));
        }

        /// <summary>
        /// Cleanups the resources allocated by the view
        /// </summary>
        private void Cleanup()
        {
            // Without a storage system no filter was registered, so nothing is removed.
            if (mStorageSystem != null)
            {
                mStorageSystem.Service.UpdatesManager.RemoveAssociatedFilters(
                    new UpdatesHandler(OnUpdates));
            }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removing the update filter here stops OnUpdates from reaching a disposed list.
                Cleanup();

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        //Suppressing Warning for localization
#pragma warning disable 618
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StorageAdapterPathView));
            this.mPathList = new EvteTo.CustomControls.ListViewEx();
            this.mTargetColumn = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mLunColumn = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mStatusColumn = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mDeviceColumn = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mLunUuidColumn = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mContextMenu = new EvteTo.CustomControls.ContextMenuStripEx(this.components);
            this.mEnable = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.mDisable = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.mCopyPath = new EvteTo.CustomControls.ToolStripMenuItemEx();
            this.mRuntimeNameColumn = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // mPathList
            // 
            this.mPathList.AntiAliasedText = false;
            this.mPathList.ApplyMultiSelectionChanges = false;
            this.mPathList.AutoResizeVertical = false;
            this.mPathList.AutoSizeColumn = false;
            this.mPathList.AutoSizeLastCol = false;
            this.mPathList.BackColor = System.Drawing.Color.White;
            this.mPathList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mPathList.CacheFilteredItems = false;
            this.mPathList.CanShowHeaderContextMenu = true;
            this.mPathList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mPathList.CenterDraw = true;
            this.mPathList.ChangeSelectionOnRightClick = true;
            this.mPathList.CollapseExpandColumn = null;
            this.mPathList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mRuntimeNameColumn,
            this.mTargetColumn,
            this.mLunColumn,
            this.mStatusColumn,
            this.mDeviceColumn,
            this.mLunUuidColumn});
            this.mPathList.ColumnsEx.Add(this.mRuntimeNameColumn);
            this.mPathList.ColumnsEx.Add(this.mTargetColumn);
            this.mPathList.ColumnsEx.Add(this.mLunColumn);
            this.mPathList.ColumnsEx.Add(this.mStatusColumn);
            this.mPathList.ColumnsEx.Add(this.mDeviceColumn);
            this.mPathList.ColumnsEx.Add(this.mLunUuidColumn);
            this.mPathList.ComboBoxAutoSuggest = false;
            this.mPathList.ContextMenuStrip = this.mContextMenu;
            this.mPathList.DefaultFilterColumns = null;
            this.mPathList.DefaultImageColumn = 0;
            this.mPathList.DefaultImageColumnIndex = -1;
            this.mPathList.DefaultInlineEditColumnIndex = -1;
            this.mPathList.DefaultShowFiltering = false;
            this.mPathList.DesignProp = true;
            this.mPathList.DisplayMessage = "";
            resources.ApplyResources(this.mPathList, "mPathList");
            this.mPathList.DoubleBuffer = true;
            this.mPathList.DrawGrid = false;
            this.mPathList.EnableContextMenu = true;
            this.mPathList.EnableDelete = false;
            this.mPathList.EnableDrag = true;
            this.mPathList.EnableRename = true;
            this.mPathList.EnableSetRedraw = true;
            this.mPathList.EnableShowInView = false;
            this.mPathList.EnableShowInViewColor = false;
            this.mPathList.EnableSubitemSelection = false;
            this.mPathList.EndDrag = false;
            this.mPathList.EndTrack = false;
            this.mPathList.EscapeEdit = false;
            this.mPathList.FullRowSelect = true;
            this.mPathList.HasEmbeddedControls = false;
            this.mPathList.HasFilterControl = false;
            this.mPathList.HeaderColumnsWidthProp = "";
            this.mPathList.HeaderControlHeight = 17;
            this.mPathList.HeaderControlIntegral = 1;
            this.mPathList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.NotSpecified;
            this.mPathList.InitialExpandState = true;
            this.mPathList.InsertItems = false;
            this.mPathList.IntegralHeight = false;
            this.mPathList.ItemHeight = 17;
            this.mPathList.Loading = false;
            this.mPathList.MatrixView = false;
            this.mPathList.MaxLengthInlineEditing = 80;
            this.mPathList.MultiSelect = false;
            this.mPathList.Name = "mPathList";
            this.mPathList.PropagateCheckboxStates = true;
            this.mPathList.RemoveSelectionOnClick = true;
            this.mPathList.RemovingItems = false;
            this.mPathList.SavePropWhenDestroyed = false;
            this.mPathList.SavePropWhenModified = true;
            this.mPathList.ShowLines = false;
            this.mPathList.SortedColumnProp = "";
            this.mPathList.SubitemSelectionIndex = -1;
            this.mPathList.TopLevelContextMenu = true;
            this.mPathList.UseCompatibleStateImageBehavior = false;
            this.mPathList.UseHeaderFont = true;
            this.mPathList.UseInitialExpandState = true;
            this.mPathList.View = System.Windows.Forms.View.Details;
            // 
            // mTargetColumn
            // 
            this.mTargetColumn.AllowDuplicateText = true;
            this.mTargetColumn.AntiAliasedText = false;
            this.mTargetColumn.CanCollapseExpand = false;
            this.mTargetColumn.CanDrag = true;
            this.mTargetColumn.CanEdit = false;
            this.mTargetColumn.CanEditMultiSelect = false;
            this.mTargetColumn.CanResize = true;
            this.mTargetColumn.CanSort = true;
            this.mTargetColumn.CheckBoxImage = null;
            this.mTargetColumn.CheckBoxImageCount = 5;
            this.mTargetColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.mTargetColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mTargetColumn.CollapseExpandImage = null;
            this.mTargetColumn.CollapseExpandImageCount = 2;
            this.mTargetColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mTargetColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.NotSpecified;
            this.mTargetColumn.ColumnImage = null;
            this.mTargetColumn.ColumnImageCount = 1;
            this.mTargetColumn.ColumnImageCountEx = 1;
            this.mTargetColumn.ColumnImageEx = null;
            this.mTargetColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Default;
            this.mTargetColumn.Custom = false;
            this.mTargetColumn.Disabled = false;
            this.mTargetColumn.HasCheckBox = false;
            this.mTargetColumn.HasMultiLineText = false;
            this.mTargetColumn.HasRadioButton = false;
            this.mTargetColumn.HdrColumnImageCount = 1;
            this.mTargetColumn.HdrImageIndex = 0;
            this.mTargetColumn.HeaderImage = null;
            this.mTargetColumn.Hidden = false;
            this.mTargetColumn.ImageOffset = 4;
            this.mTargetColumn.IntegralHeight = false;
            this.mTargetColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.mTargetColumn.LinkColor = System.Drawing.Color.Blue;
            this.mTargetColumn.LinkLabel = false;
            this.mTargetColumn.RadioButtonImage = null;
            this.mTargetColumn.RadioButtonImageCount = 4;
            this.mTargetColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mTargetColumn.SortOrder = System.Windows.Forms.SortOrder.None;
            this.mTargetColumn.TagEx = null;
            resources.ApplyResources(this.mTargetColumn, "mTargetColumn");
            this.mTargetColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Default;
            this.mTargetColumn.TextEx = "";
            this.mTargetColumn.TextWrap = false;
            this.mTargetColumn.ToolTip = null;
            this.mTargetColumn.TransparentColor = System.Drawing.Color.Empty;
            this.mTargetColumn.ValidateValue = false;
            this.mTargetColumn.WidthEx = 270;
            // 
            // mLunColumn
            // 
            this.mLunColumn.AllowDuplicateText = true;
            this.mLunColumn.AntiAliasedText = false;
            this.mLunColumn.CanCollapseExpand = false;
            this.mLunColumn.CanDrag = true;
            this.mLunColumn.CanEdit = false;
            this.mLunColumn.CanEditMultiSelect = false;
            this.mLunColumn.CanResize = true;
            this.mLunColumn.CanSort = true;
            this.mLunColumn.CheckBoxImage = null;
            this.mLunColumn.CheckBoxImageCount = 5;
            this.mLunColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.mLunColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mLunColumn.CollapseExpandImage = null;
            this.mLunColumn.CollapseExpandImageCount = 2;
            this.mLunColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mLunColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.NotSpecified;
            this.mLunColumn.ColumnImage = null;
            this.mLunColumn.ColumnImageCount = 1;
            this.mLunColumn.ColumnImageCountEx = 1;
            this.mLunColumn.ColumnImageEx = null;
            this.mLunColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Special;
            this.mLunColumn.Custom = false;
            this.mLunColumn.Disabled = false;
            this.mLunColumn.HasCheckBox = false;
            this.mLunColumn.HasMultiLineText = false;
            this.mLunColumn.HasRadioButton = false;
            this.mLunColumn.HdrColumnImageCount = 1;
            this.mLunColumn.HdrImageIndex = 0;
            this.mLunColumn.HeaderImage = null;
            this.mLunColumn.Hidden = false;
            this.mLunColumn.ImageOffset = 4;
            this.mLunColumn.IntegralHeight = false;
            this.mLunColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.mLunColumn.LinkColor = System.Drawing.Color.Blue;
            this.mLunColumn.LinkLabel = false;
            this.mLunColumn.RadioButtonImage = null;
            this.mLunColumn.RadioButtonImageCount = 4;
            this.mLunColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mLunColumn.SortOrder = System.Windows.Forms.SortOrder.None;
            this.mLunColumn.TagEx = null;
            resources.ApplyResources(this.mLunColumn, "mLunColumn");
            this.mLunColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Default;
            this.mLunColumn.TextEx = "";
            this.mLunColumn.TextWrap = false;
            this.mLunColumn.ToolTip = null;
            this.mLunColumn.TransparentColor = System.Drawing.Color.Empty;
            this.mLunColumn.ValidateValue = false;
            this.mLunColumn.WidthEx = 60;
            // 
            // mStatusColumn
            // 
            this.mStatusColumn.AllowDuplicateText = true;
            this.mStatusColumn.AntiAliasedText = false;
            this.mStatusColumn.CanCollapseExpand = false;
            this.mStatusColumn.CanDrag = true;
            this.mStatusColumn.CanEdit = false;
            this.mStatusColumn.CanEditMultiSelect = false;
            this.mStatusColumn.CanResize = true;
            this.mStatusColumn.CanSort = true;
            this.mStatusColumn.CheckBoxImage = null;
            this.mStatusColumn.CheckBoxImageCount = 5;
            this.mStatusColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.mStatusColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mStatusColumn.CollapseExpandImage = null;
            this.mStatusColumn.CollapseExpandImageCount = 2;
            this.mStatusColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mStatusColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.NotSpecified;
            this.mStatusColumn.ColumnImage = null;
            this.mStatusColumn.ColumnImageCount = 1;
            this.mStatusColumn.ColumnImageCountEx = 1;
            this.mStatusColumn.ColumnImageEx = null;
            this.mStatusColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Default;
            this.mStatusColumn.Custom = false;
            this.mStatusColumn.Disabled = false;
            this.mStatusColumn.HasCheckBox = false;
            this.mStatusColumn.HasMultiLineText = false;
            this.mStatusColumn.HasRadioButton = false;
            this.mStatusColumn.HdrColumnImageCount = 1;
            this.mStatusColumn.HdrImageIndex = 0;
            this.mStatusColumn.HeaderImage = null;
            this.mStatusColumn.Hidden = false;
            this.mStatusColumn.ImageOffset = 4;
            this.mStatusColumn.IntegralHeight = false;
            this.mStatusColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.mStatusColumn.LinkColor = System.Drawing.Color.Blue;
            this.mStatusColumn.LinkLabel = false;
            this.mStatusColumn.RadioButtonImage = null;
            this.mStatusColumn.RadioButtonImageCount = 4;
            this.mStatusColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mStatusColumn.SortOrder = System.Windows.Forms.SortOrder.None;
            this.mStatusColumn.TagEx = null;
            resources.ApplyResources(this.mStatusColumn, "mStatusColumn");
            this.mStatusColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Default;
            this.mStatusColumn.TextEx = "";
            this.mStatusColumn.TextWrap = false;
            this.mStatusColumn.ToolTip = null;
            this.mStatusColumn.TransparentColor = System.Drawing.Color.Empty;
            this.mStatusColumn.ValidateValue = false;
            this.mStatusColumn.WidthEx = 100;
            // 
            // mDeviceColumn
            // 
            this.mDeviceColumn.AllowDuplicateText = true;
            this.mDeviceColumn.AntiAliasedText = false;
            this.mDeviceColumn.CanCollapseExpand = false;
            this.mDeviceColumn.CanDrag = true;
            this.mDeviceColumn.CanEdit = false;
            this.mDeviceColumn.CanEditMultiSelect = false;
            this.mDeviceColumn.CanResize = true;
            this.mDeviceColumn.CanSort = true;
            this.mDeviceColumn.CheckBoxImage = null;
            this.mDeviceColumn.CheckBoxImageCount = 5;
            this.mDeviceColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.mDeviceColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mDeviceColumn.CollapseExpandImage = null;
            this.mDeviceColumn.CollapseExpandImageCount = 2;
            this.mDeviceColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mDeviceColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.NotSpecified;
            this.mDeviceColumn.ColumnImage = null;
            this.mDeviceColumn.ColumnImageCount = 1;
            this.mDeviceColumn.ColumnImageCountEx = 1;
            this.mDeviceColumn.ColumnImageEx = null;
            this.mDeviceColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Default;
            this.mDeviceColumn.Custom = false;
            this.mDeviceColumn.Disabled = false;
            this.mDeviceColumn.HasCheckBox = false;
            this.mDeviceColumn.HasMultiLineText = false;
            this.mDeviceColumn.HasRadioButton = false;
            this.mDeviceColumn.HdrColumnImageCount = 1;
            this.mDeviceColumn.HdrImageIndex = 0;
            this.mDeviceColumn.HeaderImage = null;
            this.mDeviceColumn.Hidden = true;
            this.mDeviceColumn.ImageOffset = 4;
            this.mDeviceColumn.IntegralHeight = false;
            this.mDeviceColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.mDeviceColumn.LinkColor = System.Drawing.Color.Blue;
            this.mDeviceColumn.LinkLabel = false;
            this.mDeviceColumn.RadioButtonImage = null;
            this.mDeviceColumn.RadioButtonImageCount = 4;
            this.mDeviceColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mDeviceColumn.SortOrder = System.Windows.Forms.SortOrder.None;
            this.mDeviceColumn.TagEx = null;
            resources.ApplyResources(this.mDeviceColumn, "mDeviceColumn");
            this.mDeviceColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Default;
            this.mDeviceColumn.TextEx = "";
            this.mDeviceColumn.TextWrap = false;
            this.mDeviceColumn.ToolTip = null;
            this.mDeviceColumn.TransparentColor = System.Drawing.Color.Empty;
            this.mDeviceColumn.ValidateValue = false;
            this.mDeviceColumn.WidthEx = 200;
            // 
            // mLunUuidColumn
            // 
            this.mLunUuidColumn.AllowDuplicateText = true;
            this.mLunUuidColumn.AntiAliasedText = false;
            this.mLunUuidColumn.CanCollapseExpand = false;
            this.mLunUuidColumn.CanDrag = true;
            this.mLunUuidColumn.CanEdit = false;
            this.mLunUuidColumn.CanEditMultiSelect = false;
            this.mLunUuidColumn.CanResize = true;
            this.mLunUuidColumn.CanSort = true;
            this.mLunUuidColumn.CheckBoxImage = null;
            this.mLunUuidColumn.CheckBoxImageCount = 5;
            this.mLunUuidColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.mLunUuidColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mLunUuidColumn.CollapseExpandImage = null;
            this.mLunUuidColumn.CollapseExpandImageCount = 2;
            this.mLunUuidColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mLunUuidColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.NotSpecified;
            this.mLunUuidColumn.ColumnImage = null;
            this.mLunUuidColumn.ColumnImageCount = 1;
            this.mLunUuidColumn.ColumnImageCountEx = 1;
            this.mLunUuidColumn.ColumnImageEx = null;
            this.mLunUuidColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Default;
            this.mLunUuidColumn.Custom = false;
            this.mLunUuidColumn.Disabled = false;
            this.mLunUuidColumn.HasCheckBox = false;
            this.mLunUuidColumn.HasMultiLineText = false;
            this.mLunUuidColumn.HasRadioButton = false;
            this.mLunUuidColumn.HdrColumnImageCount = 1;
            this.mLunUuidColumn.HdrImageIndex = 0;
            this.mLunUuidColumn.HeaderImage = null;
            this.mLunUuidColumn.Hidden = true;
            this.mLunUuidColumn.ImageOffset = 4;
            this.mLunUuidColumn.IntegralHeight = false;
            this.mLunUuidColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.mLunUuidColumn.LinkColor = System.Drawing.Color.Blue;
            this.mLunUuidColumn.LinkLabel = false;
            this.mLunUuidColumn.RadioButtonImage = null;
            this.mLunUuidColumn.RadioButtonImageCount = 4;
            this.mLunUuidColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mLunUuidColumn.SortOrder = System.Windows.Forms.SortOrder.None;
            this.mLunUuidColumn.TagEx = null;
            resources.ApplyResources(this.mLunUuidColumn, "mLunUuidColumn");
            this.mLunUuidColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Default;
            this.mLunUuidColumn.TextEx = "";
            this.mLunUuidColumn.TextWrap = false;
            this.mLunUuidColumn.ToolTip = null;
            this.mLunUuidColumn.TransparentColor = System.Drawing.Color.Empty;
            this.mLunUuidColumn.ValidateValue = false;
            this.mLunUuidColumn.WidthEx = 220;
            // 
            // mContextMenu
            // 
            this.mContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mEnable,
            this.mDisable,
            this.mCopyPath});
            this.mContextMenu.Name = "mContextMenu";
            resources.ApplyResources(this.mContextMenu, "mContextMenu");
            // 
            // mEnable
            // 
            this.mEnable.Id = -1;
            this.mEnable.Name = "mEnable";
            this.mEnable.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.mEnable, "mEnable");
            this.mEnable.Click += new System.EventHandler(this.mEnable_Click);
            // 
            // mDisable
            // 
            this.mDisable.Id = -1;
            this.mDisable.Name = "mDisable";
            this.mDisable.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.mDisable, "mDisable");
            this.mDisable.Click += new System.EventHandler(this.mDisable_Click);
            // 
            // mCopyPath
            // 
            this.mCopyPath.Id = -1;
            this.mCopyPath.Name = "mCopyPath";
            this.mCopyPath.Padding = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.mCopyPath, "mCopyPath");
            this.mCopyPath.Click += new System.EventHandler(this.mCopyPath_Click);
            // 
            // mRuntimeNameColumn
            // 
            this.mRuntimeNameColumn.AllowDuplicateText = true;
            this.mRuntimeNameColumn.AntiAliasedText = false;
            this.mRuntimeNameColumn.CanCollapseExpand = false;
            this.mRuntimeNameColumn.CanDrag = true;
            this.mRuntimeNameColumn.CanEdit = false;
            this.mRuntimeNameColumn.CanEditMultiSelect = false;
            this.mRuntimeNameColumn.CanResize = true;
            this.mRuntimeNameColumn.CanSort = true;
            this.mRuntimeNameColumn.CheckBoxImage = null;
            this.mRuntimeNameColumn.CheckBoxImageCount = 5;
            this.mRuntimeNameColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.mRuntimeNameColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mRuntimeNameColumn.CollapseExpandImage = null;
            this.mRuntimeNameColumn.CollapseExpandImageCount = 2;
            this.mRuntimeNameColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mRuntimeNameColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.NotSpecified;
            this.mRuntimeNameColumn.ColumnImage = null;
            this.mRuntimeNameColumn.ColumnImageCount = 1;
            this.mRuntimeNameColumn.ColumnImageCountEx = 1;
            this.mRuntimeNameColumn.ColumnImageEx = null;
            this.mRuntimeNameColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Default;
            this.mRuntimeNameColumn.Custom = false;
            this.mRuntimeNameColumn.Disabled = false;
            this.mRuntimeNameColumn.HasCheckBox = false;
            this.mRuntimeNameColumn.HasMultiLineText = false;
            this.mRuntimeNameColumn.HasRadioButton = false;
            this.mRuntimeNameColumn.HdrColumnImageCount = 1;
            this.mRuntimeNameColumn.HdrImageIndex = 0;
            this.mRuntimeNameColumn.HeaderImage = null;
            this.mRuntimeNameColumn.Hidden = false;
            this.mRuntimeNameColumn.ImageOffset = 4;
            this.mRuntimeNameColumn.IntegralHeight = false;
            this.mRuntimeNameColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.mRuntimeNameColumn.LinkColor = System.Drawing.Color.Blue;
            this.mRuntimeNameColumn.LinkLabel = false;
            this.mRuntimeNameColumn.RadioButtonImage = null;
            this.mRuntimeNameColumn.RadioButtonImageCount = 6;
            this.mRuntimeNameColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mRuntimeNameColumn.SortOrder = System.Windows.Forms.SortOrder.None;
            this.mRuntimeNameColumn.TagEx = null;
            resources.ApplyResources(this.mRuntimeNameColumn, "mRuntimeNameColumn");
            this.mRuntimeNameColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Default;
            this.mRuntimeNameColumn.TextEx = "";
            this.mRuntimeNameColumn.TextWrap = false;
            this.mRuntimeNameColumn.ToolTip = null;
            this.mRuntimeNameColumn.TransparentColor = System.Drawing.Color.Empty;
            this.mRuntimeNameColumn.ValidateValue = false;
            this.mRuntimeNameColumn.WidthEx = 100;
            // 
            // StorageAdapterPathView
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.mPathList);
            resources.ApplyResources(this, "$this");
            this.Name = "StorageAdapterPathView";
            this.mContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
#pragma warning restore 618

        #endregion

        /// <summary>
        /// Triggered when showing the context menu.
        /// </summary>
        private void mPathList_ShowingContextMenu(object sender, EvteTo.CustomControls.ContextMenuEventArgs e)
        {
            // Without a selection no menu is shown at all.
            if (mPathList.SelectedItems.Count == 0)
            {
                return;
            }
            Vmomi.Host.PlugStoreTopology.Path path = (Vmomi.Host.PlugStoreTopology.Path)mPathList.GetItemTag(mPathList.SelectedItems[0]);
            String pathSate = null;
            // A path missing from the map leaves pathSate null, and both Enable and Disable are
            // then hidden.
            if (mHashPathState.ContainsKey(path))
            {
                pathSate = mHashPathState[path];
            }

            // Update menu entries
            if (pathSate == null)
            {
                mEnable.Visible = false;
                mDisable.Visible = false;
            }
            else if (CheckPathState(pathSate, Vmomi.Host.MultipathInfo.PathState.disabled))
            {
                mEnable.Visible = true;
                mDisable.Visible = false;
                mEnable.Enabled = mIsHostConnected;
            }
            else if (CheckPathState(pathSate, Vmomi.Host.MultipathInfo.PathState.standby) ||
                     CheckPathState(pathSate, Vmomi.Host.MultipathInfo.PathState.active))
            {
                mEnable.Visible = false;
                mDisable.Visible = true;
                mDisable.Enabled = mIsHostConnected;
            }
            else
            {
                mEnable.Visible = false;
                mDisable.Visible = false;
            }

            // MultiSelect is off in the designer, so after the check above the count here is 1.
            mCopyPath.Enabled = mPathList.SelectedItems.Count == 1;
            // The menu opens at the cursor, converted into this view's coordinates.
            mContextMenu.Show(this, PointToClient(Cursor.Position));
        }

        /// <summary>
        /// Gets the number of active paths.
        /// </summary>
        /// <returns>Number of active paths</returns>
        private int GetAvailablePathsCount(Vmomi.Host.PlugStoreTopology.Device device)
        {
            // Counts standby and active paths of the device among those in the map; paths not
            // listed here, such as masked ones or paths on other adapters, are not counted.
            int availablePaths = 0;
            if (device != null && device.Path != null)
            {
                foreach (Vmomi.Host.PlugStoreTopology.Path path in device.Path)
                {
                    String pathState = null;
                    if (mHashPathState.ContainsKey(path))
                    {
                        pathState = mHashPathState[path];
                    }
                    if (pathState != null)
                    {
                        if (CheckPathState(pathState, Vmomi.Host.MultipathInfo.PathState.standby) ||
                            CheckPathState(pathState, Vmomi.Host.MultipathInfo.PathState.active))
                        {
                            availablePaths++;
                        }
                    }
                }
            }
            return availablePaths;
        }

        /// <summary>
        /// Callback function to catch possible exceptions from the asynchronous "enable / disable path" call
        /// </summary>
        /// <param name="method">The method invocation</param>
        private void OnPathUpdated(MethodInvocation method)
        {
            // Runs when the asynchronous enable or disable call returns, and resets the cursor
            // whether or not it failed.
            if (method.Error != null)
            {
                Dialogs.ShowException(method.Error);
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Enables the selected path
        /// </summary>
        private void mEnable_Click(object sender, EventArgs e)
        {
            if (mPathList.SelectedItems.Count == 0)
            {
                return;
            }

            try
            {
                Vmomi.Host.PlugStoreTopology.Path path = (Vmomi.Host.PlugStoreTopology.Path)(mPathList.GetItemTag(mPathList.SelectedItems[0]));
                this.Cursor = Cursors.WaitCursor;
                // The call is asynchronous; the list only changes when the resulting
                // MultipathStateInfo update reaches OnUpdates.
                mStorageSystem.EnableMultipathPath(path.Name, new MethodInvocationReturnHandler(OnPathUpdated));
            }
            catch (Exception exc)
            {
                Dialogs.ShowException(exc);
            }
        }

        /// <summary>
        /// Disables the selected path
        /// </summary>
        private void mDisable_Click(object sender, EventArgs e)
        {
            if (mPathList.SelectedItems.Count == 0)
            {
                return;
            }

            try
            {
                Vmomi.Host.PlugStoreTopology.Path path = (Vmomi.Host.PlugStoreTopology.Path)(mPathList.GetItemTag(mPathList.SelectedItems[0]));

                // As with enabling, the row's new state only appears after the next
                // MultipathStateInfo update.
                mStorageSystem.DisableMultipathPath(path.Name, new MethodInvocationReturnHandler(OnPathUpdated));
            }
            catch (Exception exc)
            {
                Dialogs.ShowException(exc);
            }
        }

        /// <summary>
        /// Copies the path to the clipboard
        /// </summary>
        private void mCopyPath_Click(object sender, EventArgs e)
        {
            if (mPathList.SelectedItems.Count == 0)
            {
                return;
            }

            Vmomi.Host.PlugStoreTopology.Path path = (Vmomi.Host.PlugStoreTopology.Path)(mPathList.GetItemTag(mPathList.SelectedItems[0]));
            // Copies the path name, the same identifier the enable and disable calls pass to the
            // storage system.
            Clipboard.SetText(path.Name);
        }
    }
}
