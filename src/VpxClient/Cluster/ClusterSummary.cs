/*
 * Shows a cluster's summary page: general counts and totals, HA and DRS settings, command links
 * and, depending on release features, a datastore list and DRS charts. The constructor and
 * OnFirstVimContext build and trim the controls. RefreshManagedObjectRelatedData then registers
 * inventory and permission listeners and creates property filters, and
 * CleanupManagedObjectRelatedData, through UndoClusterSpecificExternallyRegisteredHandlers,
 * reverses them. Cluster property changes reach OnUpdates, which routes each change by value type
 * or property name to the display methods and caches the summary and HA settings so
 * SetHAConfigValues can combine them after every batch. A second filter feeds per-host VM counts
 * into mHostToVMCountMap, and when DRS is on and the DrsStats feature off, a container view and a
 * one-minute poller feed host quick stats to the two charts.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;
using QuabeVia;
using VpxClient.Common;
using VpxClient.Common.Controls;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using Vmomi;
using static Vmomi.Core.PropertyCollector;
using QuabeVia.Utils;
using VmomiSupport;
using System.Collections.Generic;
using VpxClientCommon;
using Localization = VpxClient.Common.Localization;
using PrivilegeIds = VmomiSupport.PrivilegeIds;
using Util = VpxClient.Common.Util;
namespace VpxClient.Cluster {
   /// <summary>
   /// Cluster Summary Panel.
   /// </summary>
   public class ClusterSummary : ViewData {

      #region Member variables
      /// <summary>
      /// Holds both command lists, which the init methods add. ShrinkWrap is called on it after
      /// every item layout change, so its height follows the visible items.
      /// </summary>
      private SlidePanel mCommandsSlidePanel;
      /// <summary>
      /// Its visibility is set in SetHAConfigValues after each update batch, and each cluster
      /// refresh hides it first.
      /// </summary>
      private SlidePanel mDASSlidePanel;
      /// <summary>
      /// Shown only while mDrsEnabled is true, as set in OnUpdates. DisplaySummaryData removes its
      /// balance controls when DrsStats is off.
      /// </summary>
      private SlidePanel mDRSSlidePanel;
      /* ----------------- STORAGE_DRS_START ----------------*/
      private DatastoreView mDatastoreView;
      /// <summary>
      /// Holds mDatastoreView. It is taken out of the layout when StorageDrs is off. Otherwise its
      /// visibility follows the same helper that decides whether New VM is visible.
      /// </summary>
      private SlidePanel mSlidePanelResources;
      /* ----------------- STORAGE_DRS_END ----------------*/
      private System.ComponentModel.IContainer components;
      /// <summary>
      /// Kept so the click handler can recognise the Edit item by reference rather than by its Tag.
      /// </summary>
      private CommandListItem mEditPropertiesCommandItem = null;
      /// <summary>
      /// Its visibility comes from ShowNewResPoolCommandInCluster, which both OnTopologyConstructed
      /// and the left-panel permission handler apply.
      /// </summary>
      private CommandListItem mNewResPoolCommandItem = null;
      /// <summary>
      /// Created with an empty privilege list. HideShowNewVmCommandItem and OnTopologyConstructed
      /// set its visibility, and the left-panel permission handler sets its Enabled state.
      /// </summary>
      private CommandListItem mNewVmCommandItem = null;
      private SlidePanel slideGeneral;
      private CommandList mLeftSideCommandList;
      private CommandList mRightSideCommandList;
      private System.Windows.Forms.Label staticAutomationLevel;
      private System.Windows.Forms.Label mAutomationLevelLabel;
      private System.Windows.Forms.Label mMigrationStarRating;
      private System.Windows.Forms.Label mConfiguredFailoverCapacityLabel;
      private System.Windows.Forms.Label staticConfiguredFailoverCapacity;
      private System.Windows.Forms.Label mCurrentFailoverCapacityLabel;
      private System.Windows.Forms.Label staticCurrentFailoverCapacity;
      private System.Windows.Forms.Label mAdmissionControlLabel;
      private System.Windows.Forms.Label staticAdmissionControl;
      private System.Windows.Forms.Label mNumRecommendations;
      private EvteTo.CustomControls.LinkLabelEx mLinkLabelRecommendations;
      /// <summary>
      /// Null until OnContainerViewCreated builds it, and set back to null by
      /// DestroyDrsQuickstatsPoll. DrsQuickstatsPollEnabled treats null as disabled.
      /// </summary>
      private PropertyPoller<ObjectContentArray> mDrsQuickstatPoll;
      /// <summary>
      /// One instance is registered for both the cluster and its root pool, so RemoveHandler must
      /// receive this same object to undo both registrations.
      /// </summary>
      private NotifyHandler<EntityDisabilityUpdateArgs> mDisabledMethodHandler;
      /// <summary>
      /// Besides holding the pool, a non-null value marks that the cluster-specific handlers are
      /// registered.
      /// </summary>
      private ResourcePool mRootResourcePool;
      private System.Windows.Forms.Label mDPMAutomationLevel;
      private System.Windows.Forms.Label staticLabelDPMAutoLevel;
      /// <summary>
      /// Created on the first config issue update and reused after that.
      /// </summary>
      private ConfigIssueView mConfigIssueList;
      private System.Windows.Forms.Panel staticPanelConfig;
      private System.Windows.Forms.Panel staticPanelMain;
      private System.Windows.Forms.Panel staticScrollPanel;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
      private System.Windows.Forms.Label mMigrationThresholdLabel;
      private System.Windows.Forms.Panel mPnlGeneral;
      private System.Windows.Forms.Panel mPnlGeneralSettings;
      private System.Windows.Forms.Label mEVCEnabledLabel;
      private System.Windows.Forms.Label staticLabelEVC;
      private System.Windows.Forms.Label mTotalProcessors;
      private System.Windows.Forms.Label staticTotalProcessors;
      private System.Windows.Forms.Label staticDRS;
      private System.Windows.Forms.Label mDASEnabledLabel;
      private System.Windows.Forms.Label staticDAS;
      private System.Windows.Forms.Label mDRSEnabledLabel;
      private System.Windows.Forms.Label mNumberOfHostsLabel;
      private System.Windows.Forms.Label staticNumberOfHosts;
      private System.Windows.Forms.Label mNumberOfStoragePodsLabel;
      private System.Windows.Forms.Label staticNumberOfStoragePods;
      private System.Windows.Forms.Label mTotalDatastoresLabel;
      private System.Windows.Forms.Label staticTotalDatastores;
      private System.Windows.Forms.Label mTotalMemoryLabel;
      private System.Windows.Forms.Label staticTotalMemory;
      private System.Windows.Forms.Label mTotalCPUResourcesLabel;
      private System.Windows.Forms.Label staticTotalCPUResources;
      private System.Windows.Forms.Label mTotalStorageLabel;
      private System.Windows.Forms.Label staticTotalStorage;
      private System.Windows.Forms.Label mNumberOfVMsLabel;
      private System.Windows.Forms.Label staticNumberOfVMs;
      private System.Windows.Forms.Label staticTotalMigrations;
      private System.Windows.Forms.Label mTotalMigrationsLabel;
      private System.Windows.Forms.Label staticTotalStorageVmotionMigrations;
      private System.Windows.Forms.Label mTotalStorageVmotionMigrationsLabel;
      private System.Windows.Forms.Panel mPnlAlarmActions;
      private LabelEx staticDisabled;
      private System.Windows.Forms.Label staticAlarmActions;
      private System.Windows.Forms.Panel mHAPanelAdmissionControl;
      private System.Windows.Forms.Panel mHAPanelFailoverLevelPolicy;
      private System.Windows.Forms.Panel mHAPanelFailoverHostPolicy;
      private System.Windows.Forms.Panel mHAPanelClusterPercentagePolicy;
      private System.Windows.Forms.Label staticConfiguredFailoverPercentageCpu;
      private System.Windows.Forms.Label mConfiguredClusterCpuPercentageLabel;
      private System.Windows.Forms.Label mCurrentMemoryClusterPercentageLabel;
      private System.Windows.Forms.Label mCurrentCpuClusterPercentageLabel;
      private System.Windows.Forms.Label staticCurrentMemoryCapacity;
      private System.Windows.Forms.Label staticCurrentCpuCapacity;
      private System.Windows.Forms.Label staticCurrentFailoverHost;
      private System.Windows.Forms.Panel mDasPlaceHolderPanel;
      private System.Windows.Forms.PictureBox mPictureBoxFailOverHost;
      /// <summary>
      /// Status icons are read from this list by casting a status value to an index, both for the
      /// failover host icon and in the failover hosts popup.
      /// </summary>
      private System.Windows.Forms.ImageList mImageListStateIcons;
      private System.Windows.Forms.Label mCurrentBalanceLabel;
      private System.Windows.Forms.Label mStaticLabelCurrentBalance;
      private System.Windows.Forms.Label mTargetBalanceLabel;
      private System.Windows.Forms.Label mStaticLabelTargetBalance;
      /// <summary>
      /// Set when the CreateContainerView reply arrives. The poll's filter starts from this view.
      /// </summary>
      private Vmomi.View.ContainerView mContainerView = null;
      /// <summary>
      /// Maps each host's Suid to its VM count. SetNumbersForHostsAndVMsLabels sums the values for
      /// the VM label and counts the keys for the host label.
      /// </summary>
      private Dictionary<string, int> mHostToVMCountMap;
      /// <summary>
      /// Maps datastore name to its latest accessible summary. CalculateCapacity sums it for the
      /// total storage label.
      /// </summary>
      private readonly Dictionary<string, Datastore.Summary> mCapacityContainer = new Dictionary<string, Datastore.Summary>();
      /// <summary>
      /// False while the general panel is loading. GeneralPanelUpdateLoadingState turns it into the
      /// settings panel's cursor.
      /// </summary>
      private bool mTopologyRetrieved;
      private SlidePanel mDRSHistogramSlidePanel;
      private DrsUtilizationChart mDrsLoadChart;
      private DrsFairnessChart mDrsFairnessChart;
      private LinkLabelEx mLinkLabelDrsFaults;
      private System.Windows.Forms.Label mNumDrsFaults;
      /// <summary>
      /// Latest compute resource summary from OnUpdates. SetHAConfigValues and the failover hosts
      /// popup read it again later.
      /// </summary>
      private ComputeResource.Summary mSummary;
      /// <summary>
      /// Latest HA settings from OnUpdates. It is null when the configuration carries none.
      /// </summary>
      private Vmomi.Cluster.DasConfigInfo mDasCfg;
      private System.Windows.Forms.Panel mHostFailOverPanel;
      private LinkLabelEx mDrsChartLink;
      private System.Windows.Forms.Panel mPanelTargetReached;
      private System.Windows.Forms.Label staticLabelParenthesis;
      private System.Windows.Forms.PictureBox mPictureBoxTargetReached;
      private System.Windows.Forms.Label mLabelTargetReached;
      /// <summary>
      /// Set from the DRS settings in OnUpdates. It decides whether a poll is created and whether
      /// the DRS panels show.
      /// </summary>
      private bool mDrsEnabled = false;
      private DrsResourceDistributionChartForm mDrsChartForm = null;
      private FormClusterOpStatus mOpStatusForm = null;
      /// <summary>
      /// The EVC key from the latest cluster summary, kept so OnGetCapability can resolve it when
      /// the mode list arrives.
      /// </summary>
      private string mCurrentEVCModeKey = null;
      private LinkLabelEx mStaticLinkLabelClusterOpStatus;
      /// <summary>
      /// Null until OnGetCapability receives a capability. Once it is set, DisplaySummaryData stops
      /// requesting capabilities and resolves keys directly.
      /// </summary>
      private VpxClient.Cluster.ClusterProperties.EVC.EVCMode[] mAllEvcModeArr = null;
      private System.Windows.Forms.Panel mHAPanelMonitor;
      private System.Windows.Forms.Label staticLabelHostMonitoring;
      private System.Windows.Forms.Label staticLabelVmMonitoring;
      private System.Windows.Forms.Label mLabelAppMonitor;
      private System.Windows.Forms.Label staticLabelApplicationMonitoring;
      private System.Windows.Forms.Label mLabelVmMonitor;
      private System.Windows.Forms.Panel mHAPanelRuntimeInfo;
      private System.Windows.Forms.Panel mHAPanelClusterOpStatus;
      private EvteTo.CustomControls.LinkLabelEx mStaticLabelAdvancedRuntimeInfo;
      private System.Windows.Forms.Label mLabelHostMonitor;
      private LinkLabelEx mDrsTroubleshootingGuideLinkLabel;
      private System.Windows.Forms.Label staticConfiguredFailoverPercentageMemory;
      private System.Windows.Forms.Label mConfiguredClusterMemoryPercentageLabel;
      /// <summary>
      /// Created in the constructor rather than in InitializeComponent, and docked into
      /// mPanelFailoverHostsInfo.
      /// </summary>
      private InfoButton mInfoFailoverHosts;
      private System.Windows.Forms.Panel mPanelFailoverHostsInfo;
      private System.Windows.Forms.Label mFailoverHostsNumber;
      private EvteTo.CustomControls.LinkLabelEx mDasStatusLinkLabelEx;           
      #endregion

      #region Constructor and intialization methods
      /// <summary>
      /// Builds the designer controls, then removes or hides parts according to ReleaseFeatures. No
      /// server data is read here.
      /// </summary>
      public ClusterSummary() {
         // Must run first, because every later line uses controls it creates.
         InitializeComponent();
         // Resetting the two label's texts due to bad rendering on Asian probadly due to missing white space
         mStaticLabelCurrentBalance.Text = VpxClient.Common.Localization.Resource.GetString("Cluster.ClusterSummary.DRS.CurrentBalance");
         mStaticLabelTargetBalance.Text = VpxClient.Common.Localization.Resource.GetString("Cluster.ClusterSummary.DRS.TargetBalance");
         // The other panel headers are set in OnFirstVimContext. This one is set at construction.
         mSlidePanelResources.HeaderText = Localization.Resource.GetString("Cluster.ClusterSummary.ResourcesPanel.Name");
         /* ----------------- STORAGE_DRS_START ----------------*/
         if (!ReleaseFeatures.DrsStats) {
            // Without DrsStats, the chart link is removed, and the DRS panel is shrunk to close
            // the gap.
            mDRSSlidePanel.Controls.Remove(mDrsChartLink);
         }
         // Runs whether or not the link was removed, so the panel height fits its remaining
         // controls.
         mDRSSlidePanel.ShrinkWrap();
         /* ----------------- STORAGE_DRS_END ----------------*/
         /* -------------CSOP_START -------------------------*/
         mHAPanelClusterOpStatus.Visible = ReleaseFeatures.ClusterOpStatus;
         /* -------------CSOP_END ---------------------------*/

         mDatastoreView.AutoResizeVertical = true;
         // The summary list shows only the remaining columns. The Type and Status columns are
         // hidden.
         mDatastoreView.List.HideColumn((int)DatastoreList.Column.Type, true);
         mDatastoreView.List.HideColumn((int)DatastoreList.Column.Status, true);
         // The view sits flush inside its slide panel.
         mDatastoreView.DockPadding.All = 0;          
         ((ColumnHeader)(mDatastoreView.List).ColumnsEx[0]).Text = Localization.Resource.GetString("Cluster.ClusterSummary.NameColumn");
         // Double-clicking a single datastore navigates to it. See DatastoreList_DoubleClick.
         mDatastoreView.List.DoubleClick += new EventHandler(DatastoreList_DoubleClick);
         // This is a starting height. AutoResizeVertical lets it grow, up to the designer's
         // 190-pixel maximum.
         mDatastoreView.Height = 60;
         /* ----------------- STORAGE_DRS_START ----------------*/
         if (!ReleaseFeatures.StorageDrs) {
            // Drops the storage labels and the whole resources panel from the layout.
            RemoveStorageDrsStats();
         }            
         else {
             // Only when StorageDrs is on is the datastore view kept in the layout, and only then
             // is it listed in IndirectlyNestedViews.
             IndirectlyNestedViews.Add(mDatastoreView);
         }
         /* ----------------- STORAGE_DRS_END ----------------*/
         mInfoFailoverHosts = new InfoButton();
         // Docked left inside mPanelFailoverHostsInfo, which the designer code leaves empty.
         mInfoFailoverHosts.Dock = DockStyle.Left;                          
         // The click opens the per-host status popup built in OnInfoFailoverHostsClick.
         mInfoFailoverHosts.Click += new EventHandler(OnInfoFailoverHostsClick);
         // Stays disabled until a failover-host policy with at least one host is shown.
         mInfoFailoverHosts.Enabled = false;
         mPanelFailoverHostsInfo.Controls.Add(mInfoFailoverHosts);
         // The storage vMotion labels are always removed from the general panel.
         mPnlGeneralSettings.Controls.Remove(mTotalStorageVmotionMigrationsLabel);
         mPnlGeneralSettings.Controls.Remove(staticTotalStorageVmotionMigrations);

      }

      /// <summary>
      /// Runs when the view first has a context. It sets localized headers and link areas, builds
      /// both command lists, subscribes to inventory changes and creates the permission handler,
      /// then hands on to the base.
      /// </summary>
      public override void OnFirstVimContext() {
         // The link covers the whole localized text, which is known only at this point.
         mLinkLabelRecommendations.LinkArea = new LinkArea(0, mLinkLabelRecommendations.Text.Length);
         mLinkLabelDrsFaults.LinkArea = new LinkArea(0, mLinkLabelDrsFaults.Text.Length);
         slideGeneral.HeaderText = Localization.Resource.GetString("Cluster.ClusterSummary.General");
         mCommandsSlidePanel.HeaderText = Localization.Resource.GetString("Cluster.ClusterSummary.Commands");
         mDASSlidePanel.HeaderText = Localization.Resource.GetString("Cluster.ClusterSummary.DAS");
         mDRSSlidePanel.HeaderText = Localization.Resource.GetString("Cluster.ClusterSummary.DRS");
         /* ----------------- STORAGE_DRS_START ----------------*/
         if (!ReleaseFeatures.DrsStats) {
            // The histogram panel is used only without DrsStats, so only then does it get a
            // localized header.
            mDRSHistogramSlidePanel.HeaderText = Localization.Resource.GetString("Cluster.ClusterSummary.DRSResourceDistribution");
         }
         /* ----------------- STORAGE_DRS_END ----------------*/
         InitLeftSideCommandList();
         // Both lists end up in mCommandsSlidePanel, the left one first, then the right.
         InitRightSideCommandList();
         // Removed again in BeforeDispose.
         mVimContext.Service.Inventory.InventoryChangeListeners += OnInventoryChanged;
         /* ----------------- STORAGE_DRS_START ----------------*/
         DatastoreBrowserUtils.DatastoreCallbacks.RegisterAllCallbacksAndClipboard(mDatastoreView, VpxClientCommon.DatastoreBrowserClient.DatastoreBrowserClipboard.Instance);
         /* ----------------- STORAGE_DRS_END ----------------*/
         mDisabledMethodHandler = new NotifyHandler<EntityDisabilityUpdateArgs>(OnDisabledMethodChange);         
         // The handler is created before the base call. RefreshManagedObjectRelatedData registers
         // this instance with the permissions manager, so it has to exist by then.
         base.OnFirstVimContext();
      }

      /// <summary>
      /// Unsubscribes the listener added in OnFirstVimContext. Without this, the inventory event
      /// would keep a delegate that points at this view.
      /// </summary>
      public override void BeforeDispose() {
         base.BeforeDispose();
         VIService.Inventory.InventoryChangeListeners -= OnInventoryChanged;
      }

      /// <summary>
      /// A new spec is built on every read. It names only the ClusterComputeResource type.
      /// </summary>
      public override DynamicPropertySpec VimContextSpec {
         get {
            DynamicPropertySpecImpl dps = new DynamicPropertySpecImpl();
            dps.AddPropertyId(typeof(ClusterComputeResource));
            return dps;
         }
      }

      /// <summary>
      /// Runs for every inventory change. The two helper checks limit the work to changes that
      /// touch a host of this cluster.
      /// </summary>
      private void OnInventoryChanged(VmomiSupport.InventoryData inventory, VmomiSupport.InventoryTreeNode[] changedNodes, VmomiSupport.InventoryTreeNode[] removedNodes)
      {
          // Adding, changing or removing a host under this cluster can change whether New VM
          // applies.
          if (Common.Util.Helper.ContainsClusterChildHost(changedNodes, ManagedObject)                
              || Common.Util.Helper.ContainsClusterChildHost(removedNodes, ManagedObject))
          {
              HideShowNewVmCommandItem();
          }
      }
      /// <summary>
      /// Each item's Tag is a CommandListItemInfo that pairs a server method with the privileges it
      /// needs. OnDisabledMethodChangeForLeftPanel and mCommandList_ItemClicked both read it.
      /// Exceptions are only traced.
      /// </summary>
      protected void InitLeftSideCommandList() {
         try {
            // Painting is switched off while items are added and laid out, and switched back on
            // near the end of the try block.
            VpxClient.Common.Util.Helper.SetRedraw(mLeftSideCommandList.Handle, 0);
            // Create the list of images need
            ImageList il = new ImageList();
            // All three icons share one size and colour depth. The image index passed to Items.Add
            // selects among them.
            il.ImageSize = new System.Drawing.Size(16, 16);
            il.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            il.Images.Add(Localization.Resource.GetImage("icons/resourcePool-new"));
            il.Images.Add(Localization.Resource.GetImage("icons/host-new"));
            il.Images.Add(Localization.Resource.GetImage("icons/new-vm-16"));
            mLeftSideCommandList.ImageList = il;
            // Image indices 2, 1 and 0 refer to the order the icons were added above.
            mNewVmCommandItem = mLeftSideCommandList.Items.Add(Localization.Resource.GetString("Cluster.ClusterSummary.NewVM"), 2, new CommandListItemInfo(VmomiSupport.MetaTypes.Vmomi.Folder.CreateVm, new ArrayList()));
            // Add Host is not stored in a field. It is handled only through its Tag method and
            // privilege.
            mLeftSideCommandList.Items.Add(Localization.Resource.GetString("Cluster.ClusterSummary.AddHost"), 1, new CommandListItemInfo(VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.AddHost, PrivilegeIds.Host.Inventory.AddHostToCluster));
            mNewResPoolCommandItem = mLeftSideCommandList.Items.Add(Localization.Resource.GetString("Cluster.ClusterSummary.NewResourcePool"), 0, new CommandListItemInfo(VmomiSupport.MetaTypes.Vmomi.ResourcePool.CreateResourcePool, PrivilegeIds.Resource.CreatePool));
            // Both lists share one click handler, which tells items apart by Tag method or, for
            // Edit, by reference.
            mLeftSideCommandList.ItemClicked += new CommandList.CommandListItemClickedEventHandler(mCommandList_ItemClicked);
            // Do layout
            mLeftSideCommandList.LayoutItems();
            mCommandsSlidePanel.ShrinkWrap();
            VpxClient.Common.Util.Helper.SetRedraw(mLeftSideCommandList.Handle, 1);
            mLeftSideCommandList.Invalidate(true);
            // The list is added to the panel only after layout, so it arrives at its final size.
            mCommandsSlidePanel.Controls.Add(mLeftSideCommandList);
         } catch (Exception ex) {
            // The exception is only logged and not rethrown, so the view carries on without a
            // complete list.
            this.Log.Trace(ex);
         }
      }

      /// <summary>
      /// Same pattern as the left list, using the edit and storage pod icons. The Edit item is
      /// stored for the identity check in the click handler.
      /// </summary>
      protected void InitRightSideCommandList() {
         try {
            VpxClient.Common.Util.Helper.SetRedraw(mRightSideCommandList.Handle, 0);
            // Create the list of images need
            ImageList il = new ImageList();
            il.ImageSize = new System.Drawing.Size(16, 16);
            il.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            il.Images.Add(Localization.Resource.GetImage("icons/compute-resource-edit"));
            il.Images.Add(Localization.Resource.GetImage("buttons/new-storagepod"));
            mRightSideCommandList.ImageList = il;

            // Without StorageDrs this list holds only the Edit item.
            if (ReleaseFeatures.StorageDrs) {
                // Index 1 is the storage pod icon. Index 0, used by Edit, is the edit icon.
                mRightSideCommandList.Items.Add(Localization.Resource.GetString("Cluster.ClusterSummary.NewStoragePod"), 1, new CommandListItemInfo(VmomiSupport.MetaTypes.Vmomi.Folder.CreateStoragePod, PrivilegeIds.Folder.Create));
            }

            // Edit's Tag names ReconfigureEx. The permission handler checks that method to decide
            // whether Edit is shown.
            mEditPropertiesCommandItem = mRightSideCommandList.Items.Add(Localization.Resource.GetString("Cluster.ClusterSummary.Edit"), 0, new CommandListItemInfo(VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.ReconfigureEx, PrivilegeIds.Host.Inventory.EditCluster));
            mRightSideCommandList.ItemClicked += new CommandList.CommandListItemClickedEventHandler(mCommandList_ItemClicked);

            // Do layout
            mRightSideCommandList.LayoutItems();
            mCommandsSlidePanel.ShrinkWrap();
            VpxClient.Common.Util.Helper.SetRedraw(mRightSideCommandList.Handle, 1);
            mRightSideCommandList.Invalidate(true);
            mCommandsSlidePanel.Controls.Add(mRightSideCommandList);
         } catch (Exception ex) {
            this.Log.Trace(ex);
         }
      }

      /// <summary>
      /// Undoes, in one place, the listeners and handlers that RefreshManagedObjectRelatedData
      /// added, then leaves the loading state and destroys the DRS poll.
      /// CleanupManagedObjectRelatedData and Dispose both call it.
      /// </summary>
      private void UndoClusterSpecificExternallyRegisteredHandlers()
      {
          // mRootResourcePool marks that handlers are registered. It is cleared below, so a second
          // call, such as from Dispose after cleanup, returns here.
          if (mRootResourcePool == null) {
              return;
          }

          InventoryData inventory = VIService.Inventory;
          QuabeVia.ManagedObject clusterMo = ManagedObject;
          // The cluster node may already be gone from the inventory, for example after the cluster
          // was removed.
          if (inventory.Contains(clusterMo))
          {
              // The as-cast yields null when the node is of another type, and no node listener is
              // removed then.
              ClusterNode clusterNode = inventory.GetNode(clusterMo) as ClusterNode;
              if (clusterNode != null) {
                  // Removes the listener added in RefreshManagedObjectRelatedData, so node changes
                  // stop reaching this view.
                  clusterNode.DataChangeListeners -= cNode_InventoryTreeNodeChanged;
              }
          }

          // Topology changes stop updating the loading state from here on.
          VIService.Inventory.Topology.ChangeListeners -= OnInventoryTopologyChange;
          VIService.PermissionsManager.RemoveHandler(ManagedObject as ManagedEntity, mDisabledMethodHandler);
          // Uses mRootResourcePool before it is cleared below, so the root pool handler is removed
          // too.
          VIService.PermissionsManager.RemoveHandler(mRootResourcePool, mDisabledMethodHandler);

          mRootResourcePool = null;

          // Sets only the flag. The cursor changes on the next GeneralPanelUpdateLoadingState
          // call.
          GeneralPanelExitLoading();
          // The poll and container view belong to the cluster being left, so they go with its
          // handlers.
          DestroyDrsQuickstatsPoll();
      }

      /// <summary>
      /// Cluster handlers are released before the designer components and the base are disposed.
      /// </summary>
      protected override void Dispose(bool disposing) {
         if (disposing) {
            UndoClusterSpecificExternallyRegisteredHandlers();

            if (components != null)
               components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Loads a newly selected cluster. It enters the loading state, registers node, topology and
      /// permission listeners, creates the cluster, datastore and VM count filters, and calls the
      /// base last.
      /// </summary>
      protected override void RefreshManagedObjectRelatedData() {
         // Blanks the host and VM counts and shows the loading cursor until a topology change
         // arrives.
         GeneralPanelEnterLoading();

         // The managed object must have a ClusterNode in the inventory, because the direct cast
         // throws otherwise.
         ClusterNode cNode = (ClusterNode)VIService.Inventory.GetNode(ManagedObject);
         ResourcePoolNode rpNode = cNode.RootResourcePool;
         if (rpNode != null) {
            // mRootResourcePool stays null when the node has no root pool.
            mRootResourcePool = rpNode.ManagedObject as ResourcePool;
         }

         // Both listeners added here are removed in
         // UndoClusterSpecificExternallyRegisteredHandlers.
         cNode.DataChangeListeners += cNode_InventoryTreeNodeChanged;
         VIService.Inventory.Topology.ChangeListeners += OnInventoryTopologyChange;

         // Called once directly so the command items match the current node before any change
         // event arrives.
         cNode_InventoryTreeNodeChanged(cNode);

         ClusterComputeResource cr = ManagedObject as ClusterComputeResource;
         if (cr != null) {
            // The HA, DRS and histogram panels stay hidden until OnUpdates receives the
            // configuration.
            mDASSlidePanel.Visible = false;
            mDRSSlidePanel.Visible = false;
           mDRSHistogramSlidePanel.Visible = false;

            // OnUpdates tells these properties apart by value type or, for config issues, alarm
            // actions and datastores, by property name.
            PropertyPathArray propPaths = new PropertyPathArray();
            propPaths.Append(ClusterComputeResource.PropertyPath.Summary_);
            propPaths.Append(ClusterComputeResource.PropertyPath.ConfigurationEx);
            propPaths.Append(ClusterComputeResource.PropertyPath.Recommendation);
            propPaths.Append(ClusterComputeResource.PropertyPath.DrsFault);
            propPaths.Append(ClusterComputeResource.PropertyPath.AlarmActionsEnabled);
            /* ----------------- STORAGE_DRS_START ----------------*/
            if (ReleaseFeatures.StorageDrs) {
                // With StorageDrs, the datastore count and list come from this filter. Otherwise
                // the separate summary filter below supplies the datastore capacities.
                propPaths.Append(ClusterComputeResource.PropertyPath.Datastore.Length);
                propPaths.Append(ClusterComputeResource.PropertyPath.Datastore);
            }
            /* ----------------- STORAGE_DRS_END ----------------*/
            propPaths.Append(ManagedEntity.PropertyPath.ConfigIssue);
            // The filter is tied to this cluster object, so each change reports on it alone.
            CreateFilter(cr, propPaths);
         }

         /* ----------------- STORAGE_DRS_START ----------------*/
         if (!ReleaseFeatures.StorageDrs) {
             // The cluster may be null here. The method then returns without a filter.
             CreateDatastoreSummaryFilter(cr);
         }
         /* ----------------- STORAGE_DRS_END ----------------*/

         CreateFilterForVMsCount();

         /* ----------------- STORAGE_DRS_START ----------------*/
         if (!ReleaseFeatures.DrsStats) {
            // The charts are used only when the DrsStats feature is off.
            mDrsLoadChart.Init();
            mDrsFairnessChart.Init();
         }
         /* ----------------- STORAGE_DRS_END ----------------*/
         VIService.PermissionsManager.AddHandler(cr, mDisabledMethodHandler);
         // The root pool gets its own handler because New Resource Pool depends on privileges on
         // the pool, not on the cluster.
         if (mRootResourcePool != null) {
            // Without a root pool, only the cluster handler is registered, and New Resource Pool
            // follows cluster-level events only.
            VIService.PermissionsManager.AddHandler(mRootResourcePool, mDisabledMethodHandler);
         }

         // The base call comes last, after every filter and handler is registered.
         base.RefreshManagedObjectRelatedData();
      }

      /// <summary>
      /// Counts hosts and VMs with a filter that starts at the cluster, follows its host property
      /// and reads each host's VM list length. Updates go to OnVMCountUpdates.
      /// </summary>
      private void CreateFilterForVMsCount() {
         // The map is replaced before the filter is created, so both labels read 0 until the first
         // updates arrive.
         mHostToVMCountMap = new Dictionary<string, int>();
         SetNumbersForHostsAndVMsLabels();
         // Direct cast, so this filter requires the managed object to be a cluster.
         ClusterComputeResource cr = (ClusterComputeResource) ManagedObject;

         FilterSpec fSpec = FilterSpec.NewInstance();
         ObjectSpec oSpec = ObjectSpec.NewInstance();
         oSpec.Obj = cr;
         fSpec.ObjectSet.Append(oSpec);
         // The traversal steps from the cluster, typed as ComputeResource, over its host list to
         // each HostSystem.
         TraversalSpec ts = TraversalSpec.NewInstance();
         ts.Type = typeof(ComputeResource);
         ts.Path = ComputeResource.PropertyPath.Host;
         oSpec.SelectSet.Append(ts);
         PropertySpec ps = PropertySpec.NewInstance();
         ps.Type = typeof(HostSystem);
         // Only the length of each host's VM list is fetched. The per-host count is all the totals
         // need.
         ps.PathSet.Append(HostSystem.PropertyPath.Vm.Length);
         fSpec.PropSet.Append(ps);

         // OnVMCountUpdates also serves as the key that RemoveAssociatedFilters uses in cleanup,
         // so the callback has to stay this same method.
         mVimContext.Service.UpdatesManager.CreateFilter(null, fSpec, false, OnVMCountUpdates);
      }

      /// <summary>
      /// Keeps mHostToVMCountMap in step with the filter and rewrites both labels after each batch.
      /// Example: A enters with 3 VMs and B with 0, giving 3 VMs and 2 hosts. A changes to 5,
      /// giving 5 and 2. B leaves, giving 5 and 1.
      /// </summary>
      private void OnVMCountUpdates(FilterUpdateArray fUpdates) {
         foreach (Vmomi.Core.PropertyCollector.FilterUpdate update in fUpdates) {
            foreach (Vmomi.Core.PropertyCollector.ObjectUpdate objUpdate in update.ObjectSet) {
               // Objects that are not managed entities are skipped.
               Vmomi.ManagedEntity moEntity = objUpdate.Obj as Vmomi.ManagedEntity;
               if (moEntity != null) {
                  if (objUpdate.Kind_ == ObjectUpdate.Kind.leave) {
                     // A host that leaves the cluster drops out of both totals.
                     mHostToVMCountMap.Remove(moEntity.Suid);
                  } else if (objUpdate.Kind_ == ObjectUpdate.Kind.enter) {
                     if (!mHostToVMCountMap.ContainsKey(moEntity.Suid)) {
                        // Only the vm-length property is requested, so it is the first change. A
                        // repeated enter for a known host is ignored.
                        mHostToVMCountMap.Add(moEntity.Suid, ((int)objUpdate.ChangeSet[0].Val));
                     }
                  } else if (objUpdate.Kind_ == ObjectUpdate.Kind.modify) {
                     // Modify changes are applied only to hosts already added by an enter change.
                     if (mHostToVMCountMap.ContainsKey(moEntity.Suid))
                        mHostToVMCountMap[moEntity.Suid] = (int)objUpdate.ChangeSet[0].Val;
                  }
               }
            }
         }
         // Runs once per batch, after all changes are applied, not once per change.
         SetNumbersForHostsAndVMsLabels();
      }

      /// <summary>
      /// Sums the map values for the VM label. An empty map gives 0 for both labels.
      /// </summary>
      private void SetNumbersForHostsAndVMsLabels() {
         int vmCount = 0;
         foreach (int c in mHostToVMCountMap.Values) {
            vmCount += c;
         }
         mNumberOfVMsLabel.Text = vmCount.ToString();
         // The host count is the number of hosts that entered the filter, including hosts with
         // zero VMs.
         mNumberOfHostsLabel.Text = mHostToVMCountMap.Count.ToString();
      }

      /// <summary>
      /// Clears labels and state for the cluster being left, undoes its registrations and removes
      /// the VM count filter before the base cleanup. Does nothing when no managed object is set.
      /// </summary>
      protected override void CleanupManagedObjectRelatedData() {
         // Reset the list
         if (mManagedObject == null) {
            return;
         }
         // Labels are blanked rather than zeroed, so nothing shows until new data arrives.
         mDRSEnabledLabel.Text = "";
         mDASEnabledLabel.Text = "";
         mTotalCPUResourcesLabel.Text = "";
         mTotalMemoryLabel.Text = "";
         mNumberOfHostsLabel.Text = "";
         mTotalProcessors.Text = "";
         mNumberOfVMsLabel.Text = "";
         mTotalMigrationsLabel.Text = "";
         mAdmissionControlLabel.Text = "";
         mCurrentFailoverCapacityLabel.Text = "";
         mConfiguredFailoverCapacityLabel.Text = "";
         mAutomationLevelLabel.Text = "";
         mNumRecommendations.Text = "";
         mMigrationStarRating.Text = "";
         mCurrentBalanceLabel.Text = "";
         mTargetBalanceLabel.Text = "";
         /* ----------------- STORAGE_DRS_START ----------------*/
         if (!ReleaseFeatures.DrsStats) {
            mDrsLoadChart.ClearData();
            mDrsFairnessChart.ClearData();
         }
         /* ----------------- STORAGE_DRS_END ----------------*/

         mDrsEnabled = false;
         // mAllEvcModeArr is kept, so the next cluster's summary resolves its key from the modes
         // already fetched, without a new GetCapability.
         mCurrentEVCModeKey = null;
         // The capacity cache belongs to the old cluster. Clearing it lets the next total start
         // from 0.
         mCapacityContainer.Clear();
         RemoveConfigIssuesIfAny();
         // Runs before the base cleanup, while mManagedObject still names the cluster being left,
         // which the handler removal looks up.
         UndoClusterSpecificExternallyRegisteredHandlers();
         // Removes the filter created in CreateFilterForVMsCount. It is found through the same
         // callback.
         VimContext.Service.UpdatesManager.RemoveAssociatedFilters(OnVMCountUpdates);
         base.CleanupManagedObjectRelatedData();
      }

      protected override void OnTopologyConstructed() {
         // Command visibility depends on the inventory topology, so it is set once that topology
         // is built.
         mNewVmCommandItem.Visible = Util.Helper.ShowNewVmCommandInCluster(mManagedObject);
         // The same applies to New Resource Pool, through its own helper.
         mNewResPoolCommandItem.Visible = Util.Helper.ShowNewResPoolCommandInCluster(mManagedObject);
         // Items are laid out again and the panel shrunk, so hidden items leave no gap.
         mLeftSideCommandList.LayoutItems();
         mCommandsSlidePanel.ShrinkWrap();
      }
      #endregion

      #region Drs quickstats poll methods
      /// <summary>
      /// Enables/disables the DRS quickstat polling. There should only be one
      /// polling for all DRS-related UI for this cluster. Call this function,
      /// whenever any of the DRS-related UI is shown/hidden  
      /// </summary>
      /* ----------------- STORAGE_DRS_START ----------------*/
      private bool DrsQuickstatsPollEnabled {
         get {
            // Without a poll, this reads false and the setter does nothing.
            if (mDrsQuickstatPoll == null) {
               return false;
            }
            return mDrsQuickstatPoll.Enabled;
         }
         // Setting it before a poll exists has no effect. OnUpdates calls CreateDrsQuickstatsPoll
         // in that case instead.
         set {
            if (mDrsQuickstatPoll != null) {
               mDrsQuickstatPoll.Enabled = value;
            }
         }
      }

      /// <summary>
      /// Starts the asynchronous setup of the DRS poll by asking for a container view of the hosts
      /// and VMs under the cluster. OnContainerViewCreated finishes the setup.
      /// </summary>
      private void CreateDrsQuickstatsPoll() {
          // With the DrsStats feature on, the charts are not used and no poll is created.
          if (ReleaseFeatures.DrsStats) {
              return;
          }

         // OnUpdates sets mDrsEnabled just before it calls this method.
         if (!mDrsEnabled) {
            return;
         }
         ClusterComputeResource cr = ManagedObject as ClusterComputeResource;
         if (cr == null) {
            return;
         }
         Vmomi.View.ViewManager viewMgr = cr.Service.ServiceInstanceContent.ViewManager;
         // The container view is recursive, so hosts and VMs at any depth are included.
         viewMgr.CreateContainerView(cr, (TypeArray)new Type[] { typeof(HostSystem), typeof(VirtualMachine) }, true, OnContainerViewCreated);
      }

      /// <summary>
      /// Completion callback of CreateContainerView. It builds a filter over the view's contents,
      /// requests host summaries and starts the poller enabled.
      /// </summary>
      private void OnContainerViewCreated(QuabeVia.MethodInvocation mi) {
         // On error, the exception is shown and no poll is created.
         if (mi.Error != null) {
            VpxClientCommon.Util.DialogBox.ShowException(mi.Error);
            return;
         }
         // A return value that is not a container view leaves mContainerView null, and no poll is
         // created.
         mContainerView = mi.ReturnValue as Vmomi.View.ContainerView;
         if (mContainerView != null) {
            FilterSpec fSpec = FilterSpec.NewInstance();
            // The object spec starts at the view and traverses its view property to the objects
            // the view holds.
            ObjectSpec oSpec = GetViewOnlyObjectSpec(mContainerView, Vmomi.View.ContainerView.PropertyPath.View);
            fSpec.ObjectSet.Append(oSpec);

            // Only HostSystem summaries are requested, so VMs in the view return no properties to
            // the poll.
            PropertySpec pSpec = PropertyCollectorOps.ToPropertySpec(HostSystem.PropertyPath.Summary);
            fSpec.PropSet.Append(pSpec);
            if (fSpec.ObjectSet.Count > 0) {
               // Polls every 60000 ms, that is once a minute.
               mDrsQuickstatPoll = new VpxClient.Common.PropertyPoller_PCImpl(
                            60000,
                            fSpec,
                            OnDrsQuickstatPoll,
                            true);
               // Later, OnVisibleChanged switches the poll on and off with the panel's visibility.
               DrsQuickstatsPollEnabled = true;
            }
         }
      }

      /// <summary>
      /// Builds an object spec that starts at viewMO and follows traversalPath. The caller's
      /// PropSet decides what is read from the objects reached. Returns null for a null view.
      /// </summary>
      private ObjectSpec GetViewOnlyObjectSpec(QuabeVia.ManagedObject viewMO, PropertyPath traversalPath) {
         if (viewMO == null) {
            return null;
         }

         ObjectSpec oSpec = ObjectSpec.NewInstance();
         oSpec.Obj = viewMO;
         TraversalSpec ts = TraversalSpec.NewInstance();
         // Uses the runtime type of viewMO, so the traversal matches whatever view type is passed.
         ts.Type = viewMO.GetType();
         ts.Path = traversalPath;
         oSpec.SelectSet.Append(ts);
         return oSpec;
      }

      /// <summary>
      /// Called from cleanup and Dispose. The poll field is cleared, so repeated calls skip it.
      /// </summary>
      private void DestroyDrsQuickstatsPoll() {
         if (mDrsQuickstatPoll != null) {
            // Destroy stops the poller before the reference is dropped.
            mDrsQuickstatPoll.Destroy();
            mDrsQuickstatPoll = null;
         }
         if (mContainerView != null) {
            // Errors from destroying the server view go to SilentHandler, so cleanup shows no
            // dialog.
            mContainerView.Destroy(Util.AsyncError.SilentHandler);
         }
      }

      /// <summary>
      /// Poller callback. The charts are fed only when DrsStats is off, which is the only case in
      /// which CreateDrsQuickstatsPoll builds a poll.
      /// </summary>
      private void OnDrsQuickstatPoll(ObjectContentArray ocArr) {
          if (!ReleaseFeatures.DrsStats) {
              UpdateQuickStats(ocArr);
          }
      }

      /// <summary>
      /// Turns one poll result into two histograms. One holds per-host load percentages and the
      /// other the per-host fairness values, each under the keys "cpu" and "mem".
      /// </summary>
      private void UpdateQuickStats(ObjectContentArray ocArr) {
         /* ----------------- STORAGE_DRS_START ----------------*/
         HistogramValueArray loadChartValues = new HistogramValueArray();
         HistogramValueArray fairnessChartValues = new HistogramValueArray();
         foreach (Vmomi.Core.PropertyCollector.ObjectContent oc in ocArr) {
            DynamicPropertyArray pArray = oc.PropSet;
            String name = VIService.Inventory.GetName(oc.Obj);
            foreach (DynamicProperty p in pArray) {
               // Only non-null summary properties are read. Any other property in the result is
               // ignored.
               if (p.Val != null && p.Name == HostSystem.PropertyPath.Summary) {
                  Vmomi.Host.Summary hs = (Vmomi.Host.Summary)p.Val;
                  // Hosts without hardware info are skipped, since both load figures divide by
                  // hardware totals.
                  if (hs.Hardware == null) {
                     continue;
                  }

                  if (hs.QuickStats_.OverallCpuUsage.HasValue) {
                     // Integer percentage of the host's total CPU capacity, truncated toward zero.
                     // Example: 3000 MHz used on 4 cores at 2500 MHz gives 3000 * 100 / 10000 =
                     // 30.
                     long value = hs.QuickStats_.OverallCpuUsage.Value * 100 / (hs.Hardware.NumCpuCores * hs.Hardware.CpuMhz);
                     // Each host adds at most one value per key, so a poll over 4 hosts yields up
                     // to 4 CPU values.
                     loadChartValues.AddValue("cpu", value);
                  }
                  if (hs.QuickStats_.OverallMemoryUsage.HasValue) {
                     // MemorySize is converted from bytes to MiB so both sides of the division use
                     // the same unit. Example: 8192 used on a 32 GiB host gives 8192 * 100 / 32768
                     // = 25.
                     long value = Convert.ToInt32((hs.QuickStats_.OverallMemoryUsage * 100)/(hs.Hardware.MemorySize / (1024 * 1024)));
                      loadChartValues.AddValue("mem", value);
                  }
                  if (hs.QuickStats_.DistributedCpuFairness.HasValue) {
                     // Fairness values go to the chart as reported, with no scaling.
                     fairnessChartValues.AddValue("cpu", hs.QuickStats_.DistributedCpuFairness.Value);
                  }
                  if (hs.QuickStats_.DistributedMemoryFairness.HasValue) {
                     fairnessChartValues.AddValue("mem", hs.QuickStats_.DistributedMemoryFairness.Value);
                  }
               }
            }
         }
         // Each poll replaces all chart data. Hosts that did not report in this poll disappear
         // from the charts.
         mDrsLoadChart.SetChartData(loadChartValues);
         // Both charts are set even when no host reported, which leaves them with empty data.
         mDrsFairnessChart.SetChartData(fairnessChartValues);
          /* ----------------- STORAGE_DRS_END ----------------*/
      }
      /* ----------------- STORAGE_DRS_END ----------------*/

      protected override void OnVisibleChanged(EventArgs e) {
         /* ----------------- STORAGE_DRS_START ----------------*/
         DrsQuickstatsPollEnabled = Visible;
         /* ----------------- STORAGE_DRS_END ----------------*/
         base.OnVisibleChanged(e);
      }
      #endregion

      #region Event handlers
      /// <summary>
      /// Handles changes from the cluster filter and from the datastore summary filter. Each change
      /// is matched in a fixed order by value type or property name. The first matching branch
      /// wins, and changes that match none are ignored.
      /// </summary>
      protected override void OnUpdates(FilterUpdateArray fUpdates) {
         foreach (Vmomi.Core.PropertyCollector.FilterUpdate update in fUpdates) {
            ObjectUpdateArray objSet = update.ObjectSet;
            // An empty object set returns from the whole method. Any later filter updates in the
            // batch are then not read, and the HA and storage refresh at the end is skipped.
            if (objSet.Count == 0) {
               return;
            }
            // Only the last object update of each filter update is read. The cluster filter is
            // expected to report a single object.
            Vmomi.Core.PropertyCollector.ObjectUpdate objUpdate = objSet[objSet.Count - 1];
            VpxDebug.Assert(objSet.Count == 1, "ClusterSummary: Assuming to receive updates on a single cluster object; multiple 'ObjectUpdate's received!");
            foreach (Vmomi.Core.PropertyCollector.Change change in objUpdate.ChangeSet) {
               // This is a type test, so any ComputeResource.Summary, including the cluster
               // subtype, is handled here.
               if (change.Val is ComputeResource.Summary) {
                  mSummary = change.Val as ComputeResource.Summary;
                  if (mSummary != null) {
                     DisplaySummaryData(mSummary);
                  }
               }
               else if (change.Name == ClusterComputeResource.PropertyPath.ConfigIssue) {
                  // The event array is passed on as it is, and ConfigIssueView decides what is
                  // shown.
                  UpdateConfigIssues((Vmomi.Event.EventArray)change.Val);
               }
               else if (change.Val is Vmomi.Cluster.ConfigInfoEx) {
                  Vmomi.Cluster.ConfigInfoEx configInfoEx = (Vmomi.Cluster.ConfigInfoEx)change.Val;
                  if (configInfoEx != null) {
                     // May be null. SetHAConfigValues then only shows the HA panel.
                     mDasCfg = configInfoEx.DasConfig;
                     // The flag is reset first, so a config without DrsConfig counts as DRS off.
                     mDrsEnabled = false;
                     Vmomi.Cluster.DrsConfigInfo drsConfig = configInfoEx.DrsConfig;
                     if (drsConfig != null) {
                        // Besides returning the flag, this writes the DRS labels.
                        mDrsEnabled = SetDRSConfigValues(drsConfig);
                     }
                     Vmomi.Cluster.DpmConfigInfo dpmConfig = configInfoEx.DpmConfigInfo;
                     if (dpmConfig != null) {
                        // Without DPM settings, the DPM label keeps its earlier text.
                        SetDPMConfigValues(dpmConfig);
                     }
                     /* ----------------- STORAGE_DRS_START ----------------*/
                     if (mDrsQuickstatPoll == null) {
                        // A config change that finds no poll tries to create one.
                        // CreateDrsQuickstatsPoll returns at once when DRS is off.
                        CreateDrsQuickstatsPoll();
                     }
                     else {
                        // Once the poll exists, turning DRS off pauses it and turning it on
                        // resumes it.
                        DrsQuickstatsPollEnabled = mDrsEnabled;
                     }
                     mDRSSlidePanel.Visible = mDrsEnabled;
                     // The histogram panel appears only when DRS is on and the DrsStats feature is
                     // off.
                     mDRSHistogramSlidePanel.Visible = !ReleaseFeatures.DrsStats && mDrsEnabled;
                  }
                  /* ----------------- STORAGE_DRS_END ----------------*/
               }
               else if (change.Val is Vmomi.Cluster.RecommendationArray) {
                  Vmomi.Cluster.RecommendationArray recommendations = (Vmomi.Cluster.RecommendationArray)change.Val;
                  if (recommendations != null && (recommendations.Count > 0)) {
                     // The whole text becomes clickable, and a click opens the recommendations
                     // view.
                     mLinkLabelRecommendations.LinkArea = new LinkArea(0, mLinkLabelRecommendations.Text.Length);
                     mNumRecommendations.Text = recommendations.Count.ToString();
                  }
                  else {
                     // A zero-length link area leaves the text visible but not clickable while
                     // there are no recommendations.
                     mLinkLabelRecommendations.LinkArea = new LinkArea(0, 0);
                     mNumRecommendations.Text = "0";
                  }
               }
               else if (change.Val is Vmomi.Cluster.DrsFaultsArray) {
                  Vmomi.Cluster.DrsFaultsArray drsFaults = (Vmomi.Cluster.DrsFaultsArray)change.Val;
                  if (drsFaults != null && (drsFaults.Count > 0)) {
                     mLinkLabelDrsFaults.LinkArea = new LinkArea(0, mLinkLabelDrsFaults.Text.Length);
                     mNumDrsFaults.Text = drsFaults.Count.ToString();
                  }
                  else {
                     // A zero-length link area leaves the text visible but not clickable while
                     // there are no faults.
                     mLinkLabelDrsFaults.LinkArea = new LinkArea(0, 0);
                     mNumDrsFaults.Text = "0";
                  }
               }
               else if (change.Name == ClusterComputeResource.PropertyPath.AlarmActionsEnabled && change.Val != null) {
                  // The notice panel is visible only while alarm actions are disabled.
                  mPnlAlarmActions.Visible = !(bool)change.Val;
               }
               else if (change.Name == ClusterComputeResource.PropertyPath.Datastore.Length) {
                  // This path is requested only with StorageDrs, so without that feature this
                  // label is not filled from here.
                  mTotalDatastoresLabel.Text = change.Val.ToString();
               }
               /* ----------------- STORAGE_DRS_START ----------------*/
               else if (change.Name == ClusterComputeResource.PropertyPath.Datastore) {
                  DatastoreArray datastoreArray = change.Val as DatastoreArray;
                  // The whole list is passed, so the pod count and the capacity cache are rebuilt
                  // from it.
                  RefreshStoragePodNumberLabel(datastoreArray);
               }
               /* ----------------- STORAGE_DRS_END ----------------*/
               else if (change.Val is Datastore.Summary) {
                   Datastore.Summary dsSummary = change.Val as Datastore.Summary;
                   // Entries are keyed by datastore name, so datastores that share a name count
                   // once. An inaccessible summary does not remove an entry stored earlier.
                   if (dsSummary.Accessible) {
                       mCapacityContainer[dsSummary.Name] = dsSummary;
                   }
               }
            }
         }

         // HA settings and the summary arrive as separate changes. Both are read from the cached
         // fields after every batch, so either one arriving updates the HA panel.
         SetHAConfigValues(mDasCfg, mSummary as ClusterComputeResource.Summary);
         // Recomputed after every batch from the capacity cache, whichever filter filled it.
         RefreshTotalStorageValue();
      }
      /* ----------------- STORAGE_DRS_START ----------------*/
      private void RefreshStoragePodNumberLabel(DatastoreArray dsArray) {
         // The capacity cache is rebuilt from the full datastore list each time the list changes.
         mCapacityContainer.Clear();
         // Pods are collected in a list and compared with Contains. Example: datastores A and B
         // under pod P, and C outside any pod, give a count of 1.
         List<Vmomi.StoragePod> storagePodList = new List<Vmomi.StoragePod>();
         foreach (Datastore ds in dsArray) {
            // The parent is looked up in the client's inventory. A datastore whose parent is not a
            // StoragePod adds no pod.
            Vmomi.StoragePod pod = this.VimContext.Service.Inventory.GetParent(ds) as Vmomi.StoragePod;
            if (pod != null) {
               // A pod holding several of the cluster's datastores is counted once.
               if (!storagePodList.Contains(pod)) {
                  storagePodList.Add(pod);
               }
            }
            // Capacity comes from each datastore's own summary here, not from a filter change.
            Datastore.Summary dsSummary = ds.GetSummary();
            if (dsSummary.Accessible) {
               mCapacityContainer[dsSummary.Name] = dsSummary;
            }
         }
         mNumberOfStoragePodsLabel.Text = storagePodList.Count.ToString();
      }
      /* ----------------- STORAGE_DRS_END ----------------*/
      private void SetDPMConfigValues(Vmomi.Cluster.DpmConfigInfo dpmConfig) {
         String automationLevel = VpxClient.Common.Localization.Resource.GetString("Cluster.ClusterDPMSummary.Off");
         // An unset Enabled counts as off. Any behavior other than automated or manual stays "Off".
         if ((dpmConfig.DefaultDpmBehavior != null) && (dpmConfig.Enabled == true)) {
            if (dpmConfig.DefaultDpmBehavior == Vmomi.Cluster.DpmConfigInfo.DpmBehavior.automated) {
               automationLevel = VpxClient.Common.Localization.Resource.GetString("Cluster.ClusterDPMSummary.Automatic");
            }
            else if (dpmConfig.DefaultDpmBehavior == Vmomi.Cluster.DpmConfigInfo.DpmBehavior.manual) {
               automationLevel = VpxClient.Common.Localization.Resource.GetString("Cluster.ClusterDPMSummary.Manual");
            }
         }
         mDPMAutomationLevel.Text = automationLevel;
      }
      /// <summary>
      /// Hands the issue events to a lazily created ConfigIssueView, which draws them into
      /// staticPanelConfig. Failures are traced, not raised.
      /// </summary>
      private void UpdateConfigIssues(Vmomi.Event.EventArray issues) {
         try {
            if (mConfigIssueList == null)
               mConfigIssueList = new ConfigIssueView();

            // The context is set on every call, so the issue view follows the current one.
            mConfigIssueList.VimContext = this.VimContext;
            mConfigIssueList.UpdateConfigIssues(this.staticPanelConfig, 780, issues);
         } catch (Exception ex) {
            this.Log.Trace(ex);
         }
      }

      private void RemoveConfigIssuesIfAny() {
         if (mConfigIssueList != null) {
            mConfigIssueList.RemoveConfigIssuesIfAny();
         }
      }

      /// <summary>
      /// Called through mDisabledMethodHandler when method availability changes for the cluster or
      /// its root pool. Both command lists are re-evaluated for the same event.
      /// </summary>
      protected virtual void OnDisabledMethodChange(EntityDisabilityUpdateArgs e) {
         OnDisabledMethodChangeForLeftPanel(e);
         OnDisabledMethodChangeForRightPanel(e);
      }

      /// <summary>
      /// Re-evaluates each left-side item against the disabled methods in the event, then reapplies
      /// the two helper-driven rules for New VM and New Resource Pool.
      /// </summary>
      private void OnDisabledMethodChangeForLeftPanel(EntityDisabilityUpdateArgs e)
      {
          // Redraw is suspended while items are shown or hidden. It is restored and the list
          // repainted after layout.
          Util.Helper.SetRedraw(mLeftSideCommandList.Handle, 0);
          foreach (CommandListItem item in mLeftSideCommandList.Items) {
              // New Resource Pool is rechecked only for events on the resource pool. New VM is
              // skipped because its state comes from ShowNewVmCommandInCluster.
              if ((item == mNewResPoolCommandItem && !(e.Entity is ResourcePool)) ||
                  item == mNewVmCommandItem)
                  continue;

              // Items are made visible first, so an item hidden by an earlier event reappears once
              // its method is no longer disabled.
              item.Visible = true;

              if (item.Tag is CommandListItemInfo)
              {
                  MethodName method = ((CommandListItemInfo)item.Tag).Method;
                  ArrayList privilege = ((CommandListItemInfo)item.Tag).Privilege;
                  // The check runs against the cluster, using the event's disabled methods and the
                  // item's own method and privileges.
                  if (!Util.Helper.HasPrivilege((ManagedEntity)mManagedObject, e.DisabledMethods, method, privilege))
                  {
                      item.Visible = false;
                  }
              }
          }
          // This sets Enabled, not Visible, because HideShowNewVmCommandItem decides New VM's
          // visibility.
          mNewVmCommandItem.Enabled = Util.Helper.ShowNewVmCommandInCluster(mManagedObject);
          // This runs after the loop, so for New Resource Pool the helper's result replaces the
          // privilege result set above.
          mNewResPoolCommandItem.Visible = Util.Helper.ShowNewResPoolCommandInCluster(mManagedObject);
          mLeftSideCommandList.LayoutItems();
          mCommandsSlidePanel.ShrinkWrap();
          VpxClient.Common.Util.Helper.SetRedraw(mLeftSideCommandList.Handle, 1);
          mLeftSideCommandList.Invalidate(true);
      }

      /// <summary>
      /// Works like the left panel but makes no exceptions. Every item, including Edit and New
      /// Storage Pod, is rechecked on every event.
      /// </summary>
      private void OnDisabledMethodChangeForRightPanel(EntityDisabilityUpdateArgs e)
      {
          // Redraw is suspended while items are shown or hidden. It is restored and the list
          // repainted after layout.
          Util.Helper.SetRedraw(mRightSideCommandList.Handle, 0);
          foreach (CommandListItem item in mRightSideCommandList.Items) {
              item.Visible = true;

              if (item.Tag is CommandListItemInfo)
              {
                  MethodName method = ((CommandListItemInfo)item.Tag).Method;
                  ArrayList privilege = ((CommandListItemInfo)item.Tag).Privilege;
                  if (!Util.Helper.HasPrivilege((ManagedEntity)mManagedObject, e.DisabledMethods, method, privilege))
                  {
                      item.Visible = false;
                  }
              }
          }
          mRightSideCommandList.LayoutItems();
          mCommandsSlidePanel.ShrinkWrap();
          VpxClient.Common.Util.Helper.SetRedraw(mRightSideCommandList.Handle, 1);
          mRightSideCommandList.Invalidate(true);
      }

      /// <summary>
      /// Fills the processor, CPU, memory and migration labels from a summary. For a cluster
      /// summary it also handles the EVC mode and DRS balance. OnUpdates calls it for each summary
      /// change.
      /// </summary>
      private void DisplaySummaryData(ComputeResource.Summary summary) {
         mTotalProcessors.Text = Convert.ToString(summary.NumCpuCores);
         // TotalCpu is divided by 1000 and truncated. For example, 25600 is shown as 25.
         mTotalCPUResourcesLabel.Text = string.Format(Localization.Resource.GetString("Common.Util.ParamsGHz"), (long)(summary.TotalCpu / 1000));
         mTotalMemoryLabel.Text = GetMemoryString(summary.TotalMemory);
         if (summary is ClusterComputeResource.Summary) {
            ClusterComputeResource.Summary clusterSummary = (ClusterComputeResource.Summary)summary;
            mCurrentEVCModeKey = clusterSummary.CurrentEVCModeKey;
            // EVC modes are fetched once through GetCapability. Until the reply arrives, the key
            // is kept in mCurrentEVCModeKey, and each summary received in the meantime issues
            // another request.
            if (mAllEvcModeArr != null)
               UpdateEVCMode(mCurrentEVCModeKey);
            else if (ManagedObject != null) { 
                ((VcService)ManagedObject.Service).ServiceInstance.GetCapability(OnGetCapability);
            }
            mTotalMigrationsLabel.Text = Convert.ToString(clusterSummary.NumVmotions);
            /* ----------------- STORAGE_DRS_START ----------------*/
            if (ReleaseFeatures.DrsStats) {
               // Both labels start as N/A, so a negative value leaves N/A in place.
               mCurrentBalanceLabel.Text = Localization.Resource.GetString("Cluster.ClusterSummary.NA");
               mTargetBalanceLabel.Text = Localization.Resource.GetString("Cluster.ClusterSummary.NA");
               // Missing balance values count as 0 and are shown as 0. A negative value leaves the
               // "N/A" text set above and hides the target-reached panel.
               int currBalance = clusterSummary.CurrentBalance ?? 0, targetBalance = clusterSummary.TargetBalance ?? 0;
               if (currBalance >= 0) {
                  // Balance values arrive in thousandths, so 1250 is shown as 1.25.
                  mCurrentBalanceLabel.Text = System.Convert.ToString(currBalance / (float)1000);
               }
               // The target gets a "<= " prefix. For example, 1500 is shown as "<= 1.5".
               if (targetBalance >= 0) {
                  mTargetBalanceLabel.Text = "<= " + System.Convert.ToString(targetBalance / (float)1000);
               }
               // Example: a current value of 1250 and a target of 1500 give the green icon and the
               // balanced text. A current value of 2000 with the same target gives yellow and the
               // imbalanced text.
               if (currBalance >= 0 && targetBalance >= 0) {
                  // Set Images
                  if (currBalance <= targetBalance) {
                     mPictureBoxTargetReached.Image = Localization.Resource.GetImage("icons/status-green");
                     // The closing parenthesis is appended to the text here.
                     // staticLabelParenthesis sits beside it in the same panel.
                     mLabelTargetReached.Text = Localization.Resource.GetString("Cluster.ClusterSummary.LoadBalanced") + ")";
                  } else {
                     mPictureBoxTargetReached.Image = Localization.Resource.GetImage("icons/status-yellow");
                     mLabelTargetReached.Text = Localization.Resource.GetString("Cluster.ClusterSummary.LoadImbalanced") + ")";
                  }
                  mPanelTargetReached.Visible = true;
               } else {
                  mPanelTargetReached.Visible = false;
               }
            } else {
                // Removing a control that is no longer in the collection does nothing. That makes
                // it harmless for this branch to run on every summary update.
                mDRSSlidePanel.Controls.Remove(mStaticLabelCurrentBalance);
                mDRSSlidePanel.Controls.Remove(mStaticLabelTargetBalance);
                mDRSSlidePanel.Controls.Remove(mCurrentBalanceLabel);
                mDRSSlidePanel.Controls.Remove(mTargetBalanceLabel);
                mDRSSlidePanel.Controls.Remove(mPanelTargetReached);
                // The panel is resized to fit the controls that remain after the removals.
                mDRSSlidePanel.ShrinkWrap();
            }
            /* ----------------- STORAGE_DRS_END ----------------*/
         }
      }

      /// <summary>
      /// Resolves the EVC key against the fetched modes and writes the EVC label. Does nothing
      /// until mAllEvcModeArr is set.
      /// </summary>
      private void UpdateEVCMode(string evcModeKey) {
         if (mAllEvcModeArr != null) {
            // The key string is converted to a mode value, which is then matched against the
            // supported list.
            VpxClient.Cluster.ClusterProperties.EVC.EVCMode matchMode = VpxClient.Cluster.ClusterProperties.EVC.EVCMode.GetMode(
                                    mAllEvcModeArr, VpxClient.Cluster.ClusterProperties.EVC.EVCMode.StringToEVCMode(evcModeKey));

            if (matchMode != null) {
               mEVCEnabledLabel.Text = matchMode.ToString();
            } else {
               // A key that matches no supported mode is shown as EVC disabled.
               mEVCEnabledLabel.Text = VpxClient.Common.Localization.Resource.GetString("ClusterProperties.EVC.SpoofingDisabled");
            }
         }
      }

      /// <summary>
      /// Reply to GetCapability. Builds mAllEvcModeArr from the supported modes, then shows the key
      /// stored by the latest summary.
      /// </summary>
      private void OnGetCapability(QuabeVia.PropertyInvocation method) {
         Capability ret = method.ReturnValue as Capability;
         // If the capability is null, mAllEvcModeArr stays null and UpdateEVCMode leaves the label
         // unchanged.
         if (ret != null) {
            EVCModeArray modes = ret.SupportedEVCMode;
            // A null mode list gives an empty array. No further requests are made, and every key
            // is then shown as EVC disabled.
            mAllEvcModeArr = new VpxClient.Cluster.ClusterProperties.EVC.EVCMode[(modes == null) ? 0 : modes.Count];
            if (modes != null) {
               for (int i = 0; i < modes.Count; i++) {
                  // Each server mode is wrapped in the client EVCMode type that GetMode searches.
                  mAllEvcModeArr[i] = new VpxClient.Cluster.ClusterProperties.EVC.EVCMode(modes[i]);
               }
            }
         }
         // Runs whether or not a capability arrived. With none, UpdateEVCMode does nothing.
         UpdateEVCMode(mCurrentEVCModeKey);
      }

      /// <summary>
      /// Shows the failover-host policy panel and sets its icon from the worst host status in the
      /// admission info.
      /// </summary>
      private void ActivateHAPanelFailoverHostPolicy(ClusterComputeResource.Summary s) {
         mHAPanelFailoverHostPolicy.Visible = true;
         // Gray is the result whenever no host status is read.
         ManagedEntity.Status clusterStatus = ManagedEntity.Status.gray;
         Vmomi.Cluster.FailoverHostAdmissionControlInfo failoverHostInfo = s.AdmissionControlInfo as Vmomi.Cluster.FailoverHostAdmissionControlInfo;
         if (failoverHostInfo != null) {
            Vmomi.Cluster.FailoverHostAdmissionControlInfo.HostStatusArray statusArr = failoverHostInfo.HostStatus_;
            if (statusArr != null) {
               // Red ends the scan at once. Yellow overrides green, and green never replaces an
               // earlier yellow. An empty or missing status list leaves the result gray.
               foreach (Vmomi.Cluster.FailoverHostAdmissionControlInfo.HostStatus hostStatus in failoverHostInfo.HostStatus_) {
                  // Example: green, yellow, green gives yellow. Green, red, yellow stops at red.
                  // Green, green gives green.
                  if (hostStatus.Status == ManagedEntity.Status.red) {
                     clusterStatus = hostStatus.Status;
                     break;
                  } else if (hostStatus.Status == ManagedEntity.Status.yellow) {
                     clusterStatus = hostStatus.Status;
                  } else if (hostStatus.Status == ManagedEntity.Status.green && clusterStatus != ManagedEntity.Status.yellow) {
                     clusterStatus = hostStatus.Status;
                  }
               }
            }
         }
         // The cast uses the status value as an image index. It depends on the image list keeping
         // the order unknown, green, yellow, red, as set in InitializeComponent.
         mPictureBoxFailOverHost.Image = mImageListStateIcons.Images[(int)clusterStatus];  
      }

      /// <summary>
      /// Shows the failover-level panel with its runtime info link and writes the current failover
      /// capacity in hosts.
      /// </summary>
      private void ActivateHAPanelFailoverLevelPolicy(ClusterComputeResource.Summary s) {
         mHAPanelFailoverLevelPolicy.Visible = true;
         mHAPanelRuntimeInfo.Visible = true;
         
         Vmomi.Cluster.FailoverLevelAdmissionControlInfo failoverLevelInfo = s.AdmissionControlInfo as Vmomi.Cluster.FailoverLevelAdmissionControlInfo;
         
         Int32 currentFailoverCapacity;
         // When the admission info is not of the failover-level type, the summary's
         // CurrentFailoverLevel is shown instead.
         if (failoverLevelInfo == null)
         {
             currentFailoverCapacity = s.CurrentFailoverLevel;
         }
         else
         {
             currentFailoverCapacity = failoverLevelInfo.CurrentFailoverLevel;
         }

         // Exactly 1 uses the singular "host" text. Every other value, including 0, uses the
         // plural.
         if (currentFailoverCapacity == 1)
         {
            mCurrentFailoverCapacityLabel.Text = string.Format(Localization.Resource.GetString("Cluster.ClusterSummary.ParamsHost"), currentFailoverCapacity);
         }
         else
         {
            mCurrentFailoverCapacityLabel.Text = string.Format(Localization.Resource.GetString("Cluster.ClusterSummary.ParamsHosts"), currentFailoverCapacity);
         }
      }

      /// <summary>
      /// Shows the percentage policy panel and writes the current CPU and memory failover
      /// percentages.
      /// </summary>
      private void ActivateHAPanelClusterPercentagePolicy(ClusterComputeResource.Summary s) {
         mHAPanelClusterPercentagePolicy.Visible = true;

         Vmomi.Cluster.FailoverResourcesAdmissionControlInfo failoverResourcesInfo = s.AdmissionControlInfo as Vmomi.Cluster.FailoverResourcesAdmissionControlInfo;
         // Any other kind of admission info leaves the current percentage labels with their
         // earlier text.
         if (failoverResourcesInfo != null)
         {
             // The current percentages use the same resource string as the configured ones.
             mCurrentCpuClusterPercentageLabel.Text = string.Format(Localization.Resource.GetString("Cluster.ClusterSummary.ParamsPercentage"), failoverResourcesInfo.CurrentCpuFailoverResourcesPercent);
             mCurrentMemoryClusterPercentageLabel.Text = string.Format(Localization.Resource.GetString("Cluster.ClusterSummary.ParamsPercentage"), failoverResourcesInfo.CurrentMemoryFailoverResourcesPercent);
         }
      }

      /// <summary>
      /// Called after every OnUpdates batch with the cached HA settings and summary. It writes the
      /// HA state, picks one of three policy panels from the admission control policy type and
      /// fills that panel's configured and current values.
      /// </summary>
      private void SetHAConfigValues(Vmomi.Cluster.DasConfigInfo dasConfigSpec, ClusterComputeResource.Summary summary) {
         // Without HA settings, the panel is shown but none of its labels are updated.
         if (dasConfigSpec == null) {
            mDASSlidePanel.Visible = true;
            return;
         }

         PopulateMonitoringPanel(dasConfigSpec);

         // Monitoring labels need only the config. The rest waits until a cluster summary has
         // arrived.
         if (summary == null)
             return;

         // Stays empty when AdmissionControlEnabled is unset, so the admission control label is
         // blank then.
         String admissionControlType = "";

         // A missing Enabled value counts as off and hides the HA panel.
         if (dasConfigSpec.Enabled ?? false) {
            mDASSlidePanel.Visible = true;
            mDASEnabledLabel.Text = VpxClient.Common.Localization.Resource.GetString("Cluster.ClusterSummary.On");
         } else {
            mDASSlidePanel.Visible = false;
            mDASEnabledLabel.Text = VpxClient.Common.Localization.Resource.GetString("Cluster.ClusterSummary.Off");
         }

         if (dasConfigSpec.AdmissionControlEnabled != null) {
            if (dasConfigSpec.AdmissionControlEnabled.Value) {
               admissionControlType = VpxClient.Common.Localization.Resource.GetString("Cluster.ClusterSummary.DontallowConstViola");
            } else {
               admissionControlType = VpxClient.Common.Localization.Resource.GetString("Cluster.ClusterSummary.AllowConstViola");
            }
         }

         // Initially mark all panels to be invisible.
         mHAPanelFailoverLevelPolicy.Visible = false;
         mHAPanelRuntimeInfo.Visible = false;
         mHAPanelClusterPercentagePolicy.Visible = false;
         mHAPanelFailoverHostPolicy.Visible = false;

         //Mark active panel visible and populate its information.
         Vmomi.Cluster.DasAdmissionControlPolicy policy = dasConfigSpec.AdmissionControlPolicy;
         // A missing policy is treated like the failover-level policy, which then reads
         // DasConfigInfo.FailoverLevel instead.
         if (policy == null || policy is Vmomi.Cluster.FailoverLevelAdmissionControlPolicy) {
            // Configured values are written before current ones, and both calls fill the
            // failover-level panel.
            SetHAFailoverLevelConfigValues(dasConfigSpec);
            ActivateHAPanelFailoverLevelPolicy(summary);
         } else if (policy is Vmomi.Cluster.FailoverResourcesAdmissionControlPolicy) {
            SetHAClusterPercentageConfigValues(dasConfigSpec);
            ActivateHAPanelClusterPercentagePolicy(summary);
         } else if (policy is Vmomi.Cluster.FailoverHostAdmissionControlPolicy) {
            SetHAFailoverHostConfigValues(dasConfigSpec);
            ActivateHAPanelFailoverHostPolicy(summary);
         } else {
            // An unknown policy leaves all four hidden panels hidden, while the placeholder and
            // admission control panels are still shown below.
            VpxDebug.Assert(false, "Unsupported admission control policy.");
         }
         mDasPlaceHolderPanel.Visible = true;
         mHAPanelAdmissionControl.Visible = true;
         mAdmissionControlLabel.Text = admissionControlType;
      }

      /// <summary>
      /// Writes the host, VM and application monitoring labels. Each starts as Disabled and changes
      /// only on a matching state.
      /// </summary>
      private void PopulateMonitoringPanel(Vmomi.Cluster.DasConfigInfo dasConfigSpec) {
          if (dasConfigSpec == null) {
              return;
          }
          mLabelHostMonitor.Text = VpxClient.Common.Localization.Resource.GetString("Cluster.ClusterSummary.Disabled");
          // HostMonitoring holds the server's string form of the state, so the enum name is
          // converted before comparing.
          if (dasConfigSpec.HostMonitoring == Util.Helper.GetServerFormatValue(Vmomi.Cluster.DasConfigInfo.ServiceState.enabled.ToString())) {
              mLabelHostMonitor.Text = VpxClient.Common.Localization.Resource.GetString("Cluster.ClusterSummary.Enabled");
          }
          mLabelVmMonitor.Text = VpxClient.Common.Localization.Resource.GetString("Cluster.ClusterSummary.Disabled");
          mLabelAppMonitor.Text = VpxClient.Common.Localization.Resource.GetString("Cluster.ClusterSummary.Disabled");
          // Index 1 enables VM monitoring. Index 2 enables VM and application monitoring. Any
          // other index leaves both labels disabled.
          int index = DasVmMonitoringStateLookup.State.IndexOfVMODLEnum(dasConfigSpec.VmMonitoring);
          if (index == 1) {
              mLabelVmMonitor.Text = VpxClient.Common.Localization.Resource.GetString("Cluster.ClusterSummary.Enabled");
          } else if (index == 2) {
              mLabelVmMonitor.Text = VpxClient.Common.Localization.Resource.GetString("Cluster.ClusterSummary.Enabled");
              mLabelAppMonitor.Text = VpxClient.Common.Localization.Resource.GetString("Cluster.ClusterSummary.Enabled");
          }
      }

      /// <summary>
      /// Writes the configured failover capacity for the failover-level policy. Example: level 2
      /// with admission control on gives the plural hosts text with 2, and with admission control
      /// off the label reads N/A.
      /// </summary>
      private void SetHAFailoverLevelConfigValues(Vmomi.Cluster.DasConfigInfo dasConfigSpec) {

         Vmomi.Cluster.FailoverLevelAdmissionControlPolicy failOverLevelAdmissionControl = dasConfigSpec.AdmissionControlPolicy as Vmomi.Cluster.FailoverLevelAdmissionControlPolicy;

         Int32? configuredFailoverCapacity;
         if (failOverLevelAdmissionControl == null)
         {
             // Used when no policy object is set, a case SetHAConfigValues routes here.
             configuredFailoverCapacity = dasConfigSpec.FailoverLevel;
         }
         else
         {
             configuredFailoverCapacity = failOverLevelAdmissionControl.FailoverLevel;
         }

         String failoverCapacity = String.Empty;
         if (configuredFailoverCapacity != null) {
            // Exactly 1 uses the singular "host" text. Every other value uses the plural. A
            // missing level leaves the text empty.
            if (configuredFailoverCapacity == 1) {
               failoverCapacity = string.Format(Localization.Resource.GetString("Cluster.ClusterSummary.ParamsHost"), configuredFailoverCapacity.Value);
            } else {
               failoverCapacity = string.Format(Localization.Resource.GetString("Cluster.ClusterSummary.ParamsHosts"), configuredFailoverCapacity.Value);
            }
         }
         // The configured value is shown only while admission control is on. Otherwise the label
         // reads "N/A".
         if (dasConfigSpec.AdmissionControlEnabled ?? false) {
            mConfiguredFailoverCapacityLabel.Text = failoverCapacity;
         } else {
            mConfiguredFailoverCapacityLabel.Text = VpxClient.Common.Localization.Resource.GetString("vpxClient.NA");
         }
      }

      /// <summary>
      /// Writes the configured CPU and memory percentages for the percentage policy.
      /// </summary>
      private void SetHAClusterPercentageConfigValues(Vmomi.Cluster.DasConfigInfo dasConfigSpec) {
         Vmomi.Cluster.FailoverResourcesAdmissionControlPolicy failOverPercentageAdmissionControl = dasConfigSpec.AdmissionControlPolicy as Vmomi.Cluster.FailoverResourcesAdmissionControlPolicy;

         if (failOverPercentageAdmissionControl == null) {
            VpxDebug.Assert(false, "Wrong execution path - DasConfigInfo.AdmissionControlPolicy should not be null");
            // Returns with both configured labels unchanged.
            return;
         }
         
         String configuredCpuFailoverCapacity = string.Format(Localization.Resource.GetString("Cluster.ClusterSummary.ParamsPercentage"), failOverPercentageAdmissionControl.CpuFailoverResourcesPercent);
         String configuredMemoryFailoverCapacity = string.Format(Localization.Resource.GetString("Cluster.ClusterSummary.ParamsPercentage"), failOverPercentageAdmissionControl.MemoryFailoverResourcesPercent);

         // Configured percentages are shown only while admission control is on. Otherwise both
         // labels read "N/A".
         if (dasConfigSpec.AdmissionControlEnabled ?? false) {
            mConfiguredClusterCpuPercentageLabel.Text = configuredCpuFailoverCapacity;
            mConfiguredClusterMemoryPercentageLabel.Text = configuredMemoryFailoverCapacity;
         } else {
            mConfiguredClusterCpuPercentageLabel.Text = VpxClient.Common.Localization.Resource.GetString("vpxClient.NA");
            mConfiguredClusterMemoryPercentageLabel.Text = VpxClient.Common.Localization.Resource.GetString("vpxClient.NA");
         }
      }

      /// <summary>
      /// Writes the number of configured failover hosts and shows or hides the status icon
      /// depending on admission control.
      /// </summary>
      private void SetHAFailoverHostConfigValues(Vmomi.Cluster.DasConfigInfo dasConfigSpec) {
         Vmomi.Cluster.FailoverHostAdmissionControlPolicy failoverHostAdmissionControl = dasConfigSpec.AdmissionControlPolicy as Vmomi.Cluster.FailoverHostAdmissionControlPolicy;

         if (failoverHostAdmissionControl == null) {
            VpxDebug.Assert(false, "Wrong execution path - DasConfigInfo.AdmissionControlPolicy should not be null");
            return;
         }
         // Starts at 0, so a missing or empty host list shows 0.
         int failoverHosts = 0;
         if (failoverHostAdmissionControl.FailoverHosts != null &&  failoverHostAdmissionControl.FailoverHosts.Count > 0) {
             failoverHosts = failoverHostAdmissionControl.FailoverHosts.Count;
             // The info button is enabled once any failover host is configured. In this class,
             // only the constructor sets it back to false.
             mInfoFailoverHosts.Enabled = true;
         }
         mFailoverHostsNumber.Text = failoverHosts.ToString();
         if (dasConfigSpec.AdmissionControlEnabled ?? false) {
             // The status icon appears only while admission control is on.
             mPictureBoxFailOverHost.Visible = true;
         } else {
             mPictureBoxFailOverHost.Visible=false;
         }
      }
      
      /// <summary>
      /// Writes the DRS on/off, automation level and migration threshold labels, and returns
      /// whether DRS is enabled, which OnUpdates stores in mDrsEnabled.
      /// </summary>
      private bool SetDRSConfigValues(Vmomi.Cluster.DrsConfigInfo drsConfigSpec) {
         bool isDRSEnabled = false;
         // All three texts start at defaults. With DRS disabled the labels keep Off and N/A for
         // automation.
         String migrationsStarRating = VpxClient.Common.Localization.Resource.GetString("vpxClient.NA");
         String enabled = VpxClient.Common.Localization.Resource.GetString("Cluster.ClusterSummary.Off");
         String automationLevel = VpxClient.Common.Localization.Resource.GetString("vpxClient.NA");

         // The only caller passes a non-null config, which VmotionRate below relies on.
         if (drsConfigSpec != null) {
            // An unset Enabled counts as off. Any default behavior other than fully or partially
            // automated is shown as manual.
            if (drsConfigSpec.Enabled == true) {
               isDRSEnabled = true;
               enabled = VpxClient.Common.Localization.Resource.GetString("Cluster.ClusterSummary.On");
               if (drsConfigSpec.DefaultVmBehavior == Vmomi.Cluster.DrsConfigInfo.DrsBehavior.fullyAutomated) {
                  automationLevel = VpxClient.Common.Localization.Resource.GetString("Cluster.ClusterSummary.FullyAuto");
               } else if (drsConfigSpec.DefaultVmBehavior == Vmomi.Cluster.DrsConfigInfo.DrsBehavior.partiallyAutomated) {
                  automationLevel = VpxClient.Common.Localization.Resource.GetString("Cluster.ClusterSummary.PartiallyAutomated");
               } else {
                  automationLevel = VpxClient.Common.Localization.Resource.GetString("Cluster.ClusterSummary.Manual");
               }
            }
         }
         // The threshold is shown whenever a rate is set, even with DRS off.
         if (drsConfigSpec.VmotionRate != null) {
            migrationsStarRating = GetVmotionString(drsConfigSpec.VmotionRate.Value);
         }

         mDRSEnabledLabel.Text = enabled;
         mMigrationStarRating.Text = migrationsStarRating;
         mAutomationLevelLabel.Text = automationLevel;
         return isDRSEnabled;
      }

      /// <summary>
      /// Maps migration threshold 1 to 5 to its text. Any other value gives an empty string.
      /// </summary>
      private string GetVmotionString(int vmotionRate) {
         // Each of 1 to 5 reads the resource key ending in that same digit.
         switch (vmotionRate) {
            case 1:
               return VpxClient.Common.Localization.Resource.GetString("DRS.MigrationThreshold.1");
            case 2:
               return VpxClient.Common.Localization.Resource.GetString("DRS.MigrationThreshold.2");
            case 3:
               return VpxClient.Common.Localization.Resource.GetString("DRS.MigrationThreshold.3");
            case 4:
               return VpxClient.Common.Localization.Resource.GetString("DRS.MigrationThreshold.4");
            case 5:
               return VpxClient.Common.Localization.Resource.GetString("DRS.MigrationThreshold.5");
            default:
               VpxDebug.Assert(false);
               return "";
         }
      }
      /// <summary>
      /// Updates nVMCount and nPoweredOnVMCount
      /// </summary>
      private void GetVMData(VirtualMachineArray VMs, ref int nVMCount, ref int nPoweredOnVMCount) {
         // Adds this array's VM count to the running total. The powered-on count reads each VM's
         // runtime.
         nVMCount = nVMCount + VMs.Count;
         // Example: an array of 3 VMs with 2 powered on adds 3 and 2 to the counters passed in.
         for (int j = 0; j < VMs.Count; j++) {
            Vmomi.Vm.RuntimeInfo runtime = VMs[j].GetRuntime();
            if (runtime.PowerState == VirtualMachine.PowerState.poweredOn) {
               nPoweredOnVMCount = nPoweredOnVMCount + 1;
            }
         }
      }
      #endregion

      #region Helper methods
      /// <summary>
      /// Shows two decimals from one gigabyte up and none below, in base-1024 units.
      /// </summary>
      private string GetMemoryString(long lMemory) {
         int precision = 0;
         if (lMemory >= VpxClient.Common.Constants.Gigabyte) {
            precision = 2;
         }
         // Uses base 1024 with the unit "B". The precision chosen above sets the number of
         // decimals.
         return Format.Storage((float)lMemory, precision, null, null, "B", 1024);
      }

      /// <summary>
      /// Converts Hz to GHz with two decimals. For example, 2,400,000,000 gives 2.40.
      /// </summary>
      private string GetFreqString(long lFreq) {
         long BILLION = 1000 * 1000 * 1000;         // so far, CPU clock cycles are ranging in Ghz
         // Dividing as doubles keeps the fraction, which "F2" then rounds to two decimals.
         double fGhz = (double)lFreq / (double)BILLION;
         return string.Format(Localization.Resource.GetString("Common.Util.ParamsGHz"), fGhz.ToString("F2"));
      }
      #endregion

      #region From doodle palette generated code.
      /// <summary>
      /// The key order of mImageListStateIcons, from unknown to red, is the index order that the
      /// status icons are read by.
      /// </summary>
      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
         ComponentResourceManager resources = new ComponentResourceManager(typeof(ClusterSummary));
         mLeftSideCommandList = new EvteTo.CustomControls.CommandList();
         mRightSideCommandList = new EvteTo.CustomControls.CommandList();
         /* ----------------- STORAGE_DRS_START ----------------*/
         mDatastoreView = new VpxClientCommon.DatastoreView();
         /* ----------------- STORAGE_DRS_END ----------------*/
         staticPanelConfig = new System.Windows.Forms.Panel();
         staticPanelMain = new System.Windows.Forms.Panel();
         tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
         tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
         staticScrollPanel = new System.Windows.Forms.Panel();
         this.mImageListStateIcons = new System.Windows.Forms.ImageList(this.components);
         //
         // mDASSlidePanel
         // 
         mDASSlidePanel = new SlidePanel();
         mDasPlaceHolderPanel = new Panel();
         mHAPanelRuntimeInfo = new System.Windows.Forms.Panel();
         mStaticLabelAdvancedRuntimeInfo = new EvteTo.CustomControls.LinkLabelEx();
         mHAPanelMonitor = new System.Windows.Forms.Panel();
         staticLabelHostMonitoring = new System.Windows.Forms.Label();
         staticLabelVmMonitoring = new System.Windows.Forms.Label();
         mLabelAppMonitor = new System.Windows.Forms.Label();
         staticLabelApplicationMonitoring = new System.Windows.Forms.Label();
         mLabelVmMonitor = new System.Windows.Forms.Label();
         mLabelHostMonitor = new System.Windows.Forms.Label();
         mHAPanelFailoverHostPolicy = new System.Windows.Forms.Panel();
         mHostFailOverPanel = new System.Windows.Forms.Panel();
         mPanelFailoverHostsInfo = new System.Windows.Forms.Panel();
         mFailoverHostsNumber = new System.Windows.Forms.Label();
         this.mPictureBoxFailOverHost = new System.Windows.Forms.PictureBox();
         staticCurrentFailoverHost = new System.Windows.Forms.Label();
         mHAPanelClusterPercentagePolicy = new System.Windows.Forms.Panel();
         mConfiguredClusterMemoryPercentageLabel = new System.Windows.Forms.Label();
         staticConfiguredFailoverPercentageMemory = new System.Windows.Forms.Label();
         staticCurrentCpuCapacity = new System.Windows.Forms.Label();
         mCurrentCpuClusterPercentageLabel = new System.Windows.Forms.Label();
         staticConfiguredFailoverPercentageCpu = new System.Windows.Forms.Label();
         mConfiguredClusterCpuPercentageLabel = new System.Windows.Forms.Label();
         mCurrentMemoryClusterPercentageLabel = new System.Windows.Forms.Label();
         staticCurrentMemoryCapacity = new System.Windows.Forms.Label();
         mHAPanelFailoverLevelPolicy = new System.Windows.Forms.Panel();
         staticCurrentFailoverCapacity = new System.Windows.Forms.Label();
         mConfiguredFailoverCapacityLabel = new System.Windows.Forms.Label();
         mCurrentFailoverCapacityLabel = new System.Windows.Forms.Label();
         staticConfiguredFailoverCapacity = new System.Windows.Forms.Label();
         mHAPanelAdmissionControl = new System.Windows.Forms.Panel();
         staticAdmissionControl = new System.Windows.Forms.Label();
         mAdmissionControlLabel = new System.Windows.Forms.Label();
         /* -------------CSOP_START -------------------------*/
         this.mHAPanelClusterOpStatus = new System.Windows.Forms.Panel();
         this.mDasStatusLinkLabelEx = new EvteTo.CustomControls.LinkLabelEx();
         this.mStaticLinkLabelClusterOpStatus = new EvteTo.CustomControls.LinkLabelEx();
         /* -------------CSOP_END ---------------------------*/
         // 
         // mDRSSlidePanel
         // 
         mDRSSlidePanel = new SlidePanel();
         mDrsTroubleshootingGuideLinkLabel = new LinkLabelEx();
         mPanelTargetReached = new System.Windows.Forms.Panel();
         this.staticLabelParenthesis = new System.Windows.Forms.Label();
         this.mPictureBoxTargetReached = new System.Windows.Forms.PictureBox();
         this.mLabelTargetReached = new System.Windows.Forms.Label();
         mDrsChartLink = new EvteTo.CustomControls.LinkLabelEx();
         mTargetBalanceLabel = new System.Windows.Forms.Label();
         this.mStaticLabelTargetBalance = new System.Windows.Forms.Label();
         mCurrentBalanceLabel = new System.Windows.Forms.Label();
         this.mStaticLabelCurrentBalance = new System.Windows.Forms.Label();
         mDPMAutomationLevel = new System.Windows.Forms.Label();
         staticLabelDPMAutoLevel = new System.Windows.Forms.Label();
         mNumRecommendations = new System.Windows.Forms.Label();
         mLinkLabelRecommendations = new EvteTo.CustomControls.LinkLabelEx();
         mNumDrsFaults = new System.Windows.Forms.Label();
         mLinkLabelDrsFaults = new EvteTo.CustomControls.LinkLabelEx();
         mAutomationLevelLabel = new System.Windows.Forms.Label();
         mMigrationThresholdLabel = new System.Windows.Forms.Label();
         staticAutomationLevel = new System.Windows.Forms.Label();
         mMigrationStarRating = new System.Windows.Forms.Label();
         /* ----------------- STORAGE_DRS_START ----------------*/
         mDRSHistogramSlidePanel = new SlidePanel();
         mDrsFairnessChart = new VpxClient.Cluster.DrsFairnessChart();
         mDrsLoadChart = new VpxClient.Cluster.DrsUtilizationChart();
         tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
         mCommandsSlidePanel = new SlidePanel();
         mSlidePanelResources = new SlidePanel();
         /* ----------------- STORAGE_DRS_END ----------------*/
         //
         // slideGeneral
         //
         slideGeneral = new SlidePanel();
         mPnlGeneral = new System.Windows.Forms.Panel();
         mPnlAlarmActions = new System.Windows.Forms.Panel();
         staticDisabled = new LabelEx();
         staticAlarmActions = new System.Windows.Forms.Label();
         mPnlGeneralSettings = new System.Windows.Forms.Panel();
         mEVCEnabledLabel = new System.Windows.Forms.Label();
         staticLabelEVC = new System.Windows.Forms.Label();
         mTotalProcessors = new System.Windows.Forms.Label();
         staticTotalProcessors = new System.Windows.Forms.Label();
         staticDRS = new System.Windows.Forms.Label();
         mDASEnabledLabel = new System.Windows.Forms.Label();
         staticDAS = new System.Windows.Forms.Label();
         mDRSEnabledLabel = new System.Windows.Forms.Label();
         mNumberOfHostsLabel = new System.Windows.Forms.Label();
         staticNumberOfHosts = new System.Windows.Forms.Label();
         /* ----------------- STORAGE_DRS_START ----------------*/
         mNumberOfStoragePodsLabel = new System.Windows.Forms.Label();
         staticNumberOfStoragePods = new System.Windows.Forms.Label();
         mTotalDatastoresLabel = new System.Windows.Forms.Label();
         staticTotalDatastores = new System.Windows.Forms.Label();
         /* ----------------- STORAGE_DRS_END ----------------*/
         mTotalMemoryLabel = new System.Windows.Forms.Label();
         staticTotalMemory = new System.Windows.Forms.Label();
         mTotalCPUResourcesLabel = new System.Windows.Forms.Label();
         staticTotalCPUResources = new System.Windows.Forms.Label();
         /* ----------------- STORAGE_DRS_START ----------------*/
         mTotalStorageLabel = new System.Windows.Forms.Label();
         staticTotalStorage = new System.Windows.Forms.Label();
         /* ----------------- STORAGE_DRS_END ----------------*/
         mNumberOfVMsLabel = new System.Windows.Forms.Label();
         staticNumberOfVMs = new System.Windows.Forms.Label();
         staticTotalMigrations = new System.Windows.Forms.Label();
         mTotalMigrationsLabel = new System.Windows.Forms.Label();
         /* ----------------- STORAGE_DRS_START ----------------*/
         staticTotalStorageVmotionMigrations = new System.Windows.Forms.Label();
         mTotalStorageVmotionMigrationsLabel = new System.Windows.Forms.Label();
         /* ----------------- STORAGE_DRS_END ----------------*/
         //
         // staticScrollPanel
         //
         staticScrollPanel = new System.Windows.Forms.Panel();
         this.mImageListStateIcons = new System.Windows.Forms.ImageList(this.components);

         staticPanelMain.SuspendLayout();
         this.tableLayoutPanel2.SuspendLayout();
         this.tableLayoutPanel1.SuspendLayout();
         mDASSlidePanel.SuspendLayout();
         mDasPlaceHolderPanel.SuspendLayout();
         mHAPanelRuntimeInfo.SuspendLayout();
         mHAPanelMonitor.SuspendLayout();
         mHAPanelFailoverHostPolicy.SuspendLayout();
         mHostFailOverPanel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxFailOverHost)).BeginInit();
         mHAPanelClusterPercentagePolicy.SuspendLayout();
         mHAPanelFailoverLevelPolicy.SuspendLayout();
         mHAPanelAdmissionControl.SuspendLayout();
         mHAPanelClusterOpStatus.SuspendLayout();
         mDRSSlidePanel.SuspendLayout();
         mSlidePanelResources.SuspendLayout();
         mPanelTargetReached.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxTargetReached)).BeginInit();
         mDRSHistogramSlidePanel.SuspendLayout();
         slideGeneral.SuspendLayout();
         mPnlGeneral.SuspendLayout();
         mPnlAlarmActions.SuspendLayout();
         mPnlGeneralSettings.SuspendLayout();
         this.SuspendLayout();
         // 
         // mLeftSideCommandList
         //
         mLeftSideCommandList.BackColor = System.Drawing.Color.White;
         mLeftSideCommandList.ImageList = null;
         resources.ApplyResources(mLeftSideCommandList, "mLeftSideCommandList");
         mLeftSideCommandList.Name = "mLeftSideCommandList";
         // 
         // mRightSideCommandList
         // 
         mRightSideCommandList.BackColor = System.Drawing.Color.White;
         mRightSideCommandList.ImageList = null;
         resources.ApplyResources(mRightSideCommandList, "mRightSideCommandList");
         mRightSideCommandList.Name = "mRightSideCommandList";
         // 
         // staticPanelConfig
         // 
         resources.ApplyResources(this.staticPanelConfig, "staticPanelConfig");
         this.staticPanelConfig.MinimumSize = new System.Drawing.Size(784, 0);
         this.staticPanelConfig.Name = "staticPanelConfig";
         // 
         // staticPanelMain
         // 
         resources.ApplyResources(this.staticPanelMain, "staticPanelMain");
         this.staticPanelMain.Controls.Add(this.tableLayoutPanel2);
         this.staticPanelMain.Controls.Add(this.tableLayoutPanel1);
         this.staticPanelMain.MinimumSize = new System.Drawing.Size(784, 0);
         this.staticPanelMain.Name = "staticPanelMain";
         //
         // tableLayoutPanel2
         //
         resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
         this.tableLayoutPanel2.Controls.Add(mDASSlidePanel, 0, 0);
         this.tableLayoutPanel2.Controls.Add(mDRSSlidePanel, 0, 1);
         this.tableLayoutPanel2.Controls.Add(mDRSHistogramSlidePanel, 0, 2);
         this.tableLayoutPanel2.Controls.Add(mSlidePanelResources, 0, 3);
         this.tableLayoutPanel2.Name = "tableLayoutPanel2";
         //
         // tableLayoutPanel1
         //
         resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
         this.tableLayoutPanel1.Controls.Add(mCommandsSlidePanel, 0, 1);
         this.tableLayoutPanel1.Controls.Add(slideGeneral, 0, 0);
         this.tableLayoutPanel1.Name = "tableLayoutPanel1";
         // 
         // staticScrollPanel
         // 
         resources.ApplyResources(this.staticScrollPanel, "staticScrollPanel");
         this.staticScrollPanel.MinimumSize = new System.Drawing.Size(784, 0);
         this.staticScrollPanel.Name = "staticScrollPanel";
         // 
         // mImageListStateIcons
         // 
         this.mImageListStateIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mImageListStateIcons.ImageStream")));
         this.mImageListStateIcons.TransparentColor = System.Drawing.Color.Transparent;
         this.mImageListStateIcons.Images.SetKeyName(0, "status-unknown.png");
         this.mImageListStateIcons.Images.SetKeyName(1, "status-green.png");
         this.mImageListStateIcons.Images.SetKeyName(2, "status-yellow.png");
         this.mImageListStateIcons.Images.SetKeyName(3, "status-red.png");

         //
         // mDASSlidePanel
         //
         resources.ApplyResources(this.mDASSlidePanel, "mDASSlidePanel");
         this.mDASSlidePanel.BackColor = System.Drawing.Color.White;
         this.mDASSlidePanel.Controls.Add(this.mDasPlaceHolderPanel);
         this.mDASSlidePanel.Controls.Add(this.mHAPanelClusterOpStatus);
         this.mDASSlidePanel.Cursor = System.Windows.Forms.Cursors.Default;
         this.mDASSlidePanel.HeaderLink = null;
         this.mDASSlidePanel.HeaderText = "Distributed Availability Services (DAS)";
         this.mDASSlidePanel.Loading = false;
         this.mDASSlidePanel.MinimumSize = new System.Drawing.Size(404, 0);
         this.mDASSlidePanel.Name = "mDASSlidePanel";
         this.mDASSlidePanel.SlideDownOnCollapse = false;
         // 
         // mDasPlaceHolderPanel
         //
         resources.ApplyResources(this.mDasPlaceHolderPanel, "mDasPlaceHolderPanel");
         this.mDasPlaceHolderPanel.Controls.Add(this.mHAPanelRuntimeInfo);
         this.mDasPlaceHolderPanel.Controls.Add(this.mHAPanelMonitor);
         this.mDasPlaceHolderPanel.Controls.Add(this.mHAPanelFailoverHostPolicy);
         this.mDasPlaceHolderPanel.Controls.Add(this.mHAPanelClusterPercentagePolicy);
         this.mDasPlaceHolderPanel.Controls.Add(this.mHAPanelFailoverLevelPolicy);
         this.mDasPlaceHolderPanel.Controls.Add(this.mHAPanelAdmissionControl);
         this.mDasPlaceHolderPanel.MinimumSize = new System.Drawing.Size(384, 0);
         this.mDasPlaceHolderPanel.Name = "mDasPlaceHolderPanel";
         // 
         // mHAPanelRuntimeInfo
         // 
         resources.ApplyResources(this.mHAPanelRuntimeInfo, "mHAPanelRuntimeInfo");
         this.mHAPanelRuntimeInfo.Controls.Add(this.mStaticLabelAdvancedRuntimeInfo);
         this.mHAPanelRuntimeInfo.MinimumSize = new System.Drawing.Size(384, 0);
         this.mHAPanelRuntimeInfo.Name = "mHAPanelRuntimeInfo";
         // 
         // mStaticLabelAdvancedRuntimeInfo
         // 
         this.mStaticLabelAdvancedRuntimeInfo.ActiveLinkColor = System.Drawing.Color.Black;
         resources.ApplyResources(this.mStaticLabelAdvancedRuntimeInfo, "mStaticLabelAdvancedRuntimeInfo");
         this.mStaticLabelAdvancedRuntimeInfo.Name = "mStaticLabelAdvancedRuntimeInfo";
         this.mStaticLabelAdvancedRuntimeInfo.TabStop = true;
         this.mStaticLabelAdvancedRuntimeInfo.VisitedLinkColor = System.Drawing.Color.Black;
         this.mStaticLabelAdvancedRuntimeInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mStaticLabelAdvancedRuntimeInfo_LinkClicked);
         // 
         // mHAPanelMonitor
         //
         resources.ApplyResources(this.mHAPanelMonitor, "mHAPanelMonitor");
         this.mHAPanelMonitor.Controls.Add(this.staticLabelHostMonitoring);
         this.mHAPanelMonitor.Controls.Add(this.staticLabelVmMonitoring);
         this.mHAPanelMonitor.Controls.Add(this.mLabelAppMonitor);
         this.mHAPanelMonitor.Controls.Add(this.staticLabelApplicationMonitoring);
         this.mHAPanelMonitor.Controls.Add(this.mLabelVmMonitor);
         this.mHAPanelMonitor.Controls.Add(this.mLabelHostMonitor);
         this.mHAPanelMonitor.Name = "mHAPanelMonitor";
         // 
         // staticLabelHostMonitoring
         //
         resources.ApplyResources(this.staticLabelHostMonitoring, "staticLabelHostMonitoring");
         this.staticLabelHostMonitoring.Name = "staticLabelHostMonitoring";
         // 
         // staticLabelVmMonitoring
         // 
         resources.ApplyResources(this.staticLabelVmMonitoring, "staticLabelVmMonitoring");
         this.staticLabelVmMonitoring.Name = "staticLabelVmMonitoring";
         // 
         // mLabelAppMonitor
         // 
         resources.ApplyResources(this.mLabelAppMonitor, "mLabelAppMonitor");
         this.mLabelAppMonitor.Name = "mLabelAppMonitor";
         // 
         // staticLabelApplicationMonitoring
         // 
         resources.ApplyResources(this.staticLabelApplicationMonitoring, "staticLabelApplicationMonitoring");
         this.staticLabelApplicationMonitoring.Name = "staticLabelApplicationMonitoring";
         // 
         // mLabelVmMonitor
         // 
         resources.ApplyResources(this.mLabelVmMonitor, "mLabelVmMonitor");
         this.mLabelVmMonitor.Name = "mLabelVmMonitor";
         // 
         // mLabelHostMonitor
         //
         resources.ApplyResources(this.mLabelHostMonitor, "mLabelHostMonitor");
         this.mLabelHostMonitor.Name = "mLabelHostMonitor";
         // 
         // mHAPanelFailoverHostPolicy
         //
         resources.ApplyResources(this.mHAPanelFailoverHostPolicy, "mHAPanelFailoverHostPolicy");
         this.mHAPanelFailoverHostPolicy.Controls.Add(this.mHostFailOverPanel);
         this.mHAPanelFailoverHostPolicy.Controls.Add(this.staticCurrentFailoverHost);
         this.mHAPanelFailoverHostPolicy.MinimumSize = new System.Drawing.Size(384, 0);
         this.mHAPanelFailoverHostPolicy.Name = "mHAPanelFailoverHostPolicy";
         // 
         // mHostFailOverPanel
         //
         this.mHostFailOverPanel.Controls.Add(this.mPanelFailoverHostsInfo);
         this.mHostFailOverPanel.Controls.Add(this.mFailoverHostsNumber);
         this.mHostFailOverPanel.Controls.Add(this.mPictureBoxFailOverHost);
         resources.ApplyResources(this.mHostFailOverPanel, "mHostFailOverPanel");
         this.mHostFailOverPanel.Name = "mHostFailOverPanel";
         //
         // mPanelFailoverHostsInfo
         //
         resources.ApplyResources(this.mPanelFailoverHostsInfo, "mPanelFailoverHostsInfo");
         this.mPanelFailoverHostsInfo.Name = "mPanelFailoverHostsInfo";
         //
         //mFailoverHostsNumber
         //
         resources.ApplyResources(this.mFailoverHostsNumber, "mFailoverHostsNumber");
         this.mFailoverHostsNumber.Name = "mFailoverHostsNumber";

         // 
         // mPictureBoxFailOverHost
         // 
         resources.ApplyResources(this.mPictureBoxFailOverHost, "mPictureBoxFailOverHost");
         this.mPictureBoxFailOverHost.Name = "mPictureBoxFailOverHost";
         this.mPictureBoxFailOverHost.TabStop = false;

         // 
         // staticCurrentFailoverHost
         //
         resources.ApplyResources(this.staticCurrentFailoverHost, "staticCurrentFailoverHost");
         this.staticCurrentFailoverHost.Name = "staticCurrentFailoverHost";
         // 
         // mHAPanelClusterPercentagePolicy
         // 
         resources.ApplyResources(this.mHAPanelClusterPercentagePolicy, "mHAPanelClusterPercentagePolicy");
         this.mHAPanelClusterPercentagePolicy.Controls.Add(mConfiguredClusterMemoryPercentageLabel);
         this.mHAPanelClusterPercentagePolicy.Controls.Add(this.staticConfiguredFailoverPercentageMemory);
         this.mHAPanelClusterPercentagePolicy.Controls.Add(this.staticCurrentCpuCapacity);
         this.mHAPanelClusterPercentagePolicy.Controls.Add(this.mCurrentCpuClusterPercentageLabel);
         this.mHAPanelClusterPercentagePolicy.Controls.Add(this.staticConfiguredFailoverPercentageCpu);
         this.mHAPanelClusterPercentagePolicy.Controls.Add(this.mConfiguredClusterCpuPercentageLabel);
         this.mHAPanelClusterPercentagePolicy.Controls.Add(this.mCurrentMemoryClusterPercentageLabel);
         this.mHAPanelClusterPercentagePolicy.Controls.Add(this.staticCurrentMemoryCapacity);
         this.mHAPanelClusterPercentagePolicy.MinimumSize = new System.Drawing.Size(384, 0);
         this.mHAPanelClusterPercentagePolicy.Name = "mHAPanelClusterPercentagePolicy";
         // 
         // mConfiguredClusterMemoryPercentageLabel
         // 
         resources.ApplyResources(this.mConfiguredClusterMemoryPercentageLabel, "mConfiguredClusterMemoryPercentageLabel");
         this.mConfiguredClusterMemoryPercentageLabel.Name = "mConfiguredClusterMemoryPercentageLabel";
         // 
         // staticConfiguredFailoverPercentageMemory
         // 
         resources.ApplyResources(this.staticConfiguredFailoverPercentageMemory, "staticConfiguredFailoverPercentageMemory");
         this.staticConfiguredFailoverPercentageMemory.Name = "staticConfiguredFailoverPercentageMemory";
         // 
         // staticCurrentCpuCapacity
         // 
         resources.ApplyResources(this.staticCurrentCpuCapacity, "staticCurrentCpuCapacity");
         this.staticCurrentCpuCapacity.Name = "staticCurrentCpuCapacity";
         // 
         // mCurrentCpuClusterPercentageLabel
         // 
         resources.ApplyResources(this.mCurrentCpuClusterPercentageLabel, "mCurrentCpuClusterPercentageLabel");
         this.mCurrentCpuClusterPercentageLabel.Name = "mCurrentCpuClusterPercentageLabel";
         // 
         // staticConfiguredFailoverPercentageCpu
         // 
         resources.ApplyResources(this.staticConfiguredFailoverPercentageCpu, "staticConfiguredFailoverPercentageCpu");
         this.staticConfiguredFailoverPercentageCpu.Name = "staticConfiguredFailoverPercentageCpu";
         // 
         // mConfiguredClusterCpuPercentageLabel
         // 
         resources.ApplyResources(this.mConfiguredClusterCpuPercentageLabel, "mConfiguredClusterCpuPercentageLabel");
         this.mConfiguredClusterCpuPercentageLabel.Name = "mConfiguredClusterCpuPercentageLabel";
         // 
         // mCurrentMemoryClusterPercentageLabel
         // 
         resources.ApplyResources(this.mCurrentMemoryClusterPercentageLabel, "mCurrentMemoryClusterPercentageLabel");
         this.mCurrentMemoryClusterPercentageLabel.Name = "mCurrentMemoryClusterPercentageLabel";
         // 
         // staticCurrentMemoryCapacity
         // 
         resources.ApplyResources(this.staticCurrentMemoryCapacity, "staticCurrentMemoryCapacity");
         this.staticCurrentMemoryCapacity.Name = "staticCurrentMemoryCapacity";
         // 
         // mHAPanelFailoverLevelPolicy
         // 
         resources.ApplyResources(this.mHAPanelFailoverLevelPolicy, "mHAPanelFailoverLevelPolicy");
         this.mHAPanelFailoverLevelPolicy.Controls.Add(this.staticCurrentFailoverCapacity);
         this.mHAPanelFailoverLevelPolicy.Controls.Add(this.mConfiguredFailoverCapacityLabel);
         this.mHAPanelFailoverLevelPolicy.Controls.Add(this.mCurrentFailoverCapacityLabel);
         this.mHAPanelFailoverLevelPolicy.Controls.Add(this.staticConfiguredFailoverCapacity);
         this.mHAPanelFailoverLevelPolicy.MinimumSize = new System.Drawing.Size(384, 0);
         this.mHAPanelFailoverLevelPolicy.Name = "mHAPanelFailoverLevelPolicy";
         // 
         // staticCurrentFailoverCapacity
         // 
         resources.ApplyResources(this.staticCurrentFailoverCapacity, "staticCurrentFailoverCapacity");
         this.staticCurrentFailoverCapacity.Name = "staticCurrentFailoverCapacity";
         // 
         // mConfiguredFailoverCapacityLabel
         // 
         resources.ApplyResources(this.mConfiguredFailoverCapacityLabel, "mConfiguredFailoverCapacityLabel");
         this.mConfiguredFailoverCapacityLabel.Name = "mConfiguredFailoverCapacityLabel";
         // 
         // mCurrentFailoverCapacityLabel
         // 
         resources.ApplyResources(this.mCurrentFailoverCapacityLabel, "mCurrentFailoverCapacityLabel");
         this.mCurrentFailoverCapacityLabel.Name = "mCurrentFailoverCapacityLabel";
         // 
         // staticConfiguredFailoverCapacity
         //
         resources.ApplyResources(this.staticConfiguredFailoverCapacity, "staticConfiguredFailoverCapacity");
         this.staticConfiguredFailoverCapacity.Name = "staticConfiguredFailoverCapacity";
         // 
         // mHAPanelAdmissionControl
         // 
         resources.ApplyResources(this.mHAPanelAdmissionControl, "mHAPanelAdmissionControl");
         this.mHAPanelAdmissionControl.Controls.Add(this.staticAdmissionControl);
         this.mHAPanelAdmissionControl.Controls.Add(this.mAdmissionControlLabel);
         this.mHAPanelAdmissionControl.MinimumSize = new System.Drawing.Size(384, 0);
         this.mHAPanelAdmissionControl.Name = "mHAPanelAdmissionControl";
         // 
         // staticAdmissionControl
         //
         resources.ApplyResources(this.staticAdmissionControl, "staticAdmissionControl");
         this.staticAdmissionControl.Name = "staticAdmissionControl";
         //
         // mAdmissionControlLabel
         //
         resources.ApplyResources(this.mAdmissionControlLabel, "mAdmissionControlLabel");
         this.mAdmissionControlLabel.Name = "mAdmissionControlLabel";
         /* -------------CSOP_START -------------------------*/

         // 
         // mHAPanelClusterOpStatus
         // 
         resources.ApplyResources(this.mHAPanelClusterOpStatus, "mHAPanelClusterOpStatus");
         this.mHAPanelClusterOpStatus.Controls.Add(this.mDasStatusLinkLabelEx);
         this.mHAPanelClusterOpStatus.Controls.Add(this.mStaticLinkLabelClusterOpStatus);
         this.mHAPanelClusterOpStatus.MinimumSize = new System.Drawing.Size(384, 0);
         this.mHAPanelClusterOpStatus.Name = "mHAPanelClusterOpStatus";
         // 
         // mDasStatusLinkLabelEx
         // 
         this.mDasStatusLinkLabelEx.ActiveLinkColor = System.Drawing.Color.Black;
         resources.ApplyResources(this.mDasStatusLinkLabelEx, "mDasStatusLinkLabelEx");
         this.mDasStatusLinkLabelEx.Name = "mDasStatusLinkLabelEx";
         this.mDasStatusLinkLabelEx.TabStop = true;
         this.mDasStatusLinkLabelEx.VisitedLinkColor = System.Drawing.Color.Black;
         this.mDasStatusLinkLabelEx.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnClusterStatusClicked);
         // 
         // mStaticLinkLabelClusterOpStatus
         // 
         this.mStaticLinkLabelClusterOpStatus.ActiveLinkColor = System.Drawing.Color.Black;
         resources.ApplyResources(this.mStaticLinkLabelClusterOpStatus, "mStaticLinkLabelClusterOpStatus");
         this.mStaticLinkLabelClusterOpStatus.Name = "mStaticLinkLabelClusterOpStatus";
         this.mStaticLinkLabelClusterOpStatus.TabStop = true;
         this.mStaticLinkLabelClusterOpStatus.VisitedLinkColor = System.Drawing.Color.Black;
         this.mStaticLinkLabelClusterOpStatus.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mStaticLinkLabelClusterOpStatus_LinkClicked);

         /* -------------CSOP_END ---------------------------*/

         // 
         // mDRSSlidePanel
         // 
         resources.ApplyResources(this.mDRSSlidePanel, "mDRSSlidePanel");
         this.mDRSSlidePanel.BackColor = System.Drawing.Color.White;
         this.mDRSSlidePanel.Controls.Add(this.mDrsTroubleshootingGuideLinkLabel);
         this.mDRSSlidePanel.Controls.Add(this.mPanelTargetReached);
         this.mDRSSlidePanel.Controls.Add(this.mDrsChartLink);
         this.mDRSSlidePanel.Controls.Add(this.mTargetBalanceLabel);
         this.mDRSSlidePanel.Controls.Add(this.mStaticLabelTargetBalance);
         this.mDRSSlidePanel.Controls.Add(this.mCurrentBalanceLabel);
         this.mDRSSlidePanel.Controls.Add(this.mStaticLabelCurrentBalance);
         this.mDRSSlidePanel.Controls.Add(this.mDPMAutomationLevel);
         this.mDRSSlidePanel.Controls.Add(this.staticLabelDPMAutoLevel);
         this.mDRSSlidePanel.Controls.Add(this.mNumRecommendations);
         this.mDRSSlidePanel.Controls.Add(this.mLinkLabelRecommendations);
         this.mDRSSlidePanel.Controls.Add(this.mNumDrsFaults);
         this.mDRSSlidePanel.Controls.Add(this.mLinkLabelDrsFaults);
         this.mDRSSlidePanel.Controls.Add(this.mAutomationLevelLabel);
         this.mDRSSlidePanel.Controls.Add(this.mMigrationThresholdLabel);
         this.mDRSSlidePanel.Controls.Add(this.staticAutomationLevel);
         this.mDRSSlidePanel.Controls.Add(this.mMigrationStarRating);
         this.mDRSSlidePanel.Cursor = System.Windows.Forms.Cursors.Default;
         this.mDRSSlidePanel.HeaderLink = null;
         this.mDRSSlidePanel.HeaderText = "Distributed Resource Scheduling (DRS)";
         this.mDRSSlidePanel.Loading = false;
         this.mDRSSlidePanel.MinimumSize = new System.Drawing.Size(404, 0);
         this.mDRSSlidePanel.Name = "mDRSSlidePanel";
         this.mDRSSlidePanel.SlideDownOnCollapse = false;
         /* -------------STORAGE_DRS_START -------------------------*/
         // mDatastoreView
         mDatastoreView.Active = false;
         mDatastoreView.AutoArrangeButtons = true;
         mDatastoreView.AutoResizeVertical = false;
         mDatastoreView.BackColor = System.Drawing.Color.White;
         mDatastoreView.BorderColor = System.Drawing.SystemColors.ControlDark;
         mDatastoreView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         mDatastoreView.BottomSeparator = false;
         mDatastoreView.ButtonsStartPosition = new System.Drawing.Point(4, 6);
         mDatastoreView.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.WithText;
         mDatastoreView.CanHideToolbar = true;
         mDatastoreView.CanShowButtonsTextOptions = true;
         mDatastoreView.Clipboard = null;
         mDatastoreView.Content = this.mDatastoreView;
         mDatastoreView.ControlIndex = 0;
         mDatastoreView.DockPaddingExtend = 6;
         mDatastoreView.ExportMediaCallback = null;
         mDatastoreView.FilterableDataList = null;
         mDatastoreView.FilterControl = null;
         mDatastoreView.GapBetweenButtons = 4;
         mDatastoreView.HasBorder = false;
         mDatastoreView.ImportMediaCallback = null;
         mDatastoreView.InsertControl = false;
         mDatastoreView.LeftSeparator = false;
         resources.ApplyResources(this.mDatastoreView, "mDatastoreView");
         mDatastoreView.Name = "mDatastoreView";
         mDatastoreView.Owner = null;
         mDatastoreView.RegisterVMCallback = null;
         mDatastoreView.RightSeparator = false;
         mDatastoreView.Serializable = false;
         mDatastoreView.SlidingBtnText = "";
         mDatastoreView.StyleEx = 0L;
         mDatastoreView.TabStyleButtons = false;
         mDatastoreView.ToolbarProp = "";
         mDatastoreView.TopSeparator = false;
         mDatastoreView.ViewID = EvteTo.CustomControls.ViewID.DatastoresAndDatastoreClustersView;
         mDatastoreView.ViewType = EvteTo.CustomControls.ViewType.SubView;
         mDatastoreView.VimContext = null;
         mDatastoreView.MaximumSize = new System.Drawing.Size(404, 190);
         // mDrsTroubleshootingGuideLinkLabel
         // 
         resources.ApplyResources(this.mDrsTroubleshootingGuideLinkLabel, "mDrsTroubleshootingGuideLinkLabel");
         this.mDrsTroubleshootingGuideLinkLabel.ForeColor = System.Drawing.Color.FromArgb(0, 102, 255);
         this.mDrsTroubleshootingGuideLinkLabel.Name = "mDrsTroubleshootingGuideLinkLabel";
         this.mDrsTroubleshootingGuideLinkLabel.TabStop = true;
         this.mDrsTroubleshootingGuideLinkLabel.UseCompatibleTextRendering = true;
         this.mDrsTroubleshootingGuideLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mDrsTroubleshootingGuideLinkLabel_LinkClicked);
         // 
         // mPanelTargetReached
         // 
         resources.ApplyResources(this.mPanelTargetReached, "mPanelTargetReached");
         this.mPanelTargetReached.Controls.Add(this.staticLabelParenthesis);
         this.mPanelTargetReached.Controls.Add(this.mPictureBoxTargetReached);
         this.mPanelTargetReached.Controls.Add(this.mLabelTargetReached);
         this.mPanelTargetReached.Name = "mPanelTargetReached";
         // 
         // staticLabelParenthesis
         // 
         resources.ApplyResources(this.staticLabelParenthesis, "staticLabelParenthesis");
         this.staticLabelParenthesis.Name = "staticLabelParenthesis";
         // 
         // mPictureBoxTargetReached
         // 
         resources.ApplyResources(this.mPictureBoxTargetReached, "mPictureBoxTargetReached");
         this.mPictureBoxTargetReached.Name = "mPictureBoxTargetReached";
         this.mPictureBoxTargetReached.TabStop = false;
         // 
         // mLabelTargetReached
         // 
         resources.ApplyResources(this.mLabelTargetReached, "mLabelTargetReached");
         this.mLabelTargetReached.Name = "mLabelTargetReached";
         // 
         // mDrsChartLink
         // 
         resources.ApplyResources(this.mDrsChartLink, "mDrsChartLink");
         this.mDrsChartLink.ForeColor = System.Drawing.Color.FromArgb(0, 102, 255);
         this.mDrsChartLink.Name = "mDrsChartLink";
         this.mDrsChartLink.TabStop = true;
         this.mDrsChartLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mDrsChartLink_LinkClicked);
         //
         // mTargetBalanceLabel
         //
         resources.ApplyResources(this.mTargetBalanceLabel, "mTargetBalanceLabel");
         this.mTargetBalanceLabel.Name = "mTargetBalanceLabel";
         // mStaticLabelTargetBalance
         // 
         resources.ApplyResources(this.mStaticLabelTargetBalance, "mStaticLabelTargetBalance");
         this.mStaticLabelTargetBalance.Name = "mStaticLabelTargetBalance";
         // 
         // mCurrentBalanceLabel
         // 
         resources.ApplyResources(this.mCurrentBalanceLabel, "mCurrentBalanceLabel");
         this.mCurrentBalanceLabel.Name = "mCurrentBalanceLabel";
         // mStaticLabelCurrentBalance
         // 
         resources.ApplyResources(this.mStaticLabelCurrentBalance, "mStaticLabelCurrentBalance");
         this.mStaticLabelCurrentBalance.Name = "mStaticLabelCurrentBalance";
         // 
         // mDPMAutomationLevel
         // 
         resources.ApplyResources(this.mDPMAutomationLevel, "mDPMAutomationLevel");
         this.mDPMAutomationLevel.Name = "mDPMAutomationLevel";
         // 
         // staticLabelDPMAutoLevel
         //
         staticLabelDPMAutoLevel.AllowDrop = true;
         resources.ApplyResources(this.staticLabelDPMAutoLevel, "staticLabelDPMAutoLevel");
         this.staticLabelDPMAutoLevel.Name = "staticLabelDPMAutoLevel";
         // 
         // mNumRecommendations
         //
         resources.ApplyResources(this.mNumRecommendations, "mNumRecommendations");
         this.mNumRecommendations.Name = "mNumRecommendations";
         // 
         // mLinkLabelRecommendations
         // 
         resources.ApplyResources(this.mLinkLabelRecommendations, "mLinkLabelRecommendations");
         this.mLinkLabelRecommendations.Name = "mLinkLabelRecommendations";
         this.mLinkLabelRecommendations.TabStop = true;
         this.mLinkLabelRecommendations.UseCompatibleTextRendering = true;
         this.mLinkLabelRecommendations.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mLinkLabelRecommendations_LinkClicked);
         // 
         // mNumDrsFaults
         // 
         resources.ApplyResources(this.mNumDrsFaults, "mNumDrsFaults");
         this.mNumDrsFaults.Name = "mNumDrsFaults";
         // 
         // mLinkLabelDrsFaults
         // 
         resources.ApplyResources(this.mLinkLabelDrsFaults, "mLinkLabelDrsFaults");
         this.mLinkLabelDrsFaults.Name = "mLinkLabelDrsFaults";
         this.mLinkLabelDrsFaults.TabStop = true;
         this.mLinkLabelDrsFaults.UseCompatibleTextRendering = true;
         this.mLinkLabelDrsFaults.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mLinkLabelDrsFaults_LinkClicked);
         // 
         // mAutomationLevelLabel
         // 
         resources.ApplyResources(this.mAutomationLevelLabel, "mAutomationLevelLabel");
         this.mAutomationLevelLabel.Name = "mAutomationLevelLabel";
         // 
         // mMigrationThresholdLabel
         // 
         mMigrationThresholdLabel.BackColor = System.Drawing.Color.White;
         resources.ApplyResources(this.mMigrationThresholdLabel, "mMigrationThresholdLabel");
         this.mMigrationThresholdLabel.Name = "mMigrationThresholdLabel";
         // 
         // staticAutomationLevel
         // 
         resources.ApplyResources(this.staticAutomationLevel, "staticAutomationLevel");
         this.staticAutomationLevel.Name = "staticAutomationLevel";
         // 
         // mMigrationStarRating
         // 
         resources.ApplyResources(this.mMigrationStarRating, "mMigrationStarRating");
         this.mMigrationStarRating.MaximumSize = new System.Drawing.Size(190, 0);
         this.mMigrationStarRating.MinimumSize = new System.Drawing.Size(190, 0);
         this.mMigrationStarRating.Name = "mMigrationStarRating";
         //
         // mDRSHistogramSlidePanel
         //
         resources.ApplyResources(this.mDRSHistogramSlidePanel, "mDRSHistogramSlidePanel");
         this.mDRSHistogramSlidePanel.BackColor = System.Drawing.Color.White;
         this.mDRSHistogramSlidePanel.Controls.Add(mDrsFairnessChart);
         this.mDRSHistogramSlidePanel.Controls.Add(this.mDrsLoadChart);
         this.mDRSHistogramSlidePanel.Cursor = System.Windows.Forms.Cursors.Default;
         this.mDRSHistogramSlidePanel.HeaderLink = null;
         this.mDRSHistogramSlidePanel.HeaderText = "EvteTo DRS Resource Distribution";
         this.mDRSHistogramSlidePanel.Loading = false;
         this.mDRSHistogramSlidePanel.MinimumSize = new System.Drawing.Size(404, 0);
         this.mDRSHistogramSlidePanel.Name = "mDRSHistogramSlidePanel";
         this.mDRSHistogramSlidePanel.SlideDownOnCollapse = false;
         // 
         // mDrsFairnessChart
         //
         resources.ApplyResources(this.mDrsFairnessChart, "mDrsFairnessChart");
         this.mDrsFairnessChart.Name = "mDrsFairnessChart";
         // 
         // mDrsLoadChart
         // 
         resources.ApplyResources(this.mDrsLoadChart, "mDrsLoadChart");
         this.mDrsLoadChart.Name = "mDrsLoadChart";
         /* -------------STORAGE_DRS_END -------------------------*/
         // 
         // mCommandsSlidePanel
         // 
         resources.ApplyResources(this.mCommandsSlidePanel, "mCommandsSlidePanel");
         this.mCommandsSlidePanel.BackColor = System.Drawing.Color.White;
         this.mCommandsSlidePanel.Cursor = System.Windows.Forms.Cursors.Default;
         this.mCommandsSlidePanel.HeaderLink = null;
         this.mCommandsSlidePanel.HeaderText = "Commands";
         this.mCommandsSlidePanel.Loading = false;
         this.mCommandsSlidePanel.MinimumSize = new System.Drawing.Size(368, 0);
         this.mCommandsSlidePanel.Name = "mCommandsSlidePanel";
         this.mCommandsSlidePanel.SlideDownOnCollapse = false;
         // 
         // mSlidePanelResources
         // 
         this.mSlidePanelResources.AllowDrop = true;
         this.mSlidePanelResources.BackColor = System.Drawing.Color.White;
         this.mSlidePanelResources.Controls.Add(this.mDatastoreView);
         this.mSlidePanelResources.HeaderLink = null;
         this.mSlidePanelResources.MinimumSize = new System.Drawing.Size(404, 0);
         this.mSlidePanelResources.MaximumSize = new System.Drawing.Size(404, 224);
         resources.ApplyResources(this.mSlidePanelResources, "mSlidePanelResources");
         this.mSlidePanelResources.Name = "mSlidePanelResources";
         // 
         // slideGeneral
         // 
         resources.ApplyResources(this.slideGeneral, "slideGeneral");
         this.slideGeneral.BackColor = System.Drawing.Color.White;
         this.slideGeneral.Controls.Add(this.mPnlGeneral);
         this.slideGeneral.Cursor = System.Windows.Forms.Cursors.Default;
         this.slideGeneral.HeaderLink = null;
         this.slideGeneral.HeaderText = "General";
         this.slideGeneral.Loading = false;
         this.slideGeneral.MinimumSize = new System.Drawing.Size(366, 0);
         this.slideGeneral.Name = "slideGeneral";
         this.slideGeneral.SlideDownOnCollapse = false;
         // 
         // mPnlGeneral
         // 
         resources.ApplyResources(this.mPnlGeneral, "mPnlGeneral");
         this.mPnlGeneral.Controls.Add(this.mPnlAlarmActions);
         this.mPnlGeneral.Controls.Add(this.mPnlGeneralSettings);
         this.mPnlGeneral.Name = "mPnlGeneral";
         
         // 
         // mPnlAlarmActions
         // 
         this.mPnlAlarmActions.Controls.Add(this.staticDisabled);
         this.mPnlAlarmActions.Controls.Add(this.staticAlarmActions);
         resources.ApplyResources(this.mPnlAlarmActions, "mPnlAlarmActions");
         this.mPnlAlarmActions.Name = "mPnlAlarmActions";
         // 
         // staticDisabled
         // 
         resources.ApplyResources(this.staticDisabled, "staticDisabled");
         this.staticDisabled.AntiAliasedText = false;
         this.staticDisabled.Name = "staticDisabled";
         // 
         // staticAlarmActions
         // 
         resources.ApplyResources(this.staticAlarmActions, "staticAlarmActions");
         this.staticAlarmActions.Name = "staticAlarmActions";
         // 
         // mPnlGeneralSettings
         // 
         this.mPnlGeneralSettings.Controls.Add(this.mEVCEnabledLabel);
         this.mPnlGeneralSettings.Controls.Add(this.staticLabelEVC);
         this.mPnlGeneralSettings.Controls.Add(this.mTotalProcessors);
         this.mPnlGeneralSettings.Controls.Add(this.staticTotalProcessors);
         this.mPnlGeneralSettings.Controls.Add(this.staticDRS);
         this.mPnlGeneralSettings.Controls.Add(this.mDASEnabledLabel);
         this.mPnlGeneralSettings.Controls.Add(this.staticDAS);
         this.mPnlGeneralSettings.Controls.Add(this.mDRSEnabledLabel);
         this.mPnlGeneralSettings.Controls.Add(this.mNumberOfHostsLabel);
         this.mPnlGeneralSettings.Controls.Add(this.staticNumberOfHosts);
         /* ----------------- STORAGE_DRS_START ----------------*/
         this.mPnlGeneralSettings.Controls.Add(this.mNumberOfStoragePodsLabel);
         this.mPnlGeneralSettings.Controls.Add(this.staticNumberOfStoragePods);
         this.mPnlGeneralSettings.Controls.Add(this.mTotalDatastoresLabel);
         this.mPnlGeneralSettings.Controls.Add(this.staticTotalDatastores);
         /* ----------------- STORAGE_DRS_END ----------------*/
         this.mPnlGeneralSettings.Controls.Add(this.mTotalCPUResourcesLabel);
         this.mPnlGeneralSettings.Controls.Add(this.staticTotalCPUResources);
         this.mPnlGeneralSettings.Controls.Add(this.mTotalMemoryLabel);
         this.mPnlGeneralSettings.Controls.Add(this.staticTotalMemory);
         /* ----------------- STORAGE_DRS_START ----------------*/
         this.mPnlGeneralSettings.Controls.Add(this.mTotalStorageLabel);
         this.mPnlGeneralSettings.Controls.Add(this.staticTotalStorage);
         /* ----------------- STORAGE_DRS_END ----------------*/
         this.mPnlGeneralSettings.Controls.Add(this.mNumberOfVMsLabel);
         this.mPnlGeneralSettings.Controls.Add(this.staticNumberOfVMs);
         this.mPnlGeneralSettings.Controls.Add(this.staticTotalMigrations);
         this.mPnlGeneralSettings.Controls.Add(this.mTotalMigrationsLabel);
         /* ----------------- STORAGE_DRS_START ----------------*/
         this.mPnlGeneralSettings.Controls.Add(this.staticTotalStorageVmotionMigrations);
         this.mPnlGeneralSettings.Controls.Add(this.mTotalStorageVmotionMigrationsLabel);
         /* ----------------- STORAGE_DRS_END ----------------*/
         resources.ApplyResources(this.mPnlGeneralSettings, "mPnlGeneralSettings");
         this.mPnlGeneralSettings.Name = "mPnlGeneralSettings";
         // 
         // mEVCEnabledLabel
         // 
         resources.ApplyResources(this.mEVCEnabledLabel, "mEVCEnabledLabel");
         this.mEVCEnabledLabel.Name = "mEVCEnabledLabel";
         // 
         // staticLabelEVC
         //
         resources.ApplyResources(this.staticLabelEVC, "staticLabelEVC");
         this.staticLabelEVC.Name = "staticLabelEVC";
         // 
         // mTotalProcessors
         //
         resources.ApplyResources(this.mTotalProcessors, "mTotalProcessors");
         this.mTotalProcessors.Name = "mTotalProcessors";
         // 
         // staticTotalProcessors
         // 
         resources.ApplyResources(this.staticTotalProcessors, "staticTotalProcessors");
         this.staticTotalProcessors.Name = "staticTotalProcessors";
         // 
         // staticDRS
         // 
         resources.ApplyResources(this.staticDRS, "staticDRS");
         this.staticDRS.Name = "staticDRS";
         // 
         // mDASEnabledLabel
         //
         resources.ApplyResources(this.mDASEnabledLabel, "mDASEnabledLabel");
         this.mDASEnabledLabel.Name = "mDASEnabledLabel";
         // 
         // staticDAS
         // 
         resources.ApplyResources(this.staticDAS, "staticDAS");
         this.staticDAS.Name = "staticDAS";
         // 
         // mDRSEnabledLabel
         //
         resources.ApplyResources(this.mDRSEnabledLabel, "mDRSEnabledLabel");
         this.mDRSEnabledLabel.Name = "mDRSEnabledLabel";
         // 
         // mNumberOfHostsLabel
         //
         resources.ApplyResources(this.mNumberOfHostsLabel, "mNumberOfHostsLabel");
         this.mNumberOfHostsLabel.Name = "mNumberOfHostsLabel";
         // 
         // staticNumberOfHosts
         // 
         resources.ApplyResources(this.staticNumberOfHosts, "staticNumberOfHosts");
         this.staticNumberOfHosts.Name = "staticNumberOfHosts";
         // 
         // mNumberOfStoragePodsLabel
         //
         resources.ApplyResources(this.mNumberOfStoragePodsLabel, "mNumberOfStoragePodsLabel");
         this.mNumberOfStoragePodsLabel.Name = "mNumberOfStoragePodsLabel";
         // 
         // staticNumberOfStoragePods
         // 
         resources.ApplyResources(this.staticNumberOfStoragePods, "staticNumberOfStoragePods");
         this.staticNumberOfStoragePods.Name = "staticNumberOfStoragePods";
         // 
         // mTotalDatastoresLabel
         //
         resources.ApplyResources(this.mTotalDatastoresLabel, "mTotalDatastoresLabel");
         this.mTotalDatastoresLabel.Name = "mTotalDatastoresLabel";
         // 
         // staticTotalDatastores
         // 
         resources.ApplyResources(this.staticTotalDatastores, "staticTotalDatastores");
         this.staticTotalDatastores.Name = "staticTotalDatastores";
         // 
         // mTotalMemoryLabel
         //
         resources.ApplyResources(this.mTotalMemoryLabel, "mTotalMemoryLabel");
         this.mTotalMemoryLabel.Name = "mTotalMemoryLabel";
         // 
         // staticTotalMemory
         //
         resources.ApplyResources(this.staticTotalMemory, "staticTotalMemory");
         this.staticTotalMemory.Name = "staticTotalMemory";
         // 
         // mTotalCPUResourcesLabel
         //
         resources.ApplyResources(this.mTotalCPUResourcesLabel, "mTotalCPUResourcesLabel");
         this.mTotalCPUResourcesLabel.Name = "mTotalCPUResourcesLabel";
         // 
         // staticTotalCPUResources
         // 
         resources.ApplyResources(this.staticTotalCPUResources, "staticTotalCPUResources");
         this.staticTotalCPUResources.Name = "staticTotalCPUResources";
         /* ----------------- STORAGE_DRS_START ----------------*/
         // 
         // staticTotalStorage
         // 
         resources.ApplyResources(this.staticTotalStorage, "staticTotalStorage");
         this.staticTotalStorage.Name = "staticTotalStorage";
         //
         // mTotalStorageLabel
         //
         resources.ApplyResources(this.mTotalStorageLabel, "mTotalStorageLabel");
         this.mTotalStorageLabel.Name = "mTotalStorageLabel";
         /* ----------------- STORAGE_DRS_END ----------------*/
         // 
         // mNumberOfVMsLabel
         //
         resources.ApplyResources(this.mNumberOfVMsLabel, "mNumberOfVMsLabel");
         this.mNumberOfVMsLabel.Name = "mNumberOfVMsLabel";
         // 
         // staticNumberOfVMs
         // 
         resources.ApplyResources(this.staticNumberOfVMs, "staticNumberOfVMs");
         this.staticNumberOfVMs.Name = "staticNumberOfVMs";
         // 
         // staticTotalMigrations
         //
         resources.ApplyResources(this.staticTotalMigrations, "staticTotalMigrations");
         this.staticTotalMigrations.Name = "staticTotalMigrations";
         // 
         // mTotalMigrationsLabel
         // 
         resources.ApplyResources(this.mTotalMigrationsLabel, "mTotalMigrationsLabel");
         this.mTotalMigrationsLabel.Name = "mTotalMigrationsLabel";
         /* ----------------- STORAGE_DRS_START ----------------*/
         // 
         // staticTotalStorageVmotionMigrations
         // 
         resources.ApplyResources(this.staticTotalStorageVmotionMigrations, "staticTotalStorageVmotionMigrations");
         this.staticTotalStorageVmotionMigrations.Name = "staticTotalStorageVmotionMigrations";
         // 
         // mTotalStorageVmotionMigrationsLabel
         // 
         resources.ApplyResources(this.mTotalStorageVmotionMigrationsLabel, "mTotalStorageVmotionMigrationsLabel");
         this.mTotalStorageVmotionMigrationsLabel.Name = "mTotalStorageVmotionMigrationsLabel";
         /* ----------------- STORAGE_DRS_END ----------------*/
         // 
         // staticScrollPanel
         // 
         resources.ApplyResources(this.staticScrollPanel, "staticScrollPanel");
         this.staticScrollPanel.MinimumSize = new System.Drawing.Size(784, 0);
         this.staticScrollPanel.Name = "staticScrollPanel";
         // 
         // mImageListStateIcons
         // 
         this.mImageListStateIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mImageListStateIcons.ImageStream")));
         this.mImageListStateIcons.TransparentColor = System.Drawing.Color.Transparent;
         this.mImageListStateIcons.Images.SetKeyName(0, "status-unknown.png");
         this.mImageListStateIcons.Images.SetKeyName(1, "status-green.png");
         this.mImageListStateIcons.Images.SetKeyName(2, "status-yellow.png");
         this.mImageListStateIcons.Images.SetKeyName(3, "status-red.png");
         //
         // $this
         // 
         resources.ApplyResources(this, "$this");

         this.BackColor = System.Drawing.Color.White;
         this.Controls.Add(this.staticScrollPanel);
         this.Controls.Add(this.staticPanelMain);
         this.Controls.Add(this.staticPanelConfig);
         this.Cursor = System.Windows.Forms.Cursors.Default;
         this.Name = "ClusterSummary";
         this.staticPanelMain.ResumeLayout(false);
         this.staticPanelMain.PerformLayout();
         this.tableLayoutPanel2.ResumeLayout(false);
         this.tableLayoutPanel2.PerformLayout();
         mSlidePanelResources.ResumeLayout(false);
         mSlidePanelResources.PerformLayout();
         this.tableLayoutPanel1.ResumeLayout(false);
         this.tableLayoutPanel1.PerformLayout();
         mDASSlidePanel.ResumeLayout(false);
         mDASSlidePanel.PerformLayout();
         mDasPlaceHolderPanel.ResumeLayout(false);
         mDasPlaceHolderPanel.PerformLayout();
         mHAPanelRuntimeInfo.ResumeLayout(false);
         mHAPanelRuntimeInfo.PerformLayout();
         mHAPanelMonitor.ResumeLayout(false);
         mHAPanelFailoverHostPolicy.ResumeLayout(false);
         mHostFailOverPanel.ResumeLayout(false);
         mHostFailOverPanel.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxFailOverHost)).EndInit();
         mHAPanelClusterPercentagePolicy.ResumeLayout(false);
         mHAPanelFailoverLevelPolicy.ResumeLayout(false);
         mHAPanelAdmissionControl.ResumeLayout(false);
         /* -------------CSOP_START -------------------------*/
         mHAPanelClusterOpStatus.ResumeLayout(false);
         mHAPanelClusterOpStatus.PerformLayout();
         /* -------------CSOP_END ---------------------------*/
         mDRSSlidePanel.ResumeLayout(false);
         mDRSSlidePanel.PerformLayout();
         /* -------------STORAGE_DRS_START -------------------------*/
         mPanelTargetReached.ResumeLayout(false);
         mPanelTargetReached.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxTargetReached)).EndInit();
         mDRSHistogramSlidePanel.ResumeLayout(false);
         /* -------------STORAGE_DRS_END -------------------------*/
         slideGeneral.ResumeLayout(false);
         slideGeneral.PerformLayout();
         mPnlGeneral.ResumeLayout(false);
         mPnlAlarmActions.ResumeLayout(false);
         mPnlGeneralSettings.ResumeLayout(false);
         mPnlGeneralSettings.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();
      }
      #endregion

      #region Event methods
      /// <summary>
      /// Shared by both command lists. Edit is matched by reference. Other items are matched by the
      /// method in their Tag and open the matching UI command for this cluster.
      /// </summary>
      private void mCommandList_ItemClicked(object sender, CommandListItem item) {
         // Null when the managed object is not a cluster.
         ClusterComputeResource cluster = mManagedObject as ClusterComputeResource;

         // The Edit item is matched by identity. Its Tag method, ReconfigureEx, matches none of
         // the branches below, so Edit opens only once.
         if (item == mEditPropertiesCommandItem) {
            VpxClient.Common.UiCommands.Cluster.Edit(cluster);
         }

         if (item.Tag is CommandListItemInfo) {
            CommandListItemInfo cInfo = (CommandListItemInfo)item.Tag;
            MethodName m = cInfo.Method;
            if (m == VmomiSupport.MetaTypes.Vmomi.ResourcePool.CreateResourcePool) {
               // The cluster must have a ClusterNode with a root resource pool node, because the
               // casts and the lookup below fail otherwise.
               ClusterNode cNode = (ClusterNode)VIService.Inventory.GetNode(mManagedObject);
               // New Resource Pool opens the pool editor on the cluster's root resource pool.
               VpxClient.Common.UiCommands.ResourcePool.EditResourcePool(((ResourcePoolNode)(cNode.RootResourcePool)).ManagedObject as ResourcePool, null, null);
            } else if (m == VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.AddHost) {
               VpxClient.Common.UiCommands.Cluster.AddHost((ClusterComputeResource)mManagedObject, null);
            } else if (m == VmomiSupport.MetaTypes.Vmomi.Folder.CreateVm) {
               // New VM starts with the cluster as its target.
               VpxClient.Common.UiCommands.VirtualMachine.NewVM(cluster);
            } else if (m == VmomiSupport.MetaTypes.Vmomi.Folder.CreateStoragePod) {
               // The storage pod is created in the cluster's datacenter, which is found through
               // the inventory.
               Datacenter datacenter = this.ManagedObject.Service.Inventory.DatacenterFor[cluster];
               VpxClient.Common.UiCommands.Datacenter.CreateStoragePod(datacenter);
            }
         }
      }

      /// <summary>
      /// The parent must be a ViewEx. The cluster's DRS tab is activated first, then its
      /// recommendations subview.
      /// </summary>
      private void mLinkLabelRecommendations_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
         ((ViewEx)(ViewData)this.Parent)
                                  .SetActiveView(ViewID.ClusterSummaryView)
                                  .SetActiveView(ViewID.ClusterSummaryRecommendationView);
      }

      /// <summary>
      /// The parent must be a ViewEx. The cluster's DRS tab is activated first, then its faults
      /// subview.
      /// </summary>
      private void mLinkLabelDrsFaults_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
         ((ViewEx)(ViewData)this.Parent)
            .SetActiveView(ViewID.ClusterSummaryView)
            .SetActiveView(ViewID.ClusterSummaryFaultsView);
      }

      /// <summary>
      /// Any topology change ends the general panel's loading state. The event arguments are not
      /// read.
      /// </summary>
      private void OnInventoryTopologyChange(VmomiSupport.Inventory.TopologyChangeEventArgs args) {
         mTopologyRetrieved = true;
         GeneralPanelUpdateLoadingState();
      }

      /// <summary>
      /// Only cluster node changes affect the New VM command.
      /// </summary>
      private void cNode_InventoryTreeNodeChanged(VmomiSupport.InventoryTreeNode node) {
         // Changes on other node types passed to this listener are ignored.
         if (!(node is ClusterNode)) {
             return;
         }
         HideShowNewVmCommandItem();
      }

      /// <summary>
      /// Applies the New VM rule to both the command item and the resources panel, and lays out the
      /// commands panel again.
      /// </summary>
      private void HideShowNewVmCommandItem() {
         mNewVmCommandItem.Visible = Util.Helper.ShowNewVmCommandInCluster(mManagedObject);
         mLeftSideCommandList.LayoutItems();
         mCommandsSlidePanel.ShrinkWrap();
         // The resources panel follows the same rule as the New VM command.
         mSlidePanelResources.Visible = Util.Helper.ShowNewVmCommandInCluster(mManagedObject);
      }

      private void mStaticLabelAdvancedRuntimeInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
          ClusterComputeResource cr = this.mManagedObject as ClusterComputeResource;
          if (cr != null) {
              // The advanced runtime form opens only for failover-level runtime info. Other kinds
              // do nothing.
              Vmomi.Cluster.DasFailoverLevelAdvancedRuntimeInfo runtimeInfo = cr.RetrieveDasAdvancedRuntimeInfo() as Vmomi.Cluster.DasFailoverLevelAdvancedRuntimeInfo;
              if (runtimeInfo != null) {
                  VpxClient.Cluster.ClusterProperties.DAS.ClusterDasAdvancedRuntimeInfoForm form = new VpxClient.Cluster.ClusterProperties.DAS.ClusterDasAdvancedRuntimeInfoForm(cr.GetName(), runtimeInfo);
                  // The form is shown modally, so this handler returns only after it closes.
                  form.ShowDialog(); 
              }
          }
      }
      private void mDrsChartLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
         ClusterComputeResource clusterCR = this.mManagedObject as ClusterComputeResource;
         if (clusterCR == null)
            return;

         // A new form opens on every click, and the field keeps only the latest one.
         mDrsChartForm = new DrsResourceDistributionChartForm(clusterCR);
         // Show runs before ShowChart and BringToFront, so the chart is drawn into a form that is
         // already open.
         mDrsChartForm.Show();
         mDrsChartForm.ShowChart();
         mDrsChartForm.BringToFront();
      }

      private void mStaticLinkLabelClusterOpStatus_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
         ClusterComputeResource clusterCR = this.mManagedObject as ClusterComputeResource;
         if (clusterCR == null) {
            return;
         }
         // A new form opens on every click, and the field keeps only the latest one.
         mOpStatusForm = new FormClusterOpStatus(clusterCR);
         mOpStatusForm.Show();
         mOpStatusForm.BringToFront();
      }
      #endregion

      #region General panel loading state methods
      /// <summary>
      /// Blanks the host and VM counts and sets the loading cursor. It is called at the start of
      /// each refresh.
      /// </summary>
      private void GeneralPanelEnterLoading() {
         // Setting this temporarily to empty. New discrepency arises because the 
         // counts are no longer in terms of VMs or Hosts but, in terms of VirtualMachine
         // and Host lists from diff property downloads. They can NOT be considered one from the other.
         mNumberOfHostsLabel.Text = string.Empty;
         mNumberOfVMsLabel.Text = string.Empty;
         // The settings panel shows the busy cursor until a topology change or cleanup clears it.
         mTopologyRetrieved = false;
         GeneralPanelUpdateLoadingState();
      }

      /// <summary>
      /// Only sets the flag and does not change the cursor itself.
      /// </summary>
      private void GeneralPanelExitLoading() {
         mTopologyRetrieved = true; // Force mNumberOfHostsLabel and mNumberOfVMsLabel update
      }

      /// <summary>
      /// GeneralPanelEnterLoading and OnInventoryTopologyChange call it after they set
      /// mTopologyRetrieved.
      /// </summary>
      private void GeneralPanelUpdateLoadingState() {
         // AppStarting marks the counts as still loading.
         mPnlGeneralSettings.Cursor = (mTopologyRetrieved) ? System.Windows.Forms.Cursors.Default : System.Windows.Forms.Cursors.AppStarting;
      }
      #endregion

      #region Troubleshooting Guide Link Clicked handler
      // Cluster > DRS > Friendy link 'DRS Troubleshooting Guide' Event Handler.
      private void mDrsTroubleshootingGuideLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
         // Opens the HTML help with the fixed arguments shown.
         VpxClientCommon.Util.VmHelp.ShowHTMLHelp("index.html", "DRS51", "IDH_TSMAIN", "drs_troubleshooting");
      }
      #endregion

      #region Storage
      /* ----------------- STORAGE_DRS_START ----------------*/
      private void DatastoreList_DoubleClick(object sender, EventArgs e) {
         DatastoreList dsList = sender as DatastoreList;
         // The handler is attached only to the datastore list, so sender is expected to be a
         // DatastoreList.
         VpxDebug.Assert(dsList != null);
         // Navigation happens only when exactly one datastore is selected.
         if ( dsList.SelectedItems.Count == 1) {
            // Each list item's Tag holds an ItemInfo whose own Tag is the datastore's managed
            // object, and that object is navigated to.
            VpxClient.Common.Globals.TheApp.NavigateTo((ManagedObject)(dsList.SelectedItems[0].Tag as ItemInfo).Tag);
         }
      }

      /// <summary>
      /// Used without StorageDrs. It asks for the summary of every datastore in the cluster, and
      /// the Datastore.Summary branch in OnUpdates stores them in mCapacityContainer.
      /// </summary>
      private void CreateDatastoreSummaryFilter(QuabeVia.ManagedObject mObject) {
         if (mObject == null) {
            return;
         }
         // A failure to create the filter is reported in a dialog and leaves the capacity cache
         // empty.
         try {
            FilterSpec fSpec = FilterSpec.NewInstance();
            ObjectSpec oSpec = ObjectSpec.NewInstance();
            FilterSpecArray fsArray = new FilterSpecArray();

            oSpec.Obj = mObject;
            // The traversal follows the cluster's datastore property to each datastore.
            oSpec.SelectSet.Append(PropertyCollectorOps.ToTraversalSpec(ClusterComputeResource.PropertyPath.Datastore));
            fSpec.ObjectSet.Append(oSpec);
            fSpec.PropSet = PropertyCollectorOps.ToPropSpecs(Datastore.PropertyPath.Summary_);
            fsArray.Append(fSpec);
            CreateFilter(fSpec);
         } catch (Exception ex) {
            VpxClientCommon.Util.Dialogs.ShowException(ex);
         }
      }

      /// <summary>
      /// Sums the capacity of accessible datastores only. An empty cache gives 0.
      /// </summary>
      private long CalculateCapacity() {
         // Example: accessible summaries of 1 TiB and 500 GiB add up to 1.5 TiB in bytes.
         long totalCapacity = 0;
         foreach (Datastore.Summary summary in mCapacityContainer.Values) {
            // Entries are stored only when accessible, so this repeats that rule for the values
            // summed here.
            if (summary.Accessible) {
               totalCapacity += summary.Capacity;
            }
         }
         return totalCapacity;
      }

      private void RefreshTotalStorageValue() {
         // Uses base-1024 units with two decimals. For example, 1 TiB plus 500 GiB is shown as
         // about 1.49 TB.
         mTotalStorageLabel.Text = EvteTo.CustomControls.Format.Storage((float)CalculateCapacity(), 2, null, null, "B", 1024);
      }

      /// <summary>
      /// Removing an absent control does nothing, so the repeated removals here are harmless.
      /// </summary>
      private void RemoveStorageDrsStats() {
         // Removes the storage labels and the resources panel, so the datastore view stays out of
         // the layout.
         mPnlGeneralSettings.Controls.Remove(mTotalStorageLabel);
         mPnlGeneralSettings.Controls.Remove(mTotalStorageVmotionMigrationsLabel);
         mPnlGeneralSettings.Controls.Remove(staticTotalStorageVmotionMigrations);
         tableLayoutPanel2.Controls.Remove(mSlidePanelResources);
         mPnlGeneralSettings.Controls.Remove(mTotalDatastoresLabel);
         mPnlGeneralSettings.Controls.Remove(mTotalStorageLabel);
         mPnlGeneralSettings.Controls.Remove(staticTotalStorage);
         mPnlGeneralSettings.Controls.Remove(staticNumberOfStoragePods);
         mPnlGeneralSettings.Controls.Remove(staticTotalDatastores);
         mPnlGeneralSettings.Controls.Remove(staticNumberOfStoragePods);
         mPnlGeneralSettings.Controls.Remove(mNumberOfStoragePodsLabel);
      }
      /* ----------------- STORAGE_DRS_END ----------------*/
      #endregion

      #region Failover hosts and cluster status
      private void OnInfoFailoverHostsClick(Object sender, EventArgs e) {

         // The popup reads the cached summary, so it shows the state from the latest update.
         var summary = this.mSummary as ClusterComputeResource.Summary;
         if (summary == null) {
             return;
         }
         // Only failover-host admission info carries a status for each host.
         var admissionControlData = summary.AdmissionControlInfo as Vmomi.Cluster.FailoverHostAdmissionControlInfo;
         if (admissionControlData == null) {
            return;
         }
         var hostInfo = admissionControlData.HostStatus_;
         // No popup opens when the admission info lists no host status.
         if (hostInfo != null && hostInfo.Count > 0) {
            // The popup is anchored to the clicked button.
            var popup = new FormPopupFailoverHosts((Control)sender);
            foreach (Vmomi.Cluster.FailoverHostAdmissionControlInfo.HostStatus hostStatus in admissionControlData.HostStatus_) { 
               // This uses the same status-to-index mapping as the failover host icon, so the
               // image list order must stay unknown, green, yellow, red.
               popup.AddLine(hostStatus.Host, mImageListStateIcons.Images[(int)hostStatus.Status]);
            }
            popup.Show((Control)sender);
         }
      }

      /// <summary>
      /// Opens the cluster status dialog for the current cluster.
      /// </summary>
      private void OnClusterStatusClicked(object sender, LinkLabelLinkClickedEventArgs e) {
         // The modal form is disposed when it closes.
         using (DasClusterStatusForm form = new DasClusterStatusForm(mManagedObject as ClusterComputeResource)) {
            form.ShowDialog();
         }
      }
      #endregion
   }
}
