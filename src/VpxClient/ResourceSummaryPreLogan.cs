/*
 * Shows a resource pool's summary in a Windows Forms view: child pool and VM counts, CPU and
 * memory allocation settings, current usage, an alarm-actions notice and a list of pool commands.
 * The constructor builds the panels and sets localized headers, and OnFirstVimContext adds the
 * commands. When a pool is bound, RefreshManagedObjectRelatedData registers permission handlers, a
 * property filter, a 20-second usage poller and an inventory node listener. Those feed
 * OnDisabledMethodChange, OnUpdates (then RefreshDisplay), OnQuickstatPoll and
 * OnResourcePoolNodeUpdate, which write the labels. CleanupManagedObjectRelatedData and Dispose
 * both undo the registrations through one shared method. Two layout handlers stack the panels
 * vertically.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Vim = Vmomi;
using VpxClientCommon.Util;
using VpxClient.Common;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using VpxClient.Common.Controls;

using EvteTo.CustomControls;

namespace VpxClient
{
	/// <summary>
	/// The bound pool (mManagedObject), its service context (mVimContext) and CreateFilter are not
	/// declared here and are used as inherited members; the override methods below hook into that
	/// base view's binding cycle.
	/// </summary>
	public class ResourceSummaryPreLogan : VpxClientCommon.ViewData
	{
		#region constants
		/// <summary>
		/// Vertical gap in pixels between stacked slide panels, used by both layout handlers.
		/// </summary>
		const int SLIDE_PANEL_Y_OFFSET = 8;
		#endregion
		#region data members
		/// <summary>
		/// Config part of the last Summary_ update, null before the first update and after cleanup;
		/// handed to the Edit command unchanged.
		/// </summary>
		private Vmomi.ResourceConfigSpec mResourceConfigSpec = null;
		/// <summary>
		/// Runtime part of the same Summary_ update, set and cleared together with
		/// mResourceConfigSpec.
		/// </summary>
		private Vmomi.ResourcePool.RuntimeInfo mRuntimeInfo = null;
		private SlidePanel mCmdSlidePanel;
		private SlidePanel mCPUSlidePanel;
		private System.Windows.Forms.Label mCPUShares;
		private System.Windows.Forms.Label mCurrCPUUsage;
		private System.Windows.Forms.Label mCurrMemUsage;
		private SlidePanel mResSlidePanel;
		private SlidePanel mMemSlidePanel;
		private System.Windows.Forms.Label mMemShares;
		private System.Windows.Forms.Label mlMemSharesLabel;
		private EvteTo.CustomControls.CommandList mCommandList;
		private EvteTo.CustomControls.CommandListItem mCommandItemEditResourcePool;
		private System.Windows.Forms.Label mCPUReservation;
		private System.Windows.Forms.Label staticCpuReservationType;
		private System.Windows.Forms.Label staticCPUSharesLabel;
		private System.Windows.Forms.Label staticConfiguredCPULabel;
		private System.Windows.Forms.Label staticMinCPUAvailableLabel;
		private System.Windows.Forms.Label mCPULimit;
		private System.Windows.Forms.Label staticMaxCPUAllowedLabel;
		private System.Windows.Forms.Label mCPUUnreserved;
		private System.Windows.Forms.Label staticConfiguredMemLabel;
		private System.Windows.Forms.Label mMemReserved;
		private System.Windows.Forms.Label staticMinMemAvailableLabel;
		private System.Windows.Forms.Label staticMaxMemAllowedLabel;
		private System.Windows.Forms.Label staticMemType;
		private System.Windows.Forms.Label mMemType;
		private System.Windows.Forms.Label mMemLimit;
		private System.Windows.Forms.Label mMemUnreserved;
		private EvteTo.CustomControls.CommandListItem mCommandItemNewResourcePool;
		private EvteTo.CustomControls.CommandListItem mCommandItemNewVM;
		/// <summary>
		/// One poller per bound pool: created in CreateQuickstatsPoll, destroyed and set to null
		/// when handlers are undone, so null means no poll is running.
		/// </summary>
		private VpxClient.Common.PropertyPoller<Vmomi.Core.PropertyCollector.ObjectContentArray> mQuickstatPoll = null;
		private System.Windows.Forms.Label staticMemoryHeader;
		private System.Windows.Forms.Label staticCpuHeader;
		private SlidePanel mGeneralSlidePanel;
		private System.Windows.Forms.Panel mGeneralPlaceHolderPanel;
		private System.Windows.Forms.Panel mGeneralAlarmActionsPanel;
		private System.Windows.Forms.Label mAlarmActionsStatusLabel;
		private System.Windows.Forms.Label mAlarmActionsLabel;
		private System.Windows.Forms.Panel mGeneralResourceInfoPanel;
		private System.Windows.Forms.Label mNumChildResPools;
		private System.Windows.Forms.Label mNumVMsLabel;
		private System.Windows.Forms.Label mNumChildResPoolsLabel;
		private System.Windows.Forms.Label mNumRunningVMs;
		private System.Windows.Forms.Label mNumVMs;
		private System.Windows.Forms.Label mNumRunningVMsLabel;
		private System.Windows.Forms.Label mCPUType;
		#endregion


		/// <summary>
		/// Builds the control tree; ApplyResources takes each control's position, size and text
		/// from the form's resource file, and layout is suspended until every panel is filled. The
		/// header texts set here are overwritten by the constructor, and the General Resize and CPU
		/// Move events wired here drive the panel stacking.
		/// </summary>
		private void InitializeComponent()
		{
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResourceSummaryPreLogan));
         this.mCommandList = new EvteTo.CustomControls.CommandList();
         this.mGeneralSlidePanel = new SlidePanel();
         this.mGeneralPlaceHolderPanel = new System.Windows.Forms.Panel();
         this.mGeneralAlarmActionsPanel = new System.Windows.Forms.Panel();
         this.mAlarmActionsStatusLabel = new System.Windows.Forms.Label();
         this.mAlarmActionsLabel = new System.Windows.Forms.Label();
         this.mGeneralResourceInfoPanel = new System.Windows.Forms.Panel();
         this.mNumChildResPools = new System.Windows.Forms.Label();
         this.mNumVMsLabel = new System.Windows.Forms.Label();
         this.mNumChildResPoolsLabel = new System.Windows.Forms.Label();
         this.mNumRunningVMs = new System.Windows.Forms.Label();
         this.mNumVMs = new System.Windows.Forms.Label();
         this.mNumRunningVMsLabel = new System.Windows.Forms.Label();
         this.mCPUSlidePanel = new SlidePanel();
         this.mCPUType = new System.Windows.Forms.Label();
         this.staticCpuReservationType = new System.Windows.Forms.Label();
         this.mCPUShares = new System.Windows.Forms.Label();
         this.staticCPUSharesLabel = new System.Windows.Forms.Label();
         this.mCPUReservation = new System.Windows.Forms.Label();
         this.staticConfiguredCPULabel = new System.Windows.Forms.Label();
         this.mCPUUnreserved = new System.Windows.Forms.Label();
         this.staticMinCPUAvailableLabel = new System.Windows.Forms.Label();
         this.mCPULimit = new System.Windows.Forms.Label();
         this.staticMaxCPUAllowedLabel = new System.Windows.Forms.Label();
         this.mMemSlidePanel = new SlidePanel();
         this.mMemType = new System.Windows.Forms.Label();
         this.staticMemType = new System.Windows.Forms.Label();
         this.mMemShares = new System.Windows.Forms.Label();
         this.mlMemSharesLabel = new System.Windows.Forms.Label();
         this.mMemReserved = new System.Windows.Forms.Label();
         this.staticConfiguredMemLabel = new System.Windows.Forms.Label();
         this.mMemUnreserved = new System.Windows.Forms.Label();
         this.staticMinMemAvailableLabel = new System.Windows.Forms.Label();
         this.mMemLimit = new System.Windows.Forms.Label();
         this.staticMaxMemAllowedLabel = new System.Windows.Forms.Label();
         this.mResSlidePanel = new SlidePanel();
         this.staticMemoryHeader = new System.Windows.Forms.Label();
         this.staticCpuHeader = new System.Windows.Forms.Label();
         this.mCurrCPUUsage = new System.Windows.Forms.Label();
         this.mCurrMemUsage = new System.Windows.Forms.Label();
         this.mCmdSlidePanel = new SlidePanel();
         this.mGeneralSlidePanel.SuspendLayout();
         this.mGeneralPlaceHolderPanel.SuspendLayout();
         this.mGeneralAlarmActionsPanel.SuspendLayout();
         this.mGeneralResourceInfoPanel.SuspendLayout();
         this.mCPUSlidePanel.SuspendLayout();
         this.mMemSlidePanel.SuspendLayout();
         this.mResSlidePanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // mCommandList
         // 
         this.mCommandList.BackColor = System.Drawing.Color.White;
         this.mCommandList.ImageList = null;
         resources.ApplyResources(this.mCommandList, "mCommandList");
         this.mCommandList.Name = "mCommandList";
         // 
         // mGeneralSlidePanel
         // 
         this.mGeneralSlidePanel.BackColor = System.Drawing.Color.White;
         this.mGeneralSlidePanel.Controls.Add(this.mGeneralPlaceHolderPanel);
         this.mGeneralSlidePanel.HeaderText = "General";
         resources.ApplyResources(this.mGeneralSlidePanel, "mGeneralSlidePanel");
         this.mGeneralSlidePanel.Name = "mGeneralSlidePanel";
         this.mGeneralSlidePanel.SlideDownOnCollapse = false;
         this.mGeneralSlidePanel.Resize += new System.EventHandler(this.OnGeneralSlidePanelResize);
         // 
         // mGeneralPlaceHolderPanel
         // 
         this.mGeneralPlaceHolderPanel.Controls.Add(this.mGeneralAlarmActionsPanel);
         this.mGeneralPlaceHolderPanel.Controls.Add(this.mGeneralResourceInfoPanel);
         resources.ApplyResources(this.mGeneralPlaceHolderPanel, "mGeneralPlaceHolderPanel");
         this.mGeneralPlaceHolderPanel.Name = "mGeneralPlaceHolderPanel";
         // 
         // mGeneralAlarmActionsPanel
         // 
         this.mGeneralAlarmActionsPanel.Controls.Add(this.mAlarmActionsStatusLabel);
         this.mGeneralAlarmActionsPanel.Controls.Add(this.mAlarmActionsLabel);
         resources.ApplyResources(this.mGeneralAlarmActionsPanel, "mGeneralAlarmActionsPanel");
         this.mGeneralAlarmActionsPanel.Name = "mGeneralAlarmActionsPanel";
         // 
         // mAlarmActionsStatusLabel
         // 
         resources.ApplyResources(this.mAlarmActionsStatusLabel, "mAlarmActionsStatusLabel");
         this.mAlarmActionsStatusLabel.Name = "mAlarmActionsStatusLabel";
         // 
         // mAlarmActionsLabel
         // 
         resources.ApplyResources(this.mAlarmActionsLabel, "mAlarmActionsLabel");
         this.mAlarmActionsLabel.Name = "mAlarmActionsLabel";
         // 
         // mGeneralResourceInfoPanel
         // 
         this.mGeneralResourceInfoPanel.Controls.Add(this.mNumChildResPools);
         this.mGeneralResourceInfoPanel.Controls.Add(this.mNumVMsLabel);
         this.mGeneralResourceInfoPanel.Controls.Add(this.mNumChildResPoolsLabel);
         this.mGeneralResourceInfoPanel.Controls.Add(this.mNumRunningVMs);
         this.mGeneralResourceInfoPanel.Controls.Add(this.mNumVMs);
         this.mGeneralResourceInfoPanel.Controls.Add(this.mNumRunningVMsLabel);
         resources.ApplyResources(this.mGeneralResourceInfoPanel, "mGeneralResourceInfoPanel");
         this.mGeneralResourceInfoPanel.Name = "mGeneralResourceInfoPanel";
         // 
         // mNumChildResPools
         // 
         resources.ApplyResources(this.mNumChildResPools, "mNumChildResPools");
         this.mNumChildResPools.Name = "mNumChildResPools";
         // 
         // mNumVMsLabel
         // 
         resources.ApplyResources(this.mNumVMsLabel, "mNumVMsLabel");
         this.mNumVMsLabel.Name = "mNumVMsLabel";
         // 
         // mNumChildResPoolsLabel
         // 
         resources.ApplyResources(this.mNumChildResPoolsLabel, "mNumChildResPoolsLabel");
         this.mNumChildResPoolsLabel.Name = "mNumChildResPoolsLabel";
         // 
         // mNumRunningVMs
         // 
         resources.ApplyResources(this.mNumRunningVMs, "mNumRunningVMs");
         this.mNumRunningVMs.Name = "mNumRunningVMs";
         // 
         // mNumVMs
         // 
         resources.ApplyResources(this.mNumVMs, "mNumVMs");
         this.mNumVMs.Name = "mNumVMs";
         // 
         // mNumRunningVMsLabel
         // 
         resources.ApplyResources(this.mNumRunningVMsLabel, "mNumRunningVMsLabel");
         this.mNumRunningVMsLabel.Name = "mNumRunningVMsLabel";
         // 
         // mCPUSlidePanel
         // 
         this.mCPUSlidePanel.BackColor = System.Drawing.Color.White;
         this.mCPUSlidePanel.Controls.Add(this.mCPUType);
         this.mCPUSlidePanel.Controls.Add(this.staticCpuReservationType);
         this.mCPUSlidePanel.Controls.Add(this.mCPUShares);
         this.mCPUSlidePanel.Controls.Add(this.staticCPUSharesLabel);
         this.mCPUSlidePanel.Controls.Add(this.mCPUReservation);
         this.mCPUSlidePanel.Controls.Add(this.staticConfiguredCPULabel);
         this.mCPUSlidePanel.Controls.Add(this.mCPUUnreserved);
         this.mCPUSlidePanel.Controls.Add(this.staticMinCPUAvailableLabel);
         this.mCPUSlidePanel.Controls.Add(this.mCPULimit);
         this.mCPUSlidePanel.Controls.Add(this.staticMaxCPUAllowedLabel);
         this.mCPUSlidePanel.HeaderText = "CPU";
         resources.ApplyResources(this.mCPUSlidePanel, "mCPUSlidePanel");
         this.mCPUSlidePanel.Name = "mCPUSlidePanel";
         this.mCPUSlidePanel.SlideDownOnCollapse = false;
         this.mCPUSlidePanel.Move += new System.EventHandler(this.OnCPUPanelMove);
         // 
         // mCPUType
         // 
         resources.ApplyResources(this.mCPUType, "mCPUType");
         this.mCPUType.Name = "mCPUType";
         // 
         // staticCpuReservationType
         // 
         resources.ApplyResources(this.staticCpuReservationType, "staticCpuReservationType");
         this.staticCpuReservationType.Name = "staticCpuReservationType";
         // 
         // mCPUShares
         // 
         resources.ApplyResources(this.mCPUShares, "mCPUShares");
         this.mCPUShares.Name = "mCPUShares";
         // 
         // staticCPUSharesLabel
         // 
         resources.ApplyResources(this.staticCPUSharesLabel, "staticCPUSharesLabel");
         this.staticCPUSharesLabel.Name = "staticCPUSharesLabel";
         // 
         // mCPUReservation
         // 
         resources.ApplyResources(this.mCPUReservation, "mCPUReservation");
         this.mCPUReservation.Name = "mCPUReservation";
         // 
         // staticConfiguredCPULabel
         // 
         resources.ApplyResources(this.staticConfiguredCPULabel, "staticConfiguredCPULabel");
         this.staticConfiguredCPULabel.Name = "staticConfiguredCPULabel";
         // 
         // mCPUUnreserved
         // 
         resources.ApplyResources(this.mCPUUnreserved, "mCPUUnreserved");
         this.mCPUUnreserved.Name = "mCPUUnreserved";
         // 
         // staticMinCPUAvailableLabel
         // 
         resources.ApplyResources(this.staticMinCPUAvailableLabel, "staticMinCPUAvailableLabel");
         this.staticMinCPUAvailableLabel.Name = "staticMinCPUAvailableLabel";
         // 
         // mCPULimit
         // 
         resources.ApplyResources(this.mCPULimit, "mCPULimit");
         this.mCPULimit.Name = "mCPULimit";
         // 
         // staticMaxCPUAllowedLabel
         // 
         resources.ApplyResources(this.staticMaxCPUAllowedLabel, "staticMaxCPUAllowedLabel");
         this.staticMaxCPUAllowedLabel.Name = "staticMaxCPUAllowedLabel";
         // 
         // mMemSlidePanel
         // 
         this.mMemSlidePanel.BackColor = System.Drawing.Color.White;
         this.mMemSlidePanel.Controls.Add(this.mMemType);
         this.mMemSlidePanel.Controls.Add(this.staticMemType);
         this.mMemSlidePanel.Controls.Add(this.mMemShares);
         this.mMemSlidePanel.Controls.Add(this.mlMemSharesLabel);
         this.mMemSlidePanel.Controls.Add(this.mMemReserved);
         this.mMemSlidePanel.Controls.Add(this.staticConfiguredMemLabel);
         this.mMemSlidePanel.Controls.Add(this.mMemUnreserved);
         this.mMemSlidePanel.Controls.Add(this.staticMinMemAvailableLabel);
         this.mMemSlidePanel.Controls.Add(this.mMemLimit);
         this.mMemSlidePanel.Controls.Add(this.staticMaxMemAllowedLabel);
         this.mMemSlidePanel.HeaderText = "Memory";
         resources.ApplyResources(this.mMemSlidePanel, "mMemSlidePanel");
         this.mMemSlidePanel.Name = "mMemSlidePanel";
         this.mMemSlidePanel.SlideDownOnCollapse = false;
         // 
         // mMemType
         // 
         resources.ApplyResources(this.mMemType, "mMemType");
         this.mMemType.Name = "mMemType";
         // 
         // staticMemType
         // 
         resources.ApplyResources(this.staticMemType, "staticMemType");
         this.staticMemType.Name = "staticMemType";
         // 
         // mMemShares
         // 
         resources.ApplyResources(this.mMemShares, "mMemShares");
         this.mMemShares.Name = "mMemShares";
         // 
         // mlMemSharesLabel
         // 
         resources.ApplyResources(this.mlMemSharesLabel, "mlMemSharesLabel");
         this.mlMemSharesLabel.Name = "mlMemSharesLabel";
         // 
         // mMemReserved
         // 
         resources.ApplyResources(this.mMemReserved, "mMemReserved");
         this.mMemReserved.Name = "mMemReserved";
         // 
         // staticConfiguredMemLabel
         // 
         resources.ApplyResources(this.staticConfiguredMemLabel, "staticConfiguredMemLabel");
         this.staticConfiguredMemLabel.Name = "staticConfiguredMemLabel";
         // 
         // mMemUnreserved
         // 
         resources.ApplyResources(this.mMemUnreserved, "mMemUnreserved");
         this.mMemUnreserved.Name = "mMemUnreserved";
         // 
         // staticMinMemAvailableLabel
         // 
         resources.ApplyResources(this.staticMinMemAvailableLabel, "staticMinMemAvailableLabel");
         this.staticMinMemAvailableLabel.Name = "staticMinMemAvailableLabel";
         // 
         // mMemLimit
         // 
         resources.ApplyResources(this.mMemLimit, "mMemLimit");
         this.mMemLimit.Name = "mMemLimit";
         // 
         // staticMaxMemAllowedLabel
         // 
         resources.ApplyResources(this.staticMaxMemAllowedLabel, "staticMaxMemAllowedLabel");
         this.staticMaxMemAllowedLabel.Name = "staticMaxMemAllowedLabel";
         // 
         // mResSlidePanel
         // 
         this.mResSlidePanel.BackColor = System.Drawing.Color.White;
         this.mResSlidePanel.Controls.Add(this.staticMemoryHeader);
         this.mResSlidePanel.Controls.Add(this.staticCpuHeader);
         this.mResSlidePanel.Controls.Add(this.mCurrCPUUsage);
         this.mResSlidePanel.Controls.Add(this.mCurrMemUsage);
         this.mResSlidePanel.HeaderText = "Resources";
         resources.ApplyResources(this.mResSlidePanel, "mResSlidePanel");
         this.mResSlidePanel.Name = "mResSlidePanel";
         this.mResSlidePanel.SlideDownOnCollapse = false;
         // 
         // staticMemoryHeader
         // 
         resources.ApplyResources(this.staticMemoryHeader, "staticMemoryHeader");
         this.staticMemoryHeader.Name = "staticMemoryHeader";
         // 
         // staticCpuHeader
         // 
         resources.ApplyResources(this.staticCpuHeader, "staticCpuHeader");
         this.staticCpuHeader.Name = "staticCpuHeader";
         // 
         // mCurrCPUUsage
         // 
         resources.ApplyResources(this.mCurrCPUUsage, "mCurrCPUUsage");
         this.mCurrCPUUsage.Name = "mCurrCPUUsage";
         // 
         // mCurrMemUsage
         // 
         resources.ApplyResources(this.mCurrMemUsage, "mCurrMemUsage");
         this.mCurrMemUsage.Name = "mCurrMemUsage";
         // 
         // mCmdSlidePanel
         // 
         this.mCmdSlidePanel.BackColor = System.Drawing.Color.White;
         this.mCmdSlidePanel.HeaderText = "Commands";
         resources.ApplyResources(this.mCmdSlidePanel, "mCmdSlidePanel");
         this.mCmdSlidePanel.Name = "mCmdSlidePanel";
         this.mCmdSlidePanel.SlideDownOnCollapse = false;
         // 
         // ResourceSummaryPreLogan
         // 
         resources.ApplyResources(this, "$this");
         this.BackColor = System.Drawing.Color.White;
         this.Controls.Add(this.mGeneralSlidePanel);
         this.Controls.Add(this.mCPUSlidePanel);
         this.Controls.Add(this.mMemSlidePanel);
         this.Controls.Add(this.mResSlidePanel);
         this.Controls.Add(this.mCmdSlidePanel);
         this.Name = "ResourceSummaryPreLogan";
         this.mGeneralSlidePanel.ResumeLayout(false);
         this.mGeneralPlaceHolderPanel.ResumeLayout(false);
         this.mGeneralAlarmActionsPanel.ResumeLayout(false);
         this.mGeneralResourceInfoPanel.ResumeLayout(false);
         this.mCPUSlidePanel.ResumeLayout(false);
         this.mMemSlidePanel.ResumeLayout(false);
         this.mResSlidePanel.ResumeLayout(false);
         this.ResumeLayout(false);

      }

	   public ResourceSummaryPreLogan()
		{
			InitializeComponent();
			// These localized headers replace the literal header texts InitializeComponent
			// assigned, so they must come after that call.
			mGeneralSlidePanel.HeaderText = VpxClient.Common.Localization.Resource.GetString("vpxClient.ResourceSummary.General");
			mCmdSlidePanel.HeaderText = VpxClient.Common.Localization.Resource.GetString("vpxClient.ResourceSummary.Commands");
			mResSlidePanel.HeaderText = VpxClient.Common.Localization.Resource.GetString("vpxClient.ResourceSummary.Resources"); 
			mCPUSlidePanel.HeaderText = VpxClient.Common.Localization.Resource.GetString("vpxClient.ResourceSummary.CPU"); 
			mMemSlidePanel.HeaderText = VpxClient.Common.Localization.Resource.GetString("vpxClient.ResourceSummary.Memory"); 
		}

		/// <summary>
		/// The command items are created before base processing because OnDisabledMethodChange
		/// writes their Visible flags, so they must exist before any disability update can arrive.
		/// </summary>
		public override void OnFirstVimContext()
		{
			InitCommandList();
			base.OnFirstVimContext();
		}

		/// <summary>
		/// A new spec is built on every read; it asks only for the ResourcePool property id.
		/// </summary>
		public override EvteTo.Vim.Ui.Framework.DynamicPropertySpec VimContextSpec 
		{
			get
			{
                EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl vimContext = new EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl();
                vimContext.AddPropertyId(typeof(Vmomi.ResourcePool));
				return vimContext;
			}
		}

		protected override void OnVisibleChanged(EventArgs e) 
		{
			// The quick-stats poll runs only while this view is visible. It is null until
			// RefreshManagedObjectRelatedData has created it.
			if(mQuickstatPoll != null) 
			{
				mQuickstatPoll.Enabled = Visible;
			}
			base.OnVisibleChanged(e);
		}
		
		/// <summary>
		/// Polls only runtime CPU and memory usage of the current pool, every 20000 ms (20 s). This
		/// keeps the usage figures fresh without putting them in the summary filter.
		/// </summary>
		private void CreateQuickstatsPoll() 
		{	
			// The filter has one object (the bound pool) and one property spec with two runtime
			// paths, so mManagedObject must already be set when this runs.
			Vmomi.Core.PropertyCollector.FilterSpec vimFilterSpec = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();
			Vmomi.Core.PropertyCollector.ObjectSpec vimObjSpec = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
			vimObjSpec.Obj = mManagedObject;
			vimFilterSpec.ObjectSet.Append(vimObjSpec);
			Vmomi.Core.PropertyCollector.PropertySpec vimPropSpec = Vmomi.Core.PropertyCollector.PropertySpec.NewInstance();
			vimPropSpec.Type = typeof(Vmomi.ResourcePool);
			vimPropSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.ResourcePool.PropertyPath.Runtime.Cpu);
			vimPropSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.ResourcePool.PropertyPath.Runtime.Memory);
			vimFilterSpec.PropSet.Append(vimPropSpec);
			// The poller is created disabled-agnostic and then enabled explicitly, so a poll
			// starts even if no visibility change follows.
			mQuickstatPoll = new VpxClient.Common.PropertyPoller_PCImpl(20000, vimFilterSpec, new QuabeVia.NotifyHandler<Vmomi.Core.PropertyCollector.ObjectContentArray>(this.OnQuickstatPoll), true);
			mQuickstatPoll.Enabled = true;
		}

		/// <summary>
		/// Image indexes follow the Add order: 0 edit, 1 new pool, 2 new VM. The Tag strings
		/// "Edit", "Create" and "NewVM" must match the checks in OnCommandListItemClicked.
		/// </summary>
		protected void InitCommandList()
		{
			// A new 16x16, 16-bit image list is built per call. Each call also adds three more
			// items and another ItemClicked handler.
			ImageList imageList = new ImageList();
			imageList.ImageSize = new System.Drawing.Size(16,16);
			imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
			imageList.Images.Add(VpxClient.Common.Localization.Resource.GetImage(@"icons/resourcePool-edit"));
			imageList.Images.Add(VpxClient.Common.Localization.Resource.GetImage(@"icons/resourcePool-new"));
			imageList.Images.Add(VpxClient.Common.Localization.Resource.GetImage(@"icons/new-vm-16"));
			mCommandList.ImageList = imageList;
			// initialize CommandListItems
			string str;
			str = VpxClient.Common.Localization.Resource.GetString("vpxClient.ResourceSummary.NewVMMachine"); 
			mCommandItemNewVM = mCommandList.Items.Add(str, 2, "NewVM");
			str = VpxClient.Common.Localization.Resource.GetString("vpxClient.ResourceSummary.NewResourcePool"); 
			mCommandItemNewResourcePool = mCommandList.Items.Add(str, 1, "Create");
			str = VpxClient.Common.Localization.Resource.GetString("vpxClient.ResourceSummary.EditSettings"); 
			mCommandItemEditResourcePool = mCommandList.Items.Add(str, 0, "Edit");
			// Clicks are routed by the item's Tag string, not by its position in the list.
			mCommandList.ItemClicked += new EvteTo.CustomControls.CommandList.CommandListItemClickedEventHandler(this.OnCommandListItemClicked);
			// add to slide panel
			mCmdSlidePanel.Controls.Add( mCommandList );
		}

		/// <summary>
		/// Subscribes to permission changes on the pool and, when the pool maps to a host, on that
		/// host too. It then watches summary and alarm-action properties and starts polling. Any
		/// failure is shown to the user rather than thrown.
		/// </summary>
		protected override void RefreshManagedObjectRelatedData()
		{
			try
			{
				// Base processing runs first; every later step uses mManagedObject and
				// mVimContext, and any exception from these steps ends up in the catch below,
				// skipping the remaining registrations.
				base.RefreshManagedObjectRelatedData();
				Vmomi.ResourcePool rp = mManagedObject as Vmomi.ResourcePool;
				mVimContext.Service.PermissionsManager.AddHandler(rp, new QuabeVia.NotifyHandler<VmomiSupport.EntityDisabilityUpdateArgs>(OnDisabledMethodChange));
				// A null host means only the pool's own permission handler is registered;
				// UndoRPSpecificExternallyRegisteredHandlers mirrors this check.
				Vmomi.HostSystem host = rp.Service.Inventory.HostFor[rp];
				if (host != null) 
				{
					host.Service.PermissionsManager.AddHandler(host, new QuabeVia.NotifyHandler<VmomiSupport.EntityDisabilityUpdateArgs>(this.OnDisabledMethodChange));
				}
				QuabeVia.PropertyPathArray pathArr = new QuabeVia.PropertyPathArray();
				pathArr.Append(VmomiSupport.MetaTypes.Vmomi.ResourcePool.PropertyPath.Summary_);
				pathArr.Append(VmomiSupport.MetaTypes.Vmomi.ResourcePool.PropertyPath.AlarmActionsEnabled);
				// Summary_ feeds RefreshDisplay. AlarmActionsEnabled toggles the alarm-actions
				// notice. Both arrive through OnUpdates.
				CreateFilter(mManagedObject,pathArr);
				// Started after the filter so both the summary and usage sources are in place
				// before the first node counts are drawn.
				CreateQuickstatsPoll();
				// The node is looked up by the bound object and cast with as, so the listener
				// attaches only when the inventory holds a pool node for it.
				VmomiSupport.ResourcePoolNode node = mVimContext.Service.Inventory.GetNode(mManagedObject) as VmomiSupport.ResourcePoolNode;
				node.DataChangeListeners += new VmomiSupport.InventoryNodeChangeHandler(OnResourcePoolNodeUpdate);
				// Called once directly so the counts show now. The listener fires only on later
				// node changes.
				OnResourcePoolNodeUpdate(node);
			}
			catch (Exception e)
			{
				Dialogs.ShowException(e);
			}
		}

		void OnResourcePoolNodeUpdate(VmomiSupport.InventoryTreeNode node)
		{
			// Inventory listeners can pass other node kinds; those carry no pool counts and are
			// ignored.
			if (!(node is VmomiSupport.ResourcePoolNode))
				return;

			VmomiSupport.ResourcePoolNode rpNode = (VmomiSupport.ResourcePoolNode) node;
			// Counts are written as plain integers with no formatting or localization.
			mNumVMs.Text = rpNode.NumVMs.ToString();
			mNumChildResPools.Text = rpNode.NumRPs.ToString();
			mNumRunningVMs.Text = rpNode.NumRunningVMs.ToString();
		}

		private void OnQuickstatPoll(Vmomi.Core.PropertyCollector.ObjectContentArray ocArr)
		{
			// Localized MHz format string with one placeholder, reused for every CPU value in this
			// poll.
			string pollCPU = VpxClient.Common.Localization.Resource.GetString("vpxClient.ResourceSummary.MHzVar");
			foreach(Vmomi.Core.PropertyCollector.ObjectContent oc in ocArr) 
			{
				Vmomi.DynamicPropertyArray propArr = oc.PropSet;
				foreach(Vmomi.DynamicProperty prop in propArr) 
				{
					// A missing value leaves the previous text in place instead of clearing it.
					if (prop.Val == null)
						continue;
					// Both requested paths carry a ResourceUsage, so one cast serves CPU and
					// memory alike.
					Vmomi.ResourcePool.ResourceUsage val = (Vmomi.ResourcePool.ResourceUsage)prop.Val;
					long usage = (val.MaxUsage);
					long overall = (val.OverallUsage);
					// Any property other than the CPU path is treated as memory. The filter
					// requests only those two paths.
					if (prop.Name == VmomiSupport.MetaTypes.Vmomi.ResourcePool.PropertyPath.Runtime.Cpu) 
					{
						// OverallUsage is placed into the MHz format; for CPU no unit conversion
						// is done.
						mCurrCPUUsage.Text = String.Format(pollCPU, overall);
					}
					else
					{
						// Memory usage arrives in bytes and is shown in MB.
						mCurrMemUsage.Text = Helper.ByteToMByte(overall, true);
					}
				}
			}
		}

		protected override void Dispose( bool disposing )
		{
		  if ( disposing )
		  {
				// Handlers registered with services outside this control are removed here, so
				// those services stop calling back into a disposed view.
				UndoRPSpecificExternallyRegisteredHandlers();
		  }
		  // Base disposal runs only after the external handlers are gone.
		  base.Dispose( disposing );
		}

		/// <summary>
		/// RemoveHandler receives fresh delegate instances. Delegates with the same target and
		/// method compare equal, so these match the ones added in RefreshManagedObjectRelatedData.
		/// The host lookup must resolve to the same host as at registration for its handler to be
		/// removed.
		/// </summary>
		private void UndoRPSpecificExternallyRegisteredHandlers()
		{
			// With no bound object there is no pool to look up handlers on, so nothing is removed.
			if (mManagedObject == null)
				return;
			Vmomi.ResourcePool rp = mManagedObject as Vmomi.ResourcePool;
			VIService.PermissionsManager.RemoveHandler(rp, new QuabeVia.NotifyHandler<VmomiSupport.EntityDisabilityUpdateArgs>(OnDisabledMethodChange));
			// The host is looked up again rather than stored, so the removal depends on the
			// inventory still mapping the pool to that host.
			Vmomi.HostSystem host = mManagedObject.Service.Inventory.HostFor[rp];
			if (host != null) 
			{
				host.Service.PermissionsManager.RemoveHandler(host, new QuabeVia.NotifyHandler<VmomiSupport.EntityDisabilityUpdateArgs>(this.OnDisabledMethodChange));
			}
			if (mQuickstatPoll != null)
			{
				// Destroy then null: Cleanup and Dispose can both reach this method, and the
				// second call then skips the poller.
				mQuickstatPoll.Destroy();
				mQuickstatPoll = null;
			}
			// The is check also fails for a null node, so a pool no longer in the inventory skips
			// listener removal instead of throwing on the cast below.
			if (mVimContext.Service.Inventory.GetNode(rp) is VmomiSupport.ResourcePoolNode)
			{
				VmomiSupport.ResourcePoolNode node = mVimContext.Service.Inventory.GetNode(rp) as VmomiSupport.ResourcePoolNode;
				node.DataChangeListeners -= new VmomiSupport.InventoryNodeChangeHandler(OnResourcePoolNodeUpdate);
			}
		}

		/// <summary>
		/// Clears every field that RefreshDisplay and OnResourcePoolNodeUpdate fill, so nothing
		/// from the previous pool shows while the next one loads.
		/// </summary>
		protected override void CleanupManagedObjectRelatedData()
		{
			// Nothing was registered when no object is bound, so there is nothing to undo.
			if (mManagedObject == null)
				return;

			mNumVMs.Text = "";
			mNumRunningVMs.Text = "";
			mNumChildResPools.Text = "";

			mCPUShares.Text = "";
			mCPUReservation.Text = "";
			mCPUType.Text = "";
			mCPULimit.Text = "";
			mCPUUnreserved.Text = "";

			mMemShares.Text = "";
			mMemReserved.Text = "";
			mMemType.Text = "";
			mMemLimit.Text = "";
			mMemUnreserved.Text = "";

			mCurrCPUUsage.Text = "";
			mCurrMemUsage.Text = "";
			// Handlers are undone while mManagedObject is still set and before base cleanup, since
			// the pool and host lookups read it.
			UndoRPSpecificExternallyRegisteredHandlers();
			
			// The cached spec and runtime are what the Edit command passes on; dropping them keeps
			// a later edit from using another pool's settings.
			mResourceConfigSpec = null;
			mRuntimeInfo = null;
			base.CleanupManagedObjectRelatedData();
		}

		/// <summary>
		/// Fields whose nullable value is absent are left unchanged rather than blanked.
		/// </summary>
		private void RefreshDisplay(Vmomi.ResourcePool.Summary summary)
		{
			// Localized MHz format with one placeholder, used for CPU reservation, limit and
			// unreserved values.
			string CPUStr = VpxClient.Common.Localization.Resource.GetString("vpxClient.ResourceSummary.MHzVar");
			// CPU Section
			int calcSharesVal;
			if (summary.Config.CpuAllocation.Reservation != null)
			{
				mCPUReservation.Text = String.Format(CPUStr, summary.Config.CpuAllocation.Reservation); 
			}
			if (summary.Config.CpuAllocation.Limit != null)
			{
				// A limit of -1 means no limit and is shown as the unlimited text, not as a
				// number.
				if ((System.Int64)(summary.Config.CpuAllocation.Limit) == -1L)
				{
					mCPULimit.Text = VpxClient.Common.Localization.Resource.GetString("vpxClient.Unlimited"); 
				}
				else 
				{ 
					mCPULimit.Text = String.Format(CPUStr, summary.Config.CpuAllocation.Limit); 
				}
			}
			if (summary.Config.CpuAllocation.ExpandableReservation == true)
			{
				mCPUType.Text = VpxClient.Common.Localization.Resource.GetString("vpxClient.ResourceSummary.Expandable"); 
			}
			else 
			{ 
				mCPUType.Text = VpxClient.Common.Localization.Resource.GetString("vpxClient.ResourceSummary.Fixed"); 
			}
			// Unreserved CPU is shown in MHz directly, while unreserved memory below is converted
			// from bytes.
			mCPUUnreserved.Text = String.Format(CPUStr, summary.Runtime.Cpu.UnreservedForVm); 
			if(summary.Config.CpuAllocation.Shares != null)
			{
				// Level name first, count appended after; for example custom shares of 2500 give
				// the custom level's text followed by " (2500)".
				mCPUShares.Text = SharesInfoLevelsLookup.Shares.Val(summary.Config.CpuAllocation.Shares.Level_);
				// Custom shares carry their own count; predefined levels are turned into a count
				// by Helper.GetShareValue. The text reads as the level name followed by the count
				// in parentheses.
				if(summary.Config.CpuAllocation.Shares.Level_ == Vim.SharesInfo.Level.custom)
				{
					calcSharesVal = summary.Config.CpuAllocation.Shares.Shares;
				}
				else
				{ 
					calcSharesVal = Helper.GetShareValue(Helper.ShareType.CPU, summary.Config.CpuAllocation.Shares.Level_, 4);
				}
				mCPUShares.Text += " (" + calcSharesVal.ToString() + ")";
			}

			// Memory Section
			string Memstr = VpxClient.Common.Localization.Resource.GetString("vpxClient.ResourceSummary.MBVar");
			if (summary.Config.MemoryAllocation.Reservation != null)
			{
				mMemReserved.Text = String.Format(Memstr, summary.Config.MemoryAllocation.Reservation); 
			}
			if (summary.Config.MemoryAllocation.Limit != null)
			{
				// Same -1 convention as the CPU limit.
				if ((System.Int64)(summary.Config.MemoryAllocation.Limit) == -1L)
				{ 
					mMemLimit.Text = VpxClient.Common.Localization.Resource.GetString("vpxClient.Unlimited"); 
				}
				else 
				{ 
					mMemLimit.Text = String.Format(Memstr, summary.Config.MemoryAllocation.Limit); 
				}
			}
			if (summary.Config.MemoryAllocation.ExpandableReservation == true)
			{
				mMemType.Text = VpxClient.Common.Localization.Resource.GetString("vpxClient.ResourceSummary.Expandable"); 
			}
			else 
			{ 
				mMemType.Text = VpxClient.Common.Localization.Resource.GetString("vpxClient.ResourceSummary.Fixed"); 
			}
			mMemUnreserved.Text = Helper.ByteToMByte(summary.Runtime.Memory.UnreservedForVm, true); 
			if(summary.Config.MemoryAllocation.Shares != null)
			{
				mMemShares.Text = SharesInfoLevelsLookup.Shares.Val(summary.Config.MemoryAllocation.Shares.Level_);
				// Same custom versus predefined choice as for CPU, but with the memory share type
				// and its own argument.
				if(summary.Config.MemoryAllocation.Shares.Level_ == Vim.SharesInfo.Level.custom)
				{
					calcSharesVal = summary.Config.MemoryAllocation.Shares.Shares;
				}
				else 
				{ 
					calcSharesVal = Helper.GetShareValue(Helper.ShareType.MEMORY, summary.Config.MemoryAllocation.Shares.Level_, 16384);
				}
				mMemShares.Text += " (" + calcSharesVal.ToString() + ")";
			}
		}

		private void OnDisabledMethodChange(VmomiSupport.EntityDisabilityUpdateArgs e)
		{
			// Painting is suspended while three items change visibility and the list re-lays out,
			// so it redraws once. It is resumed and invalidated afterwards.
			Helper.SetRedraw( mCommandList.Handle, 0 );
			// process within entity disability update
			mCommandItemNewResourcePool.Visible = (!e.DisabledMethods.Contains(VmomiSupport.MetaTypes.Vmomi.ResourcePool.CreateResourcePool)
				&& Helper.CheckPrivilegeOnEntity((Vmomi.ManagedEntity)mManagedObject, VmomiSupport.PrivilegeIds.Resource.CreatePool));
			mCommandItemEditResourcePool.Visible = (!e.DisabledMethods.Contains(VmomiSupport.MetaTypes.Vmomi.ResourcePool.UpdateConfig)
				&& Helper.CheckPrivilegeOnEntity((Vmomi.ManagedEntity)mManagedObject, VmomiSupport.PrivilegeIds.Resource.EditPool));
			// Unlike the other two commands, New VM is governed by a Folder method and by
			// Helper.ShowNewVmCommandInResPool rather than a pool privilege.
			mCommandItemNewVM.Visible = (!e.DisabledMethods.Contains(VmomiSupport.MetaTypes.Vmomi.Folder.CreateVm) && Helper.ShowNewVmCommandInResPool(mManagedObject));
			// Items are re-laid out while painting is off, so the hidden or shown items close up
			// before the single redraw.
			mCommandList.LayoutItems();
			Helper.SetRedraw( mCommandList.Handle, 1 );
			// Invalidate(true) repaints the child controls of the list as well.
			mCommandList.Invalidate( true ); 
		}

		/// <summary>
		/// Summary changes also refresh the cached config and runtime used by the Edit command,
		/// keeping the edit dialog in step with what is displayed.
		/// </summary>
		protected override void OnUpdates(Vmomi.Core.PropertyCollector.FilterUpdateArray fUpdates)
		{
			try
			{
				// Walks filter updates, then object updates, then property changes; only the
				// Summary_ and AlarmActionsEnabled names are acted on, and other changes are
				// ignored.
				foreach(Vmomi.Core.PropertyCollector.FilterUpdate fu in fUpdates) 
				{
					Vmomi.Core.PropertyCollector.ObjectUpdateArray oSet = fu.ObjectSet;
					foreach(Vmomi.Core.PropertyCollector.ObjectUpdate update in oSet) 
					{
						foreach(Vmomi.Core.PropertyCollector.Change change in update.ChangeSet) 
						{
							if(change.Name ==  VmomiSupport.MetaTypes.Vmomi.ResourcePool.PropertyPath.Summary_)
							{
								Vmomi.ResourcePool.Summary summary = (Vmomi.ResourcePool.Summary)change.Val;
								// The cache is written before RefreshDisplay, so it is updated
								// even if drawing the summary throws.
								mResourceConfigSpec = summary.Config;
								mRuntimeInfo = summary.Runtime;
								RefreshDisplay(summary);
							}
							else if ((change.Name == VmomiSupport.MetaTypes.Vmomi.ResourcePool.PropertyPath.AlarmActionsEnabled) && (change.Val != null))
							{
								// The alarm-actions notice is shown only when alarm actions are
								// disabled, that is when the value is false.
								mGeneralAlarmActionsPanel.Visible = !((bool)change.Val);
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				// One failure shows a dialog and drops the rest of this batch of changes, since
				// the try covers all the loops.
				Dialogs.ShowException(e);
			}
		}

		private void OnCommandListItemClicked(object sender, EvteTo.CustomControls.CommandListItem item)
		{
			try
			{
				// Edit opens the dialog on the current settings. Create opens the same dialog with
				// null spec and runtime, which makes a new child pool under this one.
				if ((string)item.Tag == "Edit")
				{
					VpxClient.Common.UiCommands.ResourcePool.EditResourcePool(mManagedObject as Vmomi.ResourcePool, mResourceConfigSpec, mRuntimeInfo); 
				}
				else if((string)item.Tag == "Create")
				{
					VpxClient.Common.UiCommands.ResourcePool.EditResourcePool(mManagedObject as Vmomi.ResourcePool, null, null);
				}
				else if((string)item.Tag == "NewVM")
				{
					// New VM is created with this pool as its target; Edit and Create pass the
					// same pool as well.
					VpxClient.Common.UiCommands.VirtualMachine.NewVM(mManagedObject as Vmomi.ResourcePool);
				}
			}
			catch (Exception exception)
			{
				Dialogs.ShowException(exception);
			}
		}

		/// <summary>
		/// Keeps the CPU panel 8 px below the General panel and matches the Resources panel height.
		/// For example, a General bottom of 120 puts the CPU top at 128.
		/// </summary>
		private void OnGeneralSlidePanelResize(object sender, EventArgs e)
		{
			// Changing Top moves the CPU panel and raises its Move event, so OnCPUPanelMove runs
			// next and repositions Commands and Memory; one General resize moves the whole stack.
			mCPUSlidePanel.Top = mGeneralSlidePanel.Bottom + SLIDE_PANEL_Y_OFFSET;
			mResSlidePanel.Height = mGeneralSlidePanel.Height;
		}

		/// <summary>
		/// Moving the CPU panel drags the Commands panel to 8 px below it and aligns the Memory
		/// panel's top with it. For example, a CPU bottom of 300 puts Commands at 308.
		/// </summary>
		private void OnCPUPanelMove(object sender, System.EventArgs e)
		{
			mCmdSlidePanel.Top = mCPUSlidePanel.Bottom + SLIDE_PANEL_Y_OFFSET;
			// The Memory panel tracks the CPU panel's top, not its bottom, so the two share a row
			// height.
			mMemSlidePanel.Top = mCPUSlidePanel.Top;
		}
	}
}
