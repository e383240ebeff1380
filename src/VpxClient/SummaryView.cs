/*
 * Builds the summary tab for one virtual machine from designer-created panels: general, resources,
 * commands, notes, storage policy, console and fault tolerance. The constructor sets localized
 * panel headers, wires the datastore and network sub-views and adds a protection info button. The
 * VimContext setter rebuilds the context from the service's custom fields plus every supplied data
 * object, and OnFirstVimContext builds the command list before the base handling runs.
 * Fault-tolerance output is driven by the shared fields mCurrentFTConfig and mCurrentFTState.
 * UpdateFTPanelForPrimaryVM reads them to pick panels, manage the secondary's quick-stats poller
 * and node listener, and fill labels through UpdateFTStats and DetermineFTState.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Vim = Vmomi;
using System.Drawing;
using EvteTo.Vim.Ui.Framework;
using VpxClient.VM;
using VmomiSupport;
using VpxClient.Common.Controls;
using EvteTo.CustomControls;
using System.Collections.Generic;
using VpxClient.Common.Util;
using QuabeVia;
using VpxClient.Common;
using VpxClient.HostConfig;
using VpxClient.Licensing;
using VpxClientCommon.DatastoreBrowserClient;
using VpxClientCommon;
using VpxClient.DatastoreBrowserUtils;

namespace VpxClient {
   public partial class SummaryView : ViewData {
      
      private const int NOTES_EDIT_BUTTON_RIGHT_MARGIN = 2;
      private const int QUESTION_VIEW_LEFT_PADDING = 8;
      private const string ATTRIBUTE_CONTROL_PREFIX = "Attribute";
      #region Non-visual Members
      private int SLIDE_PANELS_TOP_PADDING = 8;
      /// <summary>
      /// Label height applied to mLabelFTSecondaryLocation when a single-host inventory shows the
      /// multi-line FT note instead of a secondary location.
      /// </summary>
      private int FT_NOTE_MESSAGE_HEIGHT = 40;

      private string mNotesText = "";
      private CommandListItem mCommandListItemMigrate;
      private CommandListItem mCommandListItemCompleteMigration;
      private LabelEx mLabelDNS;
      private LabelEx mLabelIP;
      private LabelEx mLabelTools;
      private LabelEx mLabelGuestOS;
      private LabelEx mLabelVMVersion;
      private LabelEx labelEx7;
      private LabelEx labelEx2;
      private LabelEx labelEx9;
      private LabelEx labelEx10;
      private LabelEx labelEx11;
      private LabelEx labelEx12;
      private LabelEx staticActiveTasks;
      private LabelEx mLabelCpuUtilization;
      private LabelEx mLabelMemUtilization;
      private CommandList mCommandList;
      private bool mMigrationPermitted = true;
      private Vmomi.VirtualMachine mVirtualMachine;
      /// <summary>
      /// Secondary VM whose quick stats mFTQuickstatPoll currently serves;
      /// UpdateFTPanelForPrimaryVM compares it with the config's first secondary to decide whether
      /// the poller must be rebuilt.
      /// </summary>
      private Vmomi.VirtualMachine mFTSecondaryVM;
      private Hashtable mActiveTasks;
      private SlidePanel slidePanelCommands;
      private SlidePanel slidePanelResources;
      private SlidePanel slidePanelGeneral;
      private SlidePanel slidePanelManagedBy;
      private System.Windows.Forms.Label staticSolutionLabel;
      private LabelEx mSolutionNameLabel;
      private LinkLabelEx mSolutionLinkLabel;
      private LabelEx mLabelActiveTasks;
      private QuestionView mQuestionView;
      private FormQuestion mQuestionDlg;
      private DatastoreView mDatastoreView;
      private QuabeVia.NotifyHandler<VmomiSupport.EntityDisabilityUpdateArgs> mDisabledMethodHandler;
	  private System.Windows.Forms.Label mLabelResourcesCPU;
	  private System.Windows.Forms.Label mLabelResourcesMemory;
	  private System.Windows.Forms.Label staticMemory;
	  private System.Windows.Forms.Label staticCpu;
	  private System.Windows.Forms.Label staticTasks;
      private System.Windows.Forms.Label staticHost;
      private SlidePanel slidePanelNotes;
      private NetworkView mNetworkView;
      private LinkLabelEx mLabelHost;
      private System.Windows.Forms.Label staticMemoryHeader;
      private LabelEx mLabelGuestMemUtilization;
      private PropertyPoller<Vmomi.Core.PropertyCollector.ObjectContentArray> mQuickstatPoll;
      /// <summary>
      /// Pollers are torn down only through DestroyPropertyPoller, which disables, destroys and
      /// nulls the field, so a null field means no poller is active.
      /// </summary>
      private PropertyPoller<Vmomi.Core.PropertyCollector.ObjectContentArray> mFTQuickstatPoll;
      private bool mCompleteVMotionNeeded = false;
      // Need to keep track if InstallBoot command was added
      private bool mInstallBootRequired = false;
      private bool mIsHardResetSpecified = false; // Keep track if hard reset option was selected (ResetVM command)
      private bool mIsHardPowerOffSpecified = false; // Keep track if hard shutdown/power off option was selected (both shutdown command and power off commands)
      private LinkButton mButtonEdit;
      private System.Windows.Forms.Label mLabelMemoryOverhead;
      private LabelEx mLabelNotes;
      private Vmomi.CustomFieldsManager.ValueArray mCustomValue;
      private System.Windows.Forms.PictureBox mPictureBoxEdit;
      private SlidePanel slidePanelFaultTolerance;
      private Panel mPanelPrimaryVM;
      private Panel mPanelSecondaries;
      private Panel mPanelSecondaryVM;
      private LabelEx mLabelPrimaryFaultToleranceState;
      private LabelEx staticSecondaryLocation;
      private LabelEx mLabelFTStatus;
      private LabelEx staticFTPrimaryStatus;
      private LinkLabelEx mLabelFTSecondaryLocation;
      private LinkLabelEx mLabelFTPrimary;
      private LinkLabelEx mLabelFTPrimaryLocation;
      private LabelEx staticPrimaryFTState;
      private LabelEx staticPrimaryLocation;
      private LabelEx staticPrimary;
      private LabelEx mLabelFTSecondaryFaultToleranceStatus;
      private LabelEx staticSecondaryFaultToleranceStatus;
      private LabelEx mLabelFTSecondaryMemory;
      private LabelEx staticTotalSecondaryMemory;
      private LabelEx mLabelFTSecondaryCPU;
      private LabelEx staticTotalSecondaryCPU;
      private Panel mPanelFaultTolerance;
      private ConfigIssueView mConfigIssueList;
      private Panel staticPanelConfig;
      /// <summary>
      /// Together with mCurrentFTState, this is the input UpdateFTPanelForPrimaryVM reads; only a
      /// FaultTolerancePrimaryConfigInfo value makes the secondaries panel appear.
      /// </summary>
      private Vmomi.Vm.FaultToleranceConfigInfo mCurrentFTConfig;
      private Vmomi.VirtualMachine.FaultToleranceState mCurrentFTState;
      /// <summary>
      /// Nodes that carry this view's data-change handlers; RemoveTreeNodeDataChangeHandlers
      /// detaches from whichever of the two is set.
      /// </summary>
      private VirtualMachineNode mFTPrimaryVMNode;
      private VirtualMachineNode mFTSecondaryVMNode;
      private VpxClient.VM.ScreenshotGrabber mScreenshotGrabber;
      private SlidePanel slidePanelConsole;
      private EvteTo.CustomControls.ContextMenuStripEx mContextMenuConsole;
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.ToolStripMenuItem mRefreshMenuItem;
      private System.Windows.Forms.ToolStripMenuItem mGoToConsoleMenuItem;
      private System.Windows.Forms.PictureBox mConsolePicture;
      private System.Windows.Forms.Label staticCommittedHeader;
      private System.Windows.Forms.Label staticUnsharedStorageHeader;
      private System.Windows.Forms.Label sProvisionedHeader;
      private LabelEx mLabelCommittedStorage;
      private LabelEx mLabelUnsharedStorage;
      private LabelEx mLabelProvisionedStorage;
      private LinkButton mShowAllIPAdressesButton;
      private TableLayoutPanel mRightPlaceHolderTableLayoutPanel;
      private TableLayoutPanel mLeftPlaceHoldeTableLayoutPanel;
      private TextBox mTextNotes;
      private LinkLabelEx mVendorUrlLinkLabel;
      private LabelEx mVersionLabel;
      private LabelEx mProductNameLabel;
      private LinkLabelEx mStateLinkLabel;
      private LabelEx mLabelFtLogBandwidth;
      private LabelEx mLabelFtSecondaryLatency;
      private LabelEx staticLogBandwidth;
      private LabelEx staticSecondaryLatency;
      private PictureBox mFtLatencyStatusPictureBox;
      private Label mLabelFTPrimaryState;
      private InfoButton mInfoDasProtection;
      private CommandListItem mPowerOnCommandItem;
      private CommandListItem mPowerOffCommandItem;
      private CommandListItem mResetCommandItem;
      private CommandListItem mShutDownGuestCommandItem;
      private CommandListItem mRebootGuestCommandItem;
      private CommandListItem mInstallBootCommandItem;
      private Panel mFTStatusPanel;
      private PictureBox mFtStatusPictureBox;
      private LabelEx mRecordReplayStatusLabelValue;
      private LinkLabelEx mRefreshLinkLabel;
      private Panel staticContainerPanel;
      private Panel staticMainPanel;
      private Panel staticConfigIssuePanel;
      private TableLayoutPanel mTblLayoutGeneral;
      private TableLayoutPanel mTblLayoutIP;
      private LabelEx mStateLabel;
      private LinkLabelEx mProductUrlLinkLabel;
      private LabelEx mVendorLabel;
      private Label mLabelDummy;
      private Panel mPanelProduct;
      private Panel mPanelVendor;
      private Panel mPanelState;
      private Label mRecordReplayStatusLabelName;
      private Label staticDNS;
      private Label mProductStaticLabel;
      private Label staticTools;
      private Label staticIP;
      private Label staticState;
      private Label staticGuestOs;
      private Label staticVMVersion;
      private Label mCpuStaticLabel;
      private Label mMemoryStaticLabel;
      private Label mMemoryOverheadStaticLabel;
      private Label mVersionStaticLabel;
      private Label mVendorStaticLabel;
      private Label staticEVC;
      private LabelEx mLabelEVC;
      private LinkLabelEx mParentVAppLinkLabel;
      private Label staticParentVAppLabel;
      private Panel staticPanelQuestionView;     
      private Panel staticPanelSummaryView;
      private bool? mIsVmDasProtected = false;
      private Label staticStorageProfileLabel;
      private Label staticStorageProfileComplianceLabel;
      private FlowLayoutPanel mStorageProfileFlowLayoutPanel;
      private LabelEx mStorageProfileLabel;
      private FlowLayoutPanel mStorageProfileComplianceFlowLayoutPanel;
      private PictureBox mStorageProfileCompliancePictureBox;
      private LinkLabel mStorageProfileComplianceLabel;
      private SlidePanel slidePanelStoragePolicy;
      private TableLayoutPanel mTblLayoutStorageProfiles;
      private LinkLabelEx mRefreshStorageProfilesLinkLabel;
      private bool mStoragePbmLoading = false;
      private Label mProtectionLabel;
      private Label staticAlarmActions;
      private LabelEx staticDisabled;
      private TableLayoutPanel mProtectionPanel;
      private LabelEx mVmProtectionStateLabel;
      private PictureBox mProtectionStatePictureBox;
      private TableLayoutPanel mTblLayoutTools;
      private PictureBox mToolsPictureBox;
      #endregion
      #region Aggregate Lifecycle Methods
      public SummaryView() : base() {
         // Must run first, because every following line touches controls that the designer code
         // creates.
         InitializeComponent();
         mPictureBoxEdit.Image = VpxClient.Common.Localization.Resource.GetImage("icons/edit");
         // Spans the link over the whole current text, so any part of the state label is
         // clickable.
         mStateLinkLabel.LinkArea = new System.Windows.Forms.LinkArea(0, mStateLinkLabel.Text.Length);
         slidePanelGeneral.HeaderText = VpxClient.Common.Localization.Resource.GetString("vpxClient.SummaryView.General");
         slidePanelCommands.HeaderText = VpxClient.Common.Localization.Resource.GetString("vpxClient.SummaryView.Commands");
         slidePanelResources.HeaderText = VpxClient.Common.Localization.Resource.GetString("vpxClient.SummaryView.Resources");
         slidePanelNotes.HeaderText = VpxClient.Common.Localization.Resource.GetString("vpxClient.SummaryView.Notes");
         slidePanelFaultTolerance.HeaderText = VpxClient.Common.Localization.Resource.GetString("vpxClient.VMList.FT");
         slidePanelManagedBy.HeaderText = VpxClient.Common.Localization.Resource.GetString("vpxClient.SummaryView.Solution");
         slidePanelStoragePolicy.HeaderText = VpxClient.Common.Localization.Resource.GetString("StoragePBM.SlidePanel.HeaderText.VirtualDiskProfiles");

         mDatastoreView.AutoResizeVertical = true;
         // Columns 3 and 7 of the embedded datastore list are hidden in this summary only; the
         // list itself keeps them.
         mDatastoreView.List.HideColumn(3, true);
         mDatastoreView.List.HideColumn(7, true);

         mDatastoreView.DockPadding.All = 0;
         mDatastoreView.List.ColumnsEx[0].Text = VpxClient.Common.Localization.Resource.GetString("vpxClient.SummaryView.Datastore");
         // Resize and double-click handlers let the summary react when the datastore list grows
         // vertically or a row is opened.
         mDatastoreView.Resize += new EventHandler(this.mDatastoreView_Resize);
         mDatastoreView.List.DoubleClick += new System.EventHandler(this.DatastoreList_DoubleClick);

         mNetworkView.AutoResizeVertical = true;
         mNetworkView.DockPadding.All = 0;
         mNetworkView.Resize += new EventHandler(this.mNetworkView_Resize);

         // Both sub-views are registered with the base class's IndirectlyNestedViews collection
         // because they are hosted inside this view's panels.
         IndirectlyNestedViews.Add(mDatastoreView);
         IndirectlyNestedViews.Add(mNetworkView);

         mConsolePicture.ContextMenuStrip = mContextMenuConsole;
         mScreenshotGrabber = new VpxClient.VM.ScreenshotGrabber();
         slidePanelConsole.Visible = false;
         // Alarm-action labels start hidden and are shown only when later state calls for them.
         this.ShowAlarmActionsLabels( false );
         // The protection info button is built in code and placed at column 3, row 0 of
         // mProtectionPanel; the 3-pixel top padding lines it up with the text beside it.
         mInfoDasProtection = new InfoButton();
         mInfoDasProtection.Dock = DockStyle.Left;
         mInfoDasProtection.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
         mInfoDasProtection.Click += new EventHandler(OnInfoDasProtectionClick);
         mInfoDasProtection.Enabled = true;
         mInfoDasProtection.Visible = true;
         mProtectionPanel.Controls.Add(mInfoDasProtection, 3, 0);
         // Runs last so layout adjustments see all controls, including the button added above.
         TweakUiLayout();
      }
      #endregion

      #region ViewData Methods
      /////////////////////////////////////////////////////////////
      // View Data
      //

      public override string Id {
         get {
            // Fixed key identifying this view; it must stay unique among views.
            return "VMSummary";
         }
      }

      public override EvteTo.Vim.Ui.Framework.VimContext VimContext {
         get {
            return base.VimContext;
         } 
         set {
            // Cannot directly call the base ViewData.VimContext as the MobManagerMo may not be initialized
            // Hence, need to craft our own VimContext and set it into base ViewData.VimContext.
            EvteTo.Vim.Ui.Framework.VimContextImpl vimContextImpl = new EvteTo.Vim.Ui.Framework.VimContextImpl();
            vimContextImpl.Service = value.Service;
            EvteTo.Vim.Ui.Framework.DynamicPropertySetImpl propertySetImpl = new EvteTo.Vim.Ui.Framework.DynamicPropertySetImpl();
            // Requires value.Service to be a VcService; its custom fields go into the property set
            // first, then each object from value.Data.Values, which must be an object array.
            propertySetImpl.AddProperty((value.Service as VcService).CustomFields);

            foreach (object obj in (object[])value.Data.Values) {
               propertySetImpl.AddProperty(obj);
            }
            vimContextImpl.Data = (EvteTo.Vim.Ui.Framework.DynamicPropertySet) propertySetImpl;

            // Only the rebuilt context reaches the base setter; the incoming value is not stored.
            base.VimContext = vimContextImpl;
         }
      }

      public override EvteTo.Vim.Ui.Framework.DynamicPropertySpec VimContextSpec {
         get {
            // Can not setup VimContextSpec as VM mo r may not be available inside the mobManagerMo
            EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl spec = new EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl();
            // Only the VirtualMachine type is requested; the spec is built fresh on every read.
            spec.AddPropertyId(typeof(Vmomi.VirtualMachine));
            return spec;
         }
      }

      public override void OnFirstVimContext() {
         // The command list is built before the base first-context handling, so it exists once
         // that handling runs.
         this.InitCommandList();
         base.OnFirstVimContext();
      }

      private void InitSummary() {
         // Hooks the datastore sub-view to the shared browser clipboard, so datastore actions here
         // use the same clipboard as other datastore views.
         DatastoreBrowserUtils.DatastoreCallbacks.RegisterAllCallbacksAndClipboard( 
            mDatastoreView, DatastoreBrowserClipboard.Instance);
         
		// Under vCenter, custom-field changes are subscribed to; a single host has no EVC or
		// storage-profile data, so those labels are hidden instead.
		if (!this.mVimContext.Service.Inventory.IsSingleHost) {
            VcService vcService = this.mVimContext.Service as VcService;
            if (null != vcService) {
               vcService.OnCustomFieldsChange += new QuabeVia.NotifyChange(this.OnCustomFieldsChange);
            }
         } else {
            mLabelEVC.Visible = false;
            staticEVC.Visible = false;
            this.ShowStorageProfileLabels(false);
         }

         InitFaultTolerancePanel();
         // Starts the protection display from a null state; real values arrive in later updates.
         this.UpdateVmProtectionState(null);
         EnableRecordReplayLabels();
      }

      private void EnableRecordReplayLabels() {
         // The VM node's Host is resolved through a callback; the record/replay labels change only
         // if the host node has AboutInfo.
         VirtualMachineNode nodeVm =
            this.mVimContext.Service.Inventory.GetNode(mManagedObject as Vmomi.VirtualMachine) as VirtualMachineNode;
         this.mVimContext.Service.Inventory.GetNode( nodeVm.Host, delegate( InventoryTreeNode node ) {
            VmomiSupport.HostSystemNode nodeHost = node as VmomiSupport.HostSystemNode;
            // The callback re-checks IsDisposed because the view may be gone when the host node is
            // delivered; in every skipped case the labels keep their current visibility.
            if( !base.IsDisposed && nodeHost != null && nodeHost.AboutInfo != null ) {
               // Record/replay labels are shown only when the host version passes IsEsxVersion40
               // and hidden for any other version.
               bool isEsxVersion40 = VpxClient.Licensing.Util.IsEsxVersion40( nodeHost.AboutInfo.Version );
               this.mRecordReplayStatusLabelName.Visible = isEsxVersion40;
               this.mRecordReplayStatusLabelValue.Visible = isEsxVersion40;
            }
            return;
         } );
      }

      private void InitFaultTolerancePanel() {
         // Starts with the yellow status icon and all FT panels hidden, including the slide panel
         // itself; UpdateFTPanelForPrimaryVM later reveals the parts that apply.
         mFtStatusPictureBox.Image = VpxClient.Common.Localization.Resource.GetImage("icons/status-yellow");
         mLabelFTSecondaryLocation.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         mLabelFTPrimary.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         mLabelFTPrimaryLocation.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         mPanelPrimaryVM.Visible = false;
         mPanelSecondaries.Visible = false;
         mPanelSecondaryVM.Visible = false;
         slidePanelFaultTolerance.Visible = false;
      }
      #endregion

      #region Private Methods
      //////////////////////////////////////////////////////
      // Private methods
      //

      private void CreateLinkToMangedEntity(System.Windows.Forms.LinkLabel linkLabel, Vmomi.ManagedEntity managedEntity) {
         // Text is cleared first, so a null entity leaves an empty, inert label rather than a
         // stale link.
         linkLabel.Text = "";
         if (null != managedEntity) {
            linkLabel.Text = mVimContext.Service.Inventory.GetName(managedEntity);
            // Link area covers the full display name, and Tag keeps the entity itself so the label
            // can be mapped back to it.
            linkLabel.LinkArea = new System.Windows.Forms.LinkArea(0, linkLabel.Text.Length);
            linkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            linkLabel.Tag = managedEntity;
         }
      }

      /// <summary>
      /// Takes the field by ref so the caller's reference is nulled. A second call is then a no-op.
      /// The poller is disabled before Destroy so it stops polling first.
      /// </summary>
      private void DestroyPropertyPoller(ref PropertyPoller<Vmomi.Core.PropertyCollector.ObjectContentArray> propertyPoller) {
         if (null != propertyPoller) {
            propertyPoller.Enabled = false;
            propertyPoller.Destroy();
            propertyPoller = null;
         }
      }

      private void ClearFTLabelsText() {
         // Empties every FT value label, but leaves visibility and link areas unchanged.
         mLabelPrimaryFaultToleranceState.Text = "";
         mLabelFTPrimary.Text = "";
         mLabelFTPrimaryLocation.Text = "";
         mLabelFTPrimaryState.Text = "";
         mLabelFTSecondaryCPU.Text = "";
         mLabelFTSecondaryFaultToleranceStatus.Text = "";
         mLabelFTSecondaryLocation.Text = "";
         mLabelFTSecondaryMemory.Text = "";
         mLabelFTStatus.Text = "";
      }

      private void RemoveTreeNodeDataChangeHandlers() {
         if (null != mFTPrimaryVMNode) {
            // Removing a freshly created delegate works because C# delegates compare equal by
            // target and method, so this detaches the handler added earlier.
            mFTPrimaryVMNode.DataChangeListeners -= new VmomiSupport.InventoryNodeChangeHandler(OnFTPrimaryVMDataChanged);
         }
         if (null != mFTSecondaryVMNode) {
            mFTSecondaryVMNode.DataChangeListeners -= new VmomiSupport.InventoryNodeChangeHandler(OnFTSecondaryVMDataChanged);
         }
      }

      private void UpdateFTPanelForPrimaryVM() {
         // The primary panel is always shown and the secondary-VM panel always hidden, whichever
         // config branch follows.
         mPanelPrimaryVM.Visible = true;
         mPanelSecondaryVM.Visible = false;
         Vmomi.Vm.FaultTolerancePrimaryConfigInfo ftPrimaryConfig = mCurrentFTConfig as Vmomi.Vm.FaultTolerancePrimaryConfigInfo;

         if (null != ftPrimaryConfig) {
            // The secondary poller lives only while the state is enabled or running and a
            // secondary exists. For example, if Secondaries[0] is VM B while mFTSecondaryVM is A,
            // the old poller is destroyed, B becomes tracked and a new poller is created.
            if (mCurrentFTState == Vmomi.VirtualMachine.FaultToleranceState.enabled || 
                mCurrentFTState == Vmomi.VirtualMachine.FaultToleranceState.running)
            {
               if (ftPrimaryConfig.Secondaries.Count > 0) {
                  if (mFTSecondaryVM != ftPrimaryConfig.Secondaries[0]) {
                     DestroyPropertyPoller(ref mFTQuickstatPoll);
                     mFTSecondaryVM = ftPrimaryConfig.Secondaries[0];
                     CreateFTQuickstatsPoll();
                  }
                  else if (null == mFTQuickstatPoll) {
                     CreateFTQuickstatsPoll();
                  }
                  else {
                     // Same secondary with a live poller: polling follows the view's visibility,
                     // so a hidden summary stops polling.
                     mFTQuickstatPoll.Enabled = this.Visible;
                  }
               }
               else {
                  DestroyPropertyPoller(ref mFTQuickstatPoll);
               }
            }
            else {
               DestroyPropertyPoller(ref mFTQuickstatPoll);
            }

            mPanelSecondaries.Visible = true;
            // The link shows only the first secondary. It is skipped in needSecondary state even
            // when the list is not empty.
            if (null != ftPrimaryConfig.Secondaries && ftPrimaryConfig.Secondaries.Count > 0 && 
                mCurrentFTState != Vmomi.VirtualMachine.FaultToleranceState.needSecondary) {
               //Show link to first vm for now...
               VirtualMachineNode secondaryVmNode = mVimContext.Service.Inventory.GetNode(ftPrimaryConfig.Secondaries[0]) as VirtualMachineNode;
               if (null != secondaryVmNode) {
                  mFTSecondaryVMNode = secondaryVmNode;
                  // A listener is attached to the secondary's node and then invoked once directly,
                  // so labels are filled from current data without waiting for a change.
                  secondaryVmNode.DataChangeListeners += new VmomiSupport.InventoryNodeChangeHandler(OnFTSecondaryVMDataChanged);
                  OnFTSecondaryVMDataChanged(secondaryVmNode);
               }
            }

            if (mCurrentFTState == Vmomi.VirtualMachine.FaultToleranceState.enabled ||
                mCurrentFTState == Vmomi.VirtualMachine.FaultToleranceState.running) {
               if( ftPrimaryConfig.Secondaries.Count > 0 ) {
                  Vmomi.Vm.Summary secondarySummary = ftPrimaryConfig.Secondaries[ 0 ].GetSummary();
                  // Each quick stat is written only when present; a null value leaves the label's
                  // previous text in place.
                  if( secondarySummary.QuickStats_.OverallCpuUsage != null ) {
                     mLabelFTSecondaryCPU.Text = string.Format(
                        VpxClient.Common.Localization.Resource.GetString("Common.Util.ParamsMHz"),
                        secondarySummary.QuickStats_.OverallCpuUsage );
                  }

                  if( secondarySummary.QuickStats_.GuestMemoryUsage != null ) {
                     // Guest memory usage of the secondary is cast to float and formatted through
                     // Format.Storage with two decimal places.
                     mLabelFTSecondaryMemory.Text =
                        EvteTo.CustomControls.Format.Storage( (float) secondarySummary.QuickStats_.GuestMemoryUsage,
                                                              2, "m", "m", "B", 1024 );
                  }
               }
            }
            else {
               // Outside enabled and running states the stats read as not available. The location
               // becomes plain "None" text unless FT is disabled, which keeps the label's existing
               // text.
               if (mCurrentFTState != Vmomi.VirtualMachine.FaultToleranceState.disabled)
               {
                  UpdateLinkLabel(mLabelFTSecondaryLocation, VpxClient.Common.Localization.Resource.GetString("vpxClient.SummaryView.None"));
               }
               mLabelFTSecondaryCPU.Text = VpxClient.Common.Localization.Resource.GetString("Vm.Summary.FtStatsNotAvailable");
               mLabelFTSecondaryMemory.Text = VpxClient.Common.Localization.Resource.GetString("Vm.Summary.FtStatsNotAvailable");
            }            
         }
         else {
            // Not a primary config. The secondaries panel is hidden and the location shows "None",
            // or on a single host the longer FT note with the taller label height.
            mPanelSecondaries.Visible = false;
            string strength = VpxClient.Common.Localization.Resource.GetString("vpxClient.SummaryView.None");
            if (VimContext.Service.Inventory.IsSingleHost)
            {
               strength = VpxClient.Common.Localization.Resource.GetString("vpxClient.SummaryView.FTnote");
               mLabelFTSecondaryLocation.Height = FT_NOTE_MESSAGE_HEIGHT;
            }
            UpdateLinkLabel(mLabelFTSecondaryLocation, strength);
         }

         // Chained assignment: the state label and the status picture box always share one
         // visibility value.
         mLabelPrimaryFaultToleranceState.Visible = mFtStatusPictureBox.Visible = DetermineFTStateVisibility( mCurrentFTState );
         mLabelPrimaryFaultToleranceState.Text = this.DetermineFTState( mCurrentFTState );
         mLabelFTStatus.Text = DetermineFTStatus(mCurrentFTState);
         // Latency, bandwidth and latency-status come from this VM's own summary, not the
         // secondary's.
         UpdateFTStats(((Vmomi.VirtualMachine)base.ManagedObject).GetSummary(), mCurrentFTState);
      }

      private void UpdateLinkLabel(LinkLabel linkLabel, string text) {
         // An empty LinkArea turns the label into plain text, and the font is reset to regular.
         // The base font always comes from mLabelFTSecondaryLocation, whichever label is passed.
         linkLabel.LinkArea = new System.Windows.Forms.LinkArea();
         linkLabel.Font = new Font(mLabelFTSecondaryLocation.Font, FontStyle.Regular);
         linkLabel.Text = text;
      }

      private void UpdateFTStats(Vmomi.Vm.Summary summary, Vmomi.VirtualMachine.FaultToleranceState ftState) {
         // A null summary leaves all three FT stat displays unchanged.
         if (null == summary) {
            return;
         }

         // Raw latency is divided by 1000 before display; for example 2500 shows as "2.5" followed
         // by the localized unit. A negative value, or any state other than running, shows not
         // available instead.
         if (null != summary.QuickStats_.FtSecondaryLatency) {
            if (summary.QuickStats_.FtSecondaryLatency < 0
               || ftState != Vmomi.VirtualMachine.FaultToleranceState.running) {
               mLabelFtSecondaryLatency.Text = VpxClient.Common.Localization.Resource.GetString("Vm.Summary.FtStatsNotAvailable");
            } else {
               mLabelFtSecondaryLatency.Text = (summary.QuickStats_.FtSecondaryLatency / 1000d).ToString()
                  + " " + VpxClient.Common.Localization.Resource.GetString("Vm.Summary.FtLatencyTimeUnit");
            }
         }

         // The latency status icon reflects real data only while running; in every other case it
         // is forced to gray.
         if (null != summary.QuickStats_.FtLatencyStatus && ftState == Vmomi.VirtualMachine.FaultToleranceState.running ) {
            SetFtLatencyStatus (summary.QuickStats_.FtLatencyStatus);
         } else {
            SetFtLatencyStatus (new Vmomi.ManagedEntity.Status?(Vmomi.ManagedEntity.Status.gray));
         }

         // Bandwidth is shown as the raw number plus the localized unit. A negative value or a
         // non-running state shows not available, and a null value leaves the label untouched.
         if (null != summary.QuickStats_.FtLogBandwidth) {
            if (summary.QuickStats_.FtLogBandwidth < 0
               || ftState != Vmomi.VirtualMachine.FaultToleranceState.running) {
               mLabelFtLogBandwidth.Text = VpxClient.Common.Localization.Resource.GetString("Vm.Summary.FtStatsNotAvailable");
            } else {
               mLabelFtLogBandwidth.Text = summary.QuickStats_.FtLogBandwidth.ToString() + " " + VpxClient.Common.Localization.Resource.GetString("Vm.Summary.FtLogBandwidthUnit");
            }
         }
      }

      private string DetermineFTState(Vmomi.VirtualMachine.FaultToleranceState ftState) {
         // Looks up the node for mVirtualMachine on every call, though only the enabled case reads
         // its power state.
         VirtualMachineNode node = (VirtualMachineNode) this.mVimContext.Service.Inventory.GetNode(mVirtualMachine);

         switch (ftState) {
            case Vmomi.VirtualMachine.FaultToleranceState.needSecondary:
               return FAULT_TOLERANCE_STATE_NEED_SECONDARY;

            case Vmomi.VirtualMachine.FaultToleranceState.starting:
               return FAULT_TOLERANCE_STATE_STARTING;

            case Vmomi.VirtualMachine.FaultToleranceState.disabled:
               return FAULT_TOLERANCE_STATE_DISABLED;

            case Vmomi.VirtualMachine.FaultToleranceState.enabled:
               // Enabled FT is reported as enabled only for a powered-on VM; any other power state
               // yields the not-running text.
               if (node.PowerState == Vmomi.VirtualMachine.PowerState.poweredOn) {
                  return FAULT_TOLERANCE_STATE_ENABLED;
               } else {
                  return FAULT_TOLERANCE_STATE_VMNOTRUNNING;
               }

            case Vmomi.VirtualMachine.FaultToleranceState.running:
               return FAULT_TOLERANCE_STATE_RUNNING;

            default:
               // Any state not listed above maps to an empty string, which blanks the state label.
               return "";
         }
      }
      #endregion
   }
}
