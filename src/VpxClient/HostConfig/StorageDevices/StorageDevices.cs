/*
 * Shows a host's storage devices in a list, with a details pane for the selected device and links
 * to refresh storage, rescan, or manage paths. When the host's data is refreshed, the page reads
 * the storage system from the host config manager and registers a property filter on its
 * StorageDeviceInfo. Each update that filter delivers stores the new info and calls RefreshPage,
 * and RefreshPageData then reloads the list and re-renders the details. One DeviceDataCache is
 * shared by the list and the details control, and it is cleared on every page refresh. The enabled
 * state of each link is recomputed from the connection state, the user's privileges, and whether a
 * refresh or rescan is still pending.
 */
using VirtualInfrastructure = global::QuabeVia;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static Vmomi.Core.PropertyCollector;
using VmomiSupport;
using VM = Vmomi.VirtualMachine;
using VpxClientCommon.Util;
using VpxClientCommon;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using Vmomi.Host;
using Vmomi.Fault;
using VpxClient.HostConfig.DatastoresAndVolumes;
using VpxClient.Common;
using MetaTypes = VmomiSupport.MetaTypes;
using PrivilegeIds = VmomiSupport.PrivilegeIds;
using QuabeVia.Utils;
using QuabeVia;

namespace VpxClient.HostConfig.StorageDevices
{
   public class StorageDevices : HostConfigPage
   {
      private System.ComponentModel.Container components = null;
      private System.Windows.Forms.Label staticTitle;
      private System.Windows.Forms.Label staticDetails;
      private System.Windows.Forms.Panel mDetailsPanel;
      private LinkButton mManagePathsLinkButton;
      private System.Windows.Forms.Panel mTopPanel;
         private System.Windows.Forms.Panel mBottomPanel;
         private LinkButton mRefreshBtn;
         private LinkButton mLinkBtnRescan;
         /// <summary>
         /// True while a storage refresh call is outstanding. It blocks a second refresh and keeps
         /// the refresh link disabled until OnStorageRefreshDone clears it.
         /// </summary>
         private bool mStorageIsRefreshing = false;
         private StorageSystem mStorageSystem;
         /// <summary>
         /// The last device info delivered by the property filter. It stays null until the first
         /// update arrives, and until then RefreshPageData returns without doing anything.
         /// </summary>
         private StorageDeviceInfo mStorageDeviceInfo;
         private StorageDeviceView mStorageDeviceView;
         private StorageDeviceDetails mStorageDeviceDetails;



         public StorageDeviceInfo Storage
         {
             get { return mStorageDeviceInfo; }
         }

         public override bool IsHostConnected
         {
             get { return base.IsHostConnected; }
             set
             {
                 // Passes the connection state to the device list before the base page records it.
                 mStorageDeviceView.List.IsHostConnected = value;
                 base.IsHostConnected = value;
             }
         }

         /// <summary>
         /// A single cache instance; the constructor hands the same object to both the device list
         /// and the details control, so both read the same entries.
         /// </summary>
         private DeviceDataCache mDeviceDataCache = new DeviceDataCache();
      public StorageDevices()
      {
          InitializeComponent();

          // Makes the full text of the manage-paths link clickable.
          mManagePathsLinkButton.LinkArea = new LinkArea(0, mManagePathsLinkButton.Text.Length);

          mStorageDeviceView.List.BorderStyle = BorderStyle.Fixed3D;

          mMinSize = Size;

          IndirectlyNestedViews.Add(mStorageDeviceView);

          mStorageDeviceView.List.SelectedIndexChanged += List_SelectedIndexChanged;

          // This is a static event, so the subscription is removed in Dispose; otherwise a
          // disposed page would keep receiving rescan notifications.
          StorageRescanRequestManager.OnHostRescanComplete += OnHostRescanComplete;

          mStorageDeviceView.List.DeviceDataCache = mDeviceDataCache;
          mStorageDeviceDetails.DeviceDataCache = mDeviceDataCache;
      }

      public override void OnFirstVimContext()
      {
         base.OnFirstVimContext();
      }

      public override DynamicPropertySpec VimContextSpec
      {
         get
         {
            DynamicPropertySpecImpl propertySpec = new DynamicPropertySpecImpl();
            propertySpec.AddPropertyId(typeof(Vmomi.HostSystem));
            return propertySpec;
         }
      }

      public override void InitPage()
      {
         if (mStorageDeviceView.FilteringVisible())
         {
            mStorageDeviceView.ShowFiltering();
         }
      }

      public override void ViewActivated()
      {
          base.ViewActivated();
         // IsRescanAllowed depends on the rescan manager's shared state, which can change while
         // the view is inactive, so the rescan link is re-evaluated on every activation.
         mLinkBtnRescan.Enabled = IsRescanAllowed();
      }

      protected override void RefreshManagedObjectRelatedData()
      {
          try
          {
             VpxDebug.Assert(ManagedObject is Vmomi.HostSystem);
             ConfigManager hostConfigManager = HostConfigManager;
             // With no config manager there is no storage system to use, so rescan is disabled and
             // the base refresh runs before the early return.
             if (hostConfigManager == null)
             {
                 mLinkBtnRescan.Enabled = false;
                 base.RefreshManagedObjectRelatedData();
                 return;
             }
             mStorageSystem = hostConfigManager.StorageSystem;
             if (mStorageSystem != null)
             {
                // Loading is set before the filter exists, so List_SelectedIndexChanged ignores
                // selection events until RefreshPageData clears the flag after the data arrives.
                mStorageDeviceView.List.Loading = true;
                CreateFilter();
             }
             mLinkBtnRescan.Enabled = IsRescanAllowed();
          }
          catch (System.Exception e)
          {
              Dialogs.ShowException(e);
          }
          // Sits outside the try/catch, so the base refresh still runs after an exception has been
          // shown.
          base.RefreshManagedObjectRelatedData();
      }

      protected override void RefreshPageData()
      {
         // The cache is cleared before the null check, so entries from an earlier host or load are
         // dropped even when no new data has arrived.
         mDeviceDataCache.DeviceDataMap.Clear();

         if (mStorageDeviceInfo == null)
         {
            return; // no data was collected.
         }

         // The handler is detached while Reload repopulates the list, so selection changes made
         // during the reload do not render details early. It is reattached once details and links
         // have been updated.
         mStorageDeviceView.List.SelectedIndexChanged -= List_SelectedIndexChanged;
         mStorageDeviceView.List.Reload(ManagedObject, mStorageSystem, mStorageDeviceInfo, null);

         RenderDetails();

         UpdateLinkState();
         mStorageDeviceView.List.SelectedIndexChanged += List_SelectedIndexChanged;
         mStorageDeviceView.List.Loading = false;
         base.RefreshPageData();
      }

      protected override void SetLinkState()
      {
         //needed since RefreshPageData refreshes the link state only if there is an updated data
         UpdateLinkState();
         base.SetLinkState();
      }

      protected override void CleanupManagedObjectRelatedData()
      {
         UpdatesManager updateManager = VimContext.Service.UpdatesManager;
         // Removes the filters registered with Updates as the callback, which undoes CreateFilter.
         updateManager.RemoveAssociatedFilters(Updates);
         base.CleanupManagedObjectRelatedData();
      }

      protected override void Dispose(bool disposing)
      {
         // Both handlers are removed whether or not disposing is true.
         mStorageDeviceView.List.SelectedIndexChanged -= List_SelectedIndexChanged;
         StorageRescanRequestManager.OnHostRescanComplete -= OnHostRescanComplete;

         if (disposing)
         {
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
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StorageDevices));
          this.staticTitle = new System.Windows.Forms.Label();
          this.mDetailsPanel = new System.Windows.Forms.Panel();
          this.mStorageDeviceDetails = new VpxClient.HostConfig.StorageDevices.StorageDeviceDetails();
          this.staticDetails = new System.Windows.Forms.Label();
          this.mManagePathsLinkButton = new VpxClient.HostConfig.LinkButton();
          this.mTopPanel = new System.Windows.Forms.Panel();
          this.mLinkBtnRescan = new VpxClient.HostConfig.LinkButton();
          this.mRefreshBtn = new VpxClient.HostConfig.LinkButton();
          this.mStorageDeviceView = new VpxClient.HostConfig.StorageDevices.StorageDeviceView();
          this.mBottomPanel = new System.Windows.Forms.Panel();
          System.Windows.Forms.SplitContainer splitContainer;
          splitContainer = new System.Windows.Forms.SplitContainer();
          this.mDetailsPanel.SuspendLayout();
          this.mTopPanel.SuspendLayout();
          this.mBottomPanel.SuspendLayout();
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
          // mDetailsPanel
          // 
          resources.ApplyResources(this.mDetailsPanel, "mDetailsPanel");
          this.mDetailsPanel.BackColor = System.Drawing.Color.White;
          this.mDetailsPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
          this.mDetailsPanel.Controls.Add(this.mStorageDeviceDetails);
          this.mDetailsPanel.Name = "mDetailsPanel";
          // 
          // mStorageDeviceDetails
          // 
          resources.ApplyResources(this.mStorageDeviceDetails, "mStorageDeviceDetails");
          this.mStorageDeviceDetails.BackColor = System.Drawing.Color.White;
          this.mStorageDeviceDetails.Name = "mStorageDeviceDetails";
          // 
          // staticDetails
          // 
          resources.ApplyResources(this.staticDetails, "staticDetails");
          this.staticDetails.Name = "staticDetails";
          // 
          // mManagePathsLinkButton
          // 
          resources.ApplyResources(this.mManagePathsLinkButton, "mManagePathsLinkButton");
          this.mManagePathsLinkButton.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
          this.mManagePathsLinkButton.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
          this.mManagePathsLinkButton.Name = "mManagePathsLinkButton";
          this.mManagePathsLinkButton.TabStop = true;
          this.mManagePathsLinkButton.UseCompatibleTextRendering = true;
          this.mManagePathsLinkButton.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
          this.mManagePathsLinkButton.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mManagePathsLinkButton_LinkClicked);
          // 
          // mTopPanel
          // 
          resources.ApplyResources(this.mTopPanel, "mTopPanel");
          this.mTopPanel.Controls.Add(this.mLinkBtnRescan);
          this.mTopPanel.Controls.Add(this.mRefreshBtn);
          this.mTopPanel.Controls.Add(this.staticTitle);
          this.mTopPanel.Controls.Add(this.mStorageDeviceView);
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
          // mStorageDeviceView
          // 
          this.mStorageDeviceView.Active = false;
         this.mStorageDeviceView.AutoArrangeButtons = true;
         this.mStorageDeviceView.BackColor = System.Drawing.Color.White;
         this.mStorageDeviceView.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.mStorageDeviceView.BottomSeparator = false;
         this.mStorageDeviceView.ButtonsStartPosition = new System.Drawing.Point(4, 6);
         this.mStorageDeviceView.ButtonTextOptions = default(EvteTo.CustomControls.ButtonTextOptions);
         this.mStorageDeviceView.CanHideToolbar = true;
         this.mStorageDeviceView.CanShowButtonsTextOptions = true;
         this.mStorageDeviceView.Content = this.mStorageDeviceView;
         this.mStorageDeviceView.ControlIndex = 0;
          resources.ApplyResources(this.mStorageDeviceView, "mStorageDeviceView");
          this.mStorageDeviceView.DockPaddingExtend = 6;
         this.mStorageDeviceView.FilterableDataList = null;
         this.mStorageDeviceView.FilterControl = null;
         this.mStorageDeviceView.GapBetweenButtons = 4;
         this.mStorageDeviceView.HasBorder = false;
         this.mStorageDeviceView.InsertControl = false;
         this.mStorageDeviceView.LeftSeparator = false;
          this.mStorageDeviceView.Name = "mStorageDeviceView";
         this.mStorageDeviceView.Owner = null;
         this.mStorageDeviceView.RightSeparator = false;
         this.mStorageDeviceView.Serializable = false;
         this.mStorageDeviceView.SlidingBtnText = "";
         this.mStorageDeviceView.StyleEx = 0L;
         this.mStorageDeviceView.TabStyleButtons = false;
         this.mStorageDeviceView.ToolbarProp = "";
         this.mStorageDeviceView.TopSeparator = false;
         this.mStorageDeviceView.ViewID = EvteTo.CustomControls.ViewID.View_Empty;
         this.mStorageDeviceView.ViewType = EvteTo.CustomControls.ViewType.View_Normal;
         this.mStorageDeviceView.VimContext = null;
          // 
          // mBottomPanel
          // 
          this.mBottomPanel.Controls.Add(this.mManagePathsLinkButton);
          this.mBottomPanel.Controls.Add(this.mDetailsPanel);
          this.mBottomPanel.Controls.Add(this.staticDetails);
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
          // StorageDevices
          // 
          this.Controls.Add(splitContainer);
         resources.ApplyResources(this, "$this");
         this.Name = "StorageDevices";
         this.mDetailsPanel.ResumeLayout(false);
         this.mTopPanel.ResumeLayout(false);
         this.mTopPanel.PerformLayout();
         this.mBottomPanel.ResumeLayout(false);
         this.mBottomPanel.PerformLayout();
         splitContainer.Panel1.ResumeLayout(false);
         splitContainer.Panel2.ResumeLayout(false);
         splitContainer.ResumeLayout(false);
         this.ResumeLayout(false);

      }
      #endregion

      /// <summary>
      /// Watches only the StorageDeviceInfo property of the current storage system. It is called
      /// only after mStorageSystem has been checked for null.
      /// </summary>
      private void CreateFilter()
      {
         UpdatesManager updateManager = VimContext.Service.UpdatesManager;
         // set up the property filter
         FilterSpec filterSpec = FilterSpec.NewInstance();

         // set up the object spec
         ObjectSpec objectSpec = ObjectSpec.NewInstance();
         objectSpec.Obj = mStorageSystem;

         // initialize property spec
         PropertySpec specPropSet = PropertySpec.NewInstance();
         specPropSet.Type = typeof(StorageSystem);
         specPropSet.PathSet.Append((PropertyPath)MetaTypes.Vmomi.Host.StorageSystem.PropertyPath.StorageDeviceInfo);

         // initialize the filter spec with it's various options
         filterSpec.ObjectSet.Append(objectSpec);
         filterSpec.PropSet.Append(specPropSet);

         // create the property filter
         updateManager.CreateFilter(null, filterSpec, false, Updates);
      }

      /// <summary>
      /// Checks every change in every object update and acts only on the StorageDeviceInfo path.
      /// Each matching change replaces the stored info and calls RefreshPage, so a batch that holds
      /// two such changes refreshes the page twice.
      /// </summary>
      private void Updates(FilterUpdateArray fUpdates)
      {
         foreach (FilterUpdate filterUpdate in fUpdates)
         {
            ObjectUpdateArray objectSet = filterUpdate.ObjectSet;
            foreach (ObjectUpdate objectUpdate in objectSet)
            {
               foreach (Change change in objectUpdate.ChangeSet)
               {
                  if (change.Name == (PropertyPath)MetaTypes.Vmomi.Host.StorageSystem.PropertyPath.StorageDeviceInfo)
                  {
                     mStorageDeviceInfo = (StorageDeviceInfo)change.Val;
                     RefreshPage();
                  }
               }
            }
         }
      }

      protected void RenderDetails()
      {
          try
          {
              // Gets the selected device from the list and looks up its entry in the shared cache.
              // Both are passed, with the connection state and storage system, to the details
              // control.
              PlugStoreTopology.Device selDev = mStorageDeviceView.List.GetSelectedDevice();
              DeviceData devData = mDeviceDataCache.GetDeviceData(selDev);
              mStorageDeviceDetails.Render(IsHostConnected, mStorageSystem, devData, selDev);
          }
          catch (System.Exception exc)
            {
              // Render errors are shown in a dialog instead of being passed to the caller.
              Dialogs.ShowException(exc);
          }
      }

      public void UpdateLinkState()
      {
         // Both refresh and manage paths need a connected host and modify privilege. Manage paths
         // also needs at least one selected item.
         bool datastoreModifyPrivelage = IsHostConnected && Util.HasModifyPrivilege(ManagedObject);
         bool rescanAllowed = IsRescanAllowed();
         mRefreshBtn.Enabled = datastoreModifyPrivelage && !mStorageIsRefreshing;
         mLinkBtnRescan.Enabled = rescanAllowed;
         mManagePathsLinkButton.Enabled = datastoreModifyPrivelage && (mStorageDeviceView.List.SelectedItems.Count > 0);
      }

      private bool IsRescanAllowed()
      {
         // ManagedObject is cast with "as", so a managed object that is not a ManagedEntity
         // reaches the privilege check as null.
         bool configStoragePrivilege = ManagedObject != null &&
            VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(ManagedObject as Vmomi.ManagedEntity, PrivilegeIds.Host.Config.Storage);

         // Requires all four conditions, including that the rescan manager reports no rescan in
         // progress for this storage system.
         return IsHostConnected && mStorageSystem != null && configStoragePrivilege && !StorageRescanRequestManager.IsRescanInProgress(mStorageSystem);
      }

      private void List_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Ignores selection events while the list is loading data.
         if (mStorageDeviceView.List.Loading)
         {
            return;
         }

         RenderDetails();
         UpdateLinkState();
      }

      private void mRefreshBtn_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         if ((mStorageSystem != null) && !mStorageIsRefreshing)
         {
            // The flag is set and the links are disabled before the asynchronous call, so repeated
            // clicks cannot start a second refresh.
            mStorageIsRefreshing = true;
            mStorageDeviceView.List.RemoveSelections();
            mRefreshBtn.Enabled = false;
            mManagePathsLinkButton.Enabled = false;
            mStorageDeviceView.List.Loading = true;
            // The refresh is asynchronous; OnStorageRefreshDone runs when it completes, whether it
            // succeeded or failed.
            mStorageSystem.Refresh(OnStorageRefreshDone);
         }
      }

      private void OnStorageRefreshDone(VirtualInfrastructure.MethodInvocation mi)
      {
         // ManagedObjectNotFound is only traced and any other error is shown to the user. In both
         // cases execution continues and resets the page state below.
         if (mi.Error != null)
         {
            if (mi.Error is ManagedObjectNotFound)
            {
               Log.Trace(mi.Error);
            }
            else
            {
               Dialogs.ShowException(mi.Error);
            }
         }

         // The callback may arrive after the page is disposed, and then no controls are touched.
         if (IsDisposed)
         {
            return;
         }
         mStorageIsRefreshing = false;
         mStorageDeviceView.List.Loading = false;
         mStorageDeviceView.List.Refresh();
         UpdateLinkState();
      }

      private void mManagePathsLinkButton_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         mStorageDeviceView.List.ManagePaths();
      }


      private void mLinkBtnRescan_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         try
         {
             using (FormRescanStorage dlg = new FormRescanStorage())
             {
                 if (dlg.ShowDialog() == DialogResult.OK)
                 {
                     // The rescan link is disabled only when at least one scan was chosen, and
                     // OnHostRescanComplete re-evaluates it later. If both options are cleared, it
                     // stays enabled.
                     mLinkBtnRescan.Enabled = !(dlg.ScanHBAs || dlg.ScanVMFSs);
                     if (dlg.ScanHBAs)
                     {
                         StorageRescanRequestManager.RescanAllHba(mStorageSystem);
                     }
                     if (dlg.ScanVMFSs)
                     {
                         StorageRescanRequestManager.RescanVmfs(mStorageSystem);
                     }
                 }
             }
         }
         catch (System.Exception exc)
         {
             Dialogs.ShowException(exc);
         }
      }

      private void OnHostRescanComplete(StorageSystem target)
      {
         // The event is static and fires for every storage system, so the page reacts only to its
         // own.
         if (target == mStorageSystem)
         {
            mLinkBtnRescan.Enabled = IsRescanAllowed();
            mStorageDeviceView.List.Refresh();
         }
      }
   } // class StorageDevices
} // namespace
