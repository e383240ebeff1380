/*
 * Shows the connected server's storage profiles in a sortable list, with the number of associated
 * entities and virtual disks for each, and offers create, edit, delete and refresh through link
 * buttons and a context menu. Loading follows one path: setting VimContext calls
 * RefreshProfileData, which fetches the profile manager if needed, then ReloadProfiles queries
 * every profile's config info. For each profile, OnQueryProfileConfigInfo sends two more queries,
 * and OnProfileDataRetrieved gathers their replies in a per-profile cache. DisplayProfiles draws
 * the rows once a pending counter reaches zero. The manager, the cache, that counter and the saved
 * selection are shared across these callbacks, and the list's Loading flag drives the link states.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Vim = Vmomi;
using VimUiApps = EvteTo.Vim.Ui.Framework;
using VpxClientApps = VpxClient;
using VmomiApps = QuabeVia;
using VimMethodInvocation = QuabeVia.MethodInvocation;

namespace VpxClient.StoragePBM
{
   /// <summary>
   /// Satisfies IStorageProfileChangedCapable through the StorageProfileChanged event.
   /// FireStorageProfileChanged raises it from the create, edit and delete callbacks.
   /// </summary>
   public class StorageProfilesFolderListView : VpxClientCommon.ViewData
      ,IStorageProfileChangedCapable
   {
      #region Column Index Constants

      /// <summary>
      /// These indices must match the column order added in InitializeComponent.
      /// </summary>
      public const int COLUMN_INDEX_NAME = 0;
      /// <summary>
      /// Holds the count of the array returned by QueryEntity. The next column holds the count of
      /// the array returned by QueryAssociatedDisk.
      /// </summary>
      public const int COLUMN_INDEX_ASSOCVM = 1;
      public const int COLUMN_INDEX_ASSOCVDISK = 2;

      #endregion

      #region Type Forward Declaration

      /// <summary>
      /// Per-profile cache entry, keyed by StorageProfile. Its list row is built only after the
      /// name, the entity array and the disk array are all non-null.
      /// </summary>
      private class StorageProfileData
      {
         /// <summary>
         /// AddProfileData sets the name from the config info. The two arrays stay null until their
         /// query replies arrive.
         /// </summary>
         private string mName;
         private Vmomi.ManagedEntityArray mAssociatedEntities;
         private Sps.Profile.VirtualMachineDiskArray mAssociatedVirtualDisks;
         /// <summary>
         /// Set in DisplayProfile when the row is created. DeleteSelectedProfile uses it to remove
         /// that row without a reload.
         /// </summary>
         private ListViewItem mListItem;

         public string Name
         {
            get { return mName; }
            set { mName = value; }
         }

         public Vmomi.ManagedEntityArray AssociatedEntities
         {
            get { return mAssociatedEntities; }
            set { mAssociatedEntities = value; }
         }

         public Sps.Profile.VirtualMachineDiskArray AssociatedVirtualDisks
         {
            get { return mAssociatedVirtualDisks; }
             set { mAssociatedVirtualDisks = value; }
         }

         public ListViewItem ListItem
         {
            get { return mListItem; }
            set { mListItem = value; }
         }

         /// <summary>
         /// False while either query reply is still pending. DisplayProfile skips such entries.
         /// </summary>
         public bool CanShowInList
         {
            get
            {
               return ((mName != null)
                  && (mAssociatedEntities != null)
                  && (mAssociatedVirtualDisks != null));
            }
         }
      }

      #endregion

      #region Public Events

      /// <summary>
      /// The explicit add and remove go to the mStorageProfileChanged delegate, so
      /// FireStorageProfileChanged can null-check and invoke that field directly.
      /// </summary>
      public event EventHandler StorageProfileChanged
      {
         add
         {
            mStorageProfileChanged += value;
         }
         remove
         {
            mStorageProfileChanged -= value;
         }
      }

      #endregion

      #region Public Functions

      /// <summary>
      /// The cache must exist before any query reply can arrive. Nothing is loaded here, because
      /// loading starts only when VimContext is set.
      /// </summary>
      public StorageProfilesFolderListView ()
      {
         InitializeComponent();
         EnableListSorting();
         InitializeProfileCache();
      }

      /// <summary>
      /// Handlers are called on the caller's thread, right after a create, edit or delete
      /// completes.
      /// </summary>
      public void FireStorageProfileChanged()
      {
         if (mStorageProfileChanged != null)
         {
            mStorageProfileChanged(this, EventArgs.Empty);
         }
      }

      /// <summary>
      /// The manager is set to null so that a later refresh or VimContext change fetches it again,
      /// and so that the context menu shows no items.
      /// </summary>
      public void HandleServiceConnectionLoss(VmomiSupport.Service service)
      {
         // With mProfileManager null, later UpdateLinksState calls keep these links off, for
         // example when the rows are removed below.
         mCreateLink.Enabled = false;
         mEditLink.Enabled = false;
         mDeleteLink.Enabled = false;
         mRefreshLink.Enabled = false;

         mProfileManager = null;

         RemoveAllProfiles();
      }

      #endregion

      #region Private Functions

      private void EnableListSorting()
      {
         // Keeps rows ordered by profile name, ascending, which matches the SortOrder the designer
         // gives mNameColumn.
         mStorageProfilesList.SetSortOrder(COLUMN_INDEX_NAME, SortOrder.Ascending);
         mStorageProfilesList.EnableSorting(COLUMN_INDEX_NAME);
      }

      private void InitializeProfileCache()
      {
         // The dictionary compares StorageProfile keys with their Equals and GetHashCode, so a
         // profile from a later reply finds its entry only if those match.
         mStorageProfileCache = new Dictionary
            <Sps.Profile.StorageProfile, StorageProfileData>();
      }

      private void ClearProfileCache()
      {
         if (mStorageProfileCache != null)
         {
            mStorageProfileCache.Clear();
         }
      }

      /// <summary>
      /// The new entry has only Name set, so CanShowInList stays false until both query replies
      /// have filled their arrays.
      /// </summary>
      private void AddProfileData(
         Sps.Profile.StorageProfile.ConfigInfo profileConfigInfo)
      {
         StorageProfileData profileData = new StorageProfileData();
         profileData.Name = profileConfigInfo.Name;

         mStorageProfileCache.Add(profileConfigInfo.StorageProfile, profileData);
      }

      /// <summary>
      /// Returns true only when an entry was actually removed, so callers can act once per profile.
      /// </summary>
      private bool DeleteProfileData(Sps.Profile.StorageProfile profile)
      {
         if (mStorageProfileCache.ContainsKey(profile))
         {
            mStorageProfileCache.Remove(profile);

            return true;
         }

         return false;
      }

      /// <summary>
      /// Returns null for a profile with no entry, such as one dropped after a failed reply or
      /// removed by a reload that cleared the cache.
      /// </summary>
      private StorageProfileData GetProfileData(Sps.Profile.StorageProfile profile)
      {
         StorageProfileData profileData = null;

         if (mStorageProfileCache.ContainsKey(profile))
         {
            profileData = mStorageProfileCache[profile];
         }

         return profileData;
      }

      #endregion

      #region VimContext Override

      public override VimUiApps.VimContext VimContext
      {
         get
         {
            return base.VimContext;
         }
         set
         {
            // Setting the context always triggers a refresh, so assigning the same context again
            // reloads the list.
            base.VimContext = value;

            RefreshProfileData();
         }
      }

      #endregion

      #region Data Retrieval

      private void CreateNewProfile()
      {
         // The if below guards the call even when the assert does not stop execution.
         VpxDebug.Assert(
            (mVimContext != null),
            "Invalid VIM context!");

         // mVimContext is used here, while edit passes the VimContext property. Both read the same
         // base value.
         if (mVimContext != null)
         {
            // The callback reloads the whole list, because the new profile's data has to be
            // queried before it can have a row.
            StoragePbmUtil.CreateStorageProfile(
               mVimContext,
               delegate ()
               {
                  ReloadProfiles();

                  FireStorageProfileChanged();
               });
         }
      }

      private void EditSelectedProfile()
      {
         Sps.Profile.StorageProfile profile = GetSelectedProfile();

         VpxDebug.Assert(
            (profile != null),
            "Storage profile does not exist!");

         if (profile != null)
         {
            // The callback reloads rather than patching the row, so the name and counts are
            // re-queried. ReloadProfiles saves the selection first, so the edited profile is
            // selected again.
            StoragePbmUtil.EditStorageProfile(
               VimContext,
               profile,
               delegate ()
               {
                  ReloadProfiles();

                  FireStorageProfileChanged();
               });
         }
      }

      private void DeleteSelectedProfile()
      {
         Sps.Profile.StorageProfile profile = GetSelectedProfile();

         VpxDebug.Assert(
            (profile != null),
            "Storage profile does not exist!");

         if (profile != null)
         {
            StoragePbmUtil.DeleteStorageProfile(
               profile,
               delegate ()
               {
                  // The list row is looked up through the cache, because the StorageProfile is the
                  // only link to its ListViewItem.
                  StorageProfileData profileData = GetProfileData(profile);

                  VpxDebug.Assert(
                     (profileData != null),
                     "Profie data does not exist!");

                  if (profileData != null)
                  {
                     // The row is removed in place instead of reloading. Other views are still
                     // notified even if no cache entry is found.
                     mStorageProfilesList.RemoveItem(profileData.ListItem, true);

                     DeleteProfileData(profile);
                  }

                  FireStorageProfileChanged();
               });
         }
      }

      /// <summary>
      /// On the first call, or after a connection loss, the manager is fetched first.
      /// OnProfileManagerRetrieved then calls ReloadProfiles itself.
      /// </summary>
      private void RefreshProfileData()
      {
         if (mProfileManager == null)
         {
            RetrieveProfileManager();
         }
         else
         {
            ReloadProfiles();
         }
      }

      /// <summary>
      /// The selection is saved before the list is cleared, since clearing loses it. DisplayProfile
      /// reselects the matching profile and then resets the saved value, so it is applied at most
      /// once.
      /// </summary>
      private void ReloadProfiles()
      {
         mSelectedStorageProfile = GetSelectedProfile();

         RemoveAllProfiles();

         // Runs after the clear, so Edit and Delete turn off while nothing is selected.
         UpdateLinksState();

         QueryProfiles();
      }

      private void RemoveAllProfiles()
      {
         mStorageProfilesList.RemoveItems(true);

         // The cache is cleared along with the rows, so entries from an earlier query or
         // connection are never drawn by DisplayProfiles.
         ClearProfileCache();
      }

      private void RetrieveProfileManager()
      {
         // Needs mVimContext to be set. The result comes back through OnProfileManagerRetrieved,
         // which handles both success and a null manager.
         StoragePbmServicesFactory.GetStorageProfileManagerInstance(
            mVimContext.Service,
            OnProfileManagerRetrieved);
      }

      /// <summary>
      /// Returns null unless exactly one row is selected, or if the row's tag is not a
      /// StorageProfile.
      /// </summary>
      private Sps.Profile.StorageProfile GetSelectedProfile()
      {
         Sps.Profile.StorageProfile profile = null;

         if (mStorageProfilesList.SelectedItems.Count == 1)
         {
            ListViewItem lvi = mStorageProfilesList.SelectedItems[0];

            profile = mStorageProfilesList.GetItemTag(lvi) as Sps.Profile.StorageProfile;
         }

         return profile;
      }

      private void QueryProfiles()
      {
         if (mProfileManager != null)
         {
            // Setting Loading raises LoadingChanged, and OnProfilesListLoadingChanged disables
            // every link until loading is cleared again.
            mStorageProfilesList.Loading = true;

            // The reply goes to OnQueryProfileConfigInfo. Nothing is queried while the manager is
            // null.
            mProfileManager.QueryProfileConfigInfo(
               null, // profiles: get all
               OnQueryProfileConfigInfo);
         }
      }

      private void QueryProfileData(
         Sps.Profile.StorageProfile.ConfigInfo profileConfigInfo)
      {
         // The cache entry is added before either query is sent, so both replies find it. A
         // profile that appears twice in the result makes Dictionary.Add throw.
         AddProfileData(profileConfigInfo);

         // Both replies share one handler, which tells them apart by the type of the return value.
         profileConfigInfo.StorageProfile.QueryEntity(OnProfileDataRetrieved);
         profileConfigInfo.StorageProfile.QueryAssociatedDisk(OnProfileDataRetrieved);
      }

      /// <summary>
      /// Each profile gets two replies, one from QueryEntity and one from QueryAssociatedDisk, and
      /// this handler takes both. mExpectedListItemsCount falls by one per profile: on its first
      /// failed reply, or on the reply that completes its data. The list is drawn once, when the
      /// count reaches zero.
      /// </summary>
      private void OnProfileDataRetrieved(
         VimMethodInvocation mi)
      {
         // The count is set in OnQueryProfileConfigInfo before any reply can be sent for it, so it
         // should still be positive here.
         VpxDebug.Assert((mExpectedListItemsCount > 0));

         Sps.Profile.StorageProfile profile = null;

         // The reply's Target identifies its profile. A reply whose target is not a StorageProfile
         // is ignored and does not count down.
         profile = mi.Target as Sps.Profile.StorageProfile;

         if (profile == null)
         {
            return;
         }

         // A failed reply drops the profile from the cache. Only the first failure counts down,
         // because the second DeleteProfileData returns false. A late success for a dropped
         // profile finds no data and returns early.
         if (mi.Error != null)
         {
            if (DeleteProfileData(profile))
            {
               mExpectedListItemsCount--;

               if (mExpectedListItemsCount == 0)
               {
                  DisplayProfiles();
               }
            }

            // The error is reported after the countdown, so the list may already show the profiles
            // that did load.
            StoragePbmError.Handler(this, mi);
         }
         else
         {
            StorageProfileData profileData = null;

            profileData = GetProfileData(profile);

            VpxDebug.Assert((profileData != null));

            if (profileData == null)
            {
               return;
            }

            // A return value of neither type changes nothing. For example, an entities reply
            // followed by a disks reply for the same profile sets both arrays. Only the second
            // reply makes CanShowInList true.
            if (mi.ReturnValue is Vmomi.ManagedEntityArray)
            {
               profileData.AssociatedEntities = (Vmomi.ManagedEntityArray)mi.ReturnValue;
            }
            else if (mi.ReturnValue is Sps.Profile.VirtualMachineDiskArray)
            {
               profileData.AssociatedVirtualDisks =
                  (Sps.Profile.VirtualMachineDiskArray)mi.ReturnValue;
            }

            // Counts down only on the reply that fills the second array. With 3 profiles the count
            // starts at 3 and reaches 0 only after all 6 replies, or fewer if some failed.
            if (profileData.CanShowInList)
            {
               mExpectedListItemsCount--;
            }

            // This check runs on every successful reply, not only on one that counted down. That
            // matters when the last profile still pending is removed by a failure.
            if (mExpectedListItemsCount == 0)
            {
               DisplayProfiles();
            }
         }
      }

      #endregion

      # region UI Update

      /// <summary>
      /// Loading is cleared before the rows are added, and that fires OnProfilesListLoadingChanged,
      /// which updates the links. A restored selection then updates them again through
      /// SelectedIndexChanged.
      /// </summary>
      private void DisplayProfiles()
      {
         mStorageProfilesList.Loading = false;

         // Profiles dropped after a failed reply are already gone from the cache. DisplayProfile
         // skips any entry that is still incomplete.
         foreach (Sps.Profile.StorageProfile profile in mStorageProfileCache.Keys)
         {
            DisplayProfile(profile, mStorageProfileCache[profile]);
         }
      }

      private void DisplayProfile(
         Sps.Profile.StorageProfile profile,
         StorageProfileData data)
      {
         if (!data.CanShowInList)
         {
            return;
         }

         // If AddItem returns null, the profile gets no row and its ListItem stays null.
         ListViewItem lvi = mStorageProfilesList.AddItem(data.Name, -1);

         if (lvi != null)
         {
            data.ListItem = lvi;

            // The tag maps the row back to its profile, which is what GetSelectedProfile reads.
            mStorageProfilesList.SetItemTag(lvi, profile);

            AddProfileSubItems(lvi, data);

            // Only the profile that was selected before the reload is reselected. Equals is used
            // because the cached keys come from a fresh query.
            if ((mSelectedStorageProfile != null)
               && mSelectedStorageProfile.Equals(profile))
            {
               lvi.Selected = true;
               mSelectedStorageProfile = null;
            }

            // The row goes in only after its tag and subitems are set, so sorting and selection
            // see a complete item.
            mStorageProfilesList.Items.Add(lvi);
         }
      }

      private void AddProfileSubItems(
         ListViewItem item,
         StorageProfileData data)
      {
         mStorageProfilesList.AddTextSubItem(
            item,
            null,
            COLUMN_INDEX_NAME,
            data.Name);

         // These counts need both arrays to be non-null, which CanShowInList checks in
         // DisplayProfile.
         mStorageProfilesList.AddTextSubItem(
            item,
            null,
            COLUMN_INDEX_ASSOCVM,
            data.AssociatedEntities.Count.ToString());

         mStorageProfilesList.AddTextSubItem(
            item,
            null,
            COLUMN_INDEX_ASSOCVDISK,
            data.AssociatedVirtualDisks.Count.ToString());
      }

      /// <summary>
      /// Sets the visibility of all four context menu items together. OnShowingContextMenu hides
      /// them all with it before choosing which to show.
      /// </summary>
      private void ShowMenuItems(bool visible)
      {
         mMenuItemCreate.Visible = visible;
         mMenuItemEdit.Visible = visible;
         mMenuItemDelete.Visible = visible;
         mMenuItemRefresh.Visible = visible;
      }

      /// <summary>
      /// Used while the list is loading, so no action can start while the cache is half filled.
      /// </summary>
      private void DisableLinks()
      {
         mRefreshLink.Enabled = false;
         mCreateLink.Enabled = false;
         mEditLink.Enabled = false;
         mDeleteLink.Enabled = false;
      }

      private void UpdateLinksState()
      {
         // Without a manager nothing can be queried or changed, so every link is off whatever the
         // privilege or selection.
         if (mProfileManager == null)
         {
            mDeleteLink.Enabled = false;
            mEditLink.Enabled = false;
            mCreateLink.Enabled = false;
            mRefreshLink.Enabled = false;
         }
         else
         {
            // For example, with the privilege and one selected row all four links are on. With the
            // privilege and no selection, only Create and Refresh are on. Without the privilege,
            // all four are off.
            bool priv = StoragePbmUtil.HasUpdatePrivilege(VIService);
            int selectedItems = mStorageProfilesList.SelectedItems.Count;

            // Edit and Delete need the update privilege and exactly one selected row, which
            // GetSelectedProfile requires too.
            mDeleteLink.Enabled = mEditLink.Enabled = (priv && (selectedItems == 1));
            mCreateLink.Enabled = priv;
            // Refresh depends on the update privilege as well, not only on having a manager.
            mRefreshLink.Enabled = priv;
         }
      }

      #endregion

      #region Callbacks

      /// <summary>
      /// A null manager leaves every link disabled, because UpdateLinksState checks
      /// mProfileManager, which is still null.
      /// </summary>
      private void OnProfileManagerRetrieved(
         Sps.Profile.ProfileManager profileManager)
      {
         if (profileManager == null)
         {
            UpdateLinksState();

            VpxDebug.Log.Trace(
               "Storage profile manager could not be retrieved!");
         }
         else
         {
            // The manager must be stored before ReloadProfiles, because QueryProfiles does nothing
            // while mProfileManager is null.
            mProfileManager = profileManager;

            ReloadProfiles();
         }
      }

      private void OnQueryProfileConfigInfo(
         VimMethodInvocation mi)
      {
         // Loading is cleared on error as well, so the links come back through
         // OnProfilesListLoadingChanged.
         if (mi.Error != null)
         {
            StoragePbmError.Handler(this, mi);

            mStorageProfilesList.Loading = false;
            return;
         }

         Sps.Profile.StorageProfile.ConfigInfoArray profileConfigInfoArray = null;

         profileConfigInfoArray =
            mi.ReturnValue as Sps.Profile.StorageProfile.ConfigInfoArray;

         // A null or wrong-typed return value ends loading without drawing anything. The list was
         // already emptied by ReloadProfiles.
         if (profileConfigInfoArray == null)
         {
            VpxDebug.Log.Trace(
               "Error retrieving storage profile array!");

            mStorageProfilesList.Loading = false;
         }
         else
         {
            // An empty result still clears Loading, or the links would stay disabled.
            // OnProfilesListLoadingChanged restores them only when loading ends.
            if (profileConfigInfoArray.Count == 0)
            {
               mStorageProfilesList.Loading = false;
            }
            else
            {
               // The count must be set before any query is sent, so that a reply arriving early
               // finds a nonzero count.
               mExpectedListItemsCount = profileConfigInfoArray.Count;

               // Each config info gets its own cache entry and two queries, whose replies count
               // the profile down once between them.
               foreach (
                  Sps.Profile.StorageProfile.ConfigInfo profileConfigInfo
                  in profileConfigInfoArray)
               {
                  QueryProfileData(profileConfigInfo);
               }
            }
         }
      }

      /// <summary>
      /// The link and menu handlers run the same create, edit and delete actions. Only refresh
      /// differs between link and menu.
      /// </summary>
      private void OnCreateLinkClicked(
         object sender,
         LinkLabelLinkClickedEventArgs e)
      {
         CreateNewProfile();
      }

      private void OnEditLinkClicked(
         object sender,
         LinkLabelLinkClickedEventArgs e)
      {
         EditSelectedProfile();
      }

      private void OnDeleteLinkClicked(
         object sender,
         LinkLabelLinkClickedEventArgs e)
      {
         DeleteSelectedProfile();
      }

      /// <summary>
      /// The link reloads with the current manager, while the Refresh menu item goes through
      /// RefreshProfileData and can fetch the manager again.
      /// </summary>
      private void OnRefreshLinkClicked(
         object sender,
         LinkLabelLinkClickedEventArgs e)
      {
         ReloadProfiles();
      }

      private void OnCreateMenuClicked(
         object sender,
         EventArgs e)
      {
         CreateNewProfile();
      }

      private void OnEditMenuClicked(
         object sender,
         EventArgs e)
      {
         EditSelectedProfile();
      }

      private void OnDeleteMenuClicked(
         object sender,
         EventArgs e)
      {
         DeleteSelectedProfile();
      }

      private void OnRefreshMenuClicked(
         object sender,
         EventArgs e)
      {
         RefreshProfileData();
      }

      /// <summary>
      /// A selection change re-evaluates Edit and Delete, which need exactly one selected row.
      /// </summary>
      private void OnSelectedProfileChanged(
         object sender,
         EventArgs e)
      {
         UpdateLinksState();
      }

      /// <summary>
      /// All items are hidden first, so each case shows only its own items. With no manager the
      /// menu is never shown.
      /// </summary>
      private void OnShowingContextMenu(
         object sender,
         EvteTo.CustomControls.ContextMenuEventArgs e)
      {
         ShowMenuItems(false);

         if (mProfileManager == null)
         {
            return;
         }

         // The privilege is read each time the menu opens. Items without it are still shown, but
         // disabled.
         bool privilege = StoragePbmUtil.HasUpdatePrivilege(VIService);

         // A click on a row offers Edit and Delete. The point is converted to client coordinates
         // in both cases.
         if (e.Item != null)
         {
            mMenuItemEdit.Visible = true;
            mMenuItemDelete.Visible = true;

            mMenuItemEdit.Enabled = privilege;
            mMenuItemDelete.Enabled = privilege;

            // Only Edit and Delete are visible for a row click. The menu opens at the event
            // location, converted to the list's client coordinates.
            mStorageProfilesListContextMenu.Show(
               mStorageProfilesList,
               VpxClient.Common.Util.Helper.PointToClient(mStorageProfilesList, e.Location));
         }
         else
         {
            mMenuItemCreate.Visible = true;
            mMenuItemRefresh.Visible = true;

            // Refresh stays enabled without the privilege in the menu, while the Refresh link
            // needs it.
            mMenuItemCreate.Enabled = privilege;

            mStorageProfilesListContextMenu.Show(
               mStorageProfilesList,
               VpxClient.Common.Util.Helper.PointToClient(mStorageProfilesList, e.Location));
         }
      }

      /// <summary>
      /// Raised when the list's Loading flag changes. True disables every link, and false
      /// recomputes them from the manager, the privilege and the selection.
      /// </summary>
      private void OnProfilesListLoadingChanged(
         bool loading)
      {
         if (loading)
         {
            DisableLinks();
         }
         else
         {
            UpdateLinksState();
         }
      }

      #endregion

      #region Dispose

      /// <summary>
      /// components holds the context menu strip, which was created with this container, so
      /// disposing the container also disposes the menu.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #endregion

      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
          this.components = new System.ComponentModel.Container();
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StorageProfilesFolderListView));
          this.panel1 = new System.Windows.Forms.Panel();
          this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
          this.mDeleteLink = new VpxClient.HostConfig.LinkButton();
          this.mEditLink = new VpxClient.HostConfig.LinkButton();
          this.mCreateLink = new VpxClient.HostConfig.LinkButton();
          this.mRefreshLink = new VpxClient.HostConfig.LinkButton();
          this.label1 = new System.Windows.Forms.Label();
          this.mStorageProfilesList = new EvteTo.CustomControls.ListViewEx();
          this.mNameColumn = new EvteTo.CustomControls.ColumnHeaderEx();
          this.mAssociatedVMsColumn = new EvteTo.CustomControls.ColumnHeaderEx();
          this.mAssociatedVirtualDisksColumn = new EvteTo.CustomControls.ColumnHeaderEx();
          this.panel2 = new System.Windows.Forms.Panel();
          this.mStorageProfilesListContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
          this.mMenuItemCreate = new System.Windows.Forms.ToolStripMenuItem();
          this.mMenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
          this.mMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
          this.mMenuItemRefresh = new System.Windows.Forms.ToolStripMenuItem();
          this.panel1.SuspendLayout();
          this.flowLayoutPanel1.SuspendLayout();
          this.panel2.SuspendLayout();
          this.mStorageProfilesListContextMenu.SuspendLayout();
          this.SuspendLayout();
          // 
          // panel1
          // 
          this.panel1.Controls.Add(this.flowLayoutPanel1);
          this.panel1.Controls.Add(this.label1);
          resources.ApplyResources(this.panel1, "panel1");
          this.panel1.Name = "panel1";
          // 
          // flowLayoutPanel1
          // 
          resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
          this.flowLayoutPanel1.Controls.Add(this.mDeleteLink);
          this.flowLayoutPanel1.Controls.Add(this.mEditLink);
          this.flowLayoutPanel1.Controls.Add(this.mCreateLink);
          this.flowLayoutPanel1.Controls.Add(this.mRefreshLink);
          this.flowLayoutPanel1.Name = "flowLayoutPanel1";
          // 
          // mDeleteLink
          // 
          resources.ApplyResources(this.mDeleteLink, "mDeleteLink");
          this.mDeleteLink.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
          this.mDeleteLink.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
          this.mDeleteLink.Name = "mDeleteLink";
          this.mDeleteLink.TabStop = true;
          this.mDeleteLink.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
          this.mDeleteLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnDeleteLinkClicked);
          // 
          // mEditLink
          // 
          resources.ApplyResources(this.mEditLink, "mEditLink");
          this.mEditLink.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
          this.mEditLink.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
          this.mEditLink.Name = "mEditLink";
          this.mEditLink.TabStop = true;
          this.mEditLink.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
          this.mEditLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnEditLinkClicked);
          // 
          // mCreateLink
          // 
          resources.ApplyResources(this.mCreateLink, "mCreateLink");
          this.mCreateLink.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
          this.mCreateLink.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
          this.mCreateLink.Name = "mCreateLink";
          this.mCreateLink.TabStop = true;
          this.mCreateLink.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
          this.mCreateLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnCreateLinkClicked);
          // 
          // mRefreshLink
          // 
          resources.ApplyResources(this.mRefreshLink, "mRefreshLink");
          this.mRefreshLink.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
          this.mRefreshLink.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
          this.mRefreshLink.Name = "mRefreshLink";
          this.mRefreshLink.TabStop = true;
          this.mRefreshLink.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
          this.mRefreshLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnRefreshLinkClicked);
          // 
          // label1
          // 
          resources.ApplyResources(this.label1, "label1");
          this.label1.Name = "label1";
          // 
          // mStorageProfilesList
          // 
          this.mStorageProfilesList.AllowColumnReorder = true;
          this.mStorageProfilesList.AlwaysFireBeforeAfterSelectEvent = false;
          this.mStorageProfilesList.AntiAliasedText = false;
          this.mStorageProfilesList.ApplyMultiSelectionChanges = false;
          this.mStorageProfilesList.AutoResizeVertical = false;
          this.mStorageProfilesList.AutoSizeColumn = false;
          this.mStorageProfilesList.AutoSizeLastCol = false;
          this.mStorageProfilesList.CacheFilteredItems = false;
          this.mStorageProfilesList.CanSelectColumn = true;
          this.mStorageProfilesList.CanSelectSubItem = false;
          this.mStorageProfilesList.CanShowHeaderContextMenu = true;
          this.mStorageProfilesList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.mStorageProfilesList.CenterDraw = true;
          this.mStorageProfilesList.ChangeSelectionOnRightClick = true;
          this.mStorageProfilesList.CollapseExpandColumn = null;
          this.mStorageProfilesList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mNameColumn,
            this.mAssociatedVMsColumn,
            this.mAssociatedVirtualDisksColumn});
          this.mStorageProfilesList.ColumnsEx.Add(this.mNameColumn);
          this.mStorageProfilesList.ColumnsEx.Add(this.mAssociatedVMsColumn);
          this.mStorageProfilesList.ColumnsEx.Add(this.mAssociatedVirtualDisksColumn);
          this.mStorageProfilesList.ComboBoxAutoSuggest = false;
          this.mStorageProfilesList.DefaultFilterColumns = null;
          this.mStorageProfilesList.DefaultImageColumn = 0;
          this.mStorageProfilesList.DefaultImageColumnIndex = -1;
          this.mStorageProfilesList.DefaultInlineEditColumnIndex = -1;
          this.mStorageProfilesList.DefaultShowFiltering = false;
          this.mStorageProfilesList.DesignProp = true;
          this.mStorageProfilesList.DisplayMessage = "";
          resources.ApplyResources(this.mStorageProfilesList, "mStorageProfilesList");
          this.mStorageProfilesList.DoubleBuffer = true;
          this.mStorageProfilesList.DrawGrid = false;
          this.mStorageProfilesList.EnableClipboardCopying = true;
          this.mStorageProfilesList.EnableContextMenu = true;
          this.mStorageProfilesList.EnableDelete = false;
          this.mStorageProfilesList.EnableDrag = true;
          this.mStorageProfilesList.EnableRename = true;
          this.mStorageProfilesList.EnableSetRedraw = true;
          this.mStorageProfilesList.EnableShowInView = false;
          this.mStorageProfilesList.EnableShowInViewColor = false;
          this.mStorageProfilesList.EnableSubitemSelection = false;
          this.mStorageProfilesList.EndDrag = false;
          this.mStorageProfilesList.EndTrack = true;
          this.mStorageProfilesList.EscapeEdit = false;
          this.mStorageProfilesList.FullRowSelect = true;
          this.mStorageProfilesList.HasEmbeddedControls = false;
          this.mStorageProfilesList.HasFilterControl = false;
          this.mStorageProfilesList.HeaderColumnsWidthProp = "";
          this.mStorageProfilesList.HeaderControlHeight = 17;
          this.mStorageProfilesList.HeaderControlIntegral = 1;
          this.mStorageProfilesList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Explorer;
          this.mStorageProfilesList.InitialExpandState = true;
          this.mStorageProfilesList.InsertItems = false;
          this.mStorageProfilesList.IntegralHeight = false;
          this.mStorageProfilesList.ItemHeight = 17;
          this.mStorageProfilesList.Loading = false;
          this.mStorageProfilesList.MatrixView = false;
          this.mStorageProfilesList.MaxLengthInlineEditing = 80;
          this.mStorageProfilesList.Name = "mStorageProfilesList";
          this.mStorageProfilesList.PropagateCheckboxStates = true;
          this.mStorageProfilesList.RemoveSelectionOnClick = true;
          this.mStorageProfilesList.RemovingItems = false;
          this.mStorageProfilesList.SavePropWhenDestroyed = false;
          this.mStorageProfilesList.SavePropWhenModified = true;
          this.mStorageProfilesList.ShowLines = false;
          this.mStorageProfilesList.SingleSelect = true;
          this.mStorageProfilesList.SortedColumnProp = "";
          this.mStorageProfilesList.SubitemSelectionIndex = -1;
          this.mStorageProfilesList.TopLevelContextMenu = true;
          this.mStorageProfilesList.UseCompatibleStateImageBehavior = false;
          this.mStorageProfilesList.UseDefaultLinkColor = true;
          this.mStorageProfilesList.UseHeaderFont = true;
          this.mStorageProfilesList.UseInitialExpandState = true;
          this.mStorageProfilesList.View = System.Windows.Forms.View.Details;
          this.mStorageProfilesList.ShowingContextMenu += new EvteTo.CustomControls.ContextMenuEventHandler(this.OnShowingContextMenu);
          this.mStorageProfilesList.SelectedIndexChanged += new System.EventHandler(this.OnSelectedProfileChanged);
          this.mStorageProfilesList.LoadingChanged += new EvteTo.CustomControls.ListViewLoadingChanged(this.OnProfilesListLoadingChanged);
          // 
          // mNameColumn
          // 
          this.mNameColumn.AllowDuplicateText = true;
          this.mNameColumn.AntiAliasedText = false;
          this.mNameColumn.CanCollapseExpand = false;
          this.mNameColumn.CanDisposeFont = true;
          this.mNameColumn.CanDrag = true;
          this.mNameColumn.CanEdit = false;
          this.mNameColumn.CanEditMultiSelect = false;
          this.mNameColumn.CanResize = true;
          this.mNameColumn.CanShowHide = true;
          this.mNameColumn.CanSort = true;
          this.mNameColumn.CheckBoxImage = null;
          this.mNameColumn.CheckBoxImageCount = 5;
          this.mNameColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Hidden;
          this.mNameColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
          this.mNameColumn.CollapseExpandImage = null;
          this.mNameColumn.CollapseExpandImageCount = 2;
          this.mNameColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
          this.mNameColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Explorer;
          this.mNameColumn.ColumnImage = null;
          this.mNameColumn.ColumnImageCount = 1;
          this.mNameColumn.ColumnImageCountEx = 1;
          this.mNameColumn.ColumnImageEx = null;
          this.mNameColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
          this.mNameColumn.Custom = false;
          this.mNameColumn.Disabled = false;
          this.mNameColumn.HasCheckBox = false;
          this.mNameColumn.HasMultiLineText = false;
          this.mNameColumn.HasRadioButton = false;
          this.mNameColumn.HdrColumnImageCount = 1;
          this.mNameColumn.HdrImageIndex = 0;
          this.mNameColumn.HeaderImage = null;
          this.mNameColumn.Hidden = false;
          this.mNameColumn.ImageOffset = 4;
          this.mNameColumn.IntegralHeight = false;
          this.mNameColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
          this.mNameColumn.LinkColor = System.Drawing.Color.Blue;
          this.mNameColumn.LinkLabel = false;
          this.mNameColumn.RadioButtonImage = null;
          this.mNameColumn.RadioButtonImageCount = 6;
          this.mNameColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
          this.mNameColumn.Selected = false;
          this.mNameColumn.SortOrder = System.Windows.Forms.SortOrder.Ascending;
          this.mNameColumn.TagEx = null;
          resources.ApplyResources(this.mNameColumn, "mNameColumn");
          this.mNameColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
          this.mNameColumn.TextEx = "";
          this.mNameColumn.TextWrap = false;
          this.mNameColumn.ToolTip = null;
          this.mNameColumn.TransparentColor = System.Drawing.Color.Empty;
          this.mNameColumn.ValidateValue = false;
          this.mNameColumn.WidthEx = 158;
          // 
          // mAssociatedVMsColumn
          // 
          this.mAssociatedVMsColumn.AllowDuplicateText = true;
          this.mAssociatedVMsColumn.AntiAliasedText = false;
          this.mAssociatedVMsColumn.CanCollapseExpand = false;
          this.mAssociatedVMsColumn.CanDisposeFont = true;
          this.mAssociatedVMsColumn.CanDrag = true;
          this.mAssociatedVMsColumn.CanEdit = false;
          this.mAssociatedVMsColumn.CanEditMultiSelect = false;
          this.mAssociatedVMsColumn.CanResize = true;
          this.mAssociatedVMsColumn.CanShowHide = true;
          this.mAssociatedVMsColumn.CanSort = true;
          this.mAssociatedVMsColumn.CheckBoxImage = null;
          this.mAssociatedVMsColumn.CheckBoxImageCount = 5;
          this.mAssociatedVMsColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Hidden;
          this.mAssociatedVMsColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
          this.mAssociatedVMsColumn.CollapseExpandImage = null;
          this.mAssociatedVMsColumn.CollapseExpandImageCount = 2;
          this.mAssociatedVMsColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
          this.mAssociatedVMsColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Explorer;
          this.mAssociatedVMsColumn.ColumnImage = null;
          this.mAssociatedVMsColumn.ColumnImageCount = 1;
          this.mAssociatedVMsColumn.ColumnImageCountEx = 1;
          this.mAssociatedVMsColumn.ColumnImageEx = null;
          this.mAssociatedVMsColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
          this.mAssociatedVMsColumn.Custom = false;
          this.mAssociatedVMsColumn.Disabled = false;
          this.mAssociatedVMsColumn.HasCheckBox = false;
          this.mAssociatedVMsColumn.HasMultiLineText = false;
          this.mAssociatedVMsColumn.HasRadioButton = false;
          this.mAssociatedVMsColumn.HdrColumnImageCount = 1;
          this.mAssociatedVMsColumn.HdrImageIndex = 0;
          this.mAssociatedVMsColumn.HeaderImage = null;
          this.mAssociatedVMsColumn.Hidden = false;
          this.mAssociatedVMsColumn.ImageOffset = 4;
          this.mAssociatedVMsColumn.IntegralHeight = false;
          this.mAssociatedVMsColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
          this.mAssociatedVMsColumn.LinkColor = System.Drawing.Color.Blue;
          this.mAssociatedVMsColumn.LinkLabel = false;
          this.mAssociatedVMsColumn.RadioButtonImage = null;
          this.mAssociatedVMsColumn.RadioButtonImageCount = 6;
          this.mAssociatedVMsColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
          this.mAssociatedVMsColumn.Selected = false;
          this.mAssociatedVMsColumn.SortOrder = System.Windows.Forms.SortOrder.None;
          this.mAssociatedVMsColumn.TagEx = null;
          resources.ApplyResources(this.mAssociatedVMsColumn, "mAssociatedVMsColumn");
          this.mAssociatedVMsColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
          this.mAssociatedVMsColumn.TextEx = "";
          this.mAssociatedVMsColumn.TextWrap = false;
          this.mAssociatedVMsColumn.ToolTip = null;
          this.mAssociatedVMsColumn.TransparentColor = System.Drawing.Color.Empty;
          this.mAssociatedVMsColumn.ValidateValue = false;
          this.mAssociatedVMsColumn.WidthEx = 117;
          // 
          // mAssociatedVirtualDisksColumn
          // 
          this.mAssociatedVirtualDisksColumn.AllowDuplicateText = true;
          this.mAssociatedVirtualDisksColumn.AntiAliasedText = false;
          this.mAssociatedVirtualDisksColumn.CanCollapseExpand = false;
          this.mAssociatedVirtualDisksColumn.CanDisposeFont = true;
          this.mAssociatedVirtualDisksColumn.CanDrag = true;
          this.mAssociatedVirtualDisksColumn.CanEdit = false;
          this.mAssociatedVirtualDisksColumn.CanEditMultiSelect = false;
          this.mAssociatedVirtualDisksColumn.CanResize = true;
          this.mAssociatedVirtualDisksColumn.CanShowHide = true;
          this.mAssociatedVirtualDisksColumn.CanSort = true;
          this.mAssociatedVirtualDisksColumn.CheckBoxImage = null;
          this.mAssociatedVirtualDisksColumn.CheckBoxImageCount = 5;
          this.mAssociatedVirtualDisksColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Hidden;
          this.mAssociatedVirtualDisksColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
          this.mAssociatedVirtualDisksColumn.CollapseExpandImage = null;
          this.mAssociatedVirtualDisksColumn.CollapseExpandImageCount = 2;
          this.mAssociatedVirtualDisksColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
          this.mAssociatedVirtualDisksColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Explorer;
          this.mAssociatedVirtualDisksColumn.ColumnImage = null;
          this.mAssociatedVirtualDisksColumn.ColumnImageCount = 1;
          this.mAssociatedVirtualDisksColumn.ColumnImageCountEx = 1;
          this.mAssociatedVirtualDisksColumn.ColumnImageEx = null;
          this.mAssociatedVirtualDisksColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
          this.mAssociatedVirtualDisksColumn.Custom = false;
          this.mAssociatedVirtualDisksColumn.Disabled = false;
          this.mAssociatedVirtualDisksColumn.HasCheckBox = false;
          this.mAssociatedVirtualDisksColumn.HasMultiLineText = false;
          this.mAssociatedVirtualDisksColumn.HasRadioButton = false;
          this.mAssociatedVirtualDisksColumn.HdrColumnImageCount = 1;
          this.mAssociatedVirtualDisksColumn.HdrImageIndex = 0;
          this.mAssociatedVirtualDisksColumn.HeaderImage = null;
          this.mAssociatedVirtualDisksColumn.Hidden = false;
          this.mAssociatedVirtualDisksColumn.ImageOffset = 4;
          this.mAssociatedVirtualDisksColumn.IntegralHeight = false;
          this.mAssociatedVirtualDisksColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
          this.mAssociatedVirtualDisksColumn.LinkColor = System.Drawing.Color.Blue;
          this.mAssociatedVirtualDisksColumn.LinkLabel = false;
          this.mAssociatedVirtualDisksColumn.RadioButtonImage = null;
          this.mAssociatedVirtualDisksColumn.RadioButtonImageCount = 6;
          this.mAssociatedVirtualDisksColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
          this.mAssociatedVirtualDisksColumn.Selected = false;
          this.mAssociatedVirtualDisksColumn.SortOrder = System.Windows.Forms.SortOrder.None;
          this.mAssociatedVirtualDisksColumn.TagEx = null;
          resources.ApplyResources(this.mAssociatedVirtualDisksColumn, "mAssociatedVirtualDisksColumn");
          this.mAssociatedVirtualDisksColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
          this.mAssociatedVirtualDisksColumn.TextEx = "";
          this.mAssociatedVirtualDisksColumn.TextWrap = false;
          this.mAssociatedVirtualDisksColumn.ToolTip = null;
          this.mAssociatedVirtualDisksColumn.TransparentColor = System.Drawing.Color.Empty;
          this.mAssociatedVirtualDisksColumn.ValidateValue = false;
          this.mAssociatedVirtualDisksColumn.WidthEx = 131;
          // 
          // panel2
          // 
          this.panel2.Controls.Add(this.mStorageProfilesList);
          resources.ApplyResources(this.panel2, "panel2");
          this.panel2.Name = "panel2";
          // 
          // mStorageProfilesListContextMenu
          // 
          this.mStorageProfilesListContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mMenuItemCreate,
            this.mMenuItemEdit,
            this.mMenuItemDelete,
            this.mMenuItemRefresh});
          this.mStorageProfilesListContextMenu.Name = "mStorageProfilesListContextMenu";
          resources.ApplyResources(this.mStorageProfilesListContextMenu, "mStorageProfilesListContextMenu");
          // 
          // mMenuItemCreate
          // 
          this.mMenuItemCreate.Name = "mMenuItemCreate";
          resources.ApplyResources(this.mMenuItemCreate, "mMenuItemCreate");
          this.mMenuItemCreate.Click += new System.EventHandler(this.OnCreateMenuClicked);
          // 
          // mMenuItemEdit
          // 
          this.mMenuItemEdit.Name = "mMenuItemEdit";
          resources.ApplyResources(this.mMenuItemEdit, "mMenuItemEdit");
          this.mMenuItemEdit.Click += new System.EventHandler(this.OnEditMenuClicked);
          // 
          // mMenuItemDelete
          // 
          this.mMenuItemDelete.Name = "mMenuItemDelete";
          resources.ApplyResources(this.mMenuItemDelete, "mMenuItemDelete");
          this.mMenuItemDelete.Click += new System.EventHandler(this.OnDeleteMenuClicked);
          // 
          // mMenuItemRefresh
          // 
          this.mMenuItemRefresh.Name = "mMenuItemRefresh";
          resources.ApplyResources(this.mMenuItemRefresh, "mMenuItemRefresh");
          this.mMenuItemRefresh.Click += new System.EventHandler(this.OnRefreshMenuClicked);
          // 
          // $this
          // 
          this.Controls.Add(this.panel2);
          this.Controls.Add(this.panel1);
          resources.ApplyResources(this, "$this");
          this.Name = "StorageProfilesFolderListView";
          this.panel1.ResumeLayout(false);
          this.panel1.PerformLayout();
          this.flowLayoutPanel1.ResumeLayout(false);
          this.flowLayoutPanel1.PerformLayout();
          this.panel2.ResumeLayout(false);
          this.mStorageProfilesListContextMenu.ResumeLayout(false);
          this.ResumeLayout(false);
      }
      #endregion

      #region Private Data Members

      /// <summary>
      /// Null until OnProfileManagerRetrieved stores it, and reset to null on connection loss. It
      /// gates queries, links and the context menu.
      /// </summary>
      private Sps.Profile.ProfileManager mProfileManager;

      /// <summary>
      /// Holds the selection across a reload. It is cleared when DisplayProfile reselects a match;
      /// otherwise it stays until the next ReloadProfiles overwrites it.
      /// </summary>
      private Sps.Profile.StorageProfile mSelectedStorageProfile;

      /// <summary>
      /// Filled when profile config info arrives, and emptied by RemoveAllProfiles on each reload
      /// or connection loss.
      /// </summary>
      private Dictionary
         <Sps.Profile.StorageProfile, StorageProfileData> mStorageProfileCache;

      /// <summary>
      /// Backing delegate for StorageProfileChanged. It stays null while no handler is attached.
      /// </summary>
      private EventHandler mStorageProfileChanged;

      /// <summary>
      /// The number of profiles whose query replies are still pending. It is set in
      /// OnQueryProfileConfigInfo and counted down in OnProfileDataRetrieved.
      /// </summary>
      private int mExpectedListItemsCount;

      /// <summary>
      /// Container created in InitializeComponent and disposed in Dispose.
      /// </summary>
      private IContainer components;
      private Panel panel1;
      private FlowLayoutPanel flowLayoutPanel1;
      /// <summary>
      /// The four links sit in flowLayoutPanel1 in the order Delete, Edit, Create, Refresh.
      /// </summary>
      private VpxClientApps::HostConfig.LinkButton mDeleteLink;
      private VpxClientApps::HostConfig.LinkButton mEditLink;
      private VpxClientApps::HostConfig.LinkButton mCreateLink;
      private VpxClientApps::HostConfig.LinkButton mRefreshLink;
      private Label label1;
      /// <summary>
      /// The designer sets SingleSelect to true. The link and selection code still checks for
      /// exactly one selected row.
      /// </summary>
      private EvteTo.CustomControls.ListViewEx mStorageProfilesList;
      private Panel panel2;
      private EvteTo.CustomControls.ColumnHeaderEx mNameColumn;
      private EvteTo.CustomControls.ColumnHeaderEx mAssociatedVMsColumn;
      private EvteTo.CustomControls.ColumnHeaderEx mAssociatedVirtualDisksColumn;
      /// <summary>
      /// Opened only from OnShowingContextMenu, which decides which of its four items are visible.
      /// </summary>
      private ContextMenuStrip mStorageProfilesListContextMenu;
      private ToolStripMenuItem mMenuItemCreate;
      private ToolStripMenuItem mMenuItemEdit;
      private ToolStripMenuItem mMenuItemDelete;
      private ToolStripMenuItem mMenuItemRefresh;

      #endregion
   }
}
