/*
 * Shows and edits disk I/O resource settings for the virtual disks in a VM configuration edit.
 * PopulateList walks the outgoing spec's device changes and builds one row per disk whose change
 * is an add or has no operation. Each row shows the disk's name, shares level, shares value and
 * limit, and its tag wraps the device spec. Edits return through OnEndEdit, which writes them into
 * the disk's Shares and, when present, its StorageIOAllocation. Before that, the nested list class
 * validates and normalizes the text against I/O allocation options loaded lazily from the
 * environment browser. Deactivate rechecks custom shares values, and GetSummary reports the first
 * listed disk's level.
 */
namespace VpxClient.VMConfig
{
	using System;
	using System.ComponentModel;
	using System.Collections.Specialized;
	using System.Drawing;
	using System.Resources;
	using System.Windows.Forms;

	using EvteTo.CustomControls;
	using VpxClient.Common.Localization;
	using VpxClient.Common.Util;

	using static Vmomi.StorageResourceManager;
	using Vmomi.Vm;
	using Vmomi.Vm.Device;

	/// <summary>
	/// Summary description for RPDisk.
	/// </summary>
	public class RPDisk : GenericPage
	{
		/// <summary>
		/// Used by the Windows Forms designer; it builds the controls only and leaves the
		/// environment browser, page name and message handler unset.
		/// </summary>
		public RPDisk()
		{
			/// <summary>
			/// This method is required to support the .NET Windows Form designer.
			/// </summary>
			InitializeComponent();
		}

		public RPDisk(ConfigEditor ce) : base(ce)
		{
			/// <summary>
			/// This call is required to support the .NET Windows Form designer.
			/// </summary>
			InitializeComponent();

			// Kept in a static field so the nested list class can reach it when loading I/O
			// allocation options; each construction with an editor overwrites it for every
			// instance.
			envBrowser = ce.EnvBrowser;
			mName = Resource.GetString("CfgEdit.RPDisk.Disk");
			mSummaryNoDisks = Resource.GetString("CfgEdit.RPDisk.SummaryNoDisks");
			mHelpID =  "IDH_RSRC_DISK";

			// Routes messages raised by the list's sub-item editors to an error dialog; only this
			// constructor hooks it up.
			mListDisks.DisplayMsg += new EvteTo.CustomControls.DisplayMessageEventHandler(this.OnDisplayMsg);
		}

		private System.Windows.Forms.Label staticInfoLab;
		private System.Windows.Forms.GroupBox mGbxAlloc2;
		private ExtendedListViewEx mListDisks;
		private ColumnHeaderEx colDisk;
		private ColumnHeaderEx colShares;
		private ColumnHeaderEx colValue;
		private ColumnHeaderEx colLimit;
		private System.Windows.Forms.Label mLimitDescription;
		protected string mSummaryNoDisks;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof (RPDisk));
			this.mGbxAlloc2 = new System.Windows.Forms.GroupBox();
			this.mLimitDescription = new System.Windows.Forms.Label();
			this.mListDisks = new ExtendedListViewEx();
			this.colDisk = new EvteTo.CustomControls.ColumnHeaderEx();
			this.colShares = new EvteTo.CustomControls.ColumnHeaderEx();
			this.colValue = new EvteTo.CustomControls.ColumnHeaderEx();
			this.colLimit = new EvteTo.CustomControls.ColumnHeaderEx();
			this.staticInfoLab = new System.Windows.Forms.Label();
			this.mGbxAlloc2.SuspendLayout();
			this.SuspendLayout();
			// 
			// mGbxAlloc2
			// 
			resources.ApplyResources(this.mGbxAlloc2, "mGbxAlloc2");
			this.mGbxAlloc2.Controls.AddRange(new System.Windows.Forms.Control[] {
	this.mLimitDescription,
	this.mListDisks,
	this.staticInfoLab});
			this.mGbxAlloc2.Name = "mGbxAlloc2";
			this.mGbxAlloc2.TabStop = false;
			// 
			// mLimitDescription
			// 
			resources.ApplyResources(this.mLimitDescription, "mLimitDescription");
			this.mLimitDescription.Name = "mLimitDescription";
			// 
			// mListDisks
			// 
			this.mListDisks.AllowColumnReorder = true;
			this.mListDisks.AlwaysFireBeforeAfterSelectEvent = false;
			resources.ApplyResources(this.mListDisks, "mListDisks");
			this.mListDisks.AntiAliasedText = false;
			this.mListDisks.ApplyMultiSelectionChanges = false;
			this.mListDisks.AutoResizeVertical = false;
			this.mListDisks.AutoSizeColumn = false;
			this.mListDisks.AutoSizeLastCol = false;
			this.mListDisks.BackColor = System.Drawing.Color.White;
			this.mListDisks.CacheFilteredItems = false;
			this.mListDisks.CanSelectColumn = true;
			this.mListDisks.CanSelectSubItem = true;
			this.mListDisks.CanShowHeaderContextMenu = true;
			this.mListDisks.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.mListDisks.CenterDraw = true;
			this.mListDisks.ChangeSelectionOnRightClick = true;
			this.mListDisks.CollapseExpandColumn = null;
			this.mListDisks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
	this.colDisk,
	this.colShares,
	this.colValue,
	this.colLimit});
			this.mListDisks.ColumnsEx.Add(this.colDisk);
			this.mListDisks.ColumnsEx.Add(this.colShares);
			this.mListDisks.ColumnsEx.Add(this.colValue);
			this.mListDisks.ColumnsEx.Add(this.colLimit);
			this.mListDisks.ComboBoxAutoSuggest = false;
			this.mListDisks.DefaultFilterColumns = null;
			this.mListDisks.DefaultImageColumn = 0;
			this.mListDisks.DefaultImageColumnIndex = -1;
			this.mListDisks.DefaultInlineEditColumnIndex = -1;
			this.mListDisks.DefaultShowFiltering = false;
			this.mListDisks.DesignProp = true;
			this.mListDisks.DisplayMessage = "";
			this.mListDisks.DoubleBuffer = true;
			this.mListDisks.DrawGrid = false;
			this.mListDisks.EnableClipboardCopying = true;
			this.mListDisks.EnableContextMenu = true;
			this.mListDisks.EnableDelete = false;
			this.mListDisks.EnableDrag = false;
			this.mListDisks.EnableRename = true;
			this.mListDisks.EnableSetRedraw = true;
			this.mListDisks.EnableShowInView = false;
			this.mListDisks.EnableShowInViewColor = false;
			this.mListDisks.EnableSubitemSelection = true;
			this.mListDisks.EndDrag = false;
			this.mListDisks.EndTrack = true;
			this.mListDisks.EscapeEdit = false;
			this.mListDisks.FullRowSelect = true;
			this.mListDisks.HasEmbeddedControls = false;
			this.mListDisks.HasFilterControl = false;
			this.mListDisks.HeaderColumnsWidthProp = "";
			this.mListDisks.HeaderControlHeight = 17;
			this.mListDisks.HeaderControlIntegral = 1;
			this.mListDisks.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.UseDefault;
			this.mListDisks.InitialExpandState = true;
			this.mListDisks.InsertItems = false;
			this.mListDisks.IntegralHeight = false;
			this.mListDisks.ItemHeight = 17;
			this.mListDisks.Loading = false;
			this.mListDisks.MatrixView = false;
			this.mListDisks.MaxLengthInlineEditing = 80;
			this.mListDisks.MultiSelect = false;
			this.mListDisks.Name = "mListDisks";
			this.mListDisks.PropagateCheckboxStates = true;
			this.mListDisks.RemoveSelectionOnClick = true;
			this.mListDisks.RemovingItems = false;
			this.mListDisks.SavePropWhenDestroyed = false;
			this.mListDisks.SavePropWhenModified = true;
			this.mListDisks.ShowLines = false;
			this.mListDisks.SortedColumnProp = "";
			this.mListDisks.SubitemSelectionIndex = -1;
			this.mListDisks.TopLevelContextMenu = true;
			this.mListDisks.UseCompatibleStateImageBehavior = false;
			this.mListDisks.UseDefaultLinkColor = true;
			this.mListDisks.UseHeaderFont = true;
			this.mListDisks.UseInitialExpandState = true;
			this.mListDisks.View = System.Windows.Forms.View.Details;
			this.mListDisks.EndEdit += new EvteTo.CustomControls.ListViewEditEventHandler(this.OnEndEdit);
			// 
			// colDisk
			// 
			this.colDisk.AllowDuplicateText = false;
			this.colDisk.AntiAliasedText = false;
			this.colDisk.CanCollapseExpand = false;
			this.colDisk.CanDisposeFont = true;
			this.colDisk.CanDrag = true;
			this.colDisk.CanEdit = false;
			this.colDisk.CanEditMultiSelect = false;
			this.colDisk.CanResize = true;
			this.colDisk.CanShowHide = true;
			this.colDisk.CanSort = true;
			this.colDisk.CheckBoxImage = null;
			this.colDisk.CheckBoxImageCount = 5;
			this.colDisk.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
			this.colDisk.CheckBoxTransparentColor = System.Drawing.Color.Empty;
			this.colDisk.CollapseExpandImage = null;
			this.colDisk.CollapseExpandImageCount = 2;
			this.colDisk.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
			this.colDisk.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.UseDefault;
			this.colDisk.ColumnImage = null;
			this.colDisk.ColumnImageCount = 1;
			this.colDisk.ColumnImageCountEx = 1;
			this.colDisk.ColumnImageEx = null;
			this.colDisk.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Left;
			this.colDisk.Custom = false;
			this.colDisk.Disabled = false;
			this.colDisk.HasCheckBox = false;
			this.colDisk.HasMultiLineText = false;
			this.colDisk.HasRadioButton = false;
			this.colDisk.HdrColumnImageCount = 1;
			this.colDisk.HdrImageIndex = 0;
			this.colDisk.HeaderImage = null;
			this.colDisk.Hidden = false;
			this.colDisk.ImageOffset = 4;
			this.colDisk.IntegralHeight = false;
			this.colDisk.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NoUnderline;
			this.colDisk.LinkColor = System.Drawing.Color.Blue;
			this.colDisk.LinkLabel = false;
			this.colDisk.RadioButtonImage = null;
			this.colDisk.RadioButtonImageCount = 6;
			this.colDisk.RadioButtonTransparentColor = System.Drawing.Color.Empty;
			this.colDisk.Selected = false;
			this.colDisk.SortOrder = System.Windows.Forms.SortOrder.None;
			this.colDisk.TagEx = null;
			resources.ApplyResources(this.colDisk, "colDisk");
			this.colDisk.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
			this.colDisk.TextEx = "";
			this.colDisk.TextWrap = false;
			this.colDisk.ToolTip = null;
			this.colDisk.TransparentColor = System.Drawing.Color.Empty;
			this.colDisk.ValidateValue = false;
			this.colDisk.WidthEx = 74;
			// 
			// colShares
			// 
			this.colShares.AllowDuplicateText = true;
			this.colShares.AntiAliasedText = false;
			this.colShares.CanCollapseExpand = false;
			this.colShares.CanDisposeFont = true;
			this.colShares.CanDrag = true;
			this.colShares.CanEdit = true;
			this.colShares.CanEditMultiSelect = false;
			this.colShares.CanResize = true;
			this.colShares.CanShowHide = true;
			this.colShares.CanSort = true;
			this.colShares.CheckBoxImage = null;
			this.colShares.CheckBoxImageCount = 5;
			this.colShares.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
			this.colShares.CheckBoxTransparentColor = System.Drawing.Color.Empty;
			this.colShares.CollapseExpandImage = null;
			this.colShares.CollapseExpandImageCount = 2;
			this.colShares.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
			this.colShares.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.UseDefault;
			this.colShares.ColumnImage = null;
			this.colShares.ColumnImageCount = 1;
			this.colShares.ColumnImageCountEx = 1;
			this.colShares.ColumnImageEx = null;
			this.colShares.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Custom;
			this.colShares.Custom = false;
			this.colShares.Disabled = false;
			this.colShares.HasCheckBox = false;
			this.colShares.HasMultiLineText = false;
			this.colShares.HasRadioButton = false;
			this.colShares.HdrColumnImageCount = 1;
			this.colShares.HdrImageIndex = 0;
			this.colShares.HeaderImage = null;
			this.colShares.Hidden = false;
			this.colShares.ImageOffset = 4;
			this.colShares.IntegralHeight = false;
			this.colShares.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NoUnderline;
			this.colShares.LinkColor = System.Drawing.Color.Blue;
			this.colShares.LinkLabel = false;
			this.colShares.RadioButtonImage = null;
			this.colShares.RadioButtonImageCount = 6;
			this.colShares.RadioButtonTransparentColor = System.Drawing.Color.Empty;
			this.colShares.Selected = false;
			this.colShares.SortOrder = System.Windows.Forms.SortOrder.None;
			this.colShares.TagEx = null;
			resources.ApplyResources(this.colShares, "colShares");
			this.colShares.TextBoxType = EvteTo.CustomControls.TextBoxType.CustomCombo;
			this.colShares.TextEx = "";
			this.colShares.TextWrap = false;
			this.colShares.ToolTip = null;
			this.colShares.TransparentColor = System.Drawing.Color.Empty;
			this.colShares.ValidateValue = false;
			this.colShares.WidthEx = 100;
			// 
			// colValue
			// 
			this.colValue.AllowDuplicateText = true;
			this.colValue.AntiAliasedText = false;
			this.colValue.CanCollapseExpand = false;
			this.colValue.CanDisposeFont = true;
			this.colValue.CanDrag = true;
			this.colValue.CanEdit = true;
			this.colValue.CanEditMultiSelect = false;
			this.colValue.CanResize = true;
			this.colValue.CanShowHide = true;
			this.colValue.CanSort = true;
			this.colValue.CheckBoxImage = null;
			this.colValue.CheckBoxImageCount = 5;
			this.colValue.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
			this.colValue.CheckBoxTransparentColor = System.Drawing.Color.Empty;
			this.colValue.CollapseExpandImage = null;
			this.colValue.CollapseExpandImageCount = 2;
			this.colValue.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
			this.colValue.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.UseDefault;
			this.colValue.ColumnImage = null;
			this.colValue.ColumnImageCount = 1;
			this.colValue.ColumnImageCountEx = 1;
			this.colValue.ColumnImageEx = null;
			this.colValue.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Custom;
			this.colValue.Custom = false;
			this.colValue.Disabled = false;
			this.colValue.HasCheckBox = false;
			this.colValue.HasMultiLineText = false;
			this.colValue.HasRadioButton = false;
			this.colValue.HdrColumnImageCount = 1;
			this.colValue.HdrImageIndex = 0;
			this.colValue.HeaderImage = null;
			this.colValue.Hidden = false;
			this.colValue.ImageOffset = 4;
			this.colValue.IntegralHeight = false;
			this.colValue.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NoUnderline;
			this.colValue.LinkColor = System.Drawing.Color.Blue;
			this.colValue.LinkLabel = false;
			this.colValue.RadioButtonImage = null;
			this.colValue.RadioButtonImageCount = 6;
			this.colValue.RadioButtonTransparentColor = System.Drawing.Color.Empty;
			this.colValue.Selected = false;
			this.colValue.SortOrder = System.Windows.Forms.SortOrder.None;
			this.colValue.TagEx = null;
			resources.ApplyResources(this.colValue, "colValue");
			this.colValue.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
			this.colValue.TextEx = "";
			this.colValue.TextWrap = false;
			this.colValue.ToolTip = null;
			this.colValue.TransparentColor = System.Drawing.Color.Empty;
			this.colValue.ValidateValue = true;
			this.colValue.WidthEx = 80;
			// 
			// colLimit
			// 
			this.colLimit.AllowDuplicateText = true;
			this.colLimit.AntiAliasedText = false;
			this.colLimit.CanCollapseExpand = false;
			this.colLimit.CanDisposeFont = true;
			this.colLimit.CanDrag = true;
			this.colLimit.CanEdit = true;
			this.colLimit.CanEditMultiSelect = false;
			this.colLimit.CanResize = true;
			this.colLimit.CanShowHide = true;
			this.colLimit.CanSort = true;
			this.colLimit.CheckBoxImage = null;
			this.colLimit.CheckBoxImageCount = 5;
			this.colLimit.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
			this.colLimit.CheckBoxTransparentColor = System.Drawing.Color.Empty;
			this.colLimit.CollapseExpandImage = null;
			this.colLimit.CollapseExpandImageCount = 2;
			this.colLimit.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
			this.colLimit.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.UseDefault;
			this.colLimit.ColumnImage = null;
			this.colLimit.ColumnImageCount = 1;
			this.colLimit.ColumnImageCountEx = 1;
			this.colLimit.ColumnImageEx = null;
			this.colLimit.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Custom;
			this.colLimit.Custom = false;
			this.colLimit.Disabled = false;
			this.colLimit.HasCheckBox = false;
			this.colLimit.HasMultiLineText = false;
			this.colLimit.HasRadioButton = false;
			this.colLimit.HdrColumnImageCount = 1;
			this.colLimit.HdrImageIndex = 0;
			this.colLimit.HeaderImage = null;
			this.colLimit.Hidden = false;
			this.colLimit.ImageOffset = 4;
			this.colLimit.IntegralHeight = false;
			this.colLimit.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NoUnderline;
			this.colLimit.LinkColor = System.Drawing.Color.Blue;
			this.colLimit.LinkLabel = false;
			this.colLimit.RadioButtonImage = null;
			this.colLimit.RadioButtonImageCount = 6;
			this.colLimit.RadioButtonTransparentColor = System.Drawing.Color.Empty;
			this.colLimit.Selected = false;
			this.colLimit.SortOrder = System.Windows.Forms.SortOrder.None;
			this.colLimit.TagEx = null;
			resources.ApplyResources(this.colLimit, "colLimit");
			this.colLimit.TextBoxType = EvteTo.CustomControls.TextBoxType.NullableNumericWithSuffix;
			this.colLimit.TextEx = "";
			this.colLimit.TextWrap = false;
			this.colLimit.ToolTip = null;
			this.colLimit.TransparentColor = System.Drawing.Color.Empty;
			this.colLimit.ValidateValue = true;
			this.colLimit.WidthEx = 91;
			// 
			// staticInfoLab
			// 
			resources.ApplyResources(this.staticInfoLab, "staticInfoLab");
			this.staticInfoLab.Name = "staticInfoLab";
			// 
			// RPDisk
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.mGbxAlloc2);
			this.Name = "RPDisk";
			this.mGbxAlloc2.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		public override string GetSummary()
		{
			//Get the current disk shares value.
			int index = 0;
			string shares = "";
			// Adds and entries with no operation count, and any other operation is skipped; the
			// first disk found decides the summary.
			foreach (VirtualDeviceSpec ds in (QuabeVia.ArrayObject)mCE.OutSpec.DeviceChange)
			{
				if(ds.Operation_ != null &&
					ds.Operation_ != VirtualDeviceSpec.Operation.add) 
					continue;
				if(ds.Device is VirtualDisk)
				{
					VirtualDisk disk = (VirtualDisk)ds.Device;
					Vmomi.SharesInfo.Level level;
					// A disk with no Shares object is reported at the normal level.
					if (disk.Shares == null)
					{
						level = Vmomi.SharesInfo.Level.normal;
					}
					else
					{
						level = disk.Shares.Level_;
					}
					// The level's name is looked up in the shares table; an unknown name falls
					// back to the entry at position 3, the same fallback PopulateList uses.
					index = SharesInfoLevelsLookup.Shares.IndexOf(level.ToString());
					if(index < 0)
						index = 3;
					shares = SharesInfoLevelsLookup.Shares.Values()[index];
					return shares;
				}
			}
			// Reached when the spec holds no disk that is being added or has no operation.
			return mSummaryNoDisks;
		}

		/// <summary>
		/// Activate this page - append subitem controls and bind to update summary page.
		/// </summary>
		/// <param name="list"></param>
		/// <param name="item"></param>
		public override void Activate(EvteTo.CustomControls.ListViewEx list, System.Windows.Forms.ListViewItem item)
		{
			base.Activate(list, item);

			PopulateList();
			// When the inventory is a single host and that host reports being managed by VC, every
			// control is disabled after the list is filled, so values stay visible but cannot be
			// edited.
			if (mCE.VIService.Inventory.IsSingleHost &&
				mCE.IsOutHostSystemManagedByVC != null &&
				(bool) mCE.IsOutHostSystemManagedByVC)
			{
				foreach (Control ctrl in this.Controls)
				{
					ctrl.Enabled = false;
				}
			}
			mIsActivated = true;
		}

		/// <summary>
		/// Update new data into view.
		/// </summary>
		protected void PopulateList()
		{
			// Rows are rebuilt from scratch on each call, so they mirror the current spec.
			mListDisks.Items.Clear();

			int nDevice = 0;

			foreach (VirtualDeviceSpec ds in (QuabeVia.ArrayObject)mCE.OutSpec.DeviceChange)
			{
				if((object) ds.Operation_ != null &&
					ds.Operation_ != VirtualDeviceSpec.Operation.add) 
					continue;
				if(ds.Device is VirtualDisk)
				{
					VirtualDisk disk = (VirtualDisk)ds.Device;

					// Shares come from the storage I/O allocation when the disk has one and from
					// the disk's own Shares otherwise; a missing object is shown as normal without
					// being written back to the disk.
					Vmomi.StorageResourceManager.IOAllocationInfo ioInfo = disk.StorageIOAllocation;
					Vmomi.SharesInfo sharesInfo;
					if (ioInfo == null)
					{
						sharesInfo = disk.Shares;
					}
					else
					{
						sharesInfo = ioInfo.Shares;
					}
					if (sharesInfo == null)
					{
						sharesInfo = Vmomi.SharesInfo.NewInstance();
						sharesInfo.Level_ = Vmomi.SharesInfo.Level.normal;
					}

					ListViewItem item		= new ListViewItem();
					// The tag keeps the device spec so OnEndEdit and Deactivate can find the disk
					// behind a row.
					ItemInfo     itemInfo	= new ItemInfo(ds);
					item.Tag = itemInfo;
					string label;
					if(disk.DeviceInfo != null)
						label = disk.DeviceInfo.Label;
					else
						label = Resource.GetString("VMConfig.RPDisk.NewDisk");
					// Column tags are the enum names, for example "Limit", which the nested list
					// class compares against; nDevice stays 0 for every row.
					mListDisks.AddSimpleTextSubItem(item, Convert.ToString(ColumnsId.Name), nDevice, label);

					int index1 = SharesInfoLevelsLookup.Shares.IndexOf(sharesInfo.Level_.ToString());
					if(index1 < 0)
						index1 = 3;
					mListDisks.AddTextSubItem(item, SharesInfoLevelsLookup.Shares.Values(), 
						index1, Convert.ToString(ColumnsId.Shares), 1);

					int shareValue;
					// For preset levels a non-positive count shows as a blank cell, so 0 renders
					// empty; for custom the stored count is shown, and -1 is also blank.
					switch (sharesInfo.Level_)
					{
						case Vmomi.SharesInfo.Level.low:
						case Vmomi.SharesInfo.Level.normal:
						case Vmomi.SharesInfo.Level.high:
							if (sharesInfo.Shares > 0)
								shareValue = sharesInfo.Shares;
							else
								shareValue = -1;
							break;
						default:
							shareValue = sharesInfo.Shares;
							break;
					}

					EvteTo.CustomControls.TextObject sharesValObj = mListDisks.AddTextSubItem(item,
						Convert.ToString(ColumnsId.SharesValue), 2,
						shareValue != -1 ? shareValue.ToString() : "");
					// Only a custom level lets the user type a value.
					sharesValObj.Disabled = (sharesInfo.Level_ != Vmomi.SharesInfo.Level.custom);

					mListDisks.Items.Add(item);

					string diskLimitValue = "";
					// If the VM passes this compatibility check, the limit is editable: -1 shows
					// the unlimited text, other values show their number, and a disk without an
					// I/O allocation gets an empty cell. Otherwise the column is disabled and
					// shows a not-supported message.
					if (Helper.IsVmEsxVersion41Compatible(mCE.VM))
					{
						// These are column-wide settings, so the last disk processed sets them;
						// every row comes from the same VM, so each pass computes the same result.
						colLimit.CanEdit = true;
						if (ioInfo != null)
						{
							if (ioInfo.Limit != null && ioInfo.Limit == -1L)
							{
								diskLimitValue = Resource.GetString("VpxClient.ResourcesUnlimited");
							}
							else
							{
								diskLimitValue = ioInfo.Limit.ToString();
							}
						}
					}
					else
					{
						colLimit.Disabled = true;
						colLimit.CanEdit = false;
						diskLimitValue = Resource.GetString("Storage.DiskConfiguration.LimitIopsNotSupported");
					}
					mListDisks.AddNumericSubItem(item, Convert.ToString(ColumnsId.Limit), 3, diskLimitValue);
				}
			}

			// ReadOnly users can not change 
			if (!mCE.Privileges.Resource)
			{
				// Without the Resource privilege every control on the page is disabled, the list
				// included.
				foreach (Control ctrl in this.Controls)
				{
					ctrl.Enabled = false;
				}
			}
		}

		public override bool Deactivate()
		{
			// Need to ask the list to do some cleanup, just to be sure. It
			// may be in the middle of some sub-item editing control.
			if(mListDisks.ContainsFocus)
				staticInfoLab.Focus();

			// Only custom levels are rechecked, since preset values are computed rather than
			// typed. vdisk.Shares is read because OnEndEdit writes level and value there too. The
			// first failing row is focused and selected, the loop stops, and false is returned.
			bool noErr = true;
			foreach (ListViewItem lvi in mListDisks.Items)
			{
				ItemInfo info = lvi.Tag as ItemInfo;
				if (info != null)
				{
					VirtualDeviceSpec vds = info.Tag as VirtualDeviceSpec;
					if (vds != null)
					{
						VirtualDisk vdisk = vds.Device as VirtualDisk;
						if (vdisk != null)
						{
							Vmomi.SharesInfo shares = vdisk.Shares;
							if (shares != null && shares.Level_ == Vmomi.SharesInfo.Level.custom)
							{
								bool ret = Helper.ValidateDiskSettingsValue(Convert.ToString(ColumnsId.SharesValue),
									shares.Shares.ToString(), vDiskIOAllocationOption);
								if (!ret)
								{
									noErr = false;
									this.Focus();
									mListDisks.Focus();
									lvi.Selected = true;
									break;
								}
							}
						}
					}
				}
			}

			return noErr;
		}

		/// <summary>
		/// DisplayMessage Handler from the List.
		/// this is needed to handle the event raised by the custom shares combobox,
		/// because it can put up a message box and we don't want to raise the help
		/// event at that point. Just the message box. Rare case!
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnDisplayMsg(object sender, EvteTo.CustomControls.DisplayMessageEventArgs e)
		{
			// Shows the list's message text under the custom shares caption.
			VpxClientCommon.Util.Dialogs.ShowError(e.Text,
				Resource.GetString("CfgEdit.RPDisk.CustomShares"));
		}

		/// <summary>
		///     Wrapper class to extend the ListViewEx control used by the Disk config page.
		/// </summary>
		private class ExtendedListViewEx : EvteTo.CustomControls.ListViewEx
		{
			/// <summary>
			/// Guards ValidateListValue against reentry; a call arriving while one runs cancels its
			/// own edit.
			/// </summary>
			private bool mEditing = false;

			public ExtendedListViewEx() : base()
			{
				ValidateEditValue += new EvteTo.CustomControls.ListViewEditEventHandler(this.ValidateListValue);
			}

			public override void GetEditDisplayText(
				object tag,
				ref string text,
				ref System.Collections.Specialized.StringCollection list)
			{
				// Only the limit column gets a choice list. Text "500" gives ["500", unlimited
				// text], while text already equal to the unlimited text gives that single entry.
				if ((string) tag == Convert.ToString(ColumnsId.Limit))
				{
					string unlimited = Resource.GetString("VpxClient.ResourcesUnlimited");
					if (text != unlimited)
					{
						list.Add(text);
					}
					list.Add(unlimited);
				}
			}

			private void ValidateListValue(object sender, EvteTo.CustomControls.LabelEditEventArgsEx e)
			{
				bool ret = false;
				if (!mEditing)
				{
					mEditing = true;
					// Options are read from the environment browser on the first validation, then
					// kept in the static field for all later validations and pages.
					if (vDiskIOAllocationOption == null)
					{
						vDiskIOAllocationOption = Helper.ExtractIoAllocationOptions(envBrowser);
					}
					ret = Helper.ValidateDiskSettingsValue(e.Tag as string, e.Label,
						vDiskIOAllocationOption);
					if (ret)
					{
						// Accepted text is rewritten in canonical form before the list stores it.
						e.Label = NormalizeValue(e.Label);
					}
				}
				// A rejected value cancels the edit, so the cell keeps its previous text.
				e.CancelEdit = !ret;
				mEditing = false;
			}

			public override int GetCBEditTextMaxLength(object tag)
			{
				// Both editor kinds use the same per-column length limit, keyed by the column's
				// enum name.
				return Helper.GetResourceTextLimit((string) tag);
			}
			public override int GetEditTextMaxLength(object tag)
			{
				return Helper.GetResourceTextLimit((string) tag);
			}
			/// <summary>
			/// Integers are reformatted: "007" becomes "7" and " +12 " becomes "12". Text that does
			/// not parse as Int32, such as the unlimited text or a number above 2147483647, is
			/// returned unchanged.
			/// </summary>
			public static string NormalizeValue(string textValue)
			{
				int result = 0;
				if (Int32.TryParse(textValue, out result))
				{
					return result.ToString();
				}
				return textValue;
			}
		}

		/// <summary>
		/// Begin edit handler during edit.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnBeginEdit(object sender, EvteTo.CustomControls.LabelEditEventArgsEx e)
		{
			int subItemIndex = e.Item.SubItems.IndexOf(e.SubItem);
			if (subItemIndex == (int) ColumnsId.Limit)
			{
				string unlimited = Resource.GetString("VpxClient.ResourcesUnlimited");

				if (e.SubItem.Text != unlimited)
				{
					e.Item.SubItems.Add(unlimited);
				}
			}
		}

		/// <summary>
		/// End edit handler during edit.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnEndEdit(object sender, EvteTo.CustomControls.LabelEditEventArgsEx e)
		{
			// The row tag set in PopulateList leads back to the device spec; the device is touched
			// before any change is written.
			ItemInfo itemInfo = (ItemInfo) e.Item.Tag;
			VirtualDeviceSpec ds = (VirtualDeviceSpec) itemInfo.Tag;
			mCE.TouchDevice(ds.Device);

			VirtualDisk vd = (VirtualDisk) ds.Device;
			// vd.Shares is always made non-null because the level and value branches write to it
			// whichever shares object is being edited.
			if (vd.Shares == null)
			{
				vd.Shares = Vmomi.SharesInfo.NewInstance();
				vd.Shares.Level_ = Vmomi.SharesInfo.Level.normal;
			}
			IOAllocationInfo diskAlloc = vd.StorageIOAllocation;
			Vmomi.SharesInfo shares;
			// Edits go to the storage I/O allocation's shares when the disk has an allocation,
			// created at normal level if absent, and otherwise to the disk's Shares.
			if (diskAlloc == null)
			{
				shares = vd.Shares;
			}
			else
			{
				if (diskAlloc.Shares == null)
				{
					diskAlloc.Shares = Vmomi.SharesInfo.NewInstance();
					diskAlloc.Shares.Level_ = Vmomi.SharesInfo.Level.normal;
				}
				shares = diskAlloc.Shares;
			}
			int subItemIndex = e.Item.SubItems.IndexOf(e.SubItem);
			if (subItemIndex == (int) ColumnsId.Shares)
			{
				// The displayed label is mapped back to its level key and written to both shares
				// objects, so GetSummary, which reads only vd.Shares, matches the list.
				shares.Level_ =
					(Vmomi.SharesInfo.Level)
					SharesInfoLevelsLookup.Shares.CsKey(e.Label);

				vd.Shares.Level_ =
					(Vmomi.SharesInfo.Level)
					SharesInfoLevelsLookup.Shares.CsKey(e.Label);

				EvteTo.CustomControls.TextObject txtObj =
				mListDisks.GetObject(e.Item.SubItems[2]) as EvteTo.CustomControls.TextObject;
				if (shares.Level_ != Vmomi.SharesInfo.Level.custom)
				{
					// A preset level fills the value cell with the computed disk share count and
					// locks it; custom unlocks it and shows the stored count, or a blank if that
					// is negative.
					int shareValue = Helper.GetShareValue(Helper.ShareType.DISK, shares.Level_, 1);

					txtObj.TextList[0] = shareValue.ToString();
					txtObj.Disabled = true;
				}
				else
				{
					if (shares.Shares < 0)
					{
						txtObj.TextList[0] = "";
					}
					else
					{
						txtObj.TextList[0] = shares.Shares.ToString();
					}
					txtObj.Disabled = false;
				}
				// The summary shows the level, so it is refreshed after a level change.
				mCE.UpdateSummary(mList, mListItem);
			}
			else if (subItemIndex == (int) ColumnsId.SharesValue)
			{
				VpxDebug.Assert(shares.Level_ == Vmomi.SharesInfo.Level.custom);
				// Unparsable text becomes -1, written to both shares objects.
				int sharesValue = Helper.ConvertToInt32( e.Label, -1 );
				vd.Shares.Shares = shares.Shares = sharesValue;
			}
			else if (subItemIndex == (int) ColumnsId.Limit)
			{
				// The limit is stored only when an I/O allocation exists. The unlimited text,
				// compared without case, stores -1; an empty label leaves the limit unchanged;
				// other text is converted as a 32-bit integer.
				if (diskAlloc != null)
				{
					if (String.Compare(e.Label, Resource.GetString("VpxClient.ResourcesUnlimited"), true) == 0)
					{
						diskAlloc.Limit = -1L;
						return;
					}
					if (e.Label != null && e.Label.Length > 0)
					{
						diskAlloc.Limit = Convert.ToInt32(e.Label);
					}
				}
			}
			else
			{		
				// Any other column is rejected and its edit cancelled.
				VpxDebug.Assert(false, "Funny column to edit!");
				e.CancelEdit = true;
			}
		}

		/// <summary>
		/// Values equal the sub-item positions checked in OnEndEdit, and their names, via
		/// Convert.ToString, are the column tags compared in the list class.
		/// </summary>
		protected enum ColumnsId
		{
			Name = 0,
			Shares = 1,
			SharesValue = 2,
			Limit = 3,
		}
		/// <summary>
		/// Static so the nested list class can use them; vDiskIOAllocationOption is filled on first
		/// validation and then shared by every page.
		/// </summary>
		private static Vmomi.EnvironmentBrowser envBrowser;
		private static Vmomi.StorageResourceManager.IOAllocationOption vDiskIOAllocationOption;
	}
}
