using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VpxClientCommon;
using EvteTo.CustomControls;
using VpxClient.Common.Controls;

namespace VpxClient
{
   public partial class SummaryView
      : VpxClientCommon.ViewData
   {
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SummaryView));
         this.staticActiveTasks = new EvteTo.CustomControls.LabelEx();
         this.labelEx12 = new EvteTo.CustomControls.LabelEx();
         this.labelEx11 = new EvteTo.CustomControls.LabelEx();
         this.labelEx9 = new EvteTo.CustomControls.LabelEx();
         this.labelEx10 = new EvteTo.CustomControls.LabelEx();
         this.labelEx2 = new EvteTo.CustomControls.LabelEx();
         this.labelEx7 = new EvteTo.CustomControls.LabelEx();
         this.staticPanelConfig = new System.Windows.Forms.Panel();
         this.mContextMenuConsole = new EvteTo.CustomControls.ContextMenuStripEx(this.components);
         this.mRefreshMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.mGoToConsoleMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.mRightPlaceHolderTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
         this.slidePanelResources = new SlidePanel();
         this.mRefreshLinkLabel = new EvteTo.CustomControls.LinkLabelEx();
         this.mLabelCommittedStorage = new EvteTo.CustomControls.LabelEx();
         this.mLabelUnsharedStorage = new EvteTo.CustomControls.LabelEx();
         this.mLabelProvisionedStorage = new EvteTo.CustomControls.LabelEx();
         this.staticCommittedHeader = new System.Windows.Forms.Label();
         this.staticUnsharedStorageHeader = new System.Windows.Forms.Label();
         this.sProvisionedHeader = new System.Windows.Forms.Label();
         this.mLabelGuestMemUtilization = new EvteTo.CustomControls.LabelEx();
         this.staticMemoryHeader = new System.Windows.Forms.Label();
         this.staticMemory = new System.Windows.Forms.Label();
         this.staticCpu = new System.Windows.Forms.Label();
         this.mLabelCpuUtilization = new EvteTo.CustomControls.LabelEx();
         this.mLabelMemUtilization = new EvteTo.CustomControls.LabelEx();
         this.mDatastoreView = new VpxClientCommon.DatastoreView();
         this.mNetworkView = new NetworkView();
         this.slidePanelFaultTolerance = new SlidePanel();
         this.mPanelFaultTolerance = new System.Windows.Forms.Panel();
         this.mPanelSecondaries = new System.Windows.Forms.Panel();
         this.mFtLatencyStatusPictureBox = new System.Windows.Forms.PictureBox();
         this.mLabelFtLogBandwidth = new EvteTo.CustomControls.LabelEx();
         this.mLabelFtSecondaryLatency = new EvteTo.CustomControls.LabelEx();
         this.staticLogBandwidth = new EvteTo.CustomControls.LabelEx();
         this.staticSecondaryLatency = new EvteTo.CustomControls.LabelEx();
         this.mLabelFTSecondaryMemory = new EvteTo.CustomControls.LabelEx();
         this.staticTotalSecondaryMemory = new EvteTo.CustomControls.LabelEx();
         this.mLabelFTSecondaryCPU = new EvteTo.CustomControls.LabelEx();
         this.staticTotalSecondaryCPU = new EvteTo.CustomControls.LabelEx();
         this.mPanelSecondaryVM = new System.Windows.Forms.Panel();
         this.mLabelFTPrimaryState = new System.Windows.Forms.Label();
         this.mLabelFTPrimary = new EvteTo.CustomControls.LinkLabelEx();
         this.mLabelFTPrimaryLocation = new EvteTo.CustomControls.LinkLabelEx();
         this.staticPrimaryLocation = new EvteTo.CustomControls.LabelEx();
         this.staticPrimary = new EvteTo.CustomControls.LabelEx();
         this.mLabelFTSecondaryFaultToleranceStatus = new EvteTo.CustomControls.LabelEx();
         this.staticPrimaryFTState = new EvteTo.CustomControls.LabelEx();
         this.staticSecondaryFaultToleranceStatus = new EvteTo.CustomControls.LabelEx();
         this.mPanelPrimaryVM = new System.Windows.Forms.Panel();
         this.mFTStatusPanel = new System.Windows.Forms.Panel();
         this.mLabelFTStatus = new EvteTo.CustomControls.LabelEx();
         this.mFtStatusPictureBox = new System.Windows.Forms.PictureBox();
         this.staticSecondaryLocation = new EvteTo.CustomControls.LabelEx();
         this.mLabelPrimaryFaultToleranceState = new EvteTo.CustomControls.LabelEx();
         this.staticFTPrimaryStatus = new EvteTo.CustomControls.LabelEx();
         this.mLabelFTSecondaryLocation = new EvteTo.CustomControls.LinkLabelEx();
         this.slidePanelConsole = new SlidePanel();
         this.mConsolePicture = new System.Windows.Forms.PictureBox();
         this.slidePanelManagedBy = new SlidePanel();
         this.staticSolutionLabel = new System.Windows.Forms.Label();
         this.mSolutionNameLabel = new EvteTo.CustomControls.LabelEx();
         this.mSolutionLinkLabel = new EvteTo.CustomControls.LinkLabelEx();
         this.slidePanelStoragePolicy = new SlidePanel();
         this.mTblLayoutStorageProfiles = new System.Windows.Forms.TableLayoutPanel();
         this.mRefreshStorageProfilesLinkLabel = new EvteTo.CustomControls.LinkLabelEx();
         this.staticStorageProfileLabel = new System.Windows.Forms.Label();
         this.mStorageProfileFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
         this.mStorageProfileLabel = new EvteTo.CustomControls.LabelEx();
         this.staticStorageProfileComplianceLabel = new System.Windows.Forms.Label();
         this.mStorageProfileComplianceFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
         this.mStorageProfileCompliancePictureBox = new System.Windows.Forms.PictureBox();
         this.mStorageProfileComplianceLabel = new System.Windows.Forms.LinkLabel();
         this.mLeftPlaceHoldeTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
         this.slidePanelGeneral = new SlidePanel();
         this.mTblLayoutGeneral = new System.Windows.Forms.TableLayoutPanel();
         this.mProtectionLabel = new System.Windows.Forms.Label();
         this.mParentVAppLinkLabel = new EvteTo.CustomControls.LinkLabelEx();
         this.mCpuStaticLabel = new System.Windows.Forms.Label();
         this.mMemoryStaticLabel = new System.Windows.Forms.Label();
         this.mMemoryOverheadStaticLabel = new System.Windows.Forms.Label();
         this.staticTools = new System.Windows.Forms.Label();
         this.staticIP = new System.Windows.Forms.Label();
         this.staticState = new System.Windows.Forms.Label();
         this.staticDNS = new System.Windows.Forms.Label();
         this.mRecordReplayStatusLabelName = new System.Windows.Forms.Label();
         this.mPanelState = new System.Windows.Forms.Panel();
         this.mStateLabel = new EvteTo.CustomControls.LabelEx();
         this.mStateLinkLabel = new EvteTo.CustomControls.LinkLabelEx();
         this.mPanelVendor = new System.Windows.Forms.Panel();
         this.mVendorLabel = new EvteTo.CustomControls.LabelEx();
         this.mVendorUrlLinkLabel = new EvteTo.CustomControls.LinkLabelEx();
         this.staticAlarmActions = new System.Windows.Forms.Label();
         this.staticTasks = new System.Windows.Forms.Label();
         this.mVersionLabel = new EvteTo.CustomControls.LabelEx();
         this.staticHost = new System.Windows.Forms.Label();
         this.staticDisabled = new EvteTo.CustomControls.LabelEx();
         this.mRecordReplayStatusLabelValue = new EvteTo.CustomControls.LabelEx();
         this.mLabelActiveTasks = new EvteTo.CustomControls.LabelEx();
         this.mLabelHost = new EvteTo.CustomControls.LinkLabelEx();
         this.mLabelDNS = new EvteTo.CustomControls.LabelEx();
         this.mTblLayoutIP = new System.Windows.Forms.TableLayoutPanel();
         this.mLabelIP = new EvteTo.CustomControls.LabelEx();
         this.mShowAllIPAdressesButton = new VpxClient.HostConfig.LinkButton();
         this.mLabelMemoryOverhead = new System.Windows.Forms.Label();
         this.mLabelResourcesMemory = new System.Windows.Forms.Label();
         this.mLabelResourcesCPU = new System.Windows.Forms.Label();
         this.mLabelVMVersion = new EvteTo.CustomControls.LabelEx();
         this.mLabelGuestOS = new EvteTo.CustomControls.LabelEx();
         this.mLabelDummy = new System.Windows.Forms.Label();
         this.mPanelProduct = new System.Windows.Forms.Panel();
         this.mProductNameLabel = new EvteTo.CustomControls.LabelEx();
         this.mProductUrlLinkLabel = new EvteTo.CustomControls.LinkLabelEx();
         this.mVersionStaticLabel = new System.Windows.Forms.Label();
         this.mProductStaticLabel = new System.Windows.Forms.Label();
         this.mVendorStaticLabel = new System.Windows.Forms.Label();
         this.staticGuestOs = new System.Windows.Forms.Label();
         this.staticVMVersion = new System.Windows.Forms.Label();
         this.staticEVC = new System.Windows.Forms.Label();
         this.mLabelEVC = new EvteTo.CustomControls.LabelEx();
         this.staticParentVAppLabel = new System.Windows.Forms.Label();
         this.mProtectionPanel = new System.Windows.Forms.TableLayoutPanel();
         this.mVmProtectionStateLabel = new EvteTo.CustomControls.LabelEx();
         this.mProtectionStatePictureBox = new System.Windows.Forms.PictureBox();
         this.mTblLayoutTools = new System.Windows.Forms.TableLayoutPanel();
         this.mLabelTools = new EvteTo.CustomControls.LabelEx();
         this.mToolsPictureBox = new System.Windows.Forms.PictureBox();
         this.slidePanelCommands = new SlidePanel();
         this.mCommandList = new EvteTo.CustomControls.CommandList();
         this.slidePanelNotes = new SlidePanel();
         this.mPictureBoxEdit = new System.Windows.Forms.PictureBox();
         this.mLabelNotes = new EvteTo.CustomControls.LabelEx();
         this.mButtonEdit = new VpxClient.HostConfig.LinkButton();
         this.mTextNotes = new System.Windows.Forms.TextBox();
         this.staticContainerPanel = new System.Windows.Forms.Panel();
         this.staticPanelSummaryView = new System.Windows.Forms.Panel();
         this.staticMainPanel = new System.Windows.Forms.Panel();
         this.staticPanelQuestionView = new System.Windows.Forms.Panel();
         this.staticConfigIssuePanel = new System.Windows.Forms.Panel();
         this.mContextMenuConsole.SuspendLayout();
         this.mRightPlaceHolderTableLayoutPanel.SuspendLayout();
         this.slidePanelResources.SuspendLayout();
         this.slidePanelFaultTolerance.SuspendLayout();
         this.mPanelFaultTolerance.SuspendLayout();
         this.mPanelSecondaries.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mFtLatencyStatusPictureBox)).BeginInit();
         this.mPanelSecondaryVM.SuspendLayout();
         this.mPanelPrimaryVM.SuspendLayout();
         this.mFTStatusPanel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mFtStatusPictureBox)).BeginInit();
         this.slidePanelConsole.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mConsolePicture)).BeginInit();
         this.slidePanelManagedBy.SuspendLayout();
         this.slidePanelStoragePolicy.SuspendLayout();
         this.mTblLayoutStorageProfiles.SuspendLayout();
         this.mStorageProfileFlowLayoutPanel.SuspendLayout();
         this.mStorageProfileComplianceFlowLayoutPanel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mStorageProfileCompliancePictureBox)).BeginInit();
         this.mLeftPlaceHoldeTableLayoutPanel.SuspendLayout();
         this.slidePanelGeneral.SuspendLayout();
         this.mTblLayoutGeneral.SuspendLayout();
         this.mPanelState.SuspendLayout();
         this.mPanelVendor.SuspendLayout();
         this.mTblLayoutIP.SuspendLayout();
         this.mPanelProduct.SuspendLayout();
         this.mProtectionPanel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mProtectionStatePictureBox)).BeginInit();
         this.mTblLayoutTools.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mToolsPictureBox)).BeginInit();
         this.slidePanelCommands.SuspendLayout();
         this.slidePanelNotes.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxEdit)).BeginInit();
         this.staticContainerPanel.SuspendLayout();
         this.staticPanelSummaryView.SuspendLayout();
         this.staticMainPanel.SuspendLayout();
         this.staticConfigIssuePanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // staticActiveTasks
         // 
         this.staticActiveTasks.AntiAliasedText = true;
         resources.ApplyResources(this.staticActiveTasks, "staticActiveTasks");
         this.staticActiveTasks.Name = "staticActiveTasks";
         // 
         // labelEx12
         // 
         this.labelEx12.AntiAliasedText = true;
         resources.ApplyResources(this.labelEx12, "labelEx12");
         this.labelEx12.Name = "labelEx12";
         // 
         // labelEx11
         // 
         this.labelEx11.AntiAliasedText = true;
         resources.ApplyResources(this.labelEx11, "labelEx11");
         this.labelEx11.Name = "labelEx11";
         // 
         // labelEx9
         // 
         this.labelEx9.AntiAliasedText = true;
         this.labelEx9.BackColor = System.Drawing.Color.White;
         resources.ApplyResources(this.labelEx9, "labelEx9");
         this.labelEx9.Name = "labelEx9";
         // 
         // labelEx10
         // 
         this.labelEx10.AntiAliasedText = true;
         this.labelEx10.BackColor = System.Drawing.Color.White;
         resources.ApplyResources(this.labelEx10, "labelEx10");
         this.labelEx10.Name = "labelEx10";
         // 
         // labelEx2
         // 
         this.labelEx2.AntiAliasedText = true;
         this.labelEx2.BackColor = System.Drawing.Color.White;
         resources.ApplyResources(this.labelEx2, "labelEx2");
         this.labelEx2.Name = "labelEx2";
         // 
         // labelEx7
         // 
         this.labelEx7.AntiAliasedText = true;
         this.labelEx7.BackColor = System.Drawing.Color.White;
         resources.ApplyResources(this.labelEx7, "labelEx7");
         this.labelEx7.Name = "labelEx7";
         // 
         // staticPanelConfig
         // 
         resources.ApplyResources(this.staticPanelConfig, "staticPanelConfig");
         this.staticPanelConfig.MaximumSize = new System.Drawing.Size(721, 0);
         this.staticPanelConfig.Name = "staticPanelConfig";
         // 
         // mContextMenuConsole
         // 
         this.mContextMenuConsole.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mRefreshMenuItem,
            this.mGoToConsoleMenuItem});
         this.mContextMenuConsole.Name = "mContextMenuConsole";
         this.mContextMenuConsole.ShowImageMargin = false;
         resources.ApplyResources(this.mContextMenuConsole, "mContextMenuConsole");
         // 
         // mRefreshMenuItem
         // 
         this.mRefreshMenuItem.Name = "mRefreshMenuItem";
         this.mRefreshMenuItem.Padding = new System.Windows.Forms.Padding(0);
         resources.ApplyResources(this.mRefreshMenuItem, "mRefreshMenuItem");
         this.mRefreshMenuItem.Click += new System.EventHandler(this.OnRefreshClick);
         // 
         // mGoToConsoleMenuItem
         // 
         this.mGoToConsoleMenuItem.Name = "mGoToConsoleMenuItem";
         this.mGoToConsoleMenuItem.Padding = new System.Windows.Forms.Padding(0);
         resources.ApplyResources(this.mGoToConsoleMenuItem, "mGoToConsoleMenuItem");
         this.mGoToConsoleMenuItem.Click += new System.EventHandler(this.OnGoToConsole);
         // 
         // mRightPlaceHolderTableLayoutPanel
         // 
         resources.ApplyResources(this.mRightPlaceHolderTableLayoutPanel, "mRightPlaceHolderTableLayoutPanel");
         this.mRightPlaceHolderTableLayoutPanel.Controls.Add(this.slidePanelResources, 0, 0);
         this.mRightPlaceHolderTableLayoutPanel.Controls.Add(this.slidePanelFaultTolerance, 0, 1);
         this.mRightPlaceHolderTableLayoutPanel.Controls.Add(this.slidePanelConsole, 0, 3);
         this.mRightPlaceHolderTableLayoutPanel.Controls.Add(this.slidePanelManagedBy, 0, 4);
         this.mRightPlaceHolderTableLayoutPanel.Controls.Add(this.slidePanelStoragePolicy, 0, 2);
         this.mRightPlaceHolderTableLayoutPanel.MinimumSize = new System.Drawing.Size(360, 0);
         this.mRightPlaceHolderTableLayoutPanel.Name = "mRightPlaceHolderTableLayoutPanel";
         // 
         // slidePanelResources
         // 
         this.slidePanelResources.AllowDrop = true;
         this.slidePanelResources.BackColor = System.Drawing.Color.White;
         this.slidePanelResources.Controls.Add(this.mRefreshLinkLabel);
         this.slidePanelResources.Controls.Add(this.mLabelCommittedStorage);
         this.slidePanelResources.Controls.Add(this.mLabelUnsharedStorage);
         this.slidePanelResources.Controls.Add(this.mLabelProvisionedStorage);
         this.slidePanelResources.Controls.Add(this.staticCommittedHeader);
         this.slidePanelResources.Controls.Add(this.staticUnsharedStorageHeader);
         this.slidePanelResources.Controls.Add(this.sProvisionedHeader);
         this.slidePanelResources.Controls.Add(this.mLabelGuestMemUtilization);
         this.slidePanelResources.Controls.Add(this.staticMemoryHeader);
         this.slidePanelResources.Controls.Add(this.staticMemory);
         this.slidePanelResources.Controls.Add(this.staticCpu);
         this.slidePanelResources.Controls.Add(this.mLabelCpuUtilization);
         this.slidePanelResources.Controls.Add(this.mLabelMemUtilization);
         this.slidePanelResources.Controls.Add(this.mDatastoreView);
         this.slidePanelResources.Controls.Add(this.mNetworkView);
         this.slidePanelResources.Cursor = System.Windows.Forms.Cursors.Default;
         resources.ApplyResources(this.slidePanelResources, "slidePanelResources");
         this.slidePanelResources.HeaderLink = null;
         this.slidePanelResources.HeaderText = "Resources";
         this.slidePanelResources.Loading = false;
         this.slidePanelResources.Name = "slidePanelResources";
         this.slidePanelResources.SlideDownOnCollapse = false;
         // 
         // mRefreshLinkLabel
         // 
         resources.ApplyResources(this.mRefreshLinkLabel, "mRefreshLinkLabel");
         this.mRefreshLinkLabel.Name = "mRefreshLinkLabel";
         this.mRefreshLinkLabel.TabStop = true;
         this.mRefreshLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mRefreshLinkLabel_LinkClicked);
         // 
         // mLabelCommittedStorage
         // 
         this.mLabelCommittedStorage.AntiAliasedText = false;
         resources.ApplyResources(this.mLabelCommittedStorage, "mLabelCommittedStorage");
         this.mLabelCommittedStorage.Name = "mLabelCommittedStorage";
         // 
         // mLabelUnsharedStorage
         // 
         this.mLabelUnsharedStorage.AntiAliasedText = false;
         resources.ApplyResources(this.mLabelUnsharedStorage, "mLabelUnsharedStorage");
         this.mLabelUnsharedStorage.Name = "mLabelUnsharedStorage";
         // 
         // mLabelProvisionedStorage
         // 
         this.mLabelProvisionedStorage.AntiAliasedText = false;
         resources.ApplyResources(this.mLabelProvisionedStorage, "mLabelProvisionedStorage");
         this.mLabelProvisionedStorage.Name = "mLabelProvisionedStorage";
         // 
         // staticCommittedHeader
         // 
         resources.ApplyResources(this.staticCommittedHeader, "staticCommittedHeader");
         this.staticCommittedHeader.Name = "staticCommittedHeader";
         // 
         // staticUnsharedStorageHeader
         // 
         resources.ApplyResources(this.staticUnsharedStorageHeader, "staticUnsharedStorageHeader");
         this.staticUnsharedStorageHeader.Name = "staticUnsharedStorageHeader";
         // 
         // sProvisionedHeader
         // 
         resources.ApplyResources(this.sProvisionedHeader, "sProvisionedHeader");
         this.sProvisionedHeader.Name = "sProvisionedHeader";
         // 
         // mLabelGuestMemUtilization
         // 
         this.mLabelGuestMemUtilization.AntiAliasedText = false;
         resources.ApplyResources(this.mLabelGuestMemUtilization, "mLabelGuestMemUtilization");
         this.mLabelGuestMemUtilization.Name = "mLabelGuestMemUtilization";
         // 
         // staticMemoryHeader
         // 
         resources.ApplyResources(this.staticMemoryHeader, "staticMemoryHeader");
         this.staticMemoryHeader.Name = "staticMemoryHeader";
         // 
         // staticMemory
         // 
         resources.ApplyResources(this.staticMemory, "staticMemory");
         this.staticMemory.Name = "staticMemory";
         // 
         // staticCpu
         // 
         resources.ApplyResources(this.staticCpu, "staticCpu");
         this.staticCpu.Name = "staticCpu";
         // 
         // mLabelCpuUtilization
         // 
         this.mLabelCpuUtilization.AntiAliasedText = false;
         resources.ApplyResources(this.mLabelCpuUtilization, "mLabelCpuUtilization");
         this.mLabelCpuUtilization.Name = "mLabelCpuUtilization";
         // 
         // mLabelMemUtilization
         // 
         this.mLabelMemUtilization.AntiAliasedText = false;
         resources.ApplyResources(this.mLabelMemUtilization, "mLabelMemUtilization");
         this.mLabelMemUtilization.Name = "mLabelMemUtilization";
         // 
         // mDatastoreView
         // 
         this.mDatastoreView.Active = false;
         this.mDatastoreView.AutoArrangeButtons = true;
         this.mDatastoreView.AutoResizeVertical = false;
         this.mDatastoreView.BackColor = System.Drawing.Color.White;
         this.mDatastoreView.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.mDatastoreView.BottomSeparator = false;
         this.mDatastoreView.ButtonsStartPosition = new System.Drawing.Point(4, 6);
         this.mDatastoreView.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.LargestText;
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
         resources.ApplyResources(this.mDatastoreView, "mDatastoreView");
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
         this.mDatastoreView.ViewID = EvteTo.CustomControls.ViewID.None;
         this.mDatastoreView.ViewType = EvteTo.CustomControls.ViewType.IconView;
         this.mDatastoreView.VimContext = null;
         // 
         // mNetworkView
         // 
         this.mNetworkView.Active = false;
         this.mNetworkView.AutoArrangeButtons = true;
         this.mNetworkView.AutoResizeVertical = false;
         this.mNetworkView.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
         this.mNetworkView.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.mNetworkView.BottomSeparator = false;
         this.mNetworkView.ButtonsStartPosition = new System.Drawing.Point(4, 6);
         this.mNetworkView.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.LargestText;
         this.mNetworkView.CanHideToolbar = true;
         this.mNetworkView.CanShowButtonsTextOptions = true;
         this.mNetworkView.Content = this.mNetworkView;
         this.mNetworkView.ControlIndex = 0;
         this.mNetworkView.DockPaddingExtend = 6;
         this.mNetworkView.FilterableDataList = null;
         this.mNetworkView.FilterControl = null;
         this.mNetworkView.GapBetweenButtons = 4;
         this.mNetworkView.HasBorder = false;
         this.mNetworkView.InsertControl = false;
         this.mNetworkView.LeftSeparator = false;
         resources.ApplyResources(this.mNetworkView, "mNetworkView");
         this.mNetworkView.Name = "mNetworkView";
         this.mNetworkView.Owner = null;
         this.mNetworkView.RightSeparator = false;
         this.mNetworkView.Serializable = false;
         this.mNetworkView.SlidingBtnText = "";
         this.mNetworkView.StyleEx = ((long)(0));
         this.mNetworkView.TabStyleButtons = false;
         this.mNetworkView.ToolbarProp = "";
         this.mNetworkView.TopSeparator = false;
         this.mNetworkView.ViewID = EvteTo.CustomControls.ViewID.None;
         this.mNetworkView.ViewType = EvteTo.CustomControls.ViewType.IconView;
         this.mNetworkView.VimContext = null;
         // 
         // slidePanelFaultTolerance
         // 
         resources.ApplyResources(this.slidePanelFaultTolerance, "slidePanelFaultTolerance");
         this.slidePanelFaultTolerance.BackColor = System.Drawing.Color.White;
         this.slidePanelFaultTolerance.Controls.Add(this.mPanelFaultTolerance);
         this.slidePanelFaultTolerance.Cursor = System.Windows.Forms.Cursors.Default;
         this.slidePanelFaultTolerance.HeaderLink = null;
         this.slidePanelFaultTolerance.HeaderText = "Fault Tolerance";
         this.slidePanelFaultTolerance.Loading = false;
         this.slidePanelFaultTolerance.MinimumSize = new System.Drawing.Size(352, 0);
         this.slidePanelFaultTolerance.Name = "slidePanelFaultTolerance";
         this.slidePanelFaultTolerance.SlideDownOnCollapse = false;
         // 
         // mPanelFaultTolerance
         // 
         resources.ApplyResources(this.mPanelFaultTolerance, "mPanelFaultTolerance");
         this.mPanelFaultTolerance.Controls.Add(this.mPanelSecondaries);
         this.mPanelFaultTolerance.Controls.Add(this.mPanelSecondaryVM);
         this.mPanelFaultTolerance.Controls.Add(this.mPanelPrimaryVM);
         this.mPanelFaultTolerance.MinimumSize = new System.Drawing.Size(350, 0);
         this.mPanelFaultTolerance.Name = "mPanelFaultTolerance";
         // 
         // mPanelSecondaries
         // 
         resources.ApplyResources(this.mPanelSecondaries, "mPanelSecondaries");
         this.mPanelSecondaries.Controls.Add(this.mFtLatencyStatusPictureBox);
         this.mPanelSecondaries.Controls.Add(this.mLabelFtLogBandwidth);
         this.mPanelSecondaries.Controls.Add(this.mLabelFtSecondaryLatency);
         this.mPanelSecondaries.Controls.Add(this.staticLogBandwidth);
         this.mPanelSecondaries.Controls.Add(this.staticSecondaryLatency);
         this.mPanelSecondaries.Controls.Add(this.mLabelFTSecondaryMemory);
         this.mPanelSecondaries.Controls.Add(this.staticTotalSecondaryMemory);
         this.mPanelSecondaries.Controls.Add(this.mLabelFTSecondaryCPU);
         this.mPanelSecondaries.Controls.Add(this.staticTotalSecondaryCPU);
         this.mPanelSecondaries.Name = "mPanelSecondaries";
         // 
         // mFtLatencyStatusPictureBox
         // 
         resources.ApplyResources(this.mFtLatencyStatusPictureBox, "mFtLatencyStatusPictureBox");
         this.mFtLatencyStatusPictureBox.Name = "mFtLatencyStatusPictureBox";
         this.mFtLatencyStatusPictureBox.TabStop = false;
         // 
         // mLabelFtLogBandwidth
         // 
         this.mLabelFtLogBandwidth.AntiAliasedText = false;
         this.mLabelFtLogBandwidth.BackColor = System.Drawing.Color.White;
         resources.ApplyResources(this.mLabelFtLogBandwidth, "mLabelFtLogBandwidth");
         this.mLabelFtLogBandwidth.Name = "mLabelFtLogBandwidth";
         // 
         // mLabelFtSecondaryLatency
         // 
         this.mLabelFtSecondaryLatency.AntiAliasedText = false;
         this.mLabelFtSecondaryLatency.BackColor = System.Drawing.Color.White;
         resources.ApplyResources(this.mLabelFtSecondaryLatency, "mLabelFtSecondaryLatency");
         this.mLabelFtSecondaryLatency.Name = "mLabelFtSecondaryLatency";
         // 
         // staticLogBandwidth
         // 
         this.staticLogBandwidth.AntiAliasedText = false;
         this.staticLogBandwidth.BackColor = System.Drawing.Color.White;
         resources.ApplyResources(this.staticLogBandwidth, "staticLogBandwidth");
         this.staticLogBandwidth.Name = "staticLogBandwidth";
         // 
         // staticSecondaryLatency
         // 
         this.staticSecondaryLatency.AntiAliasedText = false;
         this.staticSecondaryLatency.BackColor = System.Drawing.Color.White;
         resources.ApplyResources(this.staticSecondaryLatency, "staticSecondaryLatency");
         this.staticSecondaryLatency.Name = "staticSecondaryLatency";
         // 
         // mLabelFTSecondaryMemory
         // 
         this.mLabelFTSecondaryMemory.AntiAliasedText = false;
         this.mLabelFTSecondaryMemory.BackColor = System.Drawing.Color.White;
         resources.ApplyResources(this.mLabelFTSecondaryMemory, "mLabelFTSecondaryMemory");
         this.mLabelFTSecondaryMemory.Name = "mLabelFTSecondaryMemory";
         // 
         // staticTotalSecondaryMemory
         // 
         this.staticTotalSecondaryMemory.AntiAliasedText = false;
         this.staticTotalSecondaryMemory.BackColor = System.Drawing.Color.White;
         resources.ApplyResources(this.staticTotalSecondaryMemory, "staticTotalSecondaryMemory");
         this.staticTotalSecondaryMemory.Name = "staticTotalSecondaryMemory";
         // 
         // mLabelFTSecondaryCPU
         // 
         this.mLabelFTSecondaryCPU.AntiAliasedText = false;
         this.mLabelFTSecondaryCPU.BackColor = System.Drawing.Color.White;
         resources.ApplyResources(this.mLabelFTSecondaryCPU, "mLabelFTSecondaryCPU");
         this.mLabelFTSecondaryCPU.Name = "mLabelFTSecondaryCPU";
         // 
         // staticTotalSecondaryCPU
         // 
         this.staticTotalSecondaryCPU.AntiAliasedText = false;
         this.staticTotalSecondaryCPU.BackColor = System.Drawing.Color.White;
         resources.ApplyResources(this.staticTotalSecondaryCPU, "staticTotalSecondaryCPU");
         this.staticTotalSecondaryCPU.Name = "staticTotalSecondaryCPU";
         // 
         // mPanelSecondaryVM
         // 
         resources.ApplyResources(this.mPanelSecondaryVM, "mPanelSecondaryVM");
         this.mPanelSecondaryVM.Controls.Add(this.mLabelFTPrimaryState);
         this.mPanelSecondaryVM.Controls.Add(this.mLabelFTPrimary);
         this.mPanelSecondaryVM.Controls.Add(this.mLabelFTPrimaryLocation);
         this.mPanelSecondaryVM.Controls.Add(this.staticPrimaryLocation);
         this.mPanelSecondaryVM.Controls.Add(this.staticPrimary);
         this.mPanelSecondaryVM.Controls.Add(this.mLabelFTSecondaryFaultToleranceStatus);
         this.mPanelSecondaryVM.Controls.Add(this.staticPrimaryFTState);
         this.mPanelSecondaryVM.Controls.Add(this.staticSecondaryFaultToleranceStatus);
         this.mPanelSecondaryVM.Name = "mPanelSecondaryVM";
         // 
         // mLabelFTPrimaryState
         // 
         resources.ApplyResources(this.mLabelFTPrimaryState, "mLabelFTPrimaryState");
         this.mLabelFTPrimaryState.Name = "mLabelFTPrimaryState";
         // 
         // mLabelFTPrimary
         // 
         this.mLabelFTPrimary.ActiveLinkColor = System.Drawing.Color.Black;
         resources.ApplyResources(this.mLabelFTPrimary, "mLabelFTPrimary");
         this.mLabelFTPrimary.Name = "mLabelFTPrimary";
         this.mLabelFTPrimary.VisitedLinkColor = System.Drawing.Color.Black;
         this.mLabelFTPrimary.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnManagedObjectLinkClicked);
         // 
         // mLabelFTPrimaryLocation
         // 
         this.mLabelFTPrimaryLocation.ActiveLinkColor = System.Drawing.Color.Black;
         resources.ApplyResources(this.mLabelFTPrimaryLocation, "mLabelFTPrimaryLocation");
         this.mLabelFTPrimaryLocation.Name = "mLabelFTPrimaryLocation";
         this.mLabelFTPrimaryLocation.VisitedLinkColor = System.Drawing.Color.Black;
         this.mLabelFTPrimaryLocation.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnManagedObjectLinkClicked);
         // 
         // staticPrimaryLocation
         // 
         this.staticPrimaryLocation.AntiAliasedText = false;
         this.staticPrimaryLocation.BackColor = System.Drawing.Color.White;
         resources.ApplyResources(this.staticPrimaryLocation, "staticPrimaryLocation");
         this.staticPrimaryLocation.Name = "staticPrimaryLocation";
         // 
         // staticPrimary
         // 
         this.staticPrimary.AntiAliasedText = false;
         this.staticPrimary.BackColor = System.Drawing.Color.White;
         resources.ApplyResources(this.staticPrimary, "staticPrimary");
         this.staticPrimary.Name = "staticPrimary";
         // 
         // mLabelFTSecondaryFaultToleranceStatus
         // 
         this.mLabelFTSecondaryFaultToleranceStatus.AntiAliasedText = false;
         this.mLabelFTSecondaryFaultToleranceStatus.BackColor = System.Drawing.Color.White;
         resources.ApplyResources(this.mLabelFTSecondaryFaultToleranceStatus, "mLabelFTSecondaryFaultToleranceStatus");
         this.mLabelFTSecondaryFaultToleranceStatus.Name = "mLabelFTSecondaryFaultToleranceStatus";
         // 
         // staticPrimaryFTState
         // 
         this.staticPrimaryFTState.AntiAliasedText = false;
         this.staticPrimaryFTState.BackColor = System.Drawing.Color.White;
         resources.ApplyResources(this.staticPrimaryFTState, "staticPrimaryFTState");
         this.staticPrimaryFTState.Name = "staticPrimaryFTState";
         // 
         // staticSecondaryFaultToleranceStatus
         // 
         this.staticSecondaryFaultToleranceStatus.AntiAliasedText = false;
         this.staticSecondaryFaultToleranceStatus.BackColor = System.Drawing.Color.White;
         resources.ApplyResources(this.staticSecondaryFaultToleranceStatus, "staticSecondaryFaultToleranceStatus");
         this.staticSecondaryFaultToleranceStatus.Name = "staticSecondaryFaultToleranceStatus";
         // 
         // mPanelPrimaryVM
         // 
         resources.ApplyResources(this.mPanelPrimaryVM, "mPanelPrimaryVM");
         this.mPanelPrimaryVM.Controls.Add(this.mFTStatusPanel);
         this.mPanelPrimaryVM.Controls.Add(this.staticSecondaryLocation);
         this.mPanelPrimaryVM.Controls.Add(this.mLabelPrimaryFaultToleranceState);
         this.mPanelPrimaryVM.Controls.Add(this.staticFTPrimaryStatus);
         this.mPanelPrimaryVM.Controls.Add(this.mLabelFTSecondaryLocation);
         this.mPanelPrimaryVM.MinimumSize = new System.Drawing.Size(352, 0);
         this.mPanelPrimaryVM.Name = "mPanelPrimaryVM";
         // 
         // mFTStatusPanel
         // 
         this.mFTStatusPanel.Controls.Add(this.mLabelFTStatus);
         this.mFTStatusPanel.Controls.Add(this.mFtStatusPictureBox);
         resources.ApplyResources(this.mFTStatusPanel, "mFTStatusPanel");
         this.mFTStatusPanel.Name = "mFTStatusPanel";
         // 
         // mLabelFTStatus
         // 
         this.mLabelFTStatus.AntiAliasedText = false;
         this.mLabelFTStatus.BackColor = System.Drawing.Color.White;
         resources.ApplyResources(this.mLabelFTStatus, "mLabelFTStatus");
         this.mLabelFTStatus.Name = "mLabelFTStatus";
         // 
         // mFtStatusPictureBox
         // 
         resources.ApplyResources(this.mFtStatusPictureBox, "mFtStatusPictureBox");
         this.mFtStatusPictureBox.Name = "mFtStatusPictureBox";
         this.mFtStatusPictureBox.TabStop = false;
         // 
         // staticSecondaryLocation
         // 
         this.staticSecondaryLocation.AntiAliasedText = false;
         this.staticSecondaryLocation.BackColor = System.Drawing.Color.White;
         resources.ApplyResources(this.staticSecondaryLocation, "staticSecondaryLocation");
         this.staticSecondaryLocation.Name = "staticSecondaryLocation";
         // 
         // mLabelPrimaryFaultToleranceState
         // 
         this.mLabelPrimaryFaultToleranceState.AntiAliasedText = false;
         this.mLabelPrimaryFaultToleranceState.BackColor = System.Drawing.Color.White;
         resources.ApplyResources(this.mLabelPrimaryFaultToleranceState, "mLabelPrimaryFaultToleranceState");
         this.mLabelPrimaryFaultToleranceState.Name = "mLabelPrimaryFaultToleranceState";
         // 
         // staticFTPrimaryStatus
         // 
         this.staticFTPrimaryStatus.AntiAliasedText = false;
         this.staticFTPrimaryStatus.BackColor = System.Drawing.Color.White;
         resources.ApplyResources(this.staticFTPrimaryStatus, "staticFTPrimaryStatus");
         this.staticFTPrimaryStatus.Name = "staticFTPrimaryStatus";
         // 
         // mLabelFTSecondaryLocation
         // 
         this.mLabelFTSecondaryLocation.ActiveLinkColor = System.Drawing.Color.Black;
         resources.ApplyResources(this.mLabelFTSecondaryLocation, "mLabelFTSecondaryLocation");
         this.mLabelFTSecondaryLocation.Name = "mLabelFTSecondaryLocation";
         this.mLabelFTSecondaryLocation.VisitedLinkColor = System.Drawing.Color.Black;
         this.mLabelFTSecondaryLocation.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnManagedObjectLinkClicked);
         // 
         // slidePanelConsole
         // 
         this.slidePanelConsole.AllowDrop = true;
         this.slidePanelConsole.BackColor = System.Drawing.Color.White;
         this.slidePanelConsole.Controls.Add(this.mConsolePicture);
         this.slidePanelConsole.Cursor = System.Windows.Forms.Cursors.Default;
         resources.ApplyResources(this.slidePanelConsole, "slidePanelConsole");
         this.slidePanelConsole.HeaderLink = null;
         this.slidePanelConsole.HeaderText = "Console";
         this.slidePanelConsole.Loading = false;
         this.slidePanelConsole.Name = "slidePanelConsole";
         this.slidePanelConsole.SlideDownOnCollapse = false;
         // 
         // mConsolePicture
         // 
         resources.ApplyResources(this.mConsolePicture, "mConsolePicture");
         this.mConsolePicture.Name = "mConsolePicture";
         this.mConsolePicture.TabStop = false;
         // 
         // slidePanelManagedBy
         // 
         resources.ApplyResources(this.slidePanelManagedBy, "slidePanelManagedBy");
         this.slidePanelManagedBy.BackColor = System.Drawing.Color.White;
         this.slidePanelManagedBy.Controls.Add(this.staticSolutionLabel);
         this.slidePanelManagedBy.Controls.Add(this.mSolutionNameLabel);
         this.slidePanelManagedBy.Controls.Add(this.mSolutionLinkLabel);
         this.slidePanelManagedBy.Cursor = System.Windows.Forms.Cursors.Default;
         this.slidePanelManagedBy.HeaderLink = null;
         this.slidePanelManagedBy.HeaderText = "Managed by";
         this.slidePanelManagedBy.Loading = false;
         this.slidePanelManagedBy.MinimumSize = new System.Drawing.Size(352, 0);
         this.slidePanelManagedBy.Name = "slidePanelManagedBy";
         this.slidePanelManagedBy.SlideDownOnCollapse = false;
         // 
         // staticSolutionLabel
         // 
         resources.ApplyResources(this.staticSolutionLabel, "staticSolutionLabel");
         this.staticSolutionLabel.Name = "staticSolutionLabel";
         // 
         // mSolutionNameLabel
         // 
         this.mSolutionNameLabel.AntiAliasedText = false;
         this.mSolutionNameLabel.AutoEllipsis = true;
         resources.ApplyResources(this.mSolutionNameLabel, "mSolutionNameLabel");
         this.mSolutionNameLabel.MaximumSize = new System.Drawing.Size(176, 13);
         this.mSolutionNameLabel.MinimumSize = new System.Drawing.Size(176, 13);
         this.mSolutionNameLabel.Name = "mSolutionNameLabel";
         // 
         // mSolutionLinkLabel
         // 
         this.mSolutionLinkLabel.ActiveLinkColor = System.Drawing.Color.Black;
         this.mSolutionLinkLabel.AutoEllipsis = true;
         resources.ApplyResources(this.mSolutionLinkLabel, "mSolutionLinkLabel");
         this.mSolutionLinkLabel.MaximumSize = new System.Drawing.Size(176, 13);
         this.mSolutionLinkLabel.MinimumSize = new System.Drawing.Size(176, 13);
         this.mSolutionLinkLabel.Name = "mSolutionLinkLabel";
         this.mSolutionLinkLabel.VisitedLinkColor = System.Drawing.Color.Black;
         this.mSolutionLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnSolutionLinkClicked);
         // 
         // slidePanelStoragePolicy
         // 
         resources.ApplyResources(this.slidePanelStoragePolicy, "slidePanelStoragePolicy");
         this.slidePanelStoragePolicy.BackColor = System.Drawing.Color.White;
         this.slidePanelStoragePolicy.Controls.Add(this.mTblLayoutStorageProfiles);
         this.slidePanelStoragePolicy.Cursor = System.Windows.Forms.Cursors.Default;
         this.slidePanelStoragePolicy.HeaderLink = null;
         this.slidePanelStoragePolicy.HeaderText = "VM Storage Profiles";
         this.slidePanelStoragePolicy.Loading = false;
         this.slidePanelStoragePolicy.Name = "slidePanelStoragePolicy";
         this.slidePanelStoragePolicy.SlideDownOnCollapse = false;
         // 
         // mTblLayoutStorageProfiles
         // 
         resources.ApplyResources(this.mTblLayoutStorageProfiles, "mTblLayoutStorageProfiles");
         this.mTblLayoutStorageProfiles.Controls.Add(this.mRefreshStorageProfilesLinkLabel, 0, 0);
         this.mTblLayoutStorageProfiles.Controls.Add(this.staticStorageProfileLabel, 0, 1);
         this.mTblLayoutStorageProfiles.Controls.Add(this.mStorageProfileFlowLayoutPanel, 1, 1);
         this.mTblLayoutStorageProfiles.Controls.Add(this.staticStorageProfileComplianceLabel, 0, 2);
         this.mTblLayoutStorageProfiles.Controls.Add(this.mStorageProfileComplianceFlowLayoutPanel, 1, 2);
         this.mTblLayoutStorageProfiles.Name = "mTblLayoutStorageProfiles";
         // 
         // mRefreshStorageProfilesLinkLabel
         // 
         resources.ApplyResources(this.mRefreshStorageProfilesLinkLabel, "mRefreshStorageProfilesLinkLabel");
         this.mRefreshStorageProfilesLinkLabel.AutoEllipsis = true;
         this.mTblLayoutStorageProfiles.SetColumnSpan(this.mRefreshStorageProfilesLinkLabel, 2);
         this.mRefreshStorageProfilesLinkLabel.Name = "mRefreshStorageProfilesLinkLabel";
         this.mRefreshStorageProfilesLinkLabel.TabStop = true;
         this.mRefreshStorageProfilesLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mRefreshStorageProfilesLinkLabel_LinkClicked);
         // 
         // staticStorageProfileLabel
         // 
         resources.ApplyResources(this.staticStorageProfileLabel, "staticStorageProfileLabel");
         this.staticStorageProfileLabel.Name = "staticStorageProfileLabel";
         // 
         // mStorageProfileFlowLayoutPanel
         // 
         this.mStorageProfileFlowLayoutPanel.Controls.Add(this.mStorageProfileLabel);
         resources.ApplyResources(this.mStorageProfileFlowLayoutPanel, "mStorageProfileFlowLayoutPanel");
         this.mStorageProfileFlowLayoutPanel.MinimumSize = new System.Drawing.Size(0, 16);
         this.mStorageProfileFlowLayoutPanel.Name = "mStorageProfileFlowLayoutPanel";
         // 
         // mStorageProfileLabel
         // 
         this.mStorageProfileLabel.AntiAliasedText = false;
         resources.ApplyResources(this.mStorageProfileLabel, "mStorageProfileLabel");
         this.mStorageProfileLabel.Name = "mStorageProfileLabel";
         // 
         // staticStorageProfileComplianceLabel
         // 
         resources.ApplyResources(this.staticStorageProfileComplianceLabel, "staticStorageProfileComplianceLabel");
         this.staticStorageProfileComplianceLabel.Name = "staticStorageProfileComplianceLabel";
         // 
         // mStorageProfileComplianceFlowLayoutPanel
         // 
         this.mStorageProfileComplianceFlowLayoutPanel.Controls.Add(this.mStorageProfileCompliancePictureBox);
         this.mStorageProfileComplianceFlowLayoutPanel.Controls.Add(this.mStorageProfileComplianceLabel);
         resources.ApplyResources(this.mStorageProfileComplianceFlowLayoutPanel, "mStorageProfileComplianceFlowLayoutPanel");
         this.mStorageProfileComplianceFlowLayoutPanel.Name = "mStorageProfileComplianceFlowLayoutPanel";
         // 
         // mStorageProfileCompliancePictureBox
         // 
         resources.ApplyResources(this.mStorageProfileCompliancePictureBox, "mStorageProfileCompliancePictureBox");
         this.mStorageProfileCompliancePictureBox.Name = "mStorageProfileCompliancePictureBox";
         this.mStorageProfileCompliancePictureBox.TabStop = false;
         // 
         // mStorageProfileComplianceLabel
         // 
         this.mStorageProfileComplianceLabel.AutoEllipsis = true;
         resources.ApplyResources(this.mStorageProfileComplianceLabel, "mStorageProfileComplianceLabel");
         this.mStorageProfileComplianceLabel.Name = "mStorageProfileComplianceLabel";
         this.mStorageProfileComplianceLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mStorageProfileComplianceLabel_LinkClicked);
         // 
         // mLeftPlaceHoldeTableLayoutPanel
         // 
         resources.ApplyResources(this.mLeftPlaceHoldeTableLayoutPanel, "mLeftPlaceHoldeTableLayoutPanel");
         this.mLeftPlaceHoldeTableLayoutPanel.Controls.Add(this.slidePanelGeneral, 0, 0);
         this.mLeftPlaceHoldeTableLayoutPanel.Controls.Add(this.slidePanelCommands, 0, 1);
         this.mLeftPlaceHoldeTableLayoutPanel.Controls.Add(this.slidePanelNotes, 0, 2);
         this.mLeftPlaceHoldeTableLayoutPanel.Name = "mLeftPlaceHoldeTableLayoutPanel";
         // 
         // slidePanelGeneral
         // 
         this.slidePanelGeneral.AllowDrop = true;
         resources.ApplyResources(this.slidePanelGeneral, "slidePanelGeneral");
         this.slidePanelGeneral.BackColor = System.Drawing.Color.White;
         this.slidePanelGeneral.Controls.Add(this.mTblLayoutGeneral);
         this.slidePanelGeneral.Cursor = System.Windows.Forms.Cursors.Default;
         this.slidePanelGeneral.HeaderLink = null;
         this.slidePanelGeneral.HeaderText = "General";
         this.slidePanelGeneral.Loading = false;
         this.slidePanelGeneral.Name = "slidePanelGeneral";
         this.slidePanelGeneral.SlideDownOnCollapse = false;
         // 
         // mTblLayoutGeneral
         // 
         resources.ApplyResources(this.mTblLayoutGeneral, "mTblLayoutGeneral");
         this.mTblLayoutGeneral.Controls.Add(this.mProtectionLabel, 0, 22);
         this.mTblLayoutGeneral.Controls.Add(this.mParentVAppLinkLabel, 1, 17);
         this.mTblLayoutGeneral.Controls.Add(this.mCpuStaticLabel, 0, 6);
         this.mTblLayoutGeneral.Controls.Add(this.mMemoryStaticLabel, 0, 7);
         this.mTblLayoutGeneral.Controls.Add(this.mMemoryOverheadStaticLabel, 0, 8);
         this.mTblLayoutGeneral.Controls.Add(this.staticTools, 0, 10);
         this.mTblLayoutGeneral.Controls.Add(this.staticIP, 0, 11);
         this.mTblLayoutGeneral.Controls.Add(this.staticState, 0, 16);
         this.mTblLayoutGeneral.Controls.Add(this.staticDNS, 0, 13);
         this.mTblLayoutGeneral.Controls.Add(this.mRecordReplayStatusLabelName, 0, 20);
         this.mTblLayoutGeneral.Controls.Add(this.mPanelState, 1, 16);
         this.mTblLayoutGeneral.Controls.Add(this.mPanelVendor, 1, 2);
         this.mTblLayoutGeneral.Controls.Add(this.staticAlarmActions, 0, 21);
         this.mTblLayoutGeneral.Controls.Add(this.staticTasks, 0, 19);
         this.mTblLayoutGeneral.Controls.Add(this.mVersionLabel, 1, 1);
         this.mTblLayoutGeneral.Controls.Add(this.staticHost, 0, 18);
         this.mTblLayoutGeneral.Controls.Add(this.staticDisabled, 1, 21);
         this.mTblLayoutGeneral.Controls.Add(this.mRecordReplayStatusLabelValue, 1, 20);
         this.mTblLayoutGeneral.Controls.Add(this.mLabelActiveTasks, 1, 19);
         this.mTblLayoutGeneral.Controls.Add(this.mLabelHost, 1, 18);
         this.mTblLayoutGeneral.Controls.Add(this.mLabelDNS, 1, 13);
         this.mTblLayoutGeneral.Controls.Add(this.mTblLayoutIP, 1, 11);
         this.mTblLayoutGeneral.Controls.Add(this.mLabelMemoryOverhead, 1, 8);
         this.mTblLayoutGeneral.Controls.Add(this.mLabelResourcesMemory, 1, 7);
         this.mTblLayoutGeneral.Controls.Add(this.mLabelResourcesCPU, 1, 6);
         this.mTblLayoutGeneral.Controls.Add(this.mLabelVMVersion, 1, 5);
         this.mTblLayoutGeneral.Controls.Add(this.mLabelGuestOS, 1, 4);
         this.mTblLayoutGeneral.Controls.Add(this.mLabelDummy, 0, 3);
         this.mTblLayoutGeneral.Controls.Add(this.mPanelProduct, 1, 0);
         this.mTblLayoutGeneral.Controls.Add(this.mVersionStaticLabel, 0, 1);
         this.mTblLayoutGeneral.Controls.Add(this.mProductStaticLabel, 0, 0);
         this.mTblLayoutGeneral.Controls.Add(this.mVendorStaticLabel, 0, 2);
         this.mTblLayoutGeneral.Controls.Add(this.staticGuestOs, 0, 4);
         this.mTblLayoutGeneral.Controls.Add(this.staticVMVersion, 0, 5);
         this.mTblLayoutGeneral.Controls.Add(this.staticEVC, 0, 14);
         this.mTblLayoutGeneral.Controls.Add(this.mLabelEVC, 1, 14);
         this.mTblLayoutGeneral.Controls.Add(this.staticParentVAppLabel, 0, 17);
         this.mTblLayoutGeneral.Controls.Add(this.mProtectionPanel, 1, 22);
         this.mTblLayoutGeneral.Controls.Add(this.mTblLayoutTools, 1, 10);
         this.mTblLayoutGeneral.Name = "mTblLayoutGeneral";
         // 
         // mProtectionLabel
         // 
         resources.ApplyResources(this.mProtectionLabel, "mProtectionLabel");
         this.mProtectionLabel.Name = "mProtectionLabel";
         // 
         // mParentVAppLinkLabel
         // 
         this.mParentVAppLinkLabel.ActiveLinkColor = System.Drawing.Color.Black;
         this.mParentVAppLinkLabel.AutoEllipsis = true;
         resources.ApplyResources(this.mParentVAppLinkLabel, "mParentVAppLinkLabel");
         this.mParentVAppLinkLabel.Name = "mParentVAppLinkLabel";
         this.mParentVAppLinkLabel.VisitedLinkColor = System.Drawing.Color.Black;
         this.mParentVAppLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnManagedObjectLinkClicked);
         // 
         // mCpuStaticLabel
         // 
         resources.ApplyResources(this.mCpuStaticLabel, "mCpuStaticLabel");
         this.mCpuStaticLabel.Name = "mCpuStaticLabel";
         // 
         // mMemoryStaticLabel
         // 
         resources.ApplyResources(this.mMemoryStaticLabel, "mMemoryStaticLabel");
         this.mMemoryStaticLabel.Name = "mMemoryStaticLabel";
         // 
         // mMemoryOverheadStaticLabel
         // 
         resources.ApplyResources(this.mMemoryOverheadStaticLabel, "mMemoryOverheadStaticLabel");
         this.mMemoryOverheadStaticLabel.Name = "mMemoryOverheadStaticLabel";
         // 
         // staticTools
         // 
         resources.ApplyResources(this.staticTools, "staticTools");
         this.staticTools.Name = "staticTools";
         // 
         // staticIP
         // 
         resources.ApplyResources(this.staticIP, "staticIP");
         this.staticIP.Name = "staticIP";
         // 
         // staticState
         // 
         resources.ApplyResources(this.staticState, "staticState");
         this.staticState.Name = "staticState";
         // 
         // staticDNS
         // 
         resources.ApplyResources(this.staticDNS, "staticDNS");
         this.staticDNS.Name = "staticDNS";
         // 
         // mRecordReplayStatusLabelName
         // 
         resources.ApplyResources(this.mRecordReplayStatusLabelName, "mRecordReplayStatusLabelName");
         this.mRecordReplayStatusLabelName.Name = "mRecordReplayStatusLabelName";
         // 
         // mPanelState
         // 
         this.mPanelState.Controls.Add(this.mStateLabel);
         this.mPanelState.Controls.Add(this.mStateLinkLabel);
         resources.ApplyResources(this.mPanelState, "mPanelState");
         this.mPanelState.Name = "mPanelState";
         // 
         // mStateLabel
         // 
         this.mStateLabel.AntiAliasedText = false;
         this.mStateLabel.AutoEllipsis = true;
         this.mStateLabel.BackColor = System.Drawing.Color.White;
         resources.ApplyResources(this.mStateLabel, "mStateLabel");
         this.mStateLabel.Name = "mStateLabel";
         // 
         // mStateLinkLabel
         // 
         this.mStateLinkLabel.ActiveLinkColor = System.Drawing.Color.Black;
         this.mStateLinkLabel.AutoEllipsis = true;
         resources.ApplyResources(this.mStateLinkLabel, "mStateLinkLabel");
         this.mStateLinkLabel.Name = "mStateLinkLabel";
         this.mStateLinkLabel.VisitedLinkColor = System.Drawing.Color.Black;
         this.mStateLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.url_LinkClicked);
         // 
         // mPanelVendor
         // 
         this.mPanelVendor.Controls.Add(this.mVendorLabel);
         this.mPanelVendor.Controls.Add(this.mVendorUrlLinkLabel);
         resources.ApplyResources(this.mPanelVendor, "mPanelVendor");
         this.mPanelVendor.Name = "mPanelVendor";
         // 
         // mVendorLabel
         // 
         this.mVendorLabel.AntiAliasedText = false;
         this.mVendorLabel.AutoEllipsis = true;
         resources.ApplyResources(this.mVendorLabel, "mVendorLabel");
         this.mVendorLabel.Name = "mVendorLabel";
         // 
         // mVendorUrlLinkLabel
         // 
         this.mVendorUrlLinkLabel.AutoEllipsis = true;
         this.mVendorUrlLinkLabel.BackColor = System.Drawing.Color.White;
         resources.ApplyResources(this.mVendorUrlLinkLabel, "mVendorUrlLinkLabel");
         this.mVendorUrlLinkLabel.Name = "mVendorUrlLinkLabel";
         this.mVendorUrlLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.url_LinkClicked);
         // 
         // staticAlarmActions
         // 
         resources.ApplyResources(this.staticAlarmActions, "staticAlarmActions");
         this.staticAlarmActions.Name = "staticAlarmActions";
         // 
         // staticTasks
         // 
         resources.ApplyResources(this.staticTasks, "staticTasks");
         this.staticTasks.Name = "staticTasks";
         // 
         // mVersionLabel
         // 
         this.mVersionLabel.AntiAliasedText = false;
         this.mVersionLabel.AutoEllipsis = true;
         this.mVersionLabel.BackColor = System.Drawing.Color.White;
         resources.ApplyResources(this.mVersionLabel, "mVersionLabel");
         this.mVersionLabel.Name = "mVersionLabel";
         // 
         // staticHost
         // 
         resources.ApplyResources(this.staticHost, "staticHost");
         this.staticHost.Name = "staticHost";
         // 
         // staticDisabled
         // 
         this.staticDisabled.AntiAliasedText = false;
         this.staticDisabled.AutoEllipsis = true;
         resources.ApplyResources(this.staticDisabled, "staticDisabled");
         this.staticDisabled.Name = "staticDisabled";
         // 
         // mRecordReplayStatusLabelValue
         // 
         this.mRecordReplayStatusLabelValue.AntiAliasedText = false;
         this.mRecordReplayStatusLabelValue.AutoEllipsis = true;
         this.mRecordReplayStatusLabelValue.BackColor = System.Drawing.Color.White;
         resources.ApplyResources(this.mRecordReplayStatusLabelValue, "mRecordReplayStatusLabelValue");
         this.mRecordReplayStatusLabelValue.Name = "mRecordReplayStatusLabelValue";
         // 
         // mLabelActiveTasks
         // 
         this.mLabelActiveTasks.AntiAliasedText = false;
         this.mLabelActiveTasks.AutoEllipsis = true;
         resources.ApplyResources(this.mLabelActiveTasks, "mLabelActiveTasks");
         this.mLabelActiveTasks.Name = "mLabelActiveTasks";
         // 
         // mLabelHost
         // 
         this.mLabelHost.ActiveLinkColor = System.Drawing.Color.Black;
         this.mLabelHost.AutoEllipsis = true;
         resources.ApplyResources(this.mLabelHost, "mLabelHost");
         this.mLabelHost.Name = "mLabelHost";
         this.mLabelHost.VisitedLinkColor = System.Drawing.Color.Black;
         this.mLabelHost.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnManagedObjectLinkClicked);
         // 
         // mLabelDNS
         // 
         this.mLabelDNS.AntiAliasedText = false;
         this.mLabelDNS.AutoEllipsis = true;
         this.mLabelDNS.BackColor = System.Drawing.Color.White;
         resources.ApplyResources(this.mLabelDNS, "mLabelDNS");
         this.mLabelDNS.Name = "mLabelDNS";
         // 
         // mTblLayoutIP
         // 
         resources.ApplyResources(this.mTblLayoutIP, "mTblLayoutIP");
         this.mTblLayoutIP.Controls.Add(this.mLabelIP, 0, 0);
         this.mTblLayoutIP.Controls.Add(this.mShowAllIPAdressesButton, 1, 0);
         this.mTblLayoutIP.Name = "mTblLayoutIP";
         // 
         // mLabelIP
         // 
         this.mLabelIP.AntiAliasedText = false;
         this.mLabelIP.AutoEllipsis = true;
         resources.ApplyResources(this.mLabelIP, "mLabelIP");
         this.mLabelIP.BackColor = System.Drawing.Color.White;
         this.mLabelIP.Name = "mLabelIP";
         // 
         // mShowAllIPAdressesButton
         // 
         resources.ApplyResources(this.mShowAllIPAdressesButton, "mShowAllIPAdressesButton");
         this.mShowAllIPAdressesButton.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.mShowAllIPAdressesButton.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mShowAllIPAdressesButton.Name = "mShowAllIPAdressesButton";
         this.mShowAllIPAdressesButton.TabStop = true;
         this.mShowAllIPAdressesButton.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mShowAllIPAdressesButton.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mShowAllIPAdressesButton_LinkClicked);
         // 
         // mLabelMemoryOverhead
         // 
         this.mLabelMemoryOverhead.AutoEllipsis = true;
         resources.ApplyResources(this.mLabelMemoryOverhead, "mLabelMemoryOverhead");
         this.mLabelMemoryOverhead.Name = "mLabelMemoryOverhead";
         // 
         // mLabelResourcesMemory
         // 
         this.mLabelResourcesMemory.AutoEllipsis = true;
         resources.ApplyResources(this.mLabelResourcesMemory, "mLabelResourcesMemory");
         this.mLabelResourcesMemory.Name = "mLabelResourcesMemory";
         // 
         // mLabelResourcesCPU
         // 
         this.mLabelResourcesCPU.AutoEllipsis = true;
         resources.ApplyResources(this.mLabelResourcesCPU, "mLabelResourcesCPU");
         this.mLabelResourcesCPU.Name = "mLabelResourcesCPU";
         // 
         // mLabelVMVersion
         // 
         this.mLabelVMVersion.AntiAliasedText = false;
         this.mLabelVMVersion.AutoEllipsis = true;
         this.mLabelVMVersion.BackColor = System.Drawing.Color.White;
         resources.ApplyResources(this.mLabelVMVersion, "mLabelVMVersion");
         this.mLabelVMVersion.Name = "mLabelVMVersion";
         // 
         // mLabelGuestOS
         // 
         this.mLabelGuestOS.AntiAliasedText = false;
         this.mLabelGuestOS.AutoEllipsis = true;
         this.mLabelGuestOS.BackColor = System.Drawing.Color.White;
         resources.ApplyResources(this.mLabelGuestOS, "mLabelGuestOS");
         this.mLabelGuestOS.Name = "mLabelGuestOS";
         // 
         // mLabelDummy
         // 
         resources.ApplyResources(this.mLabelDummy, "mLabelDummy");
         this.mLabelDummy.Name = "mLabelDummy";
         // 
         // mPanelProduct
         // 
         this.mPanelProduct.Controls.Add(this.mProductNameLabel);
         this.mPanelProduct.Controls.Add(this.mProductUrlLinkLabel);
         resources.ApplyResources(this.mPanelProduct, "mPanelProduct");
         this.mPanelProduct.Name = "mPanelProduct";
         // 
         // mProductNameLabel
         // 
         this.mProductNameLabel.AntiAliasedText = false;
         this.mProductNameLabel.AutoEllipsis = true;
         this.mProductNameLabel.BackColor = System.Drawing.Color.White;
         resources.ApplyResources(this.mProductNameLabel, "mProductNameLabel");
         this.mProductNameLabel.Name = "mProductNameLabel";
         // 
         // mProductUrlLinkLabel
         // 
         this.mProductUrlLinkLabel.AutoEllipsis = true;
         resources.ApplyResources(this.mProductUrlLinkLabel, "mProductUrlLinkLabel");
         this.mProductUrlLinkLabel.Name = "mProductUrlLinkLabel";
         this.mProductUrlLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.url_LinkClicked);
         // 
         // mVersionStaticLabel
         // 
         resources.ApplyResources(this.mVersionStaticLabel, "mVersionStaticLabel");
         this.mVersionStaticLabel.Name = "mVersionStaticLabel";
         // 
         // mProductStaticLabel
         // 
         resources.ApplyResources(this.mProductStaticLabel, "mProductStaticLabel");
         this.mProductStaticLabel.Name = "mProductStaticLabel";
         // 
         // mVendorStaticLabel
         // 
         resources.ApplyResources(this.mVendorStaticLabel, "mVendorStaticLabel");
         this.mVendorStaticLabel.Name = "mVendorStaticLabel";
         // 
         // staticGuestOs
         // 
         resources.ApplyResources(this.staticGuestOs, "staticGuestOs");
         this.staticGuestOs.Name = "staticGuestOs";
         // 
         // staticVMVersion
         // 
         resources.ApplyResources(this.staticVMVersion, "staticVMVersion");
         this.staticVMVersion.Name = "staticVMVersion";
         // 
         // staticEVC
         // 
         resources.ApplyResources(this.staticEVC, "staticEVC");
         this.staticEVC.Name = "staticEVC";
         // 
         // mLabelEVC
         // 
         this.mLabelEVC.AntiAliasedText = false;
         this.mLabelEVC.AutoEllipsis = true;
         resources.ApplyResources(this.mLabelEVC, "mLabelEVC");
         this.mLabelEVC.Name = "mLabelEVC";
         // 
         // staticParentVAppLabel
         // 
         resources.ApplyResources(this.staticParentVAppLabel, "staticParentVAppLabel");
         this.staticParentVAppLabel.Name = "staticParentVAppLabel";
         // 
         // mProtectionPanel
         // 
         resources.ApplyResources(this.mProtectionPanel, "mProtectionPanel");
         this.mProtectionPanel.Controls.Add(this.mVmProtectionStateLabel, 1, 0);
         this.mProtectionPanel.Controls.Add(this.mProtectionStatePictureBox, 0, 0);
         this.mProtectionPanel.MaximumSize = new System.Drawing.Size(0, 18);
         this.mProtectionPanel.Name = "mProtectionPanel";
         // 
         // mVmProtectionStateLabel
         // 
         this.mVmProtectionStateLabel.AntiAliasedText = false;
         resources.ApplyResources(this.mVmProtectionStateLabel, "mVmProtectionStateLabel");
         this.mVmProtectionStateLabel.BackColor = System.Drawing.Color.White;
         this.mVmProtectionStateLabel.Name = "mVmProtectionStateLabel";
         this.mVmProtectionStateLabel.Tag = "";
         // 
         // mProtectionStatePictureBox
         // 
         resources.ApplyResources(this.mProtectionStatePictureBox, "mProtectionStatePictureBox");
         this.mProtectionStatePictureBox.Name = "mProtectionStatePictureBox";
         this.mProtectionStatePictureBox.TabStop = false;
         // 
         // mTblLayoutTools
         // 
         resources.ApplyResources(this.mTblLayoutTools, "mTblLayoutTools");
         this.mTblLayoutTools.Controls.Add(this.mLabelTools, 1, 0);
         this.mTblLayoutTools.Controls.Add(this.mToolsPictureBox, 0, 0);
         this.mTblLayoutTools.MaximumSize = new System.Drawing.Size(0, 18);
         this.mTblLayoutTools.Name = "mTblLayoutTools";
         // 
         // mLabelTools
         // 
         resources.ApplyResources(this.mLabelTools, "mLabelTools");
         this.mLabelTools.AntiAliasedText = false;
         this.mLabelTools.AutoEllipsis = true;
         this.mLabelTools.BackColor = System.Drawing.Color.White;
         this.mLabelTools.Name = "mLabelTools";
         // 
         // mToolsPictureBox
         // 
         resources.ApplyResources(this.mToolsPictureBox, "mToolsPictureBox");
         this.mToolsPictureBox.Name = "mToolsPictureBox";
         this.mToolsPictureBox.TabStop = false;
         // 
         // slidePanelCommands
         // 
         this.slidePanelCommands.AllowDrop = true;
         this.slidePanelCommands.BackColor = System.Drawing.Color.White;
         this.slidePanelCommands.Controls.Add(this.mCommandList);
         this.slidePanelCommands.Cursor = System.Windows.Forms.Cursors.Default;
         resources.ApplyResources(this.slidePanelCommands, "slidePanelCommands");
         this.slidePanelCommands.HeaderLink = null;
         this.slidePanelCommands.HeaderText = "Commands";
         this.slidePanelCommands.Loading = false;
         this.slidePanelCommands.Name = "slidePanelCommands";
         this.slidePanelCommands.SlideDownOnCollapse = false;
         // 
         // mCommandList
         // 
         this.mCommandList.BackColor = System.Drawing.Color.White;
         this.mCommandList.ImageList = null;
         resources.ApplyResources(this.mCommandList, "mCommandList");
         this.mCommandList.Name = "mCommandList";
         // 
         // slidePanelNotes
         // 
         this.slidePanelNotes.BackColor = System.Drawing.Color.White;
         this.slidePanelNotes.Controls.Add(this.mPictureBoxEdit);
         this.slidePanelNotes.Controls.Add(this.mLabelNotes);
         this.slidePanelNotes.Controls.Add(this.mButtonEdit);
         this.slidePanelNotes.Controls.Add(this.mTextNotes);
         this.slidePanelNotes.Cursor = System.Windows.Forms.Cursors.Default;
         resources.ApplyResources(this.slidePanelNotes, "slidePanelNotes");
         this.slidePanelNotes.HeaderLink = null;
         this.slidePanelNotes.HeaderText = "Annotations";
         this.slidePanelNotes.Loading = false;
         this.slidePanelNotes.Name = "slidePanelNotes";
         this.slidePanelNotes.SlideDownOnCollapse = false;
         // 
         // mPictureBoxEdit
         // 
         resources.ApplyResources(this.mPictureBoxEdit, "mPictureBoxEdit");
         this.mPictureBoxEdit.Name = "mPictureBoxEdit";
         this.mPictureBoxEdit.TabStop = false;
         // 
         // mLabelNotes
         // 
         this.mLabelNotes.AntiAliasedText = false;
         this.mLabelNotes.BackColor = System.Drawing.Color.White;
         resources.ApplyResources(this.mLabelNotes, "mLabelNotes");
         this.mLabelNotes.Name = "mLabelNotes";
         // 
         // mButtonEdit
         // 
         resources.ApplyResources(this.mButtonEdit, "mButtonEdit");
         this.mButtonEdit.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.mButtonEdit.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mButtonEdit.Name = "mButtonEdit";
         this.mButtonEdit.TabStop = true;
         this.mButtonEdit.UseCompatibleTextRendering = true;
         this.mButtonEdit.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mButtonEdit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mButtonEdit_LinkClicked);
         // 
         // mTextNotes
         // 
         this.mTextNotes.BackColor = System.Drawing.SystemColors.Window;
         this.mTextNotes.BorderStyle = System.Windows.Forms.BorderStyle.None;
         resources.ApplyResources(this.mTextNotes, "mTextNotes");
         this.mTextNotes.Name = "mTextNotes";
         this.mTextNotes.ReadOnly = true;
         // 
         // staticContainerPanel
         // 
         resources.ApplyResources(this.staticContainerPanel, "staticContainerPanel");
         this.staticContainerPanel.Controls.Add(this.staticPanelSummaryView);
         this.staticContainerPanel.Controls.Add(this.staticPanelQuestionView);
         this.staticContainerPanel.Controls.Add(this.staticConfigIssuePanel);
         this.staticContainerPanel.Name = "staticContainerPanel";
         // 
         // staticPanelSummaryView
         // 
         resources.ApplyResources(this.staticPanelSummaryView, "staticPanelSummaryView");
         this.staticPanelSummaryView.Controls.Add(this.staticMainPanel);
         this.staticPanelSummaryView.Name = "staticPanelSummaryView";
         // 
         // staticMainPanel
         // 
         resources.ApplyResources(this.staticMainPanel, "staticMainPanel");
         this.staticMainPanel.Controls.Add(this.mRightPlaceHolderTableLayoutPanel);
         this.staticMainPanel.Controls.Add(this.mLeftPlaceHoldeTableLayoutPanel);
         this.staticMainPanel.Name = "staticMainPanel";
         // 
         // staticPanelQuestionView
         // 
         resources.ApplyResources(this.staticPanelQuestionView, "staticPanelQuestionView");
         this.staticPanelQuestionView.Name = "staticPanelQuestionView";
         // 
         // staticConfigIssuePanel
         // 
         resources.ApplyResources(this.staticConfigIssuePanel, "staticConfigIssuePanel");
         this.staticConfigIssuePanel.Controls.Add(this.staticPanelConfig);
         this.staticConfigIssuePanel.Name = "staticConfigIssuePanel";
         // 
         // $this
         // 
         resources.ApplyResources(this, "$this");
         this.BackColor = System.Drawing.Color.White;
         this.Controls.Add(this.staticContainerPanel);
         this.Name = "SummaryView";
         this.mContextMenuConsole.ResumeLayout(false);
         this.mRightPlaceHolderTableLayoutPanel.ResumeLayout(false);
         this.mRightPlaceHolderTableLayoutPanel.PerformLayout();
         this.slidePanelResources.ResumeLayout(false);
         this.slidePanelResources.PerformLayout();
         this.slidePanelFaultTolerance.ResumeLayout(false);
         this.slidePanelFaultTolerance.PerformLayout();
         this.mPanelFaultTolerance.ResumeLayout(false);
         this.mPanelFaultTolerance.PerformLayout();
         this.mPanelSecondaries.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.mFtLatencyStatusPictureBox)).EndInit();
         this.mPanelSecondaryVM.ResumeLayout(false);
         this.mPanelPrimaryVM.ResumeLayout(false);
         this.mFTStatusPanel.ResumeLayout(false);
         this.mFTStatusPanel.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mFtStatusPictureBox)).EndInit();
         this.slidePanelConsole.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.mConsolePicture)).EndInit();
         this.slidePanelManagedBy.ResumeLayout(false);
         this.slidePanelManagedBy.PerformLayout();
         this.slidePanelStoragePolicy.ResumeLayout(false);
         this.slidePanelStoragePolicy.PerformLayout();
         this.mTblLayoutStorageProfiles.ResumeLayout(false);
         this.mTblLayoutStorageProfiles.PerformLayout();
         this.mStorageProfileFlowLayoutPanel.ResumeLayout(false);
         this.mStorageProfileFlowLayoutPanel.PerformLayout();
         this.mStorageProfileComplianceFlowLayoutPanel.ResumeLayout(false);
         this.mStorageProfileComplianceFlowLayoutPanel.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mStorageProfileCompliancePictureBox)).EndInit();
         this.mLeftPlaceHoldeTableLayoutPanel.ResumeLayout(false);
         this.mLeftPlaceHoldeTableLayoutPanel.PerformLayout();
         this.slidePanelGeneral.ResumeLayout(false);
         this.slidePanelGeneral.PerformLayout();
         this.mTblLayoutGeneral.ResumeLayout(false);
         this.mTblLayoutGeneral.PerformLayout();
         this.mPanelState.ResumeLayout(false);
         this.mPanelVendor.ResumeLayout(false);
         this.mTblLayoutIP.ResumeLayout(false);
         this.mTblLayoutIP.PerformLayout();
         this.mPanelProduct.ResumeLayout(false);
         this.mProtectionPanel.ResumeLayout(false);
         this.mProtectionPanel.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mProtectionStatePictureBox)).EndInit();
         this.mTblLayoutTools.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.mToolsPictureBox)).EndInit();
         this.slidePanelCommands.ResumeLayout(false);
         this.slidePanelNotes.ResumeLayout(false);
         this.slidePanelNotes.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxEdit)).EndInit();
         this.staticContainerPanel.ResumeLayout(false);
         this.staticContainerPanel.PerformLayout();
         this.staticPanelSummaryView.ResumeLayout(false);
         this.staticPanelSummaryView.PerformLayout();
         this.staticMainPanel.ResumeLayout(false);
         this.staticMainPanel.PerformLayout();
         this.staticConfigIssuePanel.ResumeLayout(false);
         this.staticConfigIssuePanel.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();
      }
   }
}
