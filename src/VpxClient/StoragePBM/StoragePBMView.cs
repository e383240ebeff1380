/*
 * Shows storage profiles as children of one root folder item in a tree-like list, with a
 * properties panel for the selected entry and a toolbar. Setting VimContext to a different service
 * calls LoadView, which disables the view and hands two callbacks to StoragePbmServicesFactory.
 * The profile manager callback marks the service connected, subscribes to view and update
 * privilege changes on the root folder, and loads the profiles. Per-service state lives in
 * mPerVcConnectionInfo. LoadStorageProfiles clears the tree, remembers the selection and accepts
 * results only from its latest request. Privilege revocation or connection loss disables the view
 * and its nested views, and Dispose removes the privilege handlers.
 */
namespace VpxClient.StoragePBM {
    using VpxClientCommon;
    using System.Runtime.Remoting.Lifetime;

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Text;
    using System.Drawing;
    using System.Windows.Forms;

    using VpxClient.Common;
    using VpxClient.Common.Localization;
    using VpxClient.Common.Util;

    using EvteTo.CustomControls;
    using EvteTo.Vim.Ui.Framework;

    using QuabeVia.Utils;
    using VmomiSupport;

    using Sps.Profile;
    using Sps.Datastore;
    using QuabeVia;

    /// <summary>
    /// The static instance is set to the most recently constructed view and cleared in Dispose, so
    /// Instance can be null.
    /// </summary>
    public class StoragePBMView : VpxClientCommon.ViewData {

        /// <summary>
        /// The root item of the list; its tag is the item itself (set in
        /// AddStorageProfileFolderItem), which is how the comparer recognises it and sorts it
        /// first.
        /// </summary>
        private ListViewItem mStorageProfilesFolderItem;
        /// <summary>
        /// Profile that was selected before a reload cleared the tree; AddStorageProfileItem
        /// reselects the matching new item and then sets this back to null.
        /// </summary>
        private StorageProfile mCurrentlySelectedProfile;
        private bool mLoadingProfiles = false;
        private Service mLoadingProfilesService;
        /// <summary>
        /// A new object is created for each LoadStorageProfiles call; a retrieval callback fills
        /// the tree only if its own object is still the one stored here.
        /// </summary>
        private object mLoadingProfilesRequest;
        /// <summary>
        /// Updated by OnViewShown and OnViewHidden; connection error dialogs are shown only while
        /// this is true.
        /// </summary>
        private bool mViewVisible = false;
        private static StoragePBMView _spbmViewInstance;

        #region Enums

        /// <summary>
        /// The values are image indices and must follow the order of the AddColumnImage calls in
        /// Init: open folder 0, closed folder 1, profile 2.
        /// </summary>
        private enum TreeViewImages {
            FolderOpened,
            FolderClosed,
            StorageProfile
        }

        #endregion

        #region Internal Classes

        /// <summary>
        /// Per-service flags: Connected gates privilege events and the context menu,
        /// ConnectionErrorShown keeps the error dialog to one per service, and
        /// SubscribedForPermissionChanges prevents registering the privilege handlers twice.
        /// </summary>
        private class ConnectionInfo {
            public bool Connected = false;
            public bool ConnectionErrorShown = false;
            public bool SubscribedForPermissionChanges = false;
        }

        /// <summary>
        /// Puts the root folder item first and orders every other item by its text, for example
        /// folder vs "Gold" gives -1 and "Bronze" vs "Gold" gives a negative value from
        /// String.Compare.
        /// </summary>
        internal class StorageProfileListViewComparer : System.Collections.IComparer {
            public int Compare(object a, object b) {
                ListViewItem item = a as ListViewItem;
                object itemTag = GetItemTag(item);

                // Any item whose inner tag is a ListViewItem is the folder, so it sorts before b.
                if ((itemTag != null) && (itemTag is ListViewItem)) {
                    return -1;
                }

                ListViewItem item2 = b as ListViewItem;
                object itemTag2 = GetItemTag(item2);

                // b is the folder, so a sorts after it.
                if ((itemTag2 != null) && (itemTag2 is ListViewItem)) {
                    return 1;
                }

                // profile item
                return String.Compare(item.Text, item2.Text);
            }

            /// <summary>
            /// Reads the ItemInfo wrapper on the item's Tag and returns its inner Tag, or null when
            /// the Tag is not an ItemInfo or holds nothing.
            /// </summary>
            private object GetItemTag(ListViewItem listViewItem) {
                ItemInfo itemInfo = listViewItem.Tag as ItemInfo;

                if (itemInfo != null && itemInfo.Tag != null) {
                    return itemInfo.Tag;
                }

                return null;
            }
        }

        #endregion


        // Static Properties
        public static StoragePBMView Instance {
            get {
                return _spbmViewInstance;
            }
        }

        // Members
        private Map<Service, ConnectionInfo> mPerVcConnectionInfo = new Map<Service, ConnectionInfo>();

        // Constructors
        public StoragePBMView() {
            // The instance is published before InitializeComponent runs.
            _spbmViewInstance = this;

            // Init and AddStorageProfileFolderItem use controls that InitializeComponent creates,
            // so they must run after it.
            InitializeComponent();

            // Custom initializations
            Init();
            AddStorageProfileFolderItem();
        }

        // Properties
        public override VimContext VimContext {
            get {
                return base.VimContext;
            }
            set {
                // Assigning a context for the service already shown returns early, so the view is
                // not disabled and reloaded again for the same service.
                if ((value != null) && (value.Service != null) &&
                        (VimContext != null) && ((value.Service).Equals(VimContext.Service))) {
                    return;
                }

                base.VimContext = value;

                // A null context is stored but triggers no load, leaving the current tree as it
                // is.
                if (value == null)
                    return;

                // Custom code
                LoadView();
            }
        }

        /// <summary>
        /// Clears the tree and toolbar first, then makes sure a ConnectionInfo exists, because the
        /// factory callbacks index mPerVcConnectionInfo directly without checking the key.
        /// </summary>
        private void LoadView() {
            // disable/hide the view until the SPBM service connection is back up
            DisableView();

            // create connection info for the current service
            if (!mPerVcConnectionInfo.ContainsKey(VimContext.Service)) {
                mPerVcConnectionInfo.Add(VimContext.Service, new ConnectionInfo());
            }

            // retrieve the Storage Capability Service instance
            StoragePbmServicesFactory.GetStorageCapabilityServiceInstance(VimContext.Service,
                    new OnStoragePbmServiceCreated<StorageCapabilityService>(OnStorageCapabilityServiceCreated));
            // The profile manager callback is the one that loads profiles; the capability service
            // callback only affects the Manage Capabilities button.
            StoragePbmServicesFactory.GetStorageProfileManagerInstance(VimContext.Service,
                    new OnStoragePbmServiceCreated<ProfileManager>(OnStorageStorageProfileManagerCreated));
        }

        /// <summary>
        /// Handles service connection loss
        /// </summary>
        public void HandleServiceConnectionLoss(Service service) {
            // Services that never went through LoadView are ignored.
            if (service == null || !mPerVcConnectionInfo.ContainsKey(service))
                return;

            // The service is marked disconnected even when it is not the one displayed, so its
            // later privilege events are ignored by OnPriviligeChangeHandler.
            mPerVcConnectionInfo[service].Connected = false;

            // Only a loss on the displayed service changes the UI.
            if (!service.Equals(VIService))
                return;

            // disable view
            DisableView();

            // disable nested views
            ResetNestedViews();

            // show connection error, if view is visible and not already displayed
            if (mViewVisible && !mPerVcConnectionInfo[service].ConnectionErrorShown) {
                // show "connection" after outstanding call have returned
                mPerVcConnectionInfo[service].ConnectionErrorShown = true;
                // The flag is set before queuing, and BeginInvoke posts the dialog to the UI
                // message loop, so it appears after the current call returns.
                MethodInvoker methodInvoker = delegate() {
                    VpxClientCommon.Util.Dialogs.ShowError(StoragePbmUtil.GetSpbmConnectionErrorMessage(service));
                };
                BeginInvoke(methodInvoker);
            }
        }

        /// <summary>
        /// Non-null manager: enable Add per update privilege, mark connected, subscribe and load.
        /// Null manager: clear selection-dependent state, then either wait for a view privilege
        /// grant or report a connection error once.
        /// </summary>
        private void OnStorageStorageProfileManagerCreated(ProfileManager profileManager) {
            if (profileManager != null) {
                // enable Add toolbar button
                mToolbar.EnableButton("add", StoragePbmUtil.HasUpdatePrivilege(VIService));
                mPerVcConnectionInfo[VIService].Connected = true;

                // load the view, if the service instance is created
                // subscribe for permission updates, if the user has privileges on VC
                SubscribeForPermissionChangeUpdates(VIService);

                // fill the data in the view
                LoadStorageProfiles();
            } else {
                // reset selection, if needed
                mTreeObjectsList_SelectedIndexChanged(null, null);
                // and disable buttons which needs selection
                EnableToolbarButtons(false);

                // if user has no View privileges we won't disable the view as required
                // BUT subscribe for changes on the permissions, so we can enable it if we get the privileges
                if (!StoragePbmUtil.HasViewPrivilege(VIService)) {
                    // Marked connected on purpose, because OnPriviligeChangeHandler ignores
                    // disconnected services and a later view grant must still reach it and load
                    // the profiles.
                    mPerVcConnectionInfo[VIService].Connected = true;

                    SubscribeForPermissionChangeUpdates(VIService);
                    return;
                }

                // Without this the context menu and privilege events would still act on a service
                // whose manager could not be created.
                mPerVcConnectionInfo[VIService].Connected = false;

                // show connection error, if view is visible and not already displayed
                if (mViewVisible && !mPerVcConnectionInfo[VIService].ConnectionErrorShown) {
                    // show "connection" after outstanding call have returned
                    MethodInvoker methodInvoker = delegate() {
                        VpxClientCommon.Util.Dialogs.ShowError(StoragePbmUtil.GetSpbmConnectionErrorMessage(VIService));
                    };
                    // The flag is set after BeginInvoke here, which is still before the dialog
                    // runs because the delegate only executes later on the message loop.
                    BeginInvoke(methodInvoker);
                    mPerVcConnectionInfo[VIService].ConnectionErrorShown = true;
                }
            }
        }

        // Whenever a user adds/removes himself to/from the vCenter_Root_Folder group and we have
        // a connection to VC, we set this handler on the VCenter folder
        private void SubscribeForPermissionChangeUpdates(Service vcService) {
            // Subscribing once per service; the flag is checked first so repeated manager
            // callbacks do not add duplicate handlers.
            if (mPerVcConnectionInfo[vcService].SubscribedForPermissionChanges)
                return;

            // Both the view and the update privilege are watched on the inventory root folder with
            // the same handler, which tells them apart by args.Id.
            vcService.PermissionsManager.AddHandler(vcService.Inventory.RootFolder, PrivilegeId.From(StoragePbmUtil.PRIV_ID_VIEW),
                                                    OnPriviligeChangeHandler);
            vcService.PermissionsManager.AddHandler(vcService.Inventory.RootFolder, PrivilegeId.From(StoragePbmUtil.PRIV_ID_UPDATE),
                                                    OnPriviligeChangeHandler);
            mPerVcConnectionInfo[vcService].SubscribedForPermissionChanges = true;
        }

        /// <summary>
        /// Events with no entity, for another service, or for a service not marked connected are
        /// dropped.
        /// </summary>
        private void OnPriviligeChangeHandler(PrivilegeUpdateArgs args) {
            if ((args.Entity == null) || (args.Entity.Service == null) ||
                    !args.Entity.Service.Equals(VIService) ||
                    !mPerVcConnectionInfo[args.Entity.Service].Connected)
                return;

            // A view grant passes the context to the toolbar and folder panel and reloads the
            // tree; a revocation clears the tree and resets nested views.
            if (args.Id.Equals(PrivilegeId.From(StoragePbmUtil.PRIV_ID_VIEW))) {
                // get notification for view priv changes
                // enable/disable the view (and nested views) when granted/revoked privilege
                if (args.Granted) {
                    mToolbar.VimContext = VimContext;
                    mStorageProfilesFolderPropView.VimContext = VimContext;
                    LoadStorageProfiles();
                } else {
                    DisableView();
                    ResetNestedViews();
                }
            } else if (args.Id.Equals(PrivilegeId.From(StoragePbmUtil.PRIV_ID_UPDATE))) {
                // get notification for update priv changes: enable/disable the main toolbar
                // and the tree's options
                mToolbar.VimContext = VimContext;
                // Re-running the selection handler refreshes the property panel and toolbar for
                // the new update privilege.
                mTreeObjectsList_SelectedIndexChanged(null, null);
            }
        }

        /// <summary>
        /// Removes the handlers for every service flagged as subscribed; a failure is logged and
        /// the loop continues with the next service.
        /// </summary>
        private void UnsubscribeForPermissionChangeUpdates() {
            foreach (Service vcService in mPerVcConnectionInfo.Keys) {
                if (mPerVcConnectionInfo[vcService].SubscribedForPermissionChanges) {
                    try {
                        vcService.PermissionsManager.RemoveHandler(vcService.Inventory.RootFolder, PrivilegeId.From(StoragePbmUtil.PRIV_ID_VIEW),
                                                                   OnPriviligeChangeHandler);
                        vcService.PermissionsManager.RemoveHandler(vcService.Inventory.RootFolder, PrivilegeId.From(StoragePbmUtil.PRIV_ID_UPDATE),
                                                                   OnPriviligeChangeHandler);
                    } catch (Exception e) {
                        Log.Trace("[SPBM] StoragePBMView: Error on remove handler on the permissions manager", e);
                    }
                }
            }
        }

        /// <summary>
        /// Forwards a connection loss for VIService to both direct and indirectly nested views that
        /// implement IStorageProfileChangedCapable.
        /// </summary>
        private void ResetNestedViews() {
            foreach (ViewEx view in Views) {
                if (view is IStorageProfileChangedCapable) {
                    ((IStorageProfileChangedCapable) view).HandleServiceConnectionLoss(VIService);
                }
            }

            foreach (ViewData view in IndirectlyNestedViews) {
                if (view is IStorageProfileChangedCapable) {
                    ((IStorageProfileChangedCapable) view).HandleServiceConnectionLoss(VIService);
                }
            }
        }

        /// <summary>
        /// Sets the four named toolbar buttons at once; the names must match those defined by
        /// StoragePBMToolbar.
        /// </summary>
        private void EnableToolbarButtons(bool enable) {
            mToolbar.EnableButton("add", enable);
            mToolbar.EnableButton("edit", enable);
            mToolbar.EnableButton("remove", enable);
            mToolbar.EnableButton("manage_capabilities", enable);
        }

        /// <summary>
        /// A null service leaves Manage Capabilities as DisableView left it, which is disabled.
        /// </summary>
        private void OnStorageCapabilityServiceCreated(StorageCapabilityService storageCapabilityService) {
            // enable Manage Capabilities toolbar button, if manage capabilities service instance is created
            if (storageCapabilityService != null) {
                mToolbar.EnableButton("manage_capabilities", StoragePbmUtil.HasViewPrivilege(VIService));
            }
        }

        // Init
        private void Init() {
            // Storage Profiles tree view initialization
            mPMBItemsColumn.AddColumnImage(Resource.GetImage("icons/folder-open"));
            // The open folder image added above becomes index 0, this closed folder 1, and the
            // profile image 2, matching TreeViewImages.
            mPMBItemsColumn.AddColumnImage(Resource.GetImage("icons/folder"));
            mPMBItemsColumn.AddColumnImage(Resource.GetImage("icons/StoragePBM/storage_profile"));

            // Enable sorting on the first column
            mStorageProfilesTreeList.EnableSorting(0);
            // The custom comparer keeps the root folder at the top whatever the profile names are.
            mStorageProfilesTreeList.ListViewItemSorter = new StorageProfileListViewComparer();

            // Add the nested views to the views collection
            this.Views.Add(mStorageProfilePropView);
            // Registering the panels in Views lets ResetNestedViews reach them on connection loss
            // or privilege revocation.
            this.Views.Add(mStorageProfilesFolderPropView);

            // The list is notified when the context menu closes.
            mStorageProfilesListContextMenu.Closed += mStorageProfilesTreeList.OnContexMenuClosed;
        }

        /// <summary>
        /// Re-arranges the toolbar buttons after the toolbar's visibility changes; does nothing
        /// when there is no toolbar.
        /// </summary>
        private void DoResetDockPadding() {
            // first adjust vertical/horizontal auto-arrangement, so that the rest of the
            // toolbar's buttons and related logic (horizontal extension button) are consistent
            if (mToolbar != null) {
                DoAutoArrangeButtons();
            }
        }

        /// <summary>
        /// Reports the toolbar's own visibility, falling back to the base implementation when no
        /// toolbar exists.
        /// </summary>
        public override bool ToolbarVisible() {
            return mToolbar != null ?
                        mToolbar.Visible :
                        base.ToolbarVisible();
        }

        /// <summary>
        /// Toggles visibility rather than only showing it, then re-arranges the buttons.
        /// </summary>
        public override void ShowToolbar() {
            if (mToolbar != null) {
                mToolbar.Visible = !mToolbar.Visible;
                DoResetDockPadding();
            }
        }

        /// <summary>
        /// Also called with null arguments to re-apply the current selection. It acts only when
        /// exactly one item is selected and a context exists.
        /// </summary>
        private void mTreeObjectsList_SelectedIndexChanged(object sender, EventArgs e) {
            // maintain the newly selected object
            if (mStorageProfilesTreeList.SelectedItems.Count == 1 && VimContext != null) {
                ListViewItem listViewItem = mStorageProfilesTreeList.SelectedItems[0];

                StorageProfile storageProfile = GetStorageProfileForItem(listViewItem);
                if (storageProfile != null) {
                    // A profile item adds its profile to the existing dynamic property set, if the
                    // context data is one, before the profile panel gets the context.
                    DynamicPropertySetImpl propertySet = VimContext.Data as DynamicPropertySetImpl;
                    if (propertySet != null) {
                        propertySet.AddProperty(storageProfile);
                    }

                    mStorageProfilePropView.VimContext = VimContext;
                    mStorageProfilePropView.Visible = true;
                    mStorageProfilesFolderPropView.Visible = false;
                } else {
                    DynamicPropertySetImpl dynamicPropertySet = new DynamicPropertySetImpl();
                    // The folder item or any item without a profile tag replaces the data with a
                    // fresh empty set, so no profile stays attached.
                    VimContext.Data = dynamicPropertySet;

                    // storage profiles folder
                    mStorageProfilesFolderPropView.Visible = true;
                    mStorageProfilePropView.Visible = false;
                }

                // The toolbar receives the context in both cases so its buttons follow the
                // selection.
                mToolbar.VimContext = VimContext;
            }
        }

        /// <summary>
        /// Every entry is hidden first; when the service is not connected or view privilege is
        /// missing, the method returns before Show, so no menu appears.
        /// </summary>
        private void mStorageProfilesTreeList_ShowingContextMenu(object sender, ContextMenuEventArgs e) {
            // always hidden, clicked menu items show them respectively
            mCreateProfileToolStripMenuItem.Visible = false;
            mEditProfileToolStripMenuItem.Visible = false;
            mDeleteProfileToolStripMenuItem.Visible = false;
            mRefreshToolStripMenuItem.Visible = false;

            // return if not connected
            if (!(mPerVcConnectionInfo.ContainsKey(VIService) && mPerVcConnectionInfo[VIService].Connected))
                return;

            // return if view is not enabled
            if (!StoragePbmUtil.HasViewPrivilege(VIService))
                return;

            // enable context menu options regardless of the user update privilege
            bool hasUpdatePriv = StoragePbmUtil.HasUpdatePrivilege(VIService);
            // Visibility depends on what was clicked and enablement on update privilege, so users
            // without it see the entries greyed out.
            mCreateProfileToolStripMenuItem.Enabled = hasUpdatePriv;
            mEditProfileToolStripMenuItem.Enabled = hasUpdatePriv;
            mDeleteProfileToolStripMenuItem.Enabled = hasUpdatePriv;

            // set context menu item to the selected item, if there's one
            if (e.Item != null) {
                ListViewItem listViewItem = e.Item;

                // A profile item offers Edit and Delete; the root folder, like empty space, offers
                // Create and Refresh.
                if (listViewItem != mStorageProfilesFolderItem) {
                    mEditProfileToolStripMenuItem.Visible = true;
                    mDeleteProfileToolStripMenuItem.Visible = true;
                } else {
                    mCreateProfileToolStripMenuItem.Visible = true;
                    mRefreshToolStripMenuItem.Visible = true;
                }

                // The location is in screen coordinates and is converted to list coordinates, for
                // an item click as for a click on empty space.
                mStorageProfilesListContextMenu.Show(mStorageProfilesTreeList, Helper.PointToClient(mStorageProfilesTreeList, e.Location));
            } else {
                mCreateProfileToolStripMenuItem.Visible = true;
                mRefreshToolStripMenuItem.Visible = true;
                mStorageProfilesListContextMenu.Show(mStorageProfilesTreeList, Helper.PointToClient(mStorageProfilesTreeList, e.Location));
            }
        }

        private void mRefreshToolStripMenuItem_Click(object sender, EventArgs e) {
            LoadStorageProfiles();
        }

        /// <summary>
        /// The reload is passed as a callback so the tree picks up the new profile.
        /// </summary>
        private void mCreateProfileToolStripMenuItem_Click(object sender, EventArgs e) {
            StoragePbmUtil.CreateStorageProfile(VimContext,
                                                delegate() { LoadStorageProfiles(); });
        }

        private void mEditProfileToolStripMenuItem_Click(object sender, EventArgs e) {
            // Uses the item that was right-clicked rather than the selection, since the designer
            // sets ChangeSelectionOnRightClick to false.
            ListViewItem selectedItem = mStorageProfilesTreeList.ContextMenuItem;
            if (selectedItem != null) {
                StorageProfile editedProfile = GetStorageProfileForItem(selectedItem);
                if (editedProfile != null) {
                    // The root folder yields no profile, so nothing is edited for it.
                    StoragePbmUtil.EditStorageProfile(VimContext, editedProfile, LoadStorageProfiles);
                }
            }
        }

        private void mDeleteProfileToolStripMenuItem_Click(object sender, EventArgs e) {
            // Same as Edit: the right-clicked item, ignored when it is the folder.
            ListViewItem selectedItem = mStorageProfilesTreeList.ContextMenuItem;
            if (selectedItem != null) {
                StorageProfile deletedProfile = GetStorageProfileForItem(selectedItem);
                if (deletedProfile != null) {
                    StoragePbmUtil.DeleteStorageProfile(deletedProfile, LoadStorageProfiles);
                }
            }
        }

        #region Storage Profiles List View Manipulators

        // Adds the "Storage Profiles" tree root item to the profiles tree view.
        private void AddStorageProfileFolderItem() {
            // Only creates the root when none exists; ResetStorageProfilesTree sets the field to
            // null first so a fresh one is made.
            if (mStorageProfilesFolderItem == null) {
                // create the root item
                mStorageProfilesFolderItem = mStorageProfilesTreeList.AddItem(Resource.GetString("StoragePBM.StorageProfileFolderText"), (int) TreeViewImages.FolderClosed);
                // The item becomes its own tag, the marker the comparer and the name and profile
                // lookups use to treat it as the folder.
                mStorageProfilesTreeList.SetItemTag(mStorageProfilesFolderItem, mStorageProfilesFolderItem);

                // add it to the list
                mStorageProfilesTreeList.Items.Add(mStorageProfilesFolderItem);
                // The root starts selected, so the folder panel shows until a profile is
                // reselected.
                mStorageProfilesFolderItem.Selected = true;
                mStorageProfilesTreeList.EnsureVisible(mStorageProfilesFolderItem.Index);
            }

            // The icon shows open only when a child exists: with just the root the count is 1 and
            // it stays closed.
            ChangeStorageProfilesFolderIconState(mStorageProfilesTreeList.Items.Count > 1);

            // force the Tree List View to redraw
            mStorageProfilesTreeList.Update();
        }

        /// <summary>
        /// Collapsing and expanding only change the root's folder icon.
        /// </summary>
        private void mStorageProfilesTreeList_BeforeCollapse(object sender, TLViewCancelEventArgs e) {
            if (e.Item == mStorageProfilesFolderItem) {
                ChangeStorageProfilesFolderIconState(false);
            }
        }

        private void mStorageProfilesTreeList_BeforeExpand(object sender, TLViewCancelEventArgs e) {
            if (e.Item == mStorageProfilesFolderItem) {
                ChangeStorageProfilesFolderIconState(true);
            }
        }

        /// <summary>
        /// Changes the image of the TextObject drawn in the root's first subitem and repaints it;
        /// nothing happens if that object is not a TextObject.
        /// </summary>
        private void ChangeStorageProfilesFolderIconState(bool opened) {
            TextObject textObj = mStorageProfilesTreeList.GetObject(mStorageProfilesFolderItem.SubItems[0]) as TextObject;
            if (textObj != null) {
                textObj.ImageIndex = opened ?
                                        (int) TreeViewImages.FolderOpened :
                                        (int) TreeViewImages.FolderClosed;
                textObj.Invalidate();
            }
        }

        public void StorageProfilesTreeCollapseExpandAll(bool collapse) {
            mStorageProfilesTreeList.CollapseExpandAll(collapse);
        }

        // Returns the names of all profiles from the profiles tree view.
        public List<string> GetLoadedStorageProfileNames() {
            // Capacity leaves out the root; the root's tag is not a profile pair, so its name is
            // null and it is skipped, as are empty names.
            List<string> loadedProfileNames = new List<string>(mStorageProfilesTreeList.Items.Count - 1);

            string profileName;
            foreach (ListViewItem item in mStorageProfilesTreeList.Items) {
                profileName = GetStorageProfileNameForItem(item);
                if (!String.IsNullOrEmpty(profileName)) {
                    loadedProfileNames.Add(profileName);   // this is not the folder item
                }
            }

            return loadedProfileNames;
        }

        /// <summary>
        /// A second load for the same service while one is running is skipped; a load for another
        /// service goes ahead and supersedes it.
        /// </summary>
        private void LoadStorageProfiles() {
            // return if loading, as this could be invoked  at the same time from an operation
            if (mLoadingProfiles && Object.Equals(VIService, mLoadingProfilesService))
                return;

            mLoadingProfiles = true;
            mLoadingProfilesService = VIService;
            object request = new object();
            // Example: load A starts for service S1, the context switches to S2 and load B starts;
            // when A's results arrive its object no longer matches and they are discarded.
            mLoadingProfilesRequest = request;

            // try to preserve the selection
            if (mStorageProfilesTreeList.SelectedItems.Count == 1) {
                // The selection is saved before ResetStorageProfilesTree removes every item.
                mCurrentlySelectedProfile = GetStorageProfileForItem(mStorageProfilesTreeList.SelectedItems[0]);
            } else {
                mCurrentlySelectedProfile = null;
            }

            // The tree is emptied right away, so only the root shows until the results arrive.
            ResetStorageProfilesTree();

            StoragePbmUtil.RetrieveStorageProfiles(VIService,
                                                   delegate(Map<StorageProfile, StorageProfile.ConfigInfo> storageProfilesConfigInfoMap) {
                                                       // only the latest request may fill the tree
                                                       if (request == mLoadingProfilesRequest) {
                                                           OnStorageProfilesRetrieved(storageProfilesConfigInfoMap);
                                                       }
                                                   });
        }

        /// <summary>
        /// Clearing the items and nulling the field together ensures the next
        /// AddStorageProfileFolderItem builds a new root.
        /// </summary>
        private void ResetStorageProfilesTree() {
            mStorageProfilesTreeList.Items.Clear();
            mStorageProfilesFolderItem = null;
            AddStorageProfileFolderItem();
        }

        /// <summary>
        /// A null map only ends the load, leaving the tree with the root alone.
        /// </summary>
        private void OnStorageProfilesRetrieved(Map<StorageProfile, StorageProfile.ConfigInfo> storageProfilesConfigInfoMap) {
            // null is returned if there is a problem getting the profiles, e.g. PBM connection error
            if (storageProfilesConfigInfoMap == null) {
                mLoadingProfiles = false;
                return;
            }

            foreach (KeyValuePair<StorageProfile, StorageProfile.ConfigInfo> profileConfigInfoPair in storageProfilesConfigInfoMap) {
                AddStorageProfileItem(profileConfigInfoPair);
            }

            // force the Tree List View to redraw
            mCurrentlySelectedProfile = null;
            // Clearing the saved profile first means one that no longer exists is not reselected
            // later; the icon, panels and redraw then follow the new contents.
            ChangeStorageProfilesFolderIconState(mStorageProfilesTreeList.Items.Count > 1);
            mTreeObjectsList_SelectedIndexChanged(null, null);
            mStorageProfilesTreeList.Update();
            mLoadingProfiles = false;
        }

        /// <summary>
        /// Disables every toolbar button and clears the tree down to its root.
        /// </summary>
        private void DisableView() {
            // disable toolbar button
            EnableToolbarButtons(false);
            ResetStorageProfilesTree();
        }

        /// <summary>
        /// The whole profile and config pair is stored as the tag so GetStorageProfileForItem and
        /// GetStorageProfileNameForItem can read its Key and Value; the text is the config name.
        /// </summary>
        private void AddStorageProfileItem(KeyValuePair<StorageProfile, StorageProfile.ConfigInfo> profileConfigInfoPair) {
            ListViewItem listViewItem = mStorageProfilesTreeList.AddItem(profileConfigInfoPair.Value.Name, (int) TreeViewImages.StorageProfile);
            mStorageProfilesTreeList.SetItemTag(listViewItem, profileConfigInfoPair);
            mStorageProfilesTreeList.AddChildItem(listViewItem, mStorageProfilesFolderItem, -1);  // PCMB items are added at the end

            // check if we have to select the item - was previously selected
            if ((mCurrentlySelectedProfile != null) && mCurrentlySelectedProfile.Equals(profileConfigInfoPair.Key)) {
                // The root was selected when the tree was rebuilt, so it is deselected before the
                // saved profile's item is selected; clearing the saved profile stops a second
                // match.
                mStorageProfilesTreeList.RemoveSelections();
                listViewItem.Selected = true; // we need it for the properties panel, it's not selected automatically when it's added
                mCurrentlySelectedProfile = null;
            }
            mStorageProfilesTreeList.EnsureVisible(listViewItem.Index);
            mStorageProfilesFolderItem.ImageIndex = (int) TreeViewImages.FolderOpened;   // make sure it opens if collapsed
        }

        /// <summary>
        /// Returns the profile key when the tag is a profile pair and null otherwise, which is how
        /// the folder item is told apart.
        /// </summary>
        private StorageProfile GetStorageProfileForItem(ListViewItem item) {
            object itemTag = mStorageProfilesTreeList.GetItemTag(item);
            if (!(itemTag is KeyValuePair<StorageProfile, StorageProfile.ConfigInfo>))
                return null;

            return ((KeyValuePair<StorageProfile, StorageProfile.ConfigInfo>) itemTag).Key;
        }

        /// <summary>
        /// Returns the config name for a profile item and null for the folder.
        /// </summary>
        private string GetStorageProfileNameForItem(ListViewItem item) {
            object itemTag = mStorageProfilesTreeList.GetItemTag(item);
            if (!(itemTag is KeyValuePair<StorageProfile, StorageProfile.ConfigInfo>))
                return null;

            return ((KeyValuePair<StorageProfile, StorageProfile.ConfigInfo>) itemTag).Value.Name;
        }
        #endregion

        /// <summary>
        /// Wired in InitializeComponent to StorageProfileChanged of the toolbar and both property
        /// panels, so a change made in any of them reloads the tree.
        /// </summary>
        private void OnStorageProfileChanged(Object sender, EventArgs e) {
            LoadStorageProfiles();
        }

        public override void OnViewHidden() {
            base.OnViewHidden();

            // Hidden views get no connection error dialogs.
            mViewVisible = false;
        }

        public override void OnViewShown() {
            base.OnViewShown();

            mViewVisible = true;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            // The static instance is cleared whether or not managed disposal was requested.
            _spbmViewInstance = null;

            // unset permission change updates handler
            if (disposing) {
                // Privilege handlers are removed only during managed disposal.
                UnsubscribeForPermissionChangeUpdates();
            }

            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The toolbar is also added to Views in InitializeComponent, so nested view handling
        /// includes it.
        /// </summary>
        private StoragePBMToolbar mToolbar;
        private Panel panelEx1;
        private SplitterEx splitterEx1;
        /// <summary>
        /// A list configured as a tree with one collapsible column, single selection and ascending
        /// sort.
        /// </summary>
        private ListViewEx mStorageProfilesTreeList;
        private ColumnHeaderEx mPMBItemsColumn;
        private StorageProfilePropView mStorageProfilePropView;
        private StorageProfilesFolderPropView mStorageProfilesFolderPropView;
        private ContextMenuStrip mStorageProfilesListContextMenu;
        private ToolStripMenuItem mCreateProfileToolStripMenuItem;
        private ToolStripMenuItem mEditProfileToolStripMenuItem;
        private ToolStripMenuItem mDeleteProfileToolStripMenuItem;
        private ToolStripMenuItem mRefreshToolStripMenuItem;

        #endregion

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StoragePBMView));
            this.panelEx1 = new System.Windows.Forms.Panel();
            this.mStorageProfilePropView = new VpxClient.StoragePBM.StorageProfilePropView();
            this.mStorageProfilesFolderPropView = new VpxClient.StoragePBM.StorageProfilesFolderPropView();
            this.splitterEx1 = new EvteTo.CustomControls.SplitterEx();
            this.mStorageProfilesTreeList = new EvteTo.CustomControls.ListViewEx();
            this.mPMBItemsColumn = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mStorageProfilesListContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mCreateProfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mEditProfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mDeleteProfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mRefreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mToolbar = new StoragePBMToolbar();
            this.panelEx1.SuspendLayout();
            this.mStorageProfilesListContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.mStorageProfilePropView);
            this.panelEx1.Controls.Add(this.mStorageProfilesFolderPropView);
            this.panelEx1.Controls.Add(this.splitterEx1);
            this.panelEx1.Controls.Add(this.mStorageProfilesTreeList);
            resources.ApplyResources(this.panelEx1, "panelEx1");
            this.panelEx1.Name = "panelEx1";
            // 
            // mStorageProfilePropView
            // 
            this.mStorageProfilePropView.Active = false;
            this.mStorageProfilePropView.AutoArrangeButtons = true;
            this.mStorageProfilePropView.AutoUpdateHeaderText = true;
            this.mStorageProfilePropView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(81)))), ((int)(((byte)(107)))));
            this.mStorageProfilePropView.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.mStorageProfilePropView.BottomSeparator = false;
            this.mStorageProfilePropView.ButtonsStartPosition = new System.Drawing.Point(4, 28);
            this.mStorageProfilePropView.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.ShowTextOnly;
            this.mStorageProfilePropView.CanHideToolbar = true;
            this.mStorageProfilePropView.CanShowButtonsTextOptions = true;
            this.mStorageProfilePropView.Content = this.mStorageProfilePropView;
            this.mStorageProfilePropView.ControlIndex = 0;
            resources.ApplyResources(this.mStorageProfilePropView, "mStorageProfilePropView");
            this.mStorageProfilePropView.DockPaddingExtend = 6;
            this.mStorageProfilePropView.FilterableDataList = null;
            this.mStorageProfilePropView.FilterControl = null;
            this.mStorageProfilePropView.GapBetweenButtons = 4;
            this.mStorageProfilePropView.HasAlarmCounter = true;
            this.mStorageProfilePropView.HasBorder = false;
            this.mStorageProfilePropView.HasHeaderLabel = true;
            this.mStorageProfilePropView.HeaderText = "";
            this.mStorageProfilePropView.InsertControl = false;
            this.mStorageProfilePropView.LeftSeparator = false;
            this.mStorageProfilePropView.Name = "mStorageProfilePropView";
            this.mStorageProfilePropView.Owner = null;
            this.mStorageProfilePropView.RightSeparator = false;
            this.mStorageProfilePropView.Serializable = false;
            this.mStorageProfilePropView.SlidingBtnText = "";
            this.mStorageProfilePropView.StyleEx = 0L;
            this.mStorageProfilePropView.TabStyleButtons = true;
            this.mStorageProfilePropView.ToolbarProp = "";
            this.mStorageProfilePropView.TopSeparator = false;
            this.mStorageProfilePropView.ViewID = EvteTo.CustomControls.ViewID.None;
            this.mStorageProfilePropView.ViewType = EvteTo.CustomControls.ViewType.ScaleToFitNested;
            this.mStorageProfilePropView.VimContext = null;
            this.mStorageProfilePropView.StorageProfileChanged += new System.EventHandler(this.OnStorageProfileChanged);
            // 
            // mStorageProfilesFolderPropView
            // 
            this.mStorageProfilesFolderPropView.Active = false;
            this.mStorageProfilesFolderPropView.AutoArrangeButtons = true;
            this.mStorageProfilesFolderPropView.AutoUpdateHeaderText = true;
            this.mStorageProfilesFolderPropView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(81)))), ((int)(((byte)(107)))));
            this.mStorageProfilesFolderPropView.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.mStorageProfilesFolderPropView.BottomSeparator = false;
            this.mStorageProfilesFolderPropView.ButtonsStartPosition = new System.Drawing.Point(4, 28);
            this.mStorageProfilesFolderPropView.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.ShowTextOnly;
            this.mStorageProfilesFolderPropView.CanHideToolbar = true;
            this.mStorageProfilesFolderPropView.CanShowButtonsTextOptions = true;
            this.mStorageProfilesFolderPropView.Content = this.mStorageProfilesFolderPropView;
            this.mStorageProfilesFolderPropView.ControlIndex = 0;
            resources.ApplyResources(this.mStorageProfilesFolderPropView, "mStorageProfilesFolderPropView");
            this.mStorageProfilesFolderPropView.DockPaddingExtend = 6;
            this.mStorageProfilesFolderPropView.FilterableDataList = null;
            this.mStorageProfilesFolderPropView.FilterControl = null;
            this.mStorageProfilesFolderPropView.GapBetweenButtons = 4;
            this.mStorageProfilesFolderPropView.HasAlarmCounter = true;
            this.mStorageProfilesFolderPropView.HasBorder = false;
            this.mStorageProfilesFolderPropView.HasHeaderLabel = true;
            this.mStorageProfilesFolderPropView.HeaderText = "";
            this.mStorageProfilesFolderPropView.InsertControl = false;
            this.mStorageProfilesFolderPropView.LeftSeparator = false;
            this.mStorageProfilesFolderPropView.Name = "mStorageProfilesFolderPropView";
            this.mStorageProfilesFolderPropView.Owner = null;
            this.mStorageProfilesFolderPropView.RightSeparator = false;
            this.mStorageProfilesFolderPropView.Serializable = false;
            this.mStorageProfilesFolderPropView.SlidingBtnText = "";
            this.mStorageProfilesFolderPropView.StyleEx = 0L;
            this.mStorageProfilesFolderPropView.TabStyleButtons = true;
            this.mStorageProfilesFolderPropView.ToolbarProp = "";
            this.mStorageProfilesFolderPropView.TopSeparator = false;
            this.mStorageProfilesFolderPropView.ViewID = EvteTo.CustomControls.ViewID.None;
            this.mStorageProfilesFolderPropView.ViewType = EvteTo.CustomControls.ViewType.ScaleToFitNested;
            this.mStorageProfilesFolderPropView.VimContext = null;
            this.mStorageProfilesFolderPropView.StorageProfileChanged += new System.EventHandler(this.OnStorageProfileChanged);
            // 
            // splitterEx1
            // 
            this.splitterEx1.LinearGradient = false;
            resources.ApplyResources(this.splitterEx1, "splitterEx1");
            this.splitterEx1.Name = "splitterEx1";
            this.splitterEx1.TabStop = false;
            // 
            // mStorageProfilesTreeList
            // 
            this.mStorageProfilesTreeList.AllowColumnReorder = true;
            this.mStorageProfilesTreeList.AlwaysFireBeforeAfterSelectEvent = false;
            this.mStorageProfilesTreeList.AntiAliasedText = false;
            this.mStorageProfilesTreeList.ApplyMultiSelectionChanges = false;
            this.mStorageProfilesTreeList.AutoResizeVertical = false;
            this.mStorageProfilesTreeList.AutoSizeColumn = false;
            this.mStorageProfilesTreeList.AutoSizeLastCol = true;
            this.mStorageProfilesTreeList.CacheFilteredItems = false;
            this.mStorageProfilesTreeList.CanSelectColumn = true;
            this.mStorageProfilesTreeList.CanSelectSubItem = true;
            this.mStorageProfilesTreeList.CanShowHeaderContextMenu = true;
            this.mStorageProfilesTreeList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mStorageProfilesTreeList.CenterDraw = true;
            this.mStorageProfilesTreeList.ChangeSelectionOnRightClick = false;
            this.mStorageProfilesTreeList.CollapseExpandColumn = this.mPMBItemsColumn;
            this.mStorageProfilesTreeList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mPMBItemsColumn});
            this.mStorageProfilesTreeList.ColumnsEx.Add(this.mPMBItemsColumn);
            this.mStorageProfilesTreeList.ComboBoxAutoSuggest = false;
            this.mStorageProfilesTreeList.DefaultFilterColumns = null;
            this.mStorageProfilesTreeList.DefaultImageColumn = 0;
            this.mStorageProfilesTreeList.DefaultImageColumnIndex = -1;
            this.mStorageProfilesTreeList.DefaultInlineEditColumnIndex = -1;
            this.mStorageProfilesTreeList.DefaultShowFiltering = false;
            this.mStorageProfilesTreeList.DesignProp = true;
            this.mStorageProfilesTreeList.DisplayMessage = "";
            resources.ApplyResources(this.mStorageProfilesTreeList, "mStorageProfilesTreeList");
            this.mStorageProfilesTreeList.DoubleBuffer = true;
            this.mStorageProfilesTreeList.DrawGrid = false;
            this.mStorageProfilesTreeList.EnableClipboardCopying = true;
            this.mStorageProfilesTreeList.EnableContextMenu = true;
            this.mStorageProfilesTreeList.EnableDelete = false;
            this.mStorageProfilesTreeList.EnableDrag = true;
            this.mStorageProfilesTreeList.EnableRename = true;
            this.mStorageProfilesTreeList.EnableSetRedraw = true;
            this.mStorageProfilesTreeList.EnableShowInView = false;
            this.mStorageProfilesTreeList.EnableShowInViewColor = false;
            this.mStorageProfilesTreeList.EnableSubitemSelection = false;
            this.mStorageProfilesTreeList.EndDrag = false;
            this.mStorageProfilesTreeList.EndTrack = true;
            this.mStorageProfilesTreeList.EscapeEdit = false;
            this.mStorageProfilesTreeList.FullRowSelect = true;
            this.mStorageProfilesTreeList.HasEmbeddedControls = false;
            this.mStorageProfilesTreeList.HasFilterControl = false;
            this.mStorageProfilesTreeList.HeaderColumnsWidthProp = "";
            this.mStorageProfilesTreeList.HeaderControlHeight = 0;
            this.mStorageProfilesTreeList.HeaderControlIntegral = 0;
            this.mStorageProfilesTreeList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
            this.mStorageProfilesTreeList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.mStorageProfilesTreeList.InitialExpandState = true;
            this.mStorageProfilesTreeList.InsertItems = false;
            this.mStorageProfilesTreeList.IntegralHeight = false;
            this.mStorageProfilesTreeList.ItemHeight = 17;
            this.mStorageProfilesTreeList.Loading = false;
            this.mStorageProfilesTreeList.MatrixView = false;
            this.mStorageProfilesTreeList.MaxLengthInlineEditing = 80;
            this.mStorageProfilesTreeList.MultiSelect = false;
            this.mStorageProfilesTreeList.Name = "mStorageProfilesTreeList";
            this.mStorageProfilesTreeList.PropagateCheckboxStates = true;
            this.mStorageProfilesTreeList.RemoveSelectionOnClick = false;
            this.mStorageProfilesTreeList.RemovingItems = false;
            this.mStorageProfilesTreeList.SavePropWhenDestroyed = false;
            this.mStorageProfilesTreeList.SavePropWhenModified = true;
            this.mStorageProfilesTreeList.ShowLines = false;
            this.mStorageProfilesTreeList.SingleSelect = true;
            this.mStorageProfilesTreeList.SortedColumnProp = "";
            this.mStorageProfilesTreeList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.mStorageProfilesTreeList.SubitemSelectionIndex = -1;
            this.mStorageProfilesTreeList.TopLevelContextMenu = true;
            this.mStorageProfilesTreeList.UseCompatibleStateImageBehavior = false;
            this.mStorageProfilesTreeList.UseDefaultLinkColor = true;
            this.mStorageProfilesTreeList.UseHeaderFont = true;
            this.mStorageProfilesTreeList.UseInitialExpandState = true;
            this.mStorageProfilesTreeList.View = System.Windows.Forms.View.Details;
            this.mStorageProfilesTreeList.BeforeCollapse += new EvteTo.CustomControls.TLViewClickedEventHandler(this.mStorageProfilesTreeList_BeforeCollapse);
            this.mStorageProfilesTreeList.ShowingContextMenu += new EvteTo.CustomControls.ContextMenuEventHandler(this.mStorageProfilesTreeList_ShowingContextMenu);
            this.mStorageProfilesTreeList.BeforeExpand += new EvteTo.CustomControls.TLViewClickedEventHandler(this.mStorageProfilesTreeList_BeforeExpand);
            this.mStorageProfilesTreeList.SelectedIndexChanged += new System.EventHandler(this.mTreeObjectsList_SelectedIndexChanged);
            // 
            // mPMBItemsColumn
            // 
            this.mPMBItemsColumn.AllowDuplicateText = true;
            this.mPMBItemsColumn.AntiAliasedText = false;
            this.mPMBItemsColumn.CanCollapseExpand = true;
            this.mPMBItemsColumn.CanDisposeFont = true;
            this.mPMBItemsColumn.CanDrag = false;
            this.mPMBItemsColumn.CanEdit = false;
            this.mPMBItemsColumn.CanEditMultiSelect = false;
            this.mPMBItemsColumn.CanResize = true;
            this.mPMBItemsColumn.CanShowHide = true;
            this.mPMBItemsColumn.CanSort = true;
            this.mPMBItemsColumn.CheckBoxImage = null;
            this.mPMBItemsColumn.CheckBoxImageCount = 5;
            this.mPMBItemsColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.CheckBoxOff;
            this.mPMBItemsColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mPMBItemsColumn.CollapseExpandImage = ((System.Drawing.Bitmap)(resources.GetObject("mPMBItemsColumn.CollapseExpandImage")));
            this.mPMBItemsColumn.CollapseExpandImageCount = 2;
            this.mPMBItemsColumn.CollapseExpandTransparentColor = System.Drawing.Color.White;
            this.mPMBItemsColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
            this.mPMBItemsColumn.ColumnImage = null;
            this.mPMBItemsColumn.ColumnImageCount = 1;
            this.mPMBItemsColumn.ColumnImageCountEx = 1;
            this.mPMBItemsColumn.ColumnImageEx = null;
            this.mPMBItemsColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Normal;
            this.mPMBItemsColumn.Custom = false;
            this.mPMBItemsColumn.Disabled = false;
            this.mPMBItemsColumn.HasCheckBox = false;
            this.mPMBItemsColumn.HasMultiLineText = false;
            this.mPMBItemsColumn.HasRadioButton = false;
            this.mPMBItemsColumn.HdrColumnImageCount = 1;
            this.mPMBItemsColumn.HdrImageIndex = 0;
            this.mPMBItemsColumn.HeaderImage = null;
            this.mPMBItemsColumn.Hidden = false;
            this.mPMBItemsColumn.ImageOffset = 4;
            this.mPMBItemsColumn.IntegralHeight = false;
            this.mPMBItemsColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
            this.mPMBItemsColumn.LinkColor = System.Drawing.Color.Blue;
            this.mPMBItemsColumn.LinkLabel = false;
            this.mPMBItemsColumn.RadioButtonImage = null;
            this.mPMBItemsColumn.RadioButtonImageCount = 6;
            this.mPMBItemsColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mPMBItemsColumn.Selected = false;
            this.mPMBItemsColumn.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.mPMBItemsColumn.TagEx = null;
            resources.ApplyResources(this.mPMBItemsColumn, "mPMBItemsColumn");
            this.mPMBItemsColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
            this.mPMBItemsColumn.TextEx = "";
            this.mPMBItemsColumn.TextWrap = false;
            this.mPMBItemsColumn.ToolTip = null;
            this.mPMBItemsColumn.TransparentColor = System.Drawing.Color.Empty;
            this.mPMBItemsColumn.ValidateValue = false;
            this.mPMBItemsColumn.WidthEx = 168;
            // 
            // mStorageProfilesListContextMenu
            // 
            this.mStorageProfilesListContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mCreateProfileToolStripMenuItem,
            this.mEditProfileToolStripMenuItem,
            this.mDeleteProfileToolStripMenuItem,
            this.mRefreshToolStripMenuItem});
            this.mStorageProfilesListContextMenu.Name = "mStorageProfilesListContextMenu";
            resources.ApplyResources(this.mStorageProfilesListContextMenu, "mStorageProfilesListContextMenu");
            // 
            // mCreateProfileToolStripMenuItem
            // 
            this.mCreateProfileToolStripMenuItem.Name = "mCreateProfileToolStripMenuItem";
            resources.ApplyResources(this.mCreateProfileToolStripMenuItem, "mCreateProfileToolStripMenuItem");
            this.mCreateProfileToolStripMenuItem.Click += new System.EventHandler(this.mCreateProfileToolStripMenuItem_Click);
            // 
            // mEditProfileToolStripMenuItem
            // 
            this.mEditProfileToolStripMenuItem.Name = "mEditProfileToolStripMenuItem";
            resources.ApplyResources(this.mEditProfileToolStripMenuItem, "mEditProfileToolStripMenuItem");
            this.mEditProfileToolStripMenuItem.Click += new System.EventHandler(this.mEditProfileToolStripMenuItem_Click);
            // 
            // mDeleteProfileToolStripMenuItem
            // 
            this.mDeleteProfileToolStripMenuItem.Name = "mDeleteProfileToolStripMenuItem";
            resources.ApplyResources(this.mDeleteProfileToolStripMenuItem, "mDeleteProfileToolStripMenuItem");
            this.mDeleteProfileToolStripMenuItem.Click += new System.EventHandler(this.mDeleteProfileToolStripMenuItem_Click);
            // 
            // mRefreshToolStripMenuItem
            // 
            this.mRefreshToolStripMenuItem.Name = "mRefreshToolStripMenuItem";
            resources.ApplyResources(this.mRefreshToolStripMenuItem, "mRefreshToolStripMenuItem");
            this.mRefreshToolStripMenuItem.Click += new System.EventHandler(this.mRefreshToolStripMenuItem_Click);
            // 
            // mToolbar
            // 
            this.mToolbar.Active = true;
            this.mToolbar.AutoArrangeButtons = true;
            resources.ApplyResources(this.mToolbar, "mToolbar");
            this.mToolbar.AutoSizeToFitWidth = true;
            this.mToolbar.BackColor = System.Drawing.SystemColors.Control;
            this.mToolbar.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.mToolbar.BottomSeparator = true;
            this.mToolbar.ButtonsStartPosition = new System.Drawing.Point(4, 0);
            this.mToolbar.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.ShowTextAndImage;
            this.mToolbar.CanHideToolbar = true;
            this.mToolbar.CanShowButtonsTextOptions = true;
            this.mToolbar.Content = this.mToolbar;
            this.mToolbar.ControlIndex = 0;
            this.mToolbar.DockPaddingExtend = 6;
            this.mToolbar.FilterableDataList = null;
            this.mToolbar.FilterControl = null;
            this.mToolbar.GapBetweenButtons = 6;
            this.mToolbar.HasBorder = false;
            this.mToolbar.InsertControl = false;
            this.mToolbar.LeftSeparator = false;
            this.mToolbar.Name = "mToolbar";
            this.mToolbar.Owner = null;
            this.mToolbar.RightSeparator = false;
            this.mToolbar.Serializable = false;
            this.mToolbar.SlidingBtnText = "";
            this.mToolbar.StyleEx = 0L;
            this.mToolbar.TabStyleButtons = false;
            this.mToolbar.ToolbarProp = "";
            this.mToolbar.TopSeparator = false;
            this.mToolbar.ViewID = EvteTo.CustomControls.ViewID.None;
            this.mToolbar.ViewType = EvteTo.CustomControls.ViewType.Toolbar;
            this.mToolbar.VimContext = null;
            this.mToolbar.StorageProfileChanged += new System.EventHandler(this.OnStorageProfileChanged);
            // 
            // StoragePBMView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.mToolbar);
            this.Name = "StoragePBMView";
            this.Views.Add(this.mToolbar);
            this.panelEx1.ResumeLayout(false);
            this.mStorageProfilesListContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
