/*
 * Shows a host's storage devices in a list view, one row per plug-store-topology device, and lets
 * the user rename, mount, unmount, copy the identifier of, or manage paths for the selected one. A
 * caller sets DeviceDataCache and IsHostConnected, then calls the public Reload with the managed
 * object, storage system, device info and an optional adapter. The private Reload passes either
 * every device or only the devices on that adapter's paths through AddDevice. AddDevice finds or
 * builds a DeviceData in the shared cache, and AddSubItems turns it into column text and styling.
 * The context menu and the edit hooks read the same cache and fields to decide what to offer, and
 * send renames, attaches and detaches to the storage system.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClient.HostConfig.DatastoresAndVolumes;
using VpxClientCommon;
using VpxClientCommon.Util;
using VMomi = VmomiSupport.MetaTypes.Vmomi;
using VmomiSupport;
using Vmomi.Host;

using QuabeVia;
using VpxClient.AllPathsDown;

namespace VpxClient.HostConfig.StorageDevices {
   public class StorageDeviceList : ListViewData {
      #region Constants
      /// <summary>
      /// DeviceStateMatches tests these values with Contains against DeviceData.OperationalState;
      /// it does not compare them for equality.
      /// </summary>
      private const string DEVICE_STATE_OK = "ok";
      private const string DEVICE_STATE_OFF = "off";
      private const string DEVICE_STATE_LOST = "lostCommunication";
      private const string DEVICE_STATE_ERROR = "error";
      private const string DEVICE_STATE_DEGRADED = "degraded";
      private const string DEVICE_STATE_QUIESCED = "quiesced";
      private const string DEVICE_STATE_UNKNOWN = "unknownState";
      #endregion Constants

      #region Fields
      /// <summary>
      /// The values double as sub-item indices in AddSubItems and as the TextList index read during
      /// rename validation, so reordering them changes which text each path reads.
      /// </summary>
      private enum ColumnIndex {
         Name = 0,
         Identifier,
         RuntimeName,
         OperationalState,
         LunNumber,
         Type,
         DriveType,
         Transport,
         Capacity,
         Owner,
         HardwareAcceleration,
      }

      /// <summary>
      /// Unset until the public Reload receives both a storage system and device info; DoRefresh
      /// reloads only in PlugStoreTopology.
      /// </summary>
      private enum ViewType {
         PlugStoreTopology,
         Unset
      }

      private ToolStripMenuItemEx mRename;
      private ToolStripMenuItemEx mManagePaths;
      private ToolStripMenuItemEx mMount;
      private ToolStripMenuItemEx mUnmount;
      private ToolStripMenuItemEx mCopyIdentifier;

      private StorageSystem mStorageSystem;
      private StorageDeviceInfo mStorageDeviceInfo;
      private DeviceDataCache mDeviceDataCache;
      private ManagedObject mManagedObject;
      private bool mIsHostConnected;
      /// <summary>
      /// When non-null, Reload lists only the devices reached through this adapter's paths instead
      /// of every device in the topology.
      /// </summary>
      private PlugStoreTopology.Adapter mPstAdapter;

      private ViewType mViewType;
      #endregion Fields

      #region Properties
      /// <summary>
      /// If no cache is set before loading, the private Reload creates an empty one.
      /// </summary>
      public DeviceDataCache DeviceDataCache {
         set {
            mDeviceDataCache = value;
         }
      }

      public bool IsHostConnected {
         set {
            mIsHostConnected = value;
         }
      }
      #endregion Properties

      #region Actions
      /// <summary>
      /// Opens the inline editor on the Name column of the first selected row; OnBeginEdit then
      /// applies CanRename, ValidateDisplayName cleans the text, and OnEndEdit sends it to the
      /// host.
      /// </summary>
      public void Rename() {
         if (SelectedItems.Count > 0) {
            CreateTextBox(SelectedItems[0],
                          (int) ColumnIndex.Name);
         }
      }

      /// <summary>
      /// Returns silently when nothing is loaded or nothing is selected; any exception from
      /// building or showing the dialog is reported to the user instead of propagating.
      /// </summary>
      public void ManagePaths() {
         try {
            if (mStorageDeviceInfo == null || mStorageSystem == null) {
               return;
            }

            PlugStoreTopology.Device device = GetSelectedDevice();
            if (device == null) {
               return;
            }

            using (FormMultipathing form = new FormMultipathing()) {
               form.SetData(mStorageSystem,
                            device.Lun.CanonicalName,
                            device.Lun.DisplayName);
               form.ShowDialog();
            }
         } catch (Exception ex) {
            Dialogs.ShowException(ex);
         }
      }
      #endregion Actions

      #region Constructor
      public StorageDeviceList()
         : base() {
         mViewType = ViewType.Unset;

         // Initialize context menu items
         mRename = new ToolStripMenuItemEx();
         // The Rename item takes its Id from the Name column index (0); the other items use the
         // literal ids 1 to 4.
         mRename.Id = (int) ColumnIndex.Name;
         mRename.Text = Resource.GetString("HostConfig.StorageDevices.Rename");
         mRename.Click += new EventHandler(mRename_Click);

         mManagePaths = new ToolStripMenuItemEx();
         mManagePaths.Id = 1;
         mManagePaths.Text = Resource.GetString("HostConfig.StorageDevices.ManagePaths");
         mManagePaths.Click += new EventHandler(mManagePaths_Click);

         mMount = new ToolStripMenuItemEx();
         mMount.Id = 2;
         mMount.Text = Resource.GetString("HostConfig.StorageDevices.Mount");
         mMount.Click += new EventHandler(OnMountDeviceClick);

         mUnmount = new ToolStripMenuItemEx();
         mUnmount.Id = 3;
         mUnmount.Text = Resource.GetString("HostConfig.StorageDevices.Unmount");
         mUnmount.Click += new EventHandler(OnUnmountDeviceClick);

         mCopyIdentifier = new ToolStripMenuItemEx();
         mCopyIdentifier.Id = 4;
         mCopyIdentifier.Text = Resource.GetString("HostConfig.StorageDevices.CopyIdentifier");
         mCopyIdentifier.Click += new EventHandler(mCopyIdentifier_Click);

         // Every label edit passes through ValidateDisplayName before OnEndEdit sees it.
         ValidateEditValue += new ListViewEditEventHandler(ValidateDisplayName);

         // Tells the base list which object type its rows represent.
         ListedTypes = new Type[] { typeof(PlugStoreTopology.Device) };
      }
      #endregion Constructor

      #region ListViewEx Overrides
      /// <summary>
      /// Saving and loading use the same preference key, so the column layout persists between
      /// sessions.
      /// </summary>
      public override void SaveHeaderProp() {
         base.SaveHeaderProp(VpxClient.Common.Util.Helper.VpxClientKey.Preferences,
                             "UI",
                             "StorageDeviceList");
      }

      public override void GetHeaderProp() {
         base.GetHeaderProp(VpxClient.Common.Util.Helper.VpxClientKey.Preferences,
                            "UI",
                            "StorageDeviceList");
      }

      /// <summary>
      /// obj is the DeviceData that AddDevice passes to AddItem, so the cast holds for every row
      /// this class adds.
      /// </summary>
      public override bool AddSubItems(ListViewItem item,
                                       object obj) {
         DeviceData data = (DeviceData) obj;

         SetItemProperties(item, data);

         // When the state contains "off", the name is passed through the UnmountedPostfix resource
         // format with data.Name as its argument; otherwise the plain name is shown.
         string deviceName = DeviceStateMatches(data,
                                                DEVICE_STATE_OFF)
                             ? String.Format(Resource.GetString("HostConfig.StorageDevices.UnmountedPostfix"),
                                             data.Name)
                             : data.Name;
         AddTextSubItem(item, "", (int) ColumnIndex.Name, deviceName);
         AddTextSubItem(item, "", (int) ColumnIndex.Identifier, data.Identifier);
         AddTextSubItem(item, "", (int) ColumnIndex.RuntimeName, data.RuntimeName);
         AddTextSubItem(item, "", (int) ColumnIndex.OperationalState, GetOperationalStateString(data));
         AddTextSubItem(item, "", (int) ColumnIndex.LunNumber, data.LunNumber);
         AddTextSubItem(item, "", (int) ColumnIndex.Type, data.Type);
         AddTextSubItem(item, "", (int) ColumnIndex.DriveType, data.DriveType);

         // Empty entries are skipped, so a transport list of "", "a", "b" becomes "a, b".
         StringArray transports = data.Transport;
         string transportString = "";
         foreach (string transport
            in transports) {
            if (transport.Length > 0) {
               if (transportString.Length > 0) {
                  transportString += ", ";
               }
               transportString += transport;
            }
         }
         AddTextSubItem(item, "", (int) ColumnIndex.Transport, transportString);

         AddTextSubItem(item, "", (int) ColumnIndex.Capacity, data.Capacity);
         AddTextSubItem(item, "", (int) ColumnIndex.Owner, data.Owner);

         string hardwareAcceleration = VpxClientCommon.Util.Helper.GetHardwareAccelerationStatus(data.Device.Lun);
         AddTextSubItem(item, "", (int) ColumnIndex.HardwareAcceleration, hardwareAcceleration);

         return true;
      }

      /// <summary>
      /// Rows whose state contains "ok" get the list's own colour and font with style 0; every
      /// other row, including one with a null state, becomes gray italic, and the same style is
      /// recorded on the row's ItemInfo tag.
      /// </summary>
      private void SetItemProperties(ListViewItem item,
                                     DeviceData data) {
         if (DeviceStateMatches(data,
                                DEVICE_STATE_OK)) {
            item.ForeColor = ForeColor;
            item.Font = Font;
            ((ItemInfo) item.Tag).Style = (ItemStyle) 0;
            return;
         }

         item.ForeColor = SystemColors.GrayText;
         item.Font = new Font(Font, FontStyle.Italic);
         ((ItemInfo) item.Tag).Style = ItemStyle.Italic | ItemStyle.Gray;
      }

      /// <summary>
      /// Only reloads after a public Reload has set both storage objects; before that, just the
      /// base refresh runs.
      /// </summary>
      public override void DoRefresh() {
         base.DoRefresh();
         if (mStorageSystem != null
             && mStorageDeviceInfo != null
             && mViewType == ViewType.PlugStoreTopology) {
            Reload();
         }
      }

      /// <summary>
      /// The item and pt arguments are not used; the menu opens at the current cursor position.
      /// </summary>
      public override void DoContextMenu(ListViewItem item,
                                         Point pt) {
         // We show the context menu only if one device is selected.
         if (SelectedItems.Count != 1) {
            return;
         }

         // Construct context menu items for current selection.
         ContextMenuStripEx rightClickMenu = ComputeContextMenu();

         // Show the context menu.
         rightClickMenu.Show(this,
                             PointToClient(Cursor.Position));
      }

      /// <summary>
      /// The same five item instances go into a new strip on every call, and their Enabled and
      /// Visible flags are recomputed from the current selection and host state; this method never
      /// changes Copy Identifier's flags.
      /// </summary>
      private ContextMenuStripEx ComputeContextMenu() {
         ContextMenuStripEx rightClickMenu = new ContextMenuStripEx();
         rightClickMenu.Items.AddRange(new ToolStripMenuItemEx[] {
                                          mRename
                                          ,mManagePaths
                                          ,mMount
                                          ,mUnmount
                                          ,mCopyIdentifier
                                       });

         // A disconnected host never counts as having the modify privilege, which turns off Manage
         // Paths, Mount and Unmount together.
         bool hasModifyPrivilege = (mIsHostConnected
                                    && VpxClient.HostConfig.DatastoresAndVolumes.Util.HasModifyPrivilege(mManagedObject));

         mRename.Enabled = mIsHostConnected
                           && CanRename(SelectedItems[0]);

         mManagePaths.Enabled = hasModifyPrivilege;
         bool canMount = CanMountSelectedDevice();
         bool canUnmount = CanUnmountSelectedDevice();
         // Mount and Unmount are hidden when unavailable, while Rename and Manage Paths are only
         // disabled.
         mMount.Visible = hasModifyPrivilege && canMount;
         mUnmount.Visible = hasModifyPrivilege && canUnmount;

         return rightClickMenu;
      }

      /// <summary>
      /// The privilege check comes first; after it, rename is refused only when the LUN reports
      /// capabilities with UpdateDisplayNameSupported false, so missing capabilities or a null
      /// device allow it.
      /// </summary>
      private bool CanRename(ListViewItem item) {
         Vmomi.Host.PlugStoreTopology.Device device = GetDevice(item);
         if (!VpxClient.HostConfig.DatastoresAndVolumes.Util.HasModifyPrivilege(mManagedObject)) {
            return false;
         }

         if (device != null
             && device.Lun.Capabilities_ != null
             && !device.Lun.Capabilities_.UpdateDisplayNameSupported) {
            return false;
         }

         return true;
      }

      /// <summary>
      /// The checks run in order: the LUN must be a ScsiDisk, the host must be VMFS-mount capable
      /// and hold the AttachScsiLun privilege, and only then does the selected device's state need
      /// to contain "off". mManagedObject is cast to HostSystem.
      /// </summary>
      private bool CanMountSelectedDevice() {
         bool can = true;
         Vmomi.Host.PlugStoreTopology.Device device = GetSelectedDevice();
         if (!(device.Lun is Vmomi.Host.ScsiDisk)) {
            can = false;
         } else if (!VpxClient.Common.Util.Helper.IsVmfsDatastoreMountCapable((Vmomi.HostSystem) mManagedObject)) {
            can = false;
         } else if (!VpxClient.Common.Util.Helper.HostHasStoragePrivilege((Vmomi.HostSystem) mManagedObject, VMomi.Host.StorageSystem.AttachScsiLun)) {
            can = false;
         } else {
            can = DeviceStateMatches(DEVICE_STATE_OFF);
         }

         return can;
      }

      /// <summary>
      /// Mirrors CanMountSelectedDevice, but needs the DetachScsiLun privilege and a state
      /// containing "ok".
      /// </summary>
      private bool CanUnmountSelectedDevice() {
         bool can = true;
         Vmomi.Host.PlugStoreTopology.Device device = GetSelectedDevice();
         if (!(device.Lun is Vmomi.Host.ScsiDisk)) {
            can = false;
         } else if (!VpxClient.Common.Util.Helper.IsVmfsDatastoreMountCapable((Vmomi.HostSystem) mManagedObject)) {
            can = false;
         } else if (!VpxClient.Common.Util.Helper.HostHasStoragePrivilege((Vmomi.HostSystem) mManagedObject, VMomi.Host.StorageSystem.DetachScsiLun)) {
            can = false;
         } else {
            can = DeviceStateMatches(DEVICE_STATE_OK);
         }

         return can;
      }

      /// <summary>
      /// The first match wins in the order ok, off, lost, error; the degraded, quiesced and unknown
      /// states and a null state all produce an empty string.
      /// </summary>
      private string GetOperationalStateString(DeviceData data) {
         if (DeviceStateMatches(data,
                                DEVICE_STATE_OK)) {
            return Resource.GetString("HostConfig.StorageDevices.DeviceState.OK");
         }
         if (DeviceStateMatches(data,
                                DEVICE_STATE_OFF)) {
            return Resource.GetString("HostConfig.StorageDevices.DeviceState.Off");
         }
         if (DeviceStateMatches(data,
                                DEVICE_STATE_LOST)) {
            return Resource.GetString("HostConfig.StorageDevices.DeviceState.Lost");
         }
         if (DeviceStateMatches(data,
                                DEVICE_STATE_ERROR)) {
            return Resource.GetString("HostConfig.StorageDevices.DeviceState.Error");
         }

         return String.Empty;
      }

      /// <summary>
      /// True only when OperationalState contains every given state; a null state gives false, and
      /// with no states passed, any non-null state gives true.
      /// </summary>
      private bool DeviceStateMatches(DeviceData data,
                                      params string[] states) {
         if (data.OperationalState == null) {
            return false;
         }
         foreach (string
            state in states) {
            if (!data.OperationalState.Contains(state)) {
               return false;
            }
         }
         return true;
      }

      /// <summary>
      /// Looks up the selected row's DeviceData in the cache, so mDeviceDataCache must already be
      /// set; no selection or no cached entry gives false.
      /// </summary>
      private bool DeviceStateMatches(params string[] states) {
         PlugStoreTopology.Device device = GetSelectedDevice();
         if (device == null) {
            return false;
         }
         DeviceData data = mDeviceDataCache.GetDeviceData(device);
         if (data == null) {
            return false;
         }

         return DeviceStateMatches(data,
                                   states);
      }

      /// <summary>
      /// Uses the same rule as the Rename menu item to decide whether inline editing may start.
      /// </summary>
      public override bool OnBeginEdit(ListViewItem item,
                                       ListViewItem.ListViewSubItem subItem,
                                       Object tag) {
         return (CanRename(item));
      }

      /// <summary>
      /// The new name is sent by the LUN's Uuid. On failure the message is shown and EscapeEdit is
      /// set, so the edited text is dropped and the row keeps its old label.
      /// </summary>
      public override bool OnEndEdit(ListViewItem item,
                                     string text,
                                     Object tag) {
         try {
            Vmomi.Host.PlugStoreTopology.Device device = GetDevice(item);
            if (device == null) {
               EscapeEdit = true;
               return false;
            }

            mStorageSystem.UpdateScsiLunDisplayName(device.Lun.Uuid,
                                                    text);
         } catch (Exception ex) {
            DoDisplayMessage(ex.Message);
            EscapeEdit = true;
            return false;
         }
         return true;
      }
      #endregion ListViewEx Overrides

      #region Public Datastore Load/Reloads
      /// <summary>
      /// Clears every row before storing the new objects. The adapter and view type are updated
      /// only when both storage objects are present; otherwise the view becomes Unset and
      /// mPstAdapter keeps its earlier value. After loading, the first row is selected.
      /// </summary>
      public void Reload(ManagedObject managedObject,
                         StorageSystem storageSystem,
                         StorageDeviceInfo storageDeviceInfo,
                         PlugStoreTopology.Adapter pstAdapter) {
         RemoveItems(true);

         mManagedObject = managedObject;
         mStorageSystem = storageSystem;
         mStorageDeviceInfo = storageDeviceInfo;

         if (mStorageSystem != null
             && mStorageDeviceInfo != null) {
            mPstAdapter = pstAdapter;
            mViewType = ViewType.PlugStoreTopology;
            Reload();
            if (Items.Count > 0) {
               ItemInfo itemInfo = Items[0].Tag as ItemInfo;
               SelectItem(itemInfo.Tag);
            }
         } else {
            mViewType = ViewType.Unset;
         }
      }

      private void Reload() {
         // With no topology, the list stays empty even though the view type is PlugStoreTopology.
         if (mStorageDeviceInfo.PlugStoreTopology == null) {
            return;
         }

         if (mDeviceDataCache == null) {
            mDeviceDataCache = new DeviceDataCache();
         }

         // Loading, BeginUpdate and EndUpdate wrap all the adds, so the list repaints once rather
         // than once per device.
         Loading = true;
         BeginUpdate();

         // Add all devices, or add the devices in PathDevicesOnly mode.
         if (mPstAdapter == null) {
            foreach (PlugStoreTopology.Device device in mStorageDeviceInfo.PlugStoreTopology.Device_) {
               AddDevice(device);
            }
         } else {
            // Several paths can lead to the same device; AddDevice's dictionary check keeps that
            // device to a single row.
            foreach (PlugStoreTopology.Path path in mPstAdapter.Path) {
               AddDevice(path.Device);
            }
         }

         EndUpdate();
         Loading = false;
      }

      private void AddDevice(PlugStoreTopology.Device device) {
         if (device == null) {
            return;
         }

         // On a cache miss, a DeviceData is built from the device info and registered under
         // device.Key, so later reloads reuse the same object and the dictionary check in
         // AddDevice can find it.
         DeviceData data = mDeviceDataCache.GetDeviceData(device) ;
         if (data == null) {
            data = mDeviceDataCache.AddDeviceData(mStorageDeviceInfo,
                                                  device);
            mDeviceDataCache.DeviceDataMap.Add(device.Key,
                                               data);
         }

         // In accordance with the way the ListViewEx works, you MUST either add or match each object exactly once.
         if (!m_dictionary.Contains(data)) {
            AddItem(data,
                    data);
         }
      }
      #endregion Public Datastore Load/Reloads

      #region Helper functions
      /// <summary>
      /// Each row's tag is the DeviceData added in AddDevice, and its Device is returned.
      /// </summary>
      public PlugStoreTopology.Device GetDevice(ListViewItem item) {
         return (((DeviceData)GetItemTag(item)).Device);
      }

      /// <summary>
      /// With several rows selected, only the first is used; no selection returns null.
      /// </summary>
      public PlugStoreTopology.Device GetSelectedDevice() {
         if (SelectedItems.Count == 0) {
            return null;
         }
         return GetDevice(SelectedItems[0]);
      }
      #endregion Helper functions

      #region Event Handlers

      /// <summary>
      /// A blank label shows a message and cancels the edit. A label that equals the current Name
      /// column text cancels silently, so no host call is made. Otherwise the trimmed text replaces
      /// the label.
      /// </summary>
      private void ValidateDisplayName(Object sender,
                                       LabelEditEventArgsEx e) {
         String trimmedStr = e.Label.Trim();
         if (trimmedStr == "") {
            DoDisplayMessage(Resource.GetString("vpxClient.NameMustBeSpecified"));
            e.CancelEdit = true;
            return;
         }

         TextObject text = e.SubItem.Tag as TextObject;
         string oldName = text.TextList[(int) ColumnIndex.Name];

         if (oldName.Equals(trimmedStr)) {
            e.CancelEdit = true;
            return;
         }

         e.Label = trimmedStr;
      }

      private void mRename_Click(object sender,
                                 EventArgs e) {
         Rename();
      }

      private void mManagePaths_Click(object sender,
                                      EventArgs e) {
         ManagePaths();
      }

      /// <summary>
      /// Attaches without a confirmation step; the call is asynchronous, and any error goes to
      /// AsyncError.Handler.
      /// </summary>
      private void OnMountDeviceClick(object sender,
                                      EventArgs args) {
         Vmomi.Host.PlugStoreTopology.Device device = GetSelectedDevice();

         VpxDebug.Assert(device != null,
                         "Selected device is missing!");

         if (device == null) {
            return;
         }

         mStorageSystem.AttachScsiLun(device.Lun.Uuid,
                                      new MethodInvocationReturnHandler(AsyncError.Handler));
      }

      /// <summary>
      /// The confirmation form gets the device and a set holding just this host; the detach is sent
      /// only when the user answers OK.
      /// </summary>
      private void OnUnmountDeviceClick(object sender,
                                        EventArgs args) {
         Vmomi.Host.PlugStoreTopology.Device device = GetSelectedDevice();

         VpxDebug.Assert(device != null,
                         "Selected device is missing!");

         if (device == null) {
            return;
         }

         QuabeVia.Utils.Set<Vmomi.HostSystem> hosts = new QuabeVia.Utils.Set<Vmomi.HostSystem>();

         hosts.Add(( Vmomi.HostSystem ) mManagedObject);

         using (FormConfirmUnmount form = new FormConfirmUnmount(device,
                                                                 hosts)) {
            DialogResult res = form.ShowDialog();

            if (res == DialogResult.OK) {
               mStorageSystem.DetachScsiLun(device.Lun.Uuid,
                                            new MethodInvocationReturnHandler(AsyncError.Handler));
            }
         }
      }

      /// <summary>
      /// Copies the LUN's canonical name, the same value ManagePaths passes to the multipathing
      /// form.
      /// </summary>
      private void mCopyIdentifier_Click(object sender,
                                         EventArgs e) {
         Vmomi.Host.PlugStoreTopology.Device device = GetSelectedDevice();
         if (device != null) {
            Clipboard.SetText(device.Lun.CanonicalName);
         }
      }
      #endregion Event Handlers
   }
}
