/*
 * Runs the final summary step of a virtual machine migration wizard and requests storage DRS
 * datastore recommendations before the summary is shown. OnActivate cancels any recommendations
 * the wizard still holds and clears the old results. It then builds one storage placement spec per
 * VM that needs recommendations and sends each spec as an asynchronous RecommendDatastores call. A
 * countdown field starts at the number of specs and drops on each completion callback and on each
 * call that throws. When a callback brings it to zero, the summary list is filled, Next is set,
 * and the recommendations checkbox is set. Results go into the wizard's shared dictionaries for
 * later use.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Data;

using VpxClient.Common;
using VpxClientCommon;
using VpxClientCommon.WizardFramework;
using VpxClientCommon.Util;

using QuabeVia;
using Vmomi;
using Vmomi.StorageDrs;

using VpxClient.Common.Localization;
using VpxClient.VMConfig;
using static VpxClient.Common.UiCommands;
using VirtualMachine = Vmomi.VirtualMachine;
using Datastore = Vmomi.Datastore;
using HostSystem = Vmomi.HostSystem;
using ResourcePool = Vmomi.ResourcePool;

namespace VpxClient.VMMigration
{
	/// <summary>
	/// Summary description for MigrationSummaryPage.
	/// </summary>
	public class MigrationSummaryPage : TocWzPage
	{
		/// <summary>
		/// Set only by the constructor that takes a title and subtitle, through an "as" cast; the
		/// other constructors leave it null.
		/// </summary>
		private MigrationWizard mMigrationWizard;
		protected System.Windows.Forms.Label mIntro1;
		protected EvteTo.CustomControls.ListViewEx mSummaryList;
		protected EvteTo.CustomControls.ColumnHeaderEx mOptionsColumn;
		protected EvteTo.CustomControls.ColumnHeaderEx mValuesColumn;
		private System.ComponentModel.IContainer components;

		protected System.Windows.Forms.CheckBox mShowRecommendationsCheckBox;
		/// <summary>
		/// Count of recommendation requests still pending; zero in the completion callback triggers
		/// OnRecommendAllDatastoresCompleted.
		/// </summary>
		private int mSdrsRecommendationsLatch;
        /// <summary>
        /// Set by any thrown request, failed callback or unusable result; once set, Next stays
        /// disabled after all requests finish.
        /// </summary>
        private bool mErrorWhileGettingRecommendations;
        /// <summary>
        /// One spec per VM needing recommendations; the completion callback looks up the returned
        /// target VM here to pick its top recommendation.
        /// </summary>
        private Dictionary<VirtualMachine, StoragePlacementSpec> mStoragePlacementSpecByVm =
            new Dictionary<VirtualMachine, StoragePlacementSpec>();
        private System.Windows.Forms.TableLayoutPanel mPnlMain;

		/// <summary>
		/// Parameterless constructor used by the designer; leaves the wizard reference unset.
		/// </summary>
		public MigrationSummaryPage()
            : base()
		{
			InitializeComponent();
		}

		public MigrationSummaryPage(TocWizard myBoss, string title, string subtitle)
			: base(myBoss)
		{
			InitializeComponent();
			mMigrationWizard = myBoss as MigrationWizard;
			mTitle = title;
			mSubtitle = subtitle;
			mGroupDepth = 0;
			mSummaryOption = string.Empty;
			mTocEntry = Resource.GetString("TocWizard.Summary.TOCstring");
		}

		/// <summary>
		/// Uses the localized default summary title and subtitle instead of caller-supplied text.
		/// </summary>
		public MigrationSummaryPage(TocWizard myBoss) : base(myBoss)
		{
			InitializeComponent();
			mGroupDepth = 0;
			mSummaryOption = string.Empty;
			mTocEntry = VpxClient.Common.Localization.Resource.GetString("TocWizard.Summary.TOCstring");
			mTitle = VpxClient.Common.Localization.Resource.GetString("TocWizard.Summary.Title");
			mSubtitle = VpxClient.Common.Localization.Resource.GetString("TocWizard.Summary.Subtitle");
		}

		public override string GetPageHelpContext()
		{
			return mPageContextID;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Lays out a two-column, headerless details list above the recommendations checkbox in a
		/// table panel and wires the checkbox's CheckedChanged handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MigrationSummaryPage));
			this.mIntro1 = new System.Windows.Forms.Label();
			this.mSummaryList = new EvteTo.CustomControls.ListViewEx();
			this.mOptionsColumn = new EvteTo.CustomControls.ColumnHeaderEx();
			this.mValuesColumn = new EvteTo.CustomControls.ColumnHeaderEx();
			this.mShowRecommendationsCheckBox = new System.Windows.Forms.CheckBox();
			this.mPnlMain = new System.Windows.Forms.TableLayoutPanel();
			this.mPnlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// mIntro1
			// 
			resources.ApplyResources(this.mIntro1, "mIntro1");
			this.mIntro1.Name = "mIntro1";
			// 
			// mSummaryList
			// 
			this.mSummaryList.AllowColumnReorder = true;
			this.mSummaryList.AlwaysFireBeforeAfterSelectEvent = false;
			this.mSummaryList.AntiAliasedText = false;
			this.mSummaryList.ApplyMultiSelectionChanges = false;
			this.mSummaryList.AutoArrange = false;
			this.mSummaryList.AutoResizeVertical = false;
			this.mSummaryList.AutoSizeColumn = true;
			this.mSummaryList.AutoSizeLastCol = true;
			this.mSummaryList.CacheFilteredItems = false;
			this.mSummaryList.CanSelectColumn = false;
			this.mSummaryList.CanSelectSubItem = false;
			this.mSummaryList.CanShowHeaderContextMenu = true;
			this.mSummaryList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mSummaryList.CenterDraw = true;
			this.mSummaryList.ChangeSelectionOnRightClick = true;
			this.mSummaryList.CollapseExpandColumn = null;
			this.mSummaryList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mOptionsColumn,
            this.mValuesColumn});
			this.mSummaryList.ColumnsEx.Add(this.mOptionsColumn);
			this.mSummaryList.ColumnsEx.Add(this.mValuesColumn);
			this.mSummaryList.ComboBoxAutoSuggest = false;
			this.mSummaryList.DefaultFilterColumns = null;
			this.mSummaryList.DefaultImageColumn = 0;
			this.mSummaryList.DefaultImageColumnIndex = -1;
			this.mSummaryList.DefaultInlineEditColumnIndex = -1;
			this.mSummaryList.DefaultShowFiltering = false;
			this.mSummaryList.DesignProp = true;
			this.mSummaryList.DisplayMessage = "";
			resources.ApplyResources(this.mSummaryList, "mSummaryList");
			this.mSummaryList.DoubleBuffer = true;
			this.mSummaryList.DrawGrid = false;
			this.mSummaryList.EnableClipboardCopying = true;
			this.mSummaryList.EnableContextMenu = true;
			this.mSummaryList.EnableDelete = false;
			this.mSummaryList.EnableDrag = true;
			this.mSummaryList.EnableRename = true;
			this.mSummaryList.EnableSetRedraw = true;
			this.mSummaryList.EnableShowInView = false;
			this.mSummaryList.EnableShowInViewColor = false;
			this.mSummaryList.EnableSubitemSelection = false;
			this.mSummaryList.EndDrag = false;
			this.mSummaryList.EndTrack = false;
			this.mSummaryList.EscapeEdit = false;
			this.mSummaryList.FullRowSelect = true;
			this.mSummaryList.HasEmbeddedControls = false;
			this.mSummaryList.HasFilterControl = false;
			this.mSummaryList.HeaderColumnsWidthProp = "";
			this.mSummaryList.HeaderControlHeight = 0;
			this.mSummaryList.HeaderControlIntegral = 1;
			this.mSummaryList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
			this.mSummaryList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.mSummaryList.InitialExpandState = true;
			this.mSummaryList.InsertItems = false;
			this.mSummaryList.IntegralHeight = false;
			this.mSummaryList.ItemHeight = 17;
			this.mSummaryList.Loading = false;
			this.mSummaryList.MatrixView = false;
			this.mSummaryList.MaxLengthInlineEditing = 80;
			this.mSummaryList.MultiSelect = false;
			this.mSummaryList.Name = "mSummaryList";
			this.mSummaryList.PropagateCheckboxStates = true;
			this.mSummaryList.RemoveSelectionOnClick = true;
			this.mSummaryList.RemovingItems = false;
			this.mSummaryList.SavePropWhenDestroyed = false;
			this.mSummaryList.SavePropWhenModified = true;
			this.mSummaryList.ShowLines = false;
			this.mSummaryList.SortedColumnProp = "";
			this.mSummaryList.SubitemSelectionIndex = -1;
			this.mSummaryList.TopLevelContextMenu = true;
			this.mSummaryList.UseCompatibleStateImageBehavior = false;
			this.mSummaryList.UseDefaultLinkColor = true;
			this.mSummaryList.UseHeaderFont = true;
			this.mSummaryList.UseInitialExpandState = true;
			this.mSummaryList.View = System.Windows.Forms.View.Details;
			// 
			// mOptionsColumn
			// 
			this.mOptionsColumn.AllowDuplicateText = true;
			this.mOptionsColumn.AntiAliasedText = false;
			this.mOptionsColumn.CanCollapseExpand = false;
			this.mOptionsColumn.CanDisposeFont = true;
			this.mOptionsColumn.CanDrag = false;
			this.mOptionsColumn.CanEdit = false;
			this.mOptionsColumn.CanEditMultiSelect = false;
			this.mOptionsColumn.CanResize = false;
			this.mOptionsColumn.CanShowHide = false;
			this.mOptionsColumn.CanSort = false;
			this.mOptionsColumn.CheckBoxImage = null;
			this.mOptionsColumn.CheckBoxImageCount = 5;
			this.mOptionsColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.AlwaysOff;
			this.mOptionsColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
			this.mOptionsColumn.CollapseExpandImage = null;
			this.mOptionsColumn.CollapseExpandImageCount = 2;
			this.mOptionsColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
			this.mOptionsColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
			this.mOptionsColumn.ColumnImage = null;
			this.mOptionsColumn.ColumnImageCount = 1;
			this.mOptionsColumn.ColumnImageCountEx = 1;
			this.mOptionsColumn.ColumnImageEx = null;
			this.mOptionsColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Shared;
			this.mOptionsColumn.Custom = false;
			this.mOptionsColumn.Disabled = false;
			this.mOptionsColumn.HasCheckBox = false;
			this.mOptionsColumn.HasMultiLineText = false;
			this.mOptionsColumn.HasRadioButton = false;
			this.mOptionsColumn.HdrColumnImageCount = 1;
			this.mOptionsColumn.HdrImageIndex = 0;
			this.mOptionsColumn.HeaderImage = null;
			this.mOptionsColumn.Hidden = false;
			this.mOptionsColumn.ImageOffset = 4;
			this.mOptionsColumn.IntegralHeight = false;
			this.mOptionsColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
			this.mOptionsColumn.LinkColor = System.Drawing.Color.Blue;
			this.mOptionsColumn.LinkLabel = false;
			this.mOptionsColumn.RadioButtonImage = null;
			this.mOptionsColumn.RadioButtonImageCount = 6;
			this.mOptionsColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
			this.mOptionsColumn.Selected = false;
			this.mOptionsColumn.SortOrder = System.Windows.Forms.SortOrder.None;
			this.mOptionsColumn.TagEx = null;
			resources.ApplyResources(this.mOptionsColumn, "mOptionsColumn");
			this.mOptionsColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
			this.mOptionsColumn.TextEx = "";
			this.mOptionsColumn.TextWrap = false;
			this.mOptionsColumn.ToolTip = null;
			this.mOptionsColumn.TransparentColor = System.Drawing.Color.Empty;
			this.mOptionsColumn.ValidateValue = false;
			this.mOptionsColumn.WidthEx = 150;
			// 
			// mValuesColumn
			// 
			this.mValuesColumn.AllowDuplicateText = true;
			this.mValuesColumn.AntiAliasedText = false;
			this.mValuesColumn.CanCollapseExpand = false;
			this.mValuesColumn.CanDisposeFont = true;
			this.mValuesColumn.CanDrag = true;
			this.mValuesColumn.CanEdit = false;
			this.mValuesColumn.CanEditMultiSelect = false;
			this.mValuesColumn.CanResize = true;
			this.mValuesColumn.CanShowHide = false;
			this.mValuesColumn.CanSort = true;
			this.mValuesColumn.CheckBoxImage = null;
			this.mValuesColumn.CheckBoxImageCount = 5;
			this.mValuesColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.AlwaysOff;
			this.mValuesColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
			this.mValuesColumn.CollapseExpandImage = null;
			this.mValuesColumn.CollapseExpandImageCount = 2;
			this.mValuesColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
			this.mValuesColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
			this.mValuesColumn.ColumnImage = null;
			this.mValuesColumn.ColumnImageCount = 1;
			this.mValuesColumn.ColumnImageCountEx = 1;
			this.mValuesColumn.ColumnImageEx = null;
			this.mValuesColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Shared;
			this.mValuesColumn.Custom = false;
			this.mValuesColumn.Disabled = false;
			this.mValuesColumn.HasCheckBox = false;
			this.mValuesColumn.HasMultiLineText = false;
			this.mValuesColumn.HasRadioButton = false;
			this.mValuesColumn.HdrColumnImageCount = 1;
			this.mValuesColumn.HdrImageIndex = 0;
			this.mValuesColumn.HeaderImage = null;
			this.mValuesColumn.Hidden = false;
			this.mValuesColumn.ImageOffset = 4;
			this.mValuesColumn.IntegralHeight = false;
			this.mValuesColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
			this.mValuesColumn.LinkColor = System.Drawing.Color.Blue;
			this.mValuesColumn.LinkLabel = false;
			this.mValuesColumn.RadioButtonImage = null;
			this.mValuesColumn.RadioButtonImageCount = 6;
			this.mValuesColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
			this.mValuesColumn.Selected = false;
			this.mValuesColumn.SortOrder = System.Windows.Forms.SortOrder.None;
			this.mValuesColumn.TagEx = null;
			resources.ApplyResources(this.mValuesColumn, "mValuesColumn");
			this.mValuesColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
			this.mValuesColumn.TextEx = "";
			this.mValuesColumn.TextWrap = true;
			this.mValuesColumn.ToolTip = null;
			this.mValuesColumn.TransparentColor = System.Drawing.Color.Empty;
			this.mValuesColumn.ValidateValue = false;
			this.mValuesColumn.WidthEx = 300;
			// 
			// mShowRecommendationsCheckBox
			// 
			resources.ApplyResources(this.mShowRecommendationsCheckBox, "mShowRecommendationsCheckBox");
			this.mShowRecommendationsCheckBox.Name = "mShowRecommendationsCheckBox";
			this.mShowRecommendationsCheckBox.CheckedChanged += new System.EventHandler(this.mShowRecommendationsCheckBox_CheckedChanged);
			// 
			// mPnlMain
			// 
			resources.ApplyResources(this.mPnlMain, "mPnlMain");
			this.mPnlMain.Controls.Add(this.mSummaryList, 0, 0);
			this.mPnlMain.Controls.Add(this.mShowRecommendationsCheckBox, 0, 1);
			this.mPnlMain.Name = "mPnlMain";
			// 
			// MigrationSummaryPage
			// 
			this.Controls.Add(this.mPnlMain);
			this.Controls.Add(this.mIntro1);
			this.Name = "MigrationSummaryPage";
			resources.ApplyResources(this, "$this");
			this.mPnlMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		public override void OnActivate()
		{
			// Hidden until it is known that some VM needs recommendations.
			mShowRecommendationsCheckBox.Visible = false;
			// Cancel all running storagedrs recommendations 
			if (mMigrationWizard.StoragePlacementResult != null &&
				mMigrationWizard.StoragePlacementResult.Count > 0)
			{
			    try
			    {
			        // A failure to cancel is shown to the user, and activation continues with
			        // clearing the state.
			        StorageDrs.CancelAllStorageDrsRecommendations(mMigrationWizard.StoragePlacementResult, Service);
			    }
			    catch (Exception e)
			    {
			        Dialogs.ShowException(e);
			    }
			}
			
			// Clear recommendation results and intermediate states.
			mMigrationWizard.StoragePlacementResult.Clear();
			mMigrationWizard.RecommendationsToApply.Clear();
			mMigrationWizard.RecommendedVmxDatastore.Clear();
			mMigrationWizard.RecommendedVdiskDatastore.Clear();
			mStoragePlacementSpecByVm.Clear();

			VirtualMachineArray vms = mMigrationWizard.VirtualMachines;
			foreach (VirtualMachine vm in vms)
			{
				// Scheduled migrations never request recommendations, so they go straight to the
				// summary.
				if (!mMigrationWizard.IsScheduling && mMigrationWizard.NeedToRecommendDatastores(vm))
				{
					StoragePlacementSpec spec = BuildRecommendationSpec(vm);
					if (spec != null)
					{
						mStoragePlacementSpecByVm.Add(vm, spec);
					}
				}
			}

			mErrorWhileGettingRecommendations = false;
			mShowRecommendationsCheckBox.Enabled = false;
			// For example, three VMs of which two need recommendations give a count of 2; the
			// summary is built only after the second callback brings it to 0.
			mSdrsRecommendationsLatch = mStoragePlacementSpecByVm.Keys.Count;
			if (mSdrsRecommendationsLatch > 0)
			{
				// Freeze Next button dring datastore recommendations
				mMigrationWizard.NextEnabled = false;
				// Shows the list as loading until the callbacks finish; the list is filled later
				// by OnRecommendAllDatastoresCompleted.
				mSummaryList.Loading = true;
				mShowRecommendationsCheckBox.Visible = true;

               // Retrieve datastore recommendations
				RecommendDatastores(mStoragePlacementSpecByVm.Values);
			}
			else
			{
				// No pending recommendation need, display summary list at once.
				mShowRecommendationsCheckBox.Visible = false;
				DisplaySummaryItems();
			}
			mMigrationWizard.FocusNext();
		}

        /// <summary>
        /// Returns the request spec for one VM, or whatever StorageDrs returns. Disks and the
        /// config file whose destination equals their source are left out, so only moved items get
        /// recommendations.
        /// </summary>
        private StoragePlacementSpec BuildRecommendationSpec(VirtualMachine vm)
        {
            StorageSummaryInfo vmxStorageInfo = null;
            DiskFileLocatorArray diskArray = mMigrationWizard.GetDiskFileLocatorArray(vm, true);
            VmxLocator vmxLocator = mMigrationWizard.GetVmxLocator(vm) as VmxLocator;

            // Advanced mode uses the per-VM config-file storage. Simple mode uses one wizard-wide
            // storage choice and rewrites copies of every disk locator to point at it.
            if (mMigrationWizard.IsAdvancedMode)
            {
                vmxStorageInfo = vmxLocator.Storage;
            }
            else
            {
                // in simple mode, copy StorageSummaryInfo
                vmxStorageInfo = mMigrationWizard.StorageSummaryInfo;
                DiskFileLocatorArray simpleModeDiskArray = new DiskFileLocatorArray();
                foreach (DiskFileLocator source in diskArray)
                {
                    DiskFileLocator target = new DiskFileLocator(source);
                    target.Storage = vmxStorageInfo;
                    target.DiskLocator.Datastore = target.Storage.Entity as Datastore;
                    simpleModeDiskArray.Add(target);
                }
                diskArray = simpleModeDiskArray;
            }

            DiskFileLocatorArray recommendDiskArray = new DiskFileLocatorArray();
            foreach (DiskFileLocator diskLocator in diskArray)
            {
                // Only disks targeting a storage pod or a storage entry with a parent are checked
                // for same-datastore moves. In advanced mode a pod target casts to a null
                // datastore, so such disks are never skipped.
                if (diskLocator.Storage.Entity is Vmomi.StoragePod ||
                    diskLocator.Storage.Parent != null)
                {
                    // Storage cluster case or particular datastore selected
                    Datastore destDatastore = (mMigrationWizard.IsAdvancedMode)
                        ? diskLocator.Storage.Entity as Datastore
                        : vmxStorageInfo.Entity as Datastore;
                    if (diskLocator.SourceDatastore != null && destDatastore != null &&
                        destDatastore == diskLocator.SourceDatastore)
                    {
                        // if source and destination datastores are same, don't
                        // need to recommend datastore.
                        continue;
                    }
                }
                recommendDiskArray.Add(diskLocator);
            }

            Datastore vmxSourceDatastore = (vmxLocator != null) ? vmxLocator.SourceDatastore : null;
            // A null vmxStorageInfo tells the spec builder that the config file needs no
            // recommendation.
            if (vmxStorageInfo.Entity is Datastore &&
                vmxSourceDatastore != null && vmxStorageInfo.Entity == vmxSourceDatastore)
            {
                // if source and destination datastores are same, mark vmxStorageInfo as null
                // so it won't need to recommend datastore for vmx file.
                vmxStorageInfo = null;
            }

            // Taken from the locator's Storage entity, not from its SourceDatastore.
            Datastore srcDatastore = (vmxLocator != null && vmxLocator.Storage != null)
                ? vmxLocator.Storage.Entity as Datastore
                : null;
            HostSystem dstHost = null;
            ResourcePool dstResourcePool = null;
            // Datastore-only migrations pass no host or resource pool.
            if (mMigrationWizard.SelectedMigrationType != MigrationWizard.MigrationType.Datastore)
            {
                dstHost = mMigrationWizard.HostSystem;
                dstResourcePool = mMigrationWizard.TargetResourcePool;
            }
            StoragePlacementSpec storageSpec = StorageDrs.BuildRecommendationSpecForMigrateVm(
                null, /* VM for scheduled task */
                vm,
                mMigrationWizard.GetMovePriority(),
                dstResourcePool,
                dstHost,
                vmxStorageInfo,
                recommendDiskArray,
                srcDatastore);

            // The relocate spec lists explicit locators only for disks whose storage is a plain
            // datastore, taken from the full disk array including disks left out above.
            // Pod-targeted disks are left to the recommendation.
            if (storageSpec != null && storageSpec.RelocateSpec != null)
            {
                Vmomi.Vm.RelocateSpec.DiskLocatorArray diskLocatorArray = null;
                diskLocatorArray = new Vmomi.Vm.RelocateSpec.DiskLocatorArray();
                foreach (DiskFileLocator diskFileLocator in diskArray)
                {
                    if (diskFileLocator.Storage.Entity is Datastore)
                    {
                        diskLocatorArray.Append(diskFileLocator.DiskLocator);
                    }
                }
                if (diskLocatorArray.Count == 0)
                {
                    // Null rather than an empty array when no disk has a fixed datastore.
                    diskLocatorArray = null;
                }
                storageSpec.RelocateSpec.Disk = diskLocatorArray;
            }
            return storageSpec;
        }

        /// <summary>
        /// Sends one asynchronous request per non-null spec; OnActivate adds only non-null specs,
        /// so the countdown matches the number sent.
        /// </summary>
        private void RecommendDatastores(ICollection<StoragePlacementSpec> specArray)
        {
			if (specArray == null || specArray.Count == 0)
			{
				return;
			}

			foreach (StoragePlacementSpec spec in specArray)
			{
				if (spec != null)
				{
					try
					{
						Service.ServiceInstanceContent.StorageResourceManager.RecommendDatastores(
							spec, 
							new QuabeVia.MethodInvocationReturnHandler(OnRecommendDatastoresCompleted)
							);
					}
					catch (Exception e)
					{
						// A thrown request never reaches the callback, so it is counted down here;
						// the break stops sending the remaining specs.
						mSdrsRecommendationsLatch--;
						mErrorWhileGettingRecommendations = true;
						mSummaryList.Loading = false;
						mMigrationWizard.NextEnabled = false;
						Dialogs.ShowException(e);
						break;
					}
				}
			}
        }

        private void OnRecommendDatastoresCompleted(MethodInvocation method)
        {
			// Counted down before any error check, so every callback reduces the count once.
			mSdrsRecommendationsLatch--;
            if (mSdrsRecommendationsLatch == 0)
			{
				mSummaryList.Loading = false;
			}

			if (method.Error != null)
            {
				Dialogs.ShowException(method.Error);
				mErrorWhileGettingRecommendations = true;
				return;
			}
			StoragePlacementResult result = method.ReturnValue as StoragePlacementResult;
			VirtualMachine targetVm = null;
			// With no recommendations, the VM is taken from the first per-VM fault; such a result
			// is still stored below so the fault can be reported.
			if (result == null ||
				result.Recommendations == null
				|| result.Recommendations.Count == 0)
            {
				if (result == null ||
					result.DrsFault == null ||
					result.DrsFault.FaultsByVm_ == null ||
					result.DrsFault.FaultsByVm_.Count == 0)
                {
					mErrorWhileGettingRecommendations = true;
					Dialogs.ShowError(Resource.GetString("SDRS.NoRecommendationsAndFaultsGenerated"));
					return;
				}
				else
                {
					targetVm = result.DrsFault.FaultsByVm_[0].Vm;
					if (targetVm == null)
                    {
						VpxDebug.Assert(false, "Inconsistent sdrs faults returned from vc server");
						mErrorWhileGettingRecommendations = true;
						return;
					}
				}
            }
			else
            {
				// Retrieve target vm from recommendation directly.
				if (result.Recommendations[0].Action == null ||
					result.Recommendations[0].Action.Count == 0 ||
					result.Recommendations[0].Action[0].Target == null)
                {
					VpxDebug.Assert(false, "Inconsistent sdrs recommendations returned from vc server");
					mErrorWhileGettingRecommendations = true;
					return;
				}

				// The VM is the target of the first placement action in the first recommendation.
				foreach (Vmomi.Cluster.Action action in result.Recommendations[0].Action)
				{
					if (action is StoragePlacementAction)
					{
						targetVm = (VirtualMachine)action.Target;
						break;
					}
				}
				VpxDebug.Assert(targetVm != null, "Target virtual machine not found!");

				// Vm config file
				Vmomi.Cluster.Recommendation vmxRecommendation
					= StorageDrs.GetTopRecommendationForVmx(result.Recommendations);
                Datastore vmxRecommendedDatastore = StorageDrs.GetRecommendedDatastore(vmxRecommendation);
				// Recording overwrites any earlier entry for the same VM, and the per-disk
				// recording below does the same for each disk.
				if (vmxRecommendation != null)
                {
					if (mMigrationWizard.RecommendedVmxDatastore.ContainsKey(targetVm))
                    {
						mMigrationWizard.RecommendedVmxDatastore[targetVm] = vmxRecommendedDatastore;
                    }
                    else
                    {
						mMigrationWizard.RecommendedVmxDatastore.Add(targetVm, vmxRecommendedDatastore);
					}
                }

				Vmomi.Cluster.RecommendationArray diskRecommendationArray = new Vmomi.Cluster.RecommendationArray();
				// Each disk is matched to its top recommendation by DiskId; disks without one get
				// no entry.
				DiskFileLocatorArray pendingApplyDisks = mMigrationWizard.GetDiskFileLocatorArray(targetVm, true);
				if (pendingApplyDisks != null)
                {
					foreach (DiskFileLocator disk in pendingApplyDisks)
                    {
						int diskId = disk.DiskId;
						Vmomi.Cluster.Recommendation diskRecommendation
							= StorageDrs.GetTopRecommendationForDisk(result.Recommendations, diskId);
						if (diskRecommendation != null)
                        {
							diskRecommendationArray.Append(diskRecommendation);
                            Datastore diskRecommendedDatastore = StorageDrs.GetRecommendedDatastore(diskRecommendation);
							if (mMigrationWizard.RecommendedVdiskDatastore.ContainsKey(disk))
                            {
								mMigrationWizard.RecommendedVdiskDatastore[disk] = diskRecommendedDatastore;
                            }
                            else
                            {
								mMigrationWizard.RecommendedVdiskDatastore.Add(disk, diskRecommendedDatastore);
							}
                        }
                    }
                }
				// Record recommendation info
				mMigrationWizard.RecommendationsToApply[targetVm] = StorageDrs.GetTopStorageRecommendation(
					mStoragePlacementSpecByVm[targetVm].PodSelectionSpec, result.Recommendations);
			}
			// Stored for both the recommendation and the fault case, keyed by VM.
			mMigrationWizard.StoragePlacementResult[targetVm] = result;
					
			if (mSdrsRecommendationsLatch == 0)
			{
				OnRecommendAllDatastoresCompleted();
			}		
        }
		

		/// <summary>
		/// Runs once the countdown reaches zero: settles Next and the checkbox from the gathered
		/// results, then fills the list.
		/// </summary>
		private void OnRecommendAllDatastoresCompleted()
		{
			mSummaryList.Loading = false;
			if (mErrorWhileGettingRecommendations)
			{
				mMigrationWizard.NextEnabled = false;
				mShowRecommendationsCheckBox.Enabled = false;
			}
			else
			{
				mMigrationWizard.NextEnabled = true;
			}

			DisplaySummaryItems();

			bool containsError = false;
			// The first result with per-VM faults has its recommendations dropped and ends the
			// scan.
			foreach (VirtualMachine vm in mMigrationWizard.StoragePlacementResult.Keys)
			{
				StoragePlacementResult result = mMigrationWizard.StoragePlacementResult[vm];
				if (result.DrsFault != null && result.DrsFault.FaultsByVm_ != null
					&& result.DrsFault.FaultsByVm_.Count > 0)
				{
					// If fault occured, discard recommendations.
					result.Recommendations = null;
					containsError = true;
					break;
				}

				if (result.Recommendations != null && result.Recommendations.Count > 1)
				{
					StoragePodArray recommendedPods = new StoragePodArray();
					foreach (Vmomi.Cluster.Recommendation rec in result.Recommendations)
					{
						VpxDebug.Assert(rec.Target is Vmomi.StoragePod);
						if (rec.Target is Vmomi.StoragePod
							&& !recommendedPods.Contains(rec.Target))
						{
							recommendedPods.Append(rec.Target as Vmomi.StoragePod);
						}
					}
				}
			}


			// A fault checks and locks the checkbox, so PopUpRecommendationsAfter returns true.
			// Because the checkbox is still disabled from OnActivate when Checked changes, the
			// handler does not update the finish caption here.
			if (mMigrationWizard.StoragePlacementResult.Keys.Count > 0)
			{
				if (containsError)
				{
					mShowRecommendationsCheckBox.Enabled = false;
					mShowRecommendationsCheckBox.Checked = true;
				}
				else
				{
					mShowRecommendationsCheckBox.Checked = false;
					mShowRecommendationsCheckBox.Enabled = true;
				}
			}
			else
			{
				mShowRecommendationsCheckBox.Enabled = false;
				mShowRecommendationsCheckBox.Checked = false;
			}
		}

		private void DisplaySummaryItems()
		{
			// Guarded because this can run from an asynchronous callback after the page is closed.
			if (!IsDisposed && !Disposing)
			{
				mMigrationWizard.AccumulateSummary(mSummaryList as ListView);
			}
		}

		/// <summary>
		/// True when the user asked to see recommendations, or when a fault forced the checkbox on.
		/// </summary>
		public bool PopUpRecommendationsAfter()
		{
			return mShowRecommendationsCheckBox.Checked;
		}

		private void mShowRecommendationsCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// Ignores changes made by code while the checkbox is hidden or disabled, so only user
			// toggles change the finish button caption.
			if (mShowRecommendationsCheckBox.Visible && mShowRecommendationsCheckBox.Enabled)
			{
				mMigrationWizard.SpecifyFinishCaption(mShowRecommendationsCheckBox.Checked);
			}
		}
	}
}
