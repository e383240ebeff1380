/*
 * Shows the datastores inside one storage pod and keeps per-datastore maintenance-mode states so
 * the add, refresh, remove and maintenance links can be enabled correctly. When the view gets a
 * managed object, RefreshManagedObjectRelatedData casts it to a storage pod and
 * CreateStoragePodFilter registers a property-collector filter. The filter follows the pod's child
 * entities and watches only their disabledMethod property. Updates turns each change into a state
 * in mMaintenanceModeTab, then recomputes link states from privilege, list selection, the refresh
 * flag and whether the selected datastores share one state. Cleanup and Dispose remove the filter
 * through the same Updates callback.
 */
using System;
using System.Collections;
using System.Resources;
using System.Windows.Forms;
using System.Collections.Generic;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using static VpxClient.Common.UiCommands;
using System.ComponentModel;
using VpxClient.Common.Localization;
using VMEntityAlias = Vmomi.ManagedEntity;
using VimContextAlias = EvteTo.Vim.Ui.Framework.VimContext;
using VpxClientCommon;
using VmomiSupport.MetaTypes.Vmomi;
using DatastoreBrowserClient = VpxClientCommon.DatastoreBrowserClient;

using QuabeVia;
using Vmomi.Core;


namespace VpxClient.StoragePod.Tabs {
   public class StoragePodDatastoresView : ViewData {

      /// <summary>
      /// A state is derived from which of the enter and exit maintenance methods are disabled;
      /// Unknown also covers datastores for which no update has arrived.
      /// </summary>
      internal enum MaintenanceModeState {
         Online,
         InMaintenance,
         InTransition,
         Unknown
      }
      //control
      private VpxClient.HostConfig.LinkButton mAddStorageLinkBtn;
      private VpxClient.HostConfig.LinkButton mRefreshLinkBtn;
      private VpxClient.HostConfig.LinkButton mDeleteLinkBtn;
      private VpxClient.HostConfig.LinkButton mMaintenanceModeLinkBtn;

      private System.Windows.Forms.Label staticTitle;
      private System.Windows.Forms.Panel mMainPanel;
      private System.Windows.Forms.Panel mTopPanel;
      private VpxClientCommon.DatastoreView mDatastoreView;

      private System.ComponentModel.Container components = null;

      //data member
      private Vmomi.StoragePod mStoragePod;
      /// <summary>
      /// Kept in a field so DatastoreListItemAdded can detach the same delegate instance it
      /// attached.
      /// </summary>
      private VpxClientCommon.DatastoreList.OnItemAdded mDatastoreListEventHander;
      /// <summary>
      /// Set from the start of a storage refresh until a completion callback; it blocks a second
      /// refresh and keeps the refresh link disabled.
      /// </summary>
      private bool mStorageIsRefreshing;
      /// <summary>
      /// Filled by Updates and cleared when a new filter is built or the managed object is cleaned
      /// up; a missing key reads as Unknown.
      /// </summary>
      private Dictionary<Vmomi.Datastore, MaintenanceModeState> mMaintenanceModeTab;
      
#region public api
      /// <summary>
      /// Evaluated on every read, so callers see the current privilege each time link states are
      /// recomputed.
      /// </summary>
      public bool HasModifyPrivilege {
         get {
            return ManagedObject != null &&
                   VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(ManagedObject as Vmomi.ManagedEntity, VmomiSupport.PrivilegeIds.Datastore.Config);
         }
      }

      public StoragePodDatastoresView() {
         InitializeComponent();

         //have to at here because size of text is dynamic for different langauge setting
         mAddStorageLinkBtn.LinkArea = new LinkArea(0, mAddStorageLinkBtn.Text.Length);
         mDeleteLinkBtn.LinkArea = new LinkArea(0, mDeleteLinkBtn.Text.Length);

         // The delegate is built once here so the same instance can be removed after the first
         // item arrives.
         mDatastoreListEventHander = new DatastoreList.OnItemAdded(this.DatastoreListItemAdded);
         mDatastoreView.List.ItemAdded += mDatastoreListEventHander;
         mDatastoreView.List.KeyUp += OnDatastoreListKeyUp;
         mDatastoreView.List.SelectedIndexChanged += OnDatastoreList_SelectionChanged;
         mDatastoreView.List.DoubleClick += DatastoreList_DoubleClick;

         IndirectlyNestedViews.Add(mDatastoreView);

         mMaintenanceModeTab = new Dictionary<Vmomi.Datastore, MaintenanceModeState>();
      }

      //property provider
      public override EvteTo.Vim.Ui.Framework.DynamicPropertySpec VimContextSpec {
         get {
            DynamicPropertySpecImpl spec = new DynamicPropertySpecImpl();
            spec.AddPropertyId(typeof(VmomiSupport.MetaTypes.Vmomi.StoragePod));
            return spec;
         }
      }
      public override void OnFirstVimContext() {
         base.OnFirstVimContext();
         // Callbacks and the shared clipboard are registered once, on the first context rather
         // than on each refresh.
         DatastoreBrowserUtils.DatastoreCallbacks.RegisterAllCallbacksAndClipboard(mDatastoreView, DatastoreBrowserClient.DatastoreBrowserClipboard.Instance);
      }

      //view event handler
      protected override void RefreshManagedObjectRelatedData() {
         try {
            mDatastoreView.ManagedObject = ManagedObject;
            // A managed object that is not a storage pod makes this cast throw; the catch shows
            // the error and the base refresh still runs.
            mStoragePod = (Vmomi.StoragePod) ManagedObject;
            // Runs before the filter exists, so the links reflect privilege and selection even
            // before any update arrives.
            UpdateLinkState();
            if (mStoragePod != null) {
               CreateStoragePodFilter();
            }
         } catch (Exception ex) {
            VpxClientCommon.Util.Dialogs.ShowException(ex);
         }
         base.RefreshManagedObjectRelatedData();
      }

      protected override void CleanupManagedObjectRelatedData() {
         // Prevents states from a previous pod from being read for the new one.
         mMaintenanceModeTab.Clear();
         UpdatesManager updateMgr = VimContext.Service.UpdatesManager;
         updateMgr.RemoveAssociatedFilters(Updates);
         base.CleanupManagedObjectRelatedData();
      }

      protected override void Dispose(bool disposing) {
         if (disposing) {
            if (components != null) {
               components.Dispose();
            }
         }
         // Filters are removed whether or not disposing is true, keyed by the Updates delegate.
         UpdatesManager updateMgr = VimContext.Service.UpdatesManager;
         updateMgr.RemoveAssociatedFilters(Updates);
         base.Dispose(disposing);
      }

      /// <summary>
      /// Starts at the pod, follows its childEntity path to reach the datastores, and collects only
      /// disabledMethod; Updates is both the callback and the key used later to remove the filter.
      /// </summary>
      void CreateStoragePodFilter() {
         mMaintenanceModeTab.Clear();
         UpdatesManager updateMgr = VimContext.Service.UpdatesManager;
         PropertyCollector.FilterSpec filterSpec = PropertyCollector.FilterSpec.NewInstance();
         PropertyCollector.ObjectSpec objectSpec = PropertyCollector.ObjectSpec.NewInstance();
         objectSpec.Obj = mStoragePod;
         PropertyCollector.TraversalSpec ts = PropertyCollector.TraversalSpec.NewInstance();
         ts.Type = typeof (Vmomi.StoragePod);
         ts.Path = VmomiSupport.MetaTypes.Vmomi.StoragePod.PropertyPath.ChildEntity;
         PropertyCollector.PropertySpecArray propSpecs = QuabeVia.Utils.PropertyCollectorOps.ToPropSpecs(VmomiSupport.MetaTypes.Vmomi.Datastore.PropertyPath.DisabledMethod);
         objectSpec.SelectSet.Append(ts);
         filterSpec.ObjectSet.Append(objectSpec);
         filterSpec.PropSet = propSpecs;
         updateMgr.CreateFilter((FilterCreationHandler) null,
                                filterSpec,
                                false,
                                Updates);
      }

      /// <summary>
      /// Only Datastore objects and only disabledMethod changes are applied, so updates for the pod
      /// itself are skipped; link states are recomputed once per batch.
      /// </summary>
      void Updates(PropertyCollector.FilterUpdateArray fUpdates) {
         foreach (PropertyCollector.FilterUpdate f in fUpdates) {
            PropertyCollector.ObjectUpdateArray objectSet = f.ObjectSet;
            foreach (PropertyCollector.ObjectUpdate objectUpdate in objectSet) {
               Vmomi.Datastore datastore = objectUpdate.Obj as Vmomi.Datastore;
               if (datastore != null) {
                  foreach (PropertyCollector.Change changeSet in objectUpdate.ChangeSet) {
                     if (changeSet.Name == VmomiSupport.MetaTypes.Vmomi.Datastore.PropertyPath.DisabledMethod) {
                        UpdateDatastoreMaintenanceMode(datastore, (MethodNameArray)changeSet.Val);
                     }
                  }
               }
            }
         }
         UpdateLinkState();
      }

      /// <summary>
      /// Both methods disabled gives InTransition, only EnterMaintenanceMode gives InMaintenance,
      /// only ExitMaintenanceMode gives Online, neither gives Unknown. For example, a disabled list
      /// holding just ExitMaintenanceMode stores Online, so the link then offers to enter
      /// maintenance. Each call overwrites the previous entry for that datastore.
      /// </summary>
      private void UpdateDatastoreMaintenanceMode(Vmomi.Datastore datastore, MethodNameArray methods) {
         if (datastore != null) {
            MaintenanceModeState maintenanceState = MaintenanceModeState.Unknown;
            if (methods.Contains(VmomiSupport.MetaTypes.Vmomi.Datastore.EnterMaintenanceMode) &&
                methods.Contains(VmomiSupport.MetaTypes.Vmomi.Datastore.ExitMaintenanceMode)) {
               maintenanceState = MaintenanceModeState.InTransition;
            } else if (methods.Contains(VmomiSupport.MetaTypes.Vmomi.Datastore.EnterMaintenanceMode)) {
               maintenanceState = MaintenanceModeState.InMaintenance;
            } else if (methods.Contains(VmomiSupport.MetaTypes.Vmomi.Datastore.ExitMaintenanceMode)) {
               maintenanceState = MaintenanceModeState.Online;
            }
            mMaintenanceModeTab[datastore] = maintenanceState;
         }
      }

      /// <summary>
      /// Returns Unknown for null or for a datastore not yet seen in any update.
      /// </summary>
      private MaintenanceModeState GetDatastoreMaintenanceMode(Vmomi.Datastore datastore) {
         MaintenanceModeState state = MaintenanceModeState.Unknown;
         if (datastore != null && mMaintenanceModeTab.ContainsKey(datastore)) {
            state = mMaintenanceModeTab[datastore];
         }
         return state;
      }

      /// <summary>
      /// Selected rows whose ItemInfo tag is not a datastore are skipped; an empty selection yields
      /// an empty array.
      /// </summary>
      private Vmomi.ManagedEntityArray GetAllSelectedDatastores() {
         Vmomi.ManagedEntityArray datastores = new Vmomi.ManagedEntityArray();
         foreach (ListViewItem item in mDatastoreView.List.SelectedItems) {
            ItemInfo itemInfo = item.Tag as ItemInfo;
            if (itemInfo != null && itemInfo.Tag is Vmomi.Datastore) {
               datastores.Append((Vmomi.ManagedEntity)((Vmomi.Datastore)itemInfo.Tag));
            }
         }
         return datastores;
      }

      private void mAddStorage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
         using (AddStorageForm addStorageForm = new AddStorageForm(mStoragePod)) {
            addStorageForm.NewStorageAdded += OnNewStorageAddedComplete;
            addStorageForm.ShowDialog();
         }
      }

      /// <summary>
      /// Removal moves the selected datastores into the folder that is the pod's parent in the
      /// inventory. Nothing happens if the pod has no inventory node, its parent is not a folder,
      /// or nothing is selected.
      /// </summary>
      private void mRemoveLinkButton_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
         Vmomi.StoragePod storagePod = (Vmomi.StoragePod) mManagedObject;
         VmomiSupport.StoragePodNode storagePodNode =
            storagePod.Service.Inventory.GetNode<VmomiSupport.StoragePodNode>(storagePod);
         if (storagePodNode != null) {
            Vmomi.Folder parent = storagePodNode.Parent as Vmomi.Folder;
            if (parent != null) {
               Vmomi.ManagedEntityArray datastores = GetAllSelectedDatastores();
               if (datastores.Count > 0) {
                  VpxClient.Common.UiCommands.Folder.MoveInto(parent, datastores);
                  mDatastoreView.List.Refresh();
               }
            }
         }
      }

      private void mRefreshBtn_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
         DoRefreshStoragePod();
      }

      /// <summary>
      /// Acts only when the selection is non-empty and all its datastores share one state. Online
      /// enters maintenance on the first datastore only, matching the link being enabled for
      /// exactly one selection. InMaintenance exits all of them. InTransition and Unknown do
      /// nothing.
      /// </summary>
      private void mMaintananceMode_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
         Vmomi.ManagedEntityArray datastores = GetAllSelectedDatastores();
         MaintenanceModeState state;
         if (datastores.Count > 0 && SameMaintenanceState(datastores, out state)) {
            switch (state) {
               case MaintenanceModeState.Online:
                  VpxClient.Common.UiCommands.Datastore.EnterMaintenanceMode((Vmomi.Datastore)datastores[0]);
                  break;
               case MaintenanceModeState.InMaintenance:
                  // The entities are copied into an ArrayList because ExitMaintenanceModeMulti
                  // takes that type.
                  ArrayList toBeExitedDatastores = new ArrayList();
                  foreach (Vmomi.ManagedEntity mEnetity in datastores) {
                     toBeExitedDatastores.Add(mEnetity);
                  }
                  VpxClient.Common.UiCommands.Datastore.ExitMaintenanceModeMulti(toBeExitedDatastores);
                  break;
            }
         }
      }

      private void DatastoreList_DoubleClick(object sender, EventArgs e) {
         DatastoreList list = sender as DatastoreList;
         VpxDebug.Assert(list != null);
         // Navigates only for a single selection; the row tag is cast to ItemInfo whose Tag is the
         // target object.
         if (list.SelectedItems.Count == 1) {
            VpxClient.Common.Globals.TheApp.NavigateTo((QuabeVia.ManagedObject) ((ItemInfo) list.SelectedItems[0].Tag).Tag);
         }
      }

      private void OnDatastoreList_SelectionChanged(object sender, EventArgs e) {
         UpdateLinkState();
      }

      /// <summary>
      /// Selects the first row when items first appear, then unsubscribes so this happens once for
      /// the life of the view.
      /// </summary>
      private void DatastoreListItemAdded(object sender, ListViewItem item) {
         VpxDebug.Assert((mDatastoreView.List.Items.Count > 0));
         mDatastoreView.List.SelectItem(mDatastoreView.List.GetItemTag(mDatastoreView.List.Items[0]));
         mDatastoreView.List.ItemAdded -= mDatastoreListEventHander;
      }

      private void UpdateLinkState() {
         bool hasModifyPrivilege = HasModifyPrivilege;
         mAddStorageLinkBtn.Enabled = hasModifyPrivilege;
         // Also needs no storage refresh to be pending.
         mRefreshLinkBtn.Enabled = hasModifyPrivilege && !mStorageIsRefreshing;
         mDeleteLinkBtn.Enabled = hasModifyPrivilege && mDatastoreView.List.SelectedItems.Count > 0;
         UpdateMaintenanceModeLinkState();
      }

      private void UpdateMaintenanceModeLinkState() {

         // Starts disabled and stays so for an empty selection, mixed states, or a shared
         // InTransition or Unknown state; in those cases the text keeps whatever it was last set
         // to.
         mMaintenanceModeLinkBtn.Enabled = false;
         Vmomi.ManagedEntityArray datastores = GetAllSelectedDatastores();
         MaintenanceModeState state;
         if (datastores.Count > 0 && SameMaintenanceState(datastores, out state)) {
            switch (state) {
               case MaintenanceModeState.Online:
                  mMaintenanceModeLinkBtn.Text = VpxClient.Common.Localization.Resource.GetString("StoragePodDatastoresView.EnterMaintenance");
                  mMaintenanceModeLinkBtn.Enabled = HasModifyPrivilege && datastores.Count == 1;
                  break;
               case MaintenanceModeState.InMaintenance:
                  mMaintenanceModeLinkBtn.Text = VpxClient.Common.Localization.Resource.GetString("StoragePodDatastoresView.ExitMaintenance");
                  mMaintenanceModeLinkBtn.Enabled = HasModifyPrivilege;
                  break;
            }
         }
      }

      /// <summary>
      /// Returns true when every datastore matches the first one's state, and state holds the first
      /// one's value even when the result is false. For example, Online, Online, InMaintenance
      /// stops at index 2 and returns false with state Online. An empty array returns true with
      /// Unknown, so callers check Count first.
      /// </summary>
      private bool SameMaintenanceState(Vmomi.ManagedEntityArray datastores, out MaintenanceModeState state) {
         bool res = true;
         state = MaintenanceModeState.Unknown;
         if (datastores.Count > 0) {
            Vmomi.Datastore dsFirst = (Vmomi.Datastore)datastores[0];
            state = GetDatastoreMaintenanceMode(dsFirst);
            for (int i = 1; i < datastores.Count; i++) {
               if (state != GetDatastoreMaintenanceMode((Vmomi.Datastore)datastores[i])) {
                  res = false;
                  break;
               }
            }
         }
         return res;
      }

      /// <summary>
      /// Starts one RefreshStorageInfo per child datastore. Each completion calls
      /// OnStorageRefreshDone, so the flag and the loading indicator clear at the first completion.
      /// </summary>
      private void DoRefreshStoragePod() {
         if (!mStorageIsRefreshing) {
            mStorageIsRefreshing = true;
            mRefreshLinkBtn.Enabled = false;
            mDatastoreView.List.Loading = true;
            bool refreshStarted = false;
            foreach (Vmomi.Datastore ds in ((Vmomi.Folder)mStoragePod).GetChildEntity()) {
               ds.RefreshStorageInfo(OnStorageRefreshDone);
               refreshStarted = true;
            }
            // With no children no callback ever runs, so the flag is reset here, or the refresh
            // link would stay disabled.
            if (!refreshStarted) {
               mStorageIsRefreshing = false;
               mDatastoreView.List.Loading = false;
               UpdateLinkState();
            }
         }
      }

      /// <summary>
      /// The flag is reset before the error check, so a failed refresh still allows another one.
      /// The disposed check keeps a late callback from touching released controls.
      /// </summary>
      private void OnStorageRefreshDone(MethodInvocation mi) {
         mStorageIsRefreshing = false;
         mDatastoreView.List.Loading = false;
         if (mi.Error != null) {
            VpxClientCommon.Util.Dialogs.ShowException(mi.Error);
            return;
         }
         if (IsDisposed) {
            return;
         }
         RefreshDatastoreView();
      }

      /// <summary>
      /// The selection is cleared before recomputing links, so the delete and maintenance links
      /// reflect an empty selection.
      /// </summary>
      private void RefreshDatastoreView() {
         mDatastoreView.List.RemoveSelections();
         UpdateLinkState();
         mDatastoreView.List.Refresh();
      }

      private void OnNewStorageAddedComplete(object obj, EventArgs arg) {
         RefreshDatastoreView();
      }

      private void OnDatastoreListKeyUp(object sender, KeyEventArgs e) {
         // F5 needs the same privilege as the refresh link, and DoRefreshStoragePod still ignores
         // it while a refresh is pending.
         if (e.KeyCode == Keys.F5 && HasModifyPrivilege) {
            DoRefreshStoragePod();
         }
      }

      #endregion

      #region Initialization
      /// <summary>
      /// Builds the title, the four link buttons and the datastore view inside two panels, applies
      /// localized resources, wires each LinkClicked handler, and sets a 450 by 220 minimum size.
      /// </summary>
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StoragePodDatastoresView));
         this.staticTitle = new System.Windows.Forms.Label();
         this.mAddStorageLinkBtn = new VpxClient.HostConfig.LinkButton();
         this.mMainPanel = new System.Windows.Forms.Panel();
         this.mDatastoreView = new VpxClientCommon.DatastoreView();
         this.mTopPanel = new System.Windows.Forms.Panel();
         this.mRefreshLinkBtn = new VpxClient.HostConfig.LinkButton();
         this.mDeleteLinkBtn = new VpxClient.HostConfig.LinkButton();
         this.mMaintenanceModeLinkBtn = new VpxClient.HostConfig.LinkButton();
         this.mMainPanel.SuspendLayout();
         this.mTopPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // staticTitle
         // 
         resources.ApplyResources(this.staticTitle, "staticTitle");
         this.staticTitle.Name = "staticTitle";
         // 
         // mAddStorageLinkBtn
         // 
         resources.ApplyResources(this.mAddStorageLinkBtn, "mAddStorageLinkBtn");
         this.mAddStorageLinkBtn.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.mAddStorageLinkBtn.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mAddStorageLinkBtn.Name = "mAddStorageLinkBtn";
         this.mAddStorageLinkBtn.TabStop = true;
         this.mAddStorageLinkBtn.UseCompatibleTextRendering = true;
         this.mAddStorageLinkBtn.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mAddStorageLinkBtn.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mAddStorage_LinkClicked);
         // 
         // mMainPanel
         // 
         resources.ApplyResources(this.mMainPanel, "mMainPanel");
         this.mMainPanel.Controls.Add(this.mDatastoreView);
         this.mMainPanel.Controls.Add(this.mTopPanel);
         this.mMainPanel.Name = "mMainPanel";
         // 
         // mDatastoreView
         // 
         this.mDatastoreView.Active = false;
         this.mDatastoreView.AutoArrangeButtons = true;
         this.mDatastoreView.AutoResizeVertical = false;
         resources.ApplyResources(this.mDatastoreView, "mDatastoreView");
         this.mDatastoreView.BackColor = System.Drawing.Color.White;
         this.mDatastoreView.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.mDatastoreView.BottomSeparator = false;
         this.mDatastoreView.ButtonsStartPosition = new System.Drawing.Point(4, 6);
         this.mDatastoreView.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.ShowToolbarButtonsTextAndImage;
         this.mDatastoreView.CanEditStorageIOControl = false;
         this.mDatastoreView.CanHideToolbar = true;
         this.mDatastoreView.CanShowButtonsTextOptions = true;
         this.mDatastoreView.Clipboard = null;
         this.mDatastoreView.Content = this.mDatastoreView;
         this.mDatastoreView.ControlIndex = 0;
         this.mDatastoreView.DockPaddingExtend = 6;
         this.mDatastoreView.ExportMediaCallback = null;
         this.mDatastoreView.FilterableDataList = null;
         this.mDatastoreView.FilterControl = null;
         this.mDatastoreView.GapBetweenButtons = 4;
         this.mDatastoreView.HasBorder = false;
         this.mDatastoreView.ImportMediaCallback = null;
         this.mDatastoreView.InsertControl = false;
         this.mDatastoreView.LeftSeparator = false;
         this.mDatastoreView.Name = "mDatastoreView";
         this.mDatastoreView.Owner = null;
         this.mDatastoreView.RegisterVMCallback = null;
         this.mDatastoreView.RightSeparator = false;
         this.mDatastoreView.Serializable = false;
         this.mDatastoreView.SlidingBtnText = "";
         this.mDatastoreView.StyleEx = ((long)(0));
         this.mDatastoreView.TabStyleButtons = false;
         this.mDatastoreView.ToolbarProp = "";
         this.mDatastoreView.TopSeparator = false;
         this.mDatastoreView.ViewID = EvteTo.CustomControls.ViewID.Unknown;
         this.mDatastoreView.ViewType = EvteTo.CustomControls.ViewType.View;
         this.mDatastoreView.VimContext = null;
         // 
         // mTopPanel
         // 
         this.mTopPanel.Controls.Add(this.mRefreshLinkBtn);
         this.mTopPanel.Controls.Add(this.mDeleteLinkBtn);
         this.mTopPanel.Controls.Add(this.mAddStorageLinkBtn);
         this.mTopPanel.Controls.Add(this.staticTitle);
         this.mTopPanel.Controls.Add(this.mMaintenanceModeLinkBtn);
         resources.ApplyResources(this.mTopPanel, "mTopPanel");
         this.mTopPanel.Name = "mTopPanel";
         // 
         // mRefreshLinkBtn
         // 
         resources.ApplyResources(this.mRefreshLinkBtn, "mRefreshLinkBtn");
         this.mRefreshLinkBtn.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.mRefreshLinkBtn.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mRefreshLinkBtn.Name = "mRefreshLinkBtn";
         this.mRefreshLinkBtn.TabStop = true;
         this.mRefreshLinkBtn.UseCompatibleTextRendering = true;
         this.mRefreshLinkBtn.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mRefreshLinkBtn.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mRefreshBtn_LinkClicked);
         // 
         // mDeleteLinkBtn
         // 
         resources.ApplyResources(this.mDeleteLinkBtn, "mDeleteLinkBtn");
         this.mDeleteLinkBtn.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.mDeleteLinkBtn.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mDeleteLinkBtn.Name = "mDeleteLinkBtn";
         this.mDeleteLinkBtn.TabStop = true;
         this.mDeleteLinkBtn.UseCompatibleTextRendering = true;
         this.mDeleteLinkBtn.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mDeleteLinkBtn.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mRemoveLinkButton_LinkClicked);
         // 
         // mMaintenanceModeLinkBtn
         // 
         resources.ApplyResources(this.mMaintenanceModeLinkBtn, "mMaintenanceModeLinkBtn");
         this.mMaintenanceModeLinkBtn.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.mMaintenanceModeLinkBtn.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mMaintenanceModeLinkBtn.Name = "mMaintenanceModeLinkBtn";
         this.mMaintenanceModeLinkBtn.TabStop = true;
         this.mMaintenanceModeLinkBtn.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mMaintenanceModeLinkBtn.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mMaintananceMode_LinkClicked);
         // 
         // StoragePodDatastoresView
         // 
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.mMainPanel);
         this.MinimumSize = new System.Drawing.Size(450, 220);
         this.Name = "StoragePodDatastoresView";
         this.mMainPanel.ResumeLayout(false);
         this.mTopPanel.ResumeLayout(false);
         this.mTopPanel.PerformLayout();
         this.ResumeLayout(false);

      }
      #endregion
   }
}
