/*
 * Shows a host's datastores in a list, with a details pane for the selected one, and offers add,
 * remove, refresh and rescan actions. On each managed-object refresh the page reads the storage,
 * datastore and diagnostic systems from the host's config manager and attaches list and rescan
 * handlers. It also registers a property filter that feeds storage-device and volume info into
 * Updates, which caches both and redraws the details once both have arrived. Cleanup and Dispose
 * detach the handlers and remove that filter. Link buttons are enabled from host connection,
 * storage privilege and whether a refresh or rescan is running; both operations finish in
 * callbacks that restore the list.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;

using QuabeVia;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Common;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using VpxClient.DatastoreViews;
using VpxClientCommon;
using VpxClientCommon.Util;
using VmomiSupport;
using Vmomi;
using PropertyCollector = Vmomi.Core.PropertyCollector;

#endregion

namespace VpxClient.HostConfig.DatastoresAndVolumes {
   using Host = Vmomi.Host;
   public class DatastoresAndVolumes : HostConfigPage {
      private const string FILESYSTEM_VMFS = "vmfs";
      private const string FILESYSTEM_NFS = "nfs";
      private LinkButton mAddLinkButton;
      private LinkButton mRefreshBtn;
      private Label staticTitle;
      private Panel mTopPanel;
      private Panel mBottomPanel;
      private Host.StorageSystem mStorageSystem;
      private Host.DatastoreSystem mDatastoreSystem;
      private Host.FileSystemVolumeInfo mVolumeInfo;
      private Host.DiagnosticSystem mDiagnosticSystem;
      private System.ComponentModel.Container components = null;
      /// <summary>
      /// Prevents overlapping storage refreshes. DoRefreshStorageSystem sets it,
      /// OnStorageRefreshDone clears it, and UpdateLinkState keeps the refresh link disabled while
      /// it is set.
      /// </summary>
      private bool mStorageIsRefreshing = false;
      private VpxClientCommon.DatastoreView mDatastoreView;
      private VpxClient.DatastoreViews.DatastoreDetailsView mDetailsView;
      private static QuabeVia.PropertyPath STORAGE_PROP =
          (QuabeVia.PropertyPath)(VmomiSupport.PropertyContainer)VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.ConfigManager.StorageSystem;
      private static QuabeVia.PropertyPath DATASTORE_PROP =
          (QuabeVia.PropertyPath)(VmomiSupport.PropertyContainer)VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.ConfigManager.DatastoreSystem;
      private LinkButton mDeleteLinkButton;
      private LinkButton mLinkBtnRescan;
      private HostSystem mHostSystem;
      /// <summary>
      /// Latest storage device info pushed through Updates; it stays null until the first update
      /// arrives.
      /// </summary>
      private Host.StorageDeviceInfo mStorage;
      /// <summary>
      /// Kept in a field so DatastoreListItemAdded can unsubscribe the same delegate after the
      /// first item appears.
      /// </summary>
      private VpxClientCommon.DatastoreList.OnItemAdded mDatastoreListEventHander;

      public delegate void StorageInfoChangeHandler(Host.StorageDeviceInfo storage, DatastoresAndVolumes page);
      /// <summary>
      /// Raised from Updates every time the storage device info changes, passing the new info and
      /// this page.
      /// </summary>
      public event StorageInfoChangeHandler OnStorageDevInfoChanged;

      public Host.StorageDeviceInfo Storage {
         get { return mStorage; }
      }

      /// <summary>
      /// False when no managed object is set; otherwise the result of the storage-config privilege
      /// check on the host entity.
      /// </summary>
      public bool HasModifyPrivilege {
         get {
            return (ManagedObject != null &&
               Helper.CheckPrivilegeOnEntity(ManagedObject as Vmomi.ManagedEntity,
                     VmomiSupport.PrivilegeIds.Host.Config.Storage));
         }
      }

      /// <summary>
      /// Wires list events before anything loads, so the first datastore added gets auto-selected
      /// and selection changes drive the details pane.
      /// </summary>
      public DatastoresAndVolumes() {
         InitializeComponent();

         // Handle some text and link sizing issues
         mAddLinkButton.LinkArea = new LinkArea(0, mAddLinkButton.Text.Length);
         mDeleteLinkButton.LinkArea = new LinkArea(0, mDeleteLinkButton.Text.Length);

         // Allow the User to change the Datastore's StorageIOControl settings
         mDatastoreView.CanEditStorageIOControl = true;


         mDatastoreListEventHander = new VpxClientCommon.DatastoreList.OnItemAdded(DatastoreListItemAdded);
         mDatastoreView.List.ItemAdded += mDatastoreListEventHander;
         mDatastoreView.List.SelectedIndexChanged += List_SelectedIndexChanged;
         mDatastoreView.List.BorderStyle = BorderStyle.Fixed3D;
         mDatastoreView.List.KeyUp += OnDatastoreListKeyUp;
         mDatastoreView.List.DoubleClick += DatastoreList_DoubleClick;
         // The designer-built size becomes the page's minimum size.
         mMinSize = Size;

         IndirectlyNestedViews.Add(mDatastoreView);

         InitializeDetailsView();
      }

      public override void OnFirstVimContext() {
         base.OnFirstVimContext();
         VpxClient.DatastoreBrowserUtils.DatastoreCallbacks.RegisterAllCallbacksAndClipboard(
               this.mDatastoreView, VpxClientCommon.DatastoreBrowserClient.DatastoreBrowserClipboard.Instance);
      }      
      
      /// <summary>
      /// Builds a new spec on every read that asks only for the HostSystem property id.
      /// </summary>
      public override EvteTo.Vim.Ui.Framework.DynamicPropertySpec VimContextSpec {
         get {
            EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl vimContextSpec =
                  new EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl();
            vimContextSpec.AddPropertyId(typeof(HostSystem));
            return vimContextSpec;
         }
      }

      public override void InitPage() {
         if (mDatastoreView.FilteringVisible()) {
            mDatastoreView.ShowFiltering();
         }
      }

      public override void ViewActivated() {
         base.ViewActivated();
         mLinkBtnRescan.Enabled = IsRescanAllowed();
      }

      /// <summary>
      /// Order matters here: handlers are attached first, then the storage systems are read, then
      /// the filter is created. CreateFilter needs mStorageSystem to be set.
      /// </summary>
      protected override void RefreshManagedObjectRelatedData() {
         // Attached on each refresh and detached by CleanupManagedObjectRelatedData
         // (UndoHostNodeHandlers), so the page holds each once. OnHostRescanComplete is a static
         // event, so the page stays referenced until UndoHostNodeHandlers detaches it.
         mDatastoreView.List.DatastorePropertyChanged += List_DatastorePropertyChanged;
         StorageRescanRequestManager.OnHostRescanComplete += OnHostRescanComplete;
         try {
            mHostSystem = (HostSystem)ManagedObject;
            Host.ConfigManager configManager = this.HostConfigManager;
            // With no config manager the method returns here, so no filter is created and the base
            // refresh is skipped.
            if (configManager == null) {
               mLinkBtnRescan.Enabled = false;
               return;
            }
            mStorageSystem = configManager.StorageSystem;
            mDatastoreSystem = configManager.DatastoreSystem;
            mDiagnosticSystem = configManager.DiagnosticSystem;
            mLinkBtnRescan.Enabled = IsRescanAllowed();
         } catch(System.Exception e) {
             // Exceptions are shown, and execution still continues to CreateFilter and the base
             // refresh.
             Dialogs.ShowException(e);
         }
         CreateFilter();
         base.RefreshManagedObjectRelatedData();
      }


      private void InitializeDetailsView() {
         mDetailsView = new VpxClient.DatastoreViews.DatastoreDetailsView();
         mDetailsView.Dock = DockStyle.Fill;
         mBottomPanel.Controls.Add(mDetailsView);
         Views.Add(mDetailsView);
      }

      /// <summary>
      /// Watches one object, the host's storage system, for two properties: storage device info and
      /// file-system volume info. Batches arrive in Updates, the handler that
      /// CleanupManagedObjectRelatedData later uses to remove the filter.
      /// </summary>
      private void CreateFilter() {
         UpdatesManager updatesManager = VimContext.Service.UpdatesManager;
          PropertyCollector.FilterSpec filterSpec =
         PropertyCollector.FilterSpec.NewInstance();

          PropertyCollector.ObjectSpec objectSpec =
              PropertyCollector.ObjectSpec.NewInstance();
          objectSpec.Obj = (QuabeVia.ManagedObject)this.mStorageSystem;

          PropertyCollector.PropertySpec propertySpec =
PropertyCollector.PropertySpec.NewInstance();
          propertySpec.Type = typeof(Host.StorageSystem);
          propertySpec.PathSet.Append((QuabeVia.PropertyPath)(VmomiSupport.PropertyContainer)
                       VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.PropertyPath.StorageDeviceInfo);
          propertySpec.PathSet.Append((QuabeVia.PropertyPath)(VmomiSupport.PropertyContainer)
                       VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.PropertyPath.FileSystemVolumeInfo);

          filterSpec.ObjectSet.Append(objectSpec);
          filterSpec.PropSet.Append(propertySpec);

          updatesManager.CreateFilter(
             (QuabeVia.FilterCreationHandler)null,
             filterSpec, false,
             new QuabeVia.UpdatesHandler(Updates));
      }

      /// <summary>
      /// Walks every change in every object update. A new storage device info replaces mStorage,
      /// notifies listeners and clears the details view's datastore cache and device path map,
      /// which were built from the old info.
      /// </summary>
      void Updates(PropertyCollector.FilterUpdateArray fUpdates) {
          foreach (PropertyCollector.FilterUpdate fUpdate in fUpdates)
          {
              PropertyCollector.ObjectUpdateArray objectSet = fUpdate.ObjectSet;
              foreach (PropertyCollector.ObjectUpdate obj in objectSet) {
                  foreach (PropertyCollector.Change pSet in obj.ChangeSet) {
                      if (pSet.Name == (QuabeVia.PropertyPath)(VmomiSupport.PropertyContainer)
                            VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.PropertyPath.StorageDeviceInfo) {
                          mStorage = (Host.StorageDeviceInfo)pSet.Val;
                          if (OnStorageDevInfoChanged != null) {
                              OnStorageDevInfoChanged(mStorage, this);
                          }
                          mDetailsView.DatastoreDataCache.DatastoreDataMap.Clear();
                          mDetailsView.DevicePathMap.Clear();
                      } else if(pSet.Name == (QuabeVia.PropertyPath)(VmomiSupport.PropertyContainer)VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.PropertyPath.FileSystemVolumeInfo) {
                          mVolumeInfo = (Host.FileSystemVolumeInfo)pSet.Val;
                      }

                      // The check runs after each change. In a first batch holding both
                      // properties, the first change leaves mVolumeInfo null and nothing renders;
                      // the second change renders. After that, every change renders.
                      if (mStorage != null && mVolumeInfo != null) {
                          RenderDetails();
                      }
                  }
               }
            }
      }


      /// <summary>
      /// Clears the pane and refreshes link state first. Details are drawn only for exactly one
      /// selected datastore, so zero or several selections leave the pane empty.
      /// </summary>
      protected void RenderDetails() {
         mDetailsView.ClearDatastoreInfo();
         UpdateLinkState();
         if (mDatastoreView.List.SelectedItems.Count == 1) {
            ListViewItem DSItem = mDatastoreView.List.SelectedItems[0];
            VpxClientCommon.DatastoreList.DatastoreItemInfo dsInfo = mDatastoreView.GetDSItemInfo(DSItem);

            mDetailsView.DisplayDatastoreInfo(mHostSystem, dsInfo, mDatastoreSystem, mStorageSystem, mStorage, mVolumeInfo);
         }
      }

      protected override void CleanupManagedObjectRelatedData() {
         UndoHostNodeHandlers();
         UpdatesManager updatesManager = VimContext.Service.UpdatesManager;
         // A new delegate for the same target and method compares equal to the one given at
         // creation, so it identifies this page's filter.
         updatesManager.RemoveAssociatedFilters(new QuabeVia.UpdatesHandler(Updates));
         base.CleanupManagedObjectRelatedData();
      }

      /// <summary>
      /// Returns early when there is no managed object, which RefreshManagedObjectRelatedData
      /// attached nothing for.
      /// </summary>
      private void UndoHostNodeHandlers() {
         if (ManagedObject == null)
            return;
         mDatastoreView.List.DatastorePropertyChanged -= List_DatastorePropertyChanged;
         StorageRescanRequestManager.OnHostRescanComplete -= OnHostRescanComplete;
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing) {
         // Dispose repeats the cleanup from CleanupManagedObjectRelatedData, detaching handlers
         // and removing the filter, before the base class disposes.
         if (disposing && components != null)
         {
            components.Dispose();
         }
         UndoHostNodeHandlers();
         UpdatesManager updatesManager = VimContext.Service.UpdatesManager;
         updatesManager.RemoveAssociatedFilters(new QuabeVia.UpdatesHandler(Updates));
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatastoresAndVolumes));
            this.staticTitle = new System.Windows.Forms.Label();
            this.mAddLinkButton = new VpxClient.HostConfig.LinkButton();
            this.mTopPanel = new System.Windows.Forms.Panel();
            this.mLinkBtnRescan = new VpxClient.HostConfig.LinkButton();
            this.mRefreshBtn = new VpxClient.HostConfig.LinkButton();
            this.mDeleteLinkButton = new VpxClient.HostConfig.LinkButton();
            this.mDatastoreView = new VpxClientCommon.DatastoreView();
            this.mBottomPanel = new System.Windows.Forms.Panel();
            System.Windows.Forms.SplitContainer splitContainer = new System.Windows.Forms.SplitContainer();
            this.mTopPanel.SuspendLayout();
            splitContainer.Panel1.SuspendLayout();
            splitContainer.Panel2.SuspendLayout();
            splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // staticTitle
            // 
            resources.ApplyResources(this.staticTitle, "staticTitle");
            this.staticTitle.Name = "staticTitle";
            // 
            // mAddLinkButton
            // 
            resources.ApplyResources(this.mAddLinkButton, "mAddLinkButton");
            this.mAddLinkButton.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.mAddLinkButton.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
            this.mAddLinkButton.Name = "mAddLinkButton";
            this.mAddLinkButton.TabStop = true;
            this.mAddLinkButton.UseCompatibleTextRendering = true;
            this.mAddLinkButton.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
            this.mAddLinkButton.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mAddLinkButton_LinkClicked);
            // 
            // mTopPanel
            // 
            resources.ApplyResources(this.mTopPanel, "mTopPanel");
            this.mTopPanel.Controls.Add(this.mLinkBtnRescan);
            this.mTopPanel.Controls.Add(this.mRefreshBtn);
            this.mTopPanel.Controls.Add(this.mDeleteLinkButton);
            this.mTopPanel.Controls.Add(this.staticTitle);
            this.mTopPanel.Controls.Add(this.mAddLinkButton);
            this.mTopPanel.Controls.Add(this.mDatastoreView);
            this.mTopPanel.Name = "mTopPanel";
            // 
            // mLinkBtnRescan
            // 
            resources.ApplyResources(this.mLinkBtnRescan, "mLinkBtnRescan");
            this.mLinkBtnRescan.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.mLinkBtnRescan.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
            this.mLinkBtnRescan.Name = "mLinkBtnRescan";
            this.mLinkBtnRescan.TabStop = true;
            this.mLinkBtnRescan.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
            this.mLinkBtnRescan.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mLinkBtnRescan_LinkClicked);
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
            // mDeleteLinkButton
            // 
            resources.ApplyResources(this.mDeleteLinkButton, "mDeleteLinkButton");
            this.mDeleteLinkButton.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.mDeleteLinkButton.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
            this.mDeleteLinkButton.Name = "mDeleteLinkButton";
            this.mDeleteLinkButton.TabStop = true;
            this.mDeleteLinkButton.UseCompatibleTextRendering = true;
            this.mDeleteLinkButton.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
            this.mDeleteLinkButton.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mRemoveLinkButton_LinkClicked);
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
            this.mDatastoreView.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.HideTextUponContraction;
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
            this.mDatastoreView.ViewID = EvteTo.CustomControls.ViewID.DATASTORE;
            this.mDatastoreView.ViewType = EvteTo.CustomControls.ViewType.ImageList;
            this.mDatastoreView.VimContext = null;
            // 
            // mBottomPanel
            // 
            resources.ApplyResources(this.mBottomPanel, "mBottomPanel");
            this.mBottomPanel.Name = "mBottomPanel";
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
            splitContainer.Panel2.Controls.Add(this.mBottomPanel);
            // 
            // DatastoresAndVolumes
            // 
            this.Controls.Add(splitContainer);
            resources.ApplyResources(this, "$this");
            this.Name = "DatastoresAndVolumes";
            this.mTopPanel.ResumeLayout(false);
            this.mTopPanel.PerformLayout();
            splitContainer.Panel1.ResumeLayout(false);
            splitContainer.Panel2.ResumeLayout(false);
            splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Does nothing when there is no storage system or a refresh is already pending. While it
        /// runs, the list is marked as loading, so List_SelectedIndexChanged ignores selection
        /// changes. Completion arrives in OnStorageRefreshDone.
        /// </summary>
        private void DoRefreshStorageSystem() {
            if (mStorageSystem != null && !mStorageIsRefreshing) {
                mStorageIsRefreshing = true;
                mDatastoreView.List.RemoveSelections();
                mRefreshBtn.Enabled = false;
                mDatastoreView.List.Loading = true;
                mStorageSystem.Refresh(new QuabeVia.MethodInvocationReturnHandler(OnStorageRefreshDone));
            }
        }

        private void OnStorageRefreshDone(QuabeVia.MethodInvocation mi) {
            // Cleared before the error and disposal checks, so the flag is reset whatever the
            // outcome.
            mStorageIsRefreshing = false;
            if (mi.Error != null) {
                Dialogs.ShowException(mi.Error);
                return;
            }
            // The refresh completes asynchronously, and the page may have been disposed in the
            // meantime; the control updates below are skipped in that case.
            if (IsDisposed) {
                return;
            }
            mDatastoreView.List.Loading = false;
            UpdateLinkState();
            // Clears the cached datastore data and device paths so the next detail render does not
            // reuse data from before the refresh.
            mDetailsView.DatastoreDataCache.DatastoreDataMap.Clear();
            mDetailsView.DevicePathMap.Clear();
            mDatastoreView.List.Refresh();
        }

        /// <summary>
        /// Gives the wizard the cached storage info, the diagnostic system, the host and its
        /// datacenter from the inventory. The wizard is disposed after Run returns, and any
        /// exception is shown in a dialog.
        /// </summary>
        private void mAddLinkButton_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
            try {
                using (var addWizard = new AddDatastoreWizard(mStorageSystem, mDatastoreSystem, false)) {
                    addWizard.StorageInfo = this.mStorage;
                    addWizard.DiagnosticSystem = this.mDiagnosticSystem;
                    addWizard.HostSystem = mHostSystem;
                    addWizard.Datacenter = ((QuabeVia.ManagedObject)mHostSystem).Service.Inventory.DatacenterFor[mHostSystem];
                    addWizard.Run(Globals.TheApp);
                }
            } catch(System.Exception ex) {
                Dialogs.ShowException(ex);
            }
         }

        private void List_SelectedIndexChanged(object sender, System.EventArgs e) {
            // While the list is loading, selection changes come from the refresh itself, so the
            // details are not redrawn.
            if (mDatastoreView.List.Loading) {
                return;
            }
            RenderDetails();
        }

        /// <summary>
        /// Gathers the datastore of each selected item and passes them all to one multi-remove call
        /// for this host.
        /// </summary>
        private void mRemoveLinkButton_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
            var deletableDatastores = new System.Collections.ArrayList();
            foreach (ListViewItem item in mDatastoreView.List.SelectedItems) {
                deletableDatastores.Add(this.mDatastoreView.GetDSItemInfo(item).datastore);
            }

            VpxClient.Common.UiCommands.Datastore.RemoveMulti(this.mHostSystem, deletableDatastores);
        }

        /// <summary>
        /// Selects the first list item when items start arriving, then unsubscribes so later
        /// additions do not move the selection.
        /// </summary>
        private void DatastoreListItemAdded(object sender, System.Windows.Forms.ListViewItem item) {
            VpxDebug.Assert(mDatastoreView.List.Items.Count > 0);
            mDatastoreView.List.SelectItem(mDatastoreView.List.GetItemTag(mDatastoreView.List.Items[0]));
            mDatastoreView.List.ItemAdded -= mDatastoreListEventHander;
        }

        private void List_DatastorePropertyChanged(ListViewItem item, object sender) {
            // Only a change to a selected item matters. Its cached data, keyed by the datastore
            // summary, is dropped before rendering.
            if (mDatastoreView.List.SelectedItems.Contains(item)) {
                VpxClientCommon.DatastoreList.DatastoreItemInfo itemInfo = mDatastoreView.GetDSItemInfo(item);
                if (itemInfo != null) {
                    mDetailsView.DatastoreDataCache.RemoveDatastoreData(itemInfo.summary);
                }
                RenderDetails();
            }
        }

        protected override void SetLinkState() {
            UpdateLinkState();
            base.SetLinkState();
        }

        /// <summary>
        /// Example: host connected, privilege held, no refresh running and nothing selected enables
        /// add and refresh and disables delete. Without the privilege, all four stay disabled.
        /// </summary>
        public void UpdateLinkState() {
            bool connected = IsHostConnected && HasModifyPrivilege;
            mAddLinkButton.Enabled = connected;
            mRefreshBtn.Enabled = connected && !mStorageIsRefreshing;
            mLinkBtnRescan.Enabled = IsRescanAllowed();
            mDeleteLinkButton.Enabled = (connected && mDatastoreView.List.SelectedItems.Count > 0);
        }

        /// <summary>
        /// Besides connection, a storage system and privilege, this also requires that no rescan is
        /// already in progress for this storage system.
        /// </summary>
        private bool IsRescanAllowed() {
            return IsHostConnected && mStorageSystem != null && HasModifyPrivilege
                  && !StorageRescanRequestManager.IsRescanInProgress(mStorageSystem);
        }

        private void mRefreshBtn_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
            DoRefreshStorageSystem();
        }

        /// <summary>
        /// F5 bypasses the refresh link, so connection and privilege are checked again here.
        /// DoRefreshStorageSystem still blocks overlapping refreshes.
        /// </summary>
        private void OnDatastoreListKeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
            if ((e.KeyCode == Keys.F5) && IsHostConnected && HasModifyPrivilege) {
                DoRefreshStorageSystem();
            }
        }

        private void DatastoreList_DoubleClick(object sender, System.EventArgs e) {
            VpxClientCommon.DatastoreList list = sender as VpxClientCommon.DatastoreList;
            VpxDebug.Assert(null != list);
            // Navigates only when exactly one item is selected, using the managed object held in
            // the Tag of that item's ItemInfo.
            if (list.SelectedItems.Count == 1) {
                // Show the first object in the selected item
                Globals.TheApp.NavigateTo((QuabeVia.ManagedObject)((EvteTo.CustomControls.ItemInfo)list.SelectedItems[0].Tag).Tag);
            }
        }


        /// <summary>
      /// Rescan storage devices
      /// </summary>
      private void mLinkBtnRescan_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
         try {
            using (FormRescanStorage frmRescanStorage = new FormRescanStorage()) {
               if (frmRescanStorage.ShowDialog() == DialogResult.OK) {
                  // Disabled if either rescan was chosen and re-enabled by OnHostRescanComplete.
                  // Choosing HBAs only disables the link and calls RescanAllHba alone.
                  mLinkBtnRescan.Enabled = !(frmRescanStorage.ScanHBAs || frmRescanStorage.ScanVMFSs);
                  if (frmRescanStorage.ScanHBAs)
                  {
                     StorageRescanRequestManager.RescanAllHba(mStorageSystem);
                  }
                  if (frmRescanStorage.ScanVMFSs)
                  {
                     StorageRescanRequestManager.RescanVmfs(mStorageSystem);
                  }
               }
            }
         } catch (System.Exception ex) {
            Dialogs.ShowException(ex);
         }
      }

      /// <summary>
      /// The rescan event is static and shared across pages, so only completions for this page's
      /// storage system are handled.
      /// </summary>
      private void OnHostRescanComplete(Host.StorageSystem target) {
         if (target == mStorageSystem) {
            mLinkBtnRescan.Enabled = IsRescanAllowed();
            mDatastoreView.List.Refresh();
         }
      }
      #endregion

    }
}
