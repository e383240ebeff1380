/*
 * A host configuration page that lists datastores in an SSD datastore view and lets the user
 * refresh or rescan the host's storage system, add a datastore through a wizard, and set the host
 * cache swap size on the selected datastore. The constructor builds the nested view and the
 * context-menu item. RefreshManagedObjectRelatedData attaches the list and rescan event handlers,
 * and CleanupManagedObjectRelatedData detaches them. Actions re-check a chain of permission
 * properties before calling the storage system or cache configuration manager, and
 * UpdateLinkButtonStates uses the same properties to enable the four link buttons. Server replies
 * arrive through callbacks and task monitors, which show errors in dialogs and re-evaluate button
 * state.
 */
using System;
using System.Windows.Forms;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using QuabeVia;
using VpxClient.Common;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using VpxClient.HostConfig.SwapToSSD;
using VpxClientCommon;
using VpxClientCommon.Util;
using Vmomi.Host;

namespace VpxClient.HostConfig {
   public class HostCacheConfiguration : HostConfigPage {
      #region Construction

      /// <summary>
      /// The designer controls must exist first, because InitializeDatastoreView adds the view into
      /// mPnlMain. At construction ManagedObject is still null, so every permission check fails and
      /// all four link buttons start disabled.
      /// </summary>
      public HostCacheConfiguration() {
         InitializeComponent();

         InitializeDatastoreView();
         InitializeContextMenuItems();
         UpdateLinkButtonStates();
      }

      #endregion

      #region HostConfigPage Overrides

      /// <summary>
      /// Builds a new spec on every read, naming only the HostSystem type.
      /// </summary>
      public override DynamicPropertySpec VimContextSpec {
         get {
            var spec= new DynamicPropertySpecImpl();
            spec.AddPropertyId(typeof(Vmomi.HostSystem));
            return spec;
         }
      }

      #endregion


      #region Protected Overrides

      /// <summary>
      /// Runs after the base refresh so the button checks and the new handlers see the current
      /// ManagedObject and HostConfigManager.
      /// </summary>
      protected override void RefreshManagedObjectRelatedData() {
         base.RefreshManagedObjectRelatedData();

         UpdateLinkButtonStates();
         HookEventHandlers();
      }

      protected override void CleanupManagedObjectRelatedData() {
         base.CleanupManagedObjectRelatedData();

         UnhookEventHandlers();
      }

      #endregion

      #region Private Properties

      private bool HasStorageConfigPrivilege {
         get {
            Vmomi.ManagedEntity entity = ManagedObject as Vmomi.ManagedEntity;

            return Helper.CheckPrivilegeOnEntity(entity, VmomiSupport.PrivilegeIds.Host.Config.Storage);
         }
      }

      private bool HasAdvancedHostConfigPrivilege {
         get {
            Vmomi.ManagedEntity entity = ManagedObject as Vmomi.ManagedEntity;

            return Helper.CheckPrivilegeOnEntity(entity, VmomiSupport.PrivilegeIds.Host.Config.AdvancedConfig);
         }
      }

      /// <summary>
      /// Base condition for every other check: an object is set, the host is connected and a config
      /// manager exists.
      /// </summary>
      private bool IsGeneralConfigAllowed {
         get {
            return ManagedObject != null && IsHostConnected && HostConfigManager != null;
         }
      }

      /// <summary>
      /// Order matters. HostConfigManager.StorageSystem is read only after IsGeneralConfigAllowed
      /// has shown that HostConfigManager is non-null.
      /// </summary>
      private bool IsStorageConfigAllowed {
         get {
            return
               IsGeneralConfigAllowed
               && HasStorageConfigPrivilege
               && HostConfigManager.StorageSystem != null;
         }
      }

      /// <summary>
      /// Stays false while a rescan is running for this host's storage system. OnHostRescanComplete
      /// re-reads it when that rescan ends.
      /// </summary>
      private bool IsRescanAllowed {
         get {
            return IsStorageConfigAllowed && !StorageRescanRequestManager.IsRescanInProgress(HostConfigManager.StorageSystem);
         }
      }

      /// <summary>
      /// Any negative free or cache space for the selection disables cache configuration, e.g. a
      /// cache space of -1 returns false. Zero still passes.
      /// </summary>
      private bool IsCacheConfigAllowed {
         get {
            if (!IsGeneralConfigAllowed)
               return false;

            if (!HasAdvancedHostConfigPrivilege)
               return false;

            if (HostConfigManager.CacheConfigurationManager == null)
               return false;

            if (mDatastoreView.GetSelectedDatastore() == null)
               return false;

            if (mDatastoreView.GetFreeSpaceForSelectedDatastore() < 0)
               return false;

            if (mDatastoreView.GetCacheSpaceForSelectedDatastore() < 0)
               return false;

            return true;
         }
      }

      #endregion


      #region Private Methods

      /// <summary>
      /// The null guard keeps repeated calls from creating a second view. The view goes into the
      /// panel and is also added to IndirectlyNestedViews.
      /// </summary>
      private void InitializeDatastoreView() {
         if (mDatastoreView == null) {
            mDatastoreView = new SSDDatastoreView();
            mDatastoreView.Dock = DockStyle.Fill;
            mPnlMain.Controls.Add(mDatastoreView);

            IndirectlyNestedViews.Add(mDatastoreView);
         }
      }

      /// <summary>
      /// One menu item is created once and reused by every context menu that OnShowingContextMenu
      /// builds.
      /// </summary>
      private void InitializeContextMenuItems() {
         if (mMenuItemProperties == null) {
            mMenuItemProperties = new ToolStripMenuItemEx();
            mMenuItemProperties.Text = VpxClient.Common.Localization.Resource.GetString("HostCacheConfiguration.SSDDatastoresList.Properties");
            mMenuItemProperties.Id = 0;
            mMenuItemProperties.Click += OnPropertiesMenuClicked;
         }
      }

      private void HookEventHandlers() {
         mDatastoreView.DatastoreList.SelectedIndexChanged += OnSelectedDatastoreChanged;
         mDatastoreView.DatastoreList.ShowingContextMenu += OnShowingContextMenu;
         StorageRescanRequestManager.OnHostRescanComplete += OnHostRescanComplete;
      }

      private void UnhookEventHandlers() {
         if (IsDisposed)
            return;

         mDatastoreView.DatastoreList.SelectedIndexChanged -= OnSelectedDatastoreChanged;
         mDatastoreView.DatastoreList.ShowingContextMenu -= OnShowingContextMenu;
         StorageRescanRequestManager.OnHostRescanComplete -= OnHostRescanComplete;
      }

      /// <summary>
      /// Refresh and Add Storage share one storage check. Rescan and Properties use their stricter
      /// checks.
      /// </summary>
      private void UpdateLinkButtonStates() {
         bool isStorageConfigAllowed= IsStorageConfigAllowed;

         mBtnRefresh.Enabled= isStorageConfigAllowed;
         mBtnAddStorage.Enabled= isStorageConfigAllowed;
         mBtnRescan.Enabled= IsRescanAllowed;
         mBtnProperties.Enabled= IsCacheConfigAllowed;
      }

      /// <summary>
      /// The assert flags a call made while storage configuration is not allowed, and the early
      /// return stops it either way. The wizard is disposed by the using block, and any exception
      /// is shown only as its message.
      /// </summary>
      private void RunAddStorageWizard(Vmomi.Host.StorageDeviceInfo info) {
         bool isStorageConfigAllowed= IsStorageConfigAllowed;
         VpxDebug.Assert(isStorageConfigAllowed, "Storage configuration is not allowed!");

         if (!isStorageConfigAllowed)
            return;

         Vmomi.HostSystem host= (Vmomi.HostSystem)this.ManagedObject;

         try {
            using (DatastoresAndVolumes.AddDatastoreWizard wizard= new DatastoresAndVolumes.AddDatastoreWizard(
               HostConfigManager.StorageSystem,
               HostConfigManager.DatastoreSystem, false)) {
               wizard.StorageInfo= info;
               wizard.DiagnosticSystem= HostConfigManager.DiagnosticSystem;
               wizard.HostSystem= host;
               wizard.Datacenter= host.Service.Inventory.DatacenterFor[host];

               wizard.Run(Common.Globals.TheApp);
            }
         }
         catch (Exception ex) {
            Dialogs.ShowError(ex.Message);
         }
      }

      /// <summary>
      /// Cache and free space are read when the dialog opens, to seed its values. Only OK sends a
      /// spec with the chosen datastore and the dialog's swap size, and the returned task is
      /// watched so a failure is reported later.
      /// </summary>
      private void ConfigureHostCacheOnSelectedDatastore() {
         bool isCacheConfigAllowed= IsCacheConfigAllowed;
         VpxDebug.Assert(isCacheConfigAllowed, "Cache configuration is not allowed!");

         if (!isCacheConfigAllowed) {
            return;
         }

         Vmomi.Datastore datastore= mDatastoreView.GetSelectedDatastore();

         using(HostCacheConfigForm dialog= new HostCacheConfigForm(datastore)) {
            var cacheSpace= mDatastoreView.GetCacheSpaceForSelectedDatastore();
            var freeSpace= mDatastoreView.GetFreeSpaceForSelectedDatastore();
            dialog.SetInitialValues(cacheSpace, freeSpace);
               
            if (dialog.ShowDialog()==DialogResult.OK) {
               var spec= Vmomi.Host.CacheConfigurationManager.CacheConfigurationSpec.NewInstance();
               spec.Datastore= datastore;
               spec.SwapSize= dialog.SwapSize;

               var task= HostConfigManager.CacheConfigurationManager.ConfigureCache(spec);
               TaskMonitor.Watch(task, OnCacheConfigTaskComplete);
            }
         }
      }

      /// <summary>
      /// The refresh is asynchronous. OnStorageSystemRefreshComplete re-evaluates the buttons when
      /// the server answers.
      /// </summary>
      void RefreshStorageSystem() {
         bool isStorageConfigAllowed= IsStorageConfigAllowed;
         VpxDebug.Assert(isStorageConfigAllowed, "Storage configuration is not allowed!");

         if (isStorageConfigAllowed) {
            HostConfigManager.StorageSystem.Refresh(OnStorageSystemRefreshComplete);
         }
      }

      private void DoStorageRescan() {
         bool isStorageConfigAllowed= IsStorageConfigAllowed;
         VpxDebug.Assert(isStorageConfigAllowed, "Storage rescan is not allowed!");
         if (!isStorageConfigAllowed)
            return;

         try {
            Vmomi.Host.StorageSystem storage= HostConfigManager.StorageSystem;

            using(FormRescanStorage scanDialog= new FormRescanStorage()) {
               if (scanDialog.ShowDialog()==DialogResult.OK) {
                  // Picking at least one scan type disables the link, e.g. HBAs only gives Enabled
                  // = false. OnHostRescanComplete enables it again. If neither type is picked, the
                  // link stays enabled.
                  mBtnRescan.Enabled= !(scanDialog.ScanHBAs || scanDialog.ScanVMFSs);

                  if (scanDialog.ScanHBAs) {
                     StorageRescanRequestManager.RescanAllHba(storage);
                  }

                  if (scanDialog.ScanVMFSs) {
                     StorageRescanRequestManager.RescanVmfs(storage);
                  }
               }
            }
         }
         catch (Exception e) {
            Dialogs.ShowError(e.Message);
         }
      }

      #endregion

      #region Event Handlers

      /// <summary>
      /// Callback for the device-info request made by OnAddStorageClicked. The wizard opens only
      /// when the request succeeded.
      /// </summary>
      private void OnStorageDeviceInfoRetrieved(PropertyInvocation pi) {
         if (pi.Error != null)
            Dialogs.ShowError(pi.Error.Message);
         else {
            this.RunAddStorageWizard((Vmomi.Host.StorageDeviceInfo)pi.ReturnValue);
         }
      }

      /// <summary>
      /// Buttons are updated whether or not the refresh failed.
      /// </summary>
      private void OnStorageSystemRefreshComplete(MethodInvocation mi) {
         if (mi.Error!=null) {
            AsyncError.Handler(mi);
         }
         UpdateLinkButtonStates();
      }

      /// <summary>
      /// Only rescans of this page's storage system change the Rescan link.
      /// </summary>
      private void OnHostRescanComplete(Vmomi.Host.StorageSystem target) {
         if (target == HostConfigManager.StorageSystem) {
            mBtnRescan.Enabled= IsRescanAllowed;
         }
      }

      /// <summary>
      /// Only the error state is reported. A successful task shows nothing.
      /// </summary>
      private void OnCacheConfigTaskComplete(TaskMonitor tm) {
         if(tm.TaskInfo.State_ == Vmomi.TaskInfo.State.error)
         {
            Dialogs.ShowError(tm.TaskInfo.Error.Message);
         }
      }

      #endregion
      #region UI Event Handlers
      private void OnRefreshClicked(object sender, LinkLabelLinkClickedEventArgs e) {
         RefreshStorageSystem();
      }

      /// <summary>
      /// The permission check runs later, in RunAddStorageWizard, once the device info arrives.
      /// </summary>
      void OnAddStorageClicked(object sender, LinkLabelLinkClickedEventArgs e) {
         HostConfigManager.StorageSystem.GetStorageDeviceInfo(OnStorageDeviceInfoRetrieved);
      }

      void OnRescanAllClicked(object sender, LinkLabelLinkClickedEventArgs e) {
         DoStorageRescan();
      }

      void OnPropertiesClicked(object sender, LinkLabelLinkClickedEventArgs e) {
         ConfigureHostCacheOnSelectedDatastore();
      }

      /// <summary>
      /// A new strip is built on every request. The shared Properties item has its enabled state
      /// recomputed, and the list's default items are appended. The strip opens at the cursor,
      /// converted to this control's coordinates.
      /// </summary>
      private void OnShowingContextMenu(object sender, ContextMenuEventArgs e) {
         ContextMenuStripEx popupMenu= new ContextMenuStripEx();

         mMenuItemProperties.Enabled= IsCacheConfigAllowed;
         popupMenu.Items.Add(mMenuItemProperties);

         this.mDatastoreView.DatastoreList.AddDefaultContextMenu(popupMenu);

         popupMenu.Show(this, this.PointToClient(Cursor.Position));
      }

      private void OnPropertiesMenuClicked(object sender, EventArgs e) {
         ConfigureHostCacheOnSelectedDatastore();
      }

      /// <summary>
      /// A new selection can change whether cache configuration is allowed, so all buttons are
      /// re-evaluated.
      /// </summary>
      private void OnSelectedDatastoreChanged(object sender, EventArgs e)
      {
         UpdateLinkButtonStates();
      }
      #endregion

      #region Windows Forms Designer generated code

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose (bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HostCacheConfiguration));
            this.mHdrTitle = new VpxClient.HeaderLabel();
            this.mHdrSubtitle = new VpxClient.HeaderLabel();
            this.mBtnProperties = new EvteTo.CustomControls.LinkLabelEx();
            this.mBtnRescan = new EvteTo.CustomControls.LinkLabelEx();
            this.mBtnAddStorage = new EvteTo.CustomControls.LinkLabelEx();
            this.mBtnRefresh = new EvteTo.CustomControls.LinkLabelEx();
            this.mPnlMain = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // mHdrTitle
            // 
            resources.ApplyResources(this.mHdrTitle, "mHdrTitle");
            this.mHdrTitle.BorderStyle_ = VpxClient.HeaderLabel.Style.Line;
            this.mHdrTitle.CaptionTextAlign = VpxClient.HeaderLabel.TextAlign.Left;
            this.mHdrTitle.Closed = false;
            this.mHdrTitle.Name = "mHdrTitle";
            // 
            // mHdrSubtitle
            // 
            resources.ApplyResources(this.mHdrSubtitle, "mHdrSubtitle");
            this.mHdrSubtitle.BorderStyle_ = VpxClient.HeaderLabel.Style.DottedLine;
            this.mHdrSubtitle.CaptionTextAlign = VpxClient.HeaderLabel.TextAlign.Left;
            this.mHdrSubtitle.Closed = false;
            this.mHdrSubtitle.Name = "mHdrSubtitle";
            // 
            // mBtnProperties
            // 
            resources.ApplyResources(this.mBtnProperties, "mBtnProperties");
            this.mBtnProperties.Name = "mBtnProperties";
            this.mBtnProperties.TabStop = true;
            this.mBtnProperties.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnPropertiesClicked);
            // 
            // mBtnRescan
            // 
            resources.ApplyResources(this.mBtnRescan, "mBtnRescan");
            this.mBtnRescan.Name = "mBtnRescan";
            this.mBtnRescan.TabStop = true;
            this.mBtnRescan.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnRescanAllClicked);
            // 
            // mBtnAddStorage
            // 
            resources.ApplyResources(this.mBtnAddStorage, "mBtnAddStorage");
            this.mBtnAddStorage.Name = "mBtnAddStorage";
            this.mBtnAddStorage.TabStop = true;
            this.mBtnAddStorage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnAddStorageClicked);
            // 
            // mBtnRefresh
            // 
            resources.ApplyResources(this.mBtnRefresh, "mBtnRefresh");
            this.mBtnRefresh.Name = "mBtnRefresh";
            this.mBtnRefresh.TabStop = true;
            this.mBtnRefresh.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnRefreshClicked);
            // 
            // mPnlMain
            // 
            resources.ApplyResources(this.mPnlMain, "mPnlMain");
            this.mPnlMain.Name = "mPnlMain";
            // 
            // HostCacheConfiguration
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mPnlMain);
            this.Controls.Add(this.mBtnRefresh);
            this.Controls.Add(this.mBtnAddStorage);
            this.Controls.Add(this.mBtnRescan);
            this.Controls.Add(this.mBtnProperties);
            this.Controls.Add(this.mHdrSubtitle);
            this.Controls.Add(this.mHdrTitle);
            this.Name = "HostCacheConfiguration";
            this.ResumeLayout(false);
            this.PerformLayout();

      }
      #endregion

      #region Private Variables

      private HeaderLabel mHdrTitle;
      private HeaderLabel mHdrSubtitle;
      private LinkLabelEx mBtnProperties;
      private LinkLabelEx mBtnRescan;
      private LinkLabelEx mBtnAddStorage;
      private LinkLabelEx mBtnRefresh;
      private Panel mPnlMain;
      /// <summary>
      /// Created in InitializeDatastoreView, not by the designer.
      /// </summary>
      private VpxClient.HostConfig.SwapToSSD.SSDDatastoreView mDatastoreView;
      /// <summary>
      /// Created in InitializeContextMenuItems, not by the designer.
      /// </summary>
      private ToolStripMenuItemEx mMenuItemProperties;
      private System.ComponentModel.IContainer components = null;
      
      #endregion
   }
}
