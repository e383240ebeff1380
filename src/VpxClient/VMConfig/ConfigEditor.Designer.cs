using System;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClient.Ovf.OvfConsumer.vService.UI.DependencyTab;

namespace VpxClient.VMConfig
{
	public partial class ConfigEditor : Form
	{
		/// <summary>
		/// Builds every control; suspends layout on each container so resources apply once at
		/// resume.
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigEditor));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabHardware = new System.Windows.Forms.TabPage();
            this.mHardwareListPanel = new System.Windows.Forms.Panel();
            this.mChkShowAll = new System.Windows.Forms.CheckBox();
            this.mListViewHardware = new EvteTo.CustomControls.ListViewEx();
            this.hardwareColumn = new EvteTo.CustomControls.ColumnHeaderEx();
            this.summaryColumn = new EvteTo.CustomControls.ColumnHeaderEx();
            this.imgDevices = new System.Windows.Forms.ImageList(this.components);
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.pnlHardware = new System.Windows.Forms.Panel();
            this.tabOptions = new System.Windows.Forms.TabPage();
            this.mListOptions = new EvteTo.CustomControls.ListViewEx();
            this.colOptions = new EvteTo.CustomControls.ColumnHeaderEx();
            this.colOptionSummary = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mPnlOptions = new System.Windows.Forms.Panel();
            this.tabResources = new System.Windows.Forms.TabPage();
            this.mPnlRes = new System.Windows.Forms.Panel();
            this.mListRes = new EvteTo.CustomControls.ListViewEx();
            this.colResources = new EvteTo.CustomControls.ColumnHeaderEx();
            this.colResourceSummary = new EvteTo.CustomControls.ColumnHeaderEx();
            this.tabs = new System.Windows.Forms.TabControl();
            this.tabProfiles = new System.Windows.Forms.TabPage();
            this.mListProfiles = new EvteTo.CustomControls.ListViewEx();
            this.profileColumn = new EvteTo.CustomControls.ColumnHeaderEx();
            this.profileSummaryColumn = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mProfilesPanel = new System.Windows.Forms.Panel();
            this.tabVServices = new System.Windows.Forms.TabPage();
            this.mVServiceDependencyControl = new VServiceDependencyManager();
            this.columnHeaderEx1 = new EvteTo.CustomControls.ColumnHeaderEx();
            this.columnHeaderEx2 = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mTextGray = new System.Windows.Forms.Label();
            this.mHelpButton = new System.Windows.Forms.Button();
            this.mToolTipper = new System.Windows.Forms.ToolTip(this.components);
            this.tabHardware.SuspendLayout();
            this.mHardwareListPanel.SuspendLayout();
            this.tabOptions.SuspendLayout();
            this.tabResources.SuspendLayout();
            this.tabs.SuspendLayout();
            this.tabProfiles.SuspendLayout();
            this.tabVServices.SuspendLayout();
            this.SuspendLayout();
            //
            // btnOK
            //
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // btnCancel
            //
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            //
            // tabHardware
            //
            this.tabHardware.Controls.Add(this.mHardwareListPanel);
            this.tabHardware.Controls.Add(this.pnlHardware);
            resources.ApplyResources(this.tabHardware, "tabHardware");
            this.tabHardware.Name = "tabHardware";
            this.tabHardware.UseVisualStyleBackColor = true;
            //
            // mHardwareListPanel
            //
            this.mHardwareListPanel.Controls.Add(this.mChkShowAll);
            this.mHardwareListPanel.Controls.Add(this.mListViewHardware);
            this.mHardwareListPanel.Controls.Add(this.btnAdd);
            this.mHardwareListPanel.Controls.Add(this.btnRemove);
            resources.ApplyResources(this.mHardwareListPanel, "mHardwareListPanel");
            this.mHardwareListPanel.Name = "mHardwareListPanel";
            //
            // mChkShowAll
            //
            resources.ApplyResources(this.mChkShowAll, "mChkShowAll");
            this.mChkShowAll.Name = "mChkShowAll";
            this.mChkShowAll.UseVisualStyleBackColor = true;
            this.mChkShowAll.CheckedChanged += new System.EventHandler(this.OnHardwareChangeView);
            //
            // mListViewHardware
            //
            this.mListViewHardware.AllowColumnReorder = true;
            this.mListViewHardware.AlwaysFireBeforeAfterSelectEvent = false;
            resources.ApplyResources(this.mListViewHardware, "mListViewHardware");
            this.mListViewHardware.AntiAliasedText = false;
            this.mListViewHardware.ApplyMultiSelectionChanges = false;
            this.mListViewHardware.AutoResizeVertical = false;
            this.mListViewHardware.AutoSizeColumn = false;
            this.mListViewHardware.AutoSizeLastCol = false;
            this.mListViewHardware.BackColor = System.Drawing.Color.White;
            this.mListViewHardware.CacheFilteredItems = false;
            this.mListViewHardware.CanSelectColumn = true;
            this.mListViewHardware.CanSelectSubItem = true;
            this.mListViewHardware.CanShowHeaderContextMenu = true;
            this.mListViewHardware.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mListViewHardware.CenterDraw = true;
            this.mListViewHardware.ChangeSelectionOnRightClick = true;
            this.mListViewHardware.CollapseExpandColumn = null;
            this.mListViewHardware.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.hardwareColumn,
            this.summaryColumn});
            this.mListViewHardware.ColumnsEx.Add(this.hardwareColumn);
            this.mListViewHardware.ColumnsEx.Add(this.summaryColumn);
            this.mListViewHardware.ComboBoxAutoSuggest = false;
            this.mListViewHardware.DefaultFilterColumns = null;
            this.mListViewHardware.DefaultImageColumn = 0;
            this.mListViewHardware.DefaultImageColumnIndex = -1;
            this.mListViewHardware.DefaultInlineEditColumnIndex = -1;
            this.mListViewHardware.DefaultShowFiltering = false;
            this.mListViewHardware.DesignProp = true;
            this.mListViewHardware.DisplayMessage = "";
            this.mListViewHardware.DoubleBuffer = true;
            this.mListViewHardware.DrawGrid = false;
            this.mListViewHardware.EnableClipboardCopying = true;
            this.mListViewHardware.EnableContextMenu = true;
            this.mListViewHardware.EnableDelete = false;
            this.mListViewHardware.EnableDrag = true;
            this.mListViewHardware.EnableRename = true;
            this.mListViewHardware.EnableSetRedraw = true;
            this.mListViewHardware.EnableShowInView = false;
            this.mListViewHardware.EnableShowInViewColor = false;
            this.mListViewHardware.EnableSubitemSelection = false;
            this.mListViewHardware.EndDrag = false;
            this.mListViewHardware.EndTrack = false;
            this.mListViewHardware.EscapeEdit = false;
            this.mListViewHardware.FullRowSelect = true;
            this.mListViewHardware.HasEmbeddedControls = false;
            this.mListViewHardware.HasFilterControl = false;
            this.mListViewHardware.HeaderColumnsWidthProp = "";
            this.mListViewHardware.HeaderControlHeight = 17;
            this.mListViewHardware.HeaderControlIntegral = 1;
            this.mListViewHardware.HeaderDrawStyle = HeaderDrawStyle.Themed;
            this.mListViewHardware.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.mListViewHardware.InitialExpandState = true;
            this.mListViewHardware.InsertItems = false;
            this.mListViewHardware.IntegralHeight = false;
            this.mListViewHardware.ItemHeight = 17;
            this.mListViewHardware.LargeImageList = this.imgDevices;
            this.mListViewHardware.Loading = false;
            this.mListViewHardware.MatrixView = false;
            this.mListViewHardware.MaxLengthInlineEditing = 80;
            this.mListViewHardware.MultiSelect = false;
            this.mListViewHardware.Name = "mListViewHardware";
            this.mListViewHardware.PropagateCheckboxStates = true;
            this.mListViewHardware.RemoveSelectionOnClick = true;
            this.mListViewHardware.RemovingItems = false;
            this.mListViewHardware.SavePropWhenDestroyed = false;
            this.mListViewHardware.SavePropWhenModified = true;
            this.mListViewHardware.ShowLines = false;
            this.mListViewHardware.SortedColumnProp = "";
            this.mListViewHardware.StateImageList = this.imgDevices;
            this.mListViewHardware.SubitemSelectionIndex = -1;
            this.mListViewHardware.TopLevelContextMenu = true;
            this.mListViewHardware.UseCompatibleStateImageBehavior = false;
            this.mListViewHardware.UseDefaultLinkColor = true;
            this.mListViewHardware.UseHeaderFont = true;
            this.mListViewHardware.UseInitialExpandState = true;
            this.mListViewHardware.View = System.Windows.Forms.View.Details;
            this.mListViewHardware.AfterSelect += new EvteTo.CustomControls.ListViewEventHandler(this.OnHardwareAfterSelect);
            this.mListViewHardware.SelectedIndexChanged += new System.EventHandler(this.OnHardwareSelectionChanged);
            this.mListViewHardware.BeforeSelect += new EvteTo.CustomControls.ListViewCancelEventHandler(this.OnHardwareBeforeSelect);
            //
            // hardwareColumn
            //
            this.hardwareColumn.AllowDuplicateText = true;
            this.hardwareColumn.AntiAliasedText = false;
            this.hardwareColumn.CanCollapseExpand = false;
            this.hardwareColumn.CanDisposeFont = true;
            this.hardwareColumn.CanDrag = true;
            this.hardwareColumn.CanEdit = false;
            this.hardwareColumn.CanEditMultiSelect = false;
            this.hardwareColumn.CanResize = true;
            this.hardwareColumn.CanShowHide = true;
            this.hardwareColumn.CanSort = true;
            this.hardwareColumn.CheckBoxImage = null;
            this.hardwareColumn.CheckBoxImageCount = 5;
            this.hardwareColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.hardwareColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.hardwareColumn.CollapseExpandImage = null;
            this.hardwareColumn.CollapseExpandImageCount = 1;
            this.hardwareColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.hardwareColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Themed;
            this.hardwareColumn.ColumnImage = null;
            this.hardwareColumn.ColumnImageCount = 1;
            this.hardwareColumn.ColumnImageCountEx = 1;
            this.hardwareColumn.ColumnImageEx = null;
            this.hardwareColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.String;
            this.hardwareColumn.Custom = false;
            this.hardwareColumn.Disabled = false;
            this.hardwareColumn.HasCheckBox = false;
            this.hardwareColumn.HasMultiLineText = false;
            this.hardwareColumn.HasRadioButton = false;
            this.hardwareColumn.HdrColumnImageCount = 1;
            this.hardwareColumn.HdrImageIndex = 0;
            this.hardwareColumn.HeaderImage = null;
            this.hardwareColumn.Hidden = false;
            this.hardwareColumn.ImageOffset = 4;
            this.hardwareColumn.IntegralHeight = false;
            this.hardwareColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.hardwareColumn.LinkColor = System.Drawing.Color.Blue;
            this.hardwareColumn.LinkLabel = false;
            this.hardwareColumn.RadioButtonImage = null;
            this.hardwareColumn.RadioButtonImageCount = 4;
            this.hardwareColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.hardwareColumn.Selected = false;
            this.hardwareColumn.SortOrder = System.Windows.Forms.SortOrder.None;
            this.hardwareColumn.TagEx = null;
            resources.ApplyResources(this.hardwareColumn, "hardwareColumn");
            this.hardwareColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
            this.hardwareColumn.TextEx = "";
            this.hardwareColumn.TextWrap = false;
            this.hardwareColumn.ToolTip = null;
            this.hardwareColumn.TransparentColor = System.Drawing.Color.Empty;
            this.hardwareColumn.ValidateValue = false;
            this.hardwareColumn.WidthEx = 200;
            //
            // summaryColumn
            //
            this.summaryColumn.AllowDuplicateText = true;
            this.summaryColumn.AntiAliasedText = false;
            this.summaryColumn.CanCollapseExpand = false;
            this.summaryColumn.CanDisposeFont = true;
            this.summaryColumn.CanDrag = true;
            this.summaryColumn.CanEdit = false;
            this.summaryColumn.CanEditMultiSelect = false;
            this.summaryColumn.CanResize = true;
            this.summaryColumn.CanShowHide = true;
            this.summaryColumn.CanSort = true;
            this.summaryColumn.CheckBoxImage = null;
            this.summaryColumn.CheckBoxImageCount = 5;
            this.summaryColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.summaryColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.summaryColumn.CollapseExpandImage = null;
            this.summaryColumn.CollapseExpandImageCount = 1;
            this.summaryColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.summaryColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Themed;
            this.summaryColumn.ColumnImage = null;
            this.summaryColumn.ColumnImageCount = 1;
            this.summaryColumn.ColumnImageCountEx = 1;
            this.summaryColumn.ColumnImageEx = null;
            this.summaryColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.String;
            this.summaryColumn.Custom = false;
            this.summaryColumn.Disabled = false;
            this.summaryColumn.HasCheckBox = false;
            this.summaryColumn.HasMultiLineText = false;
            this.summaryColumn.HasRadioButton = false;
            this.summaryColumn.HdrColumnImageCount = 1;
            this.summaryColumn.HdrImageIndex = 0;
            this.summaryColumn.HeaderImage = null;
            this.summaryColumn.Hidden = false;
            this.summaryColumn.ImageOffset = 4;
            this.summaryColumn.IntegralHeight = false;
            this.summaryColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.summaryColumn.LinkColor = System.Drawing.Color.Blue;
            this.summaryColumn.LinkLabel = false;
            this.summaryColumn.RadioButtonImage = null;
            this.summaryColumn.RadioButtonImageCount = 4;
            this.summaryColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.summaryColumn.Selected = false;
            this.summaryColumn.SortOrder = System.Windows.Forms.SortOrder.None;
            this.summaryColumn.TagEx = null;
            resources.ApplyResources(this.summaryColumn, "summaryColumn");
            this.summaryColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
            this.summaryColumn.TextEx = "";
            this.summaryColumn.TextWrap = false;
            this.summaryColumn.ToolTip = null;
            this.summaryColumn.TransparentColor = System.Drawing.Color.Empty;
            this.summaryColumn.ValidateValue = false;
            this.summaryColumn.WidthEx = 140;
            //
            // imgDevices
            //
            this.imgDevices.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgDevices.ImageStream")));
            this.imgDevices.TransparentColor = System.Drawing.Color.Transparent;
            this.imgDevices.Images.SetKeyName(0, "");
            this.imgDevices.Images.SetKeyName(1, "");
            this.imgDevices.Images.SetKeyName(2, "");
            this.imgDevices.Images.SetKeyName(3, "");
            //
            // btnAdd
            //
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            //
            // btnRemove
            //
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            //
            // pnlHardware
            //
            resources.ApplyResources(this.pnlHardware, "pnlHardware");
            this.pnlHardware.Name = "pnlHardware";
            //
            // tabOptions
            //
            this.tabOptions.Controls.Add(this.mListOptions);
            this.tabOptions.Controls.Add(this.mPnlOptions);
            resources.ApplyResources(this.tabOptions, "tabOptions");
            this.tabOptions.Name = "tabOptions";
            this.tabOptions.UseVisualStyleBackColor = true;
            //
            // mListOptions
            //
            this.mListOptions.AllowColumnReorder = true;
            this.mListOptions.AlwaysFireBeforeAfterSelectEvent = false;
            resources.ApplyResources(this.mListOptions, "mListOptions");
            this.mListOptions.AntiAliasedText = false;
            this.mListOptions.ApplyMultiSelectionChanges = false;
            this.mListOptions.AutoResizeVertical = false;
            this.mListOptions.AutoSizeColumn = false;
            this.mListOptions.AutoSizeLastCol = false;
            this.mListOptions.BackColor = System.Drawing.Color.White;
            this.mListOptions.CacheFilteredItems = false;
            this.mListOptions.CanSelectColumn = true;
            this.mListOptions.CanSelectSubItem = true;
            this.mListOptions.CanShowHeaderContextMenu = true;
            this.mListOptions.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mListOptions.CenterDraw = true;
            this.mListOptions.ChangeSelectionOnRightClick = true;
            this.mListOptions.CollapseExpandColumn = null;
            this.mListOptions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colOptions,
            this.colOptionSummary});
            this.mListOptions.ColumnsEx.Add(this.colOptions);
            this.mListOptions.ColumnsEx.Add(this.colOptionSummary);
            this.mListOptions.ComboBoxAutoSuggest = false;
            this.mListOptions.DefaultFilterColumns = null;
            this.mListOptions.DefaultImageColumn = 0;
            this.mListOptions.DefaultImageColumnIndex = -1;
            this.mListOptions.DefaultInlineEditColumnIndex = -1;
            this.mListOptions.DefaultShowFiltering = false;
            this.mListOptions.DesignProp = true;
            this.mListOptions.DisplayMessage = "";
            this.mListOptions.DoubleBuffer = true;
            this.mListOptions.DrawGrid = false;
            this.mListOptions.EnableClipboardCopying = true;
            this.mListOptions.EnableContextMenu = true;
            this.mListOptions.EnableDelete = false;
            this.mListOptions.EnableDrag = false;
            this.mListOptions.EnableRename = false;
            this.mListOptions.EnableSetRedraw = true;
            this.mListOptions.EnableShowInView = false;
            this.mListOptions.EnableShowInViewColor = false;
            this.mListOptions.EnableSubitemSelection = false;
            this.mListOptions.EndDrag = false;
            this.mListOptions.EndTrack = false;
            this.mListOptions.EscapeEdit = false;
            this.mListOptions.FullRowSelect = true;
            this.mListOptions.HasEmbeddedControls = false;
            this.mListOptions.HasFilterControl = false;
            this.mListOptions.HeaderColumnsWidthProp = "";
            this.mListOptions.HeaderControlHeight = 17;
            this.mListOptions.HeaderControlIntegral = 1;
            this.mListOptions.HeaderDrawStyle = HeaderDrawStyle.Themed;
            this.mListOptions.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.mListOptions.InitialExpandState = true;
            this.mListOptions.InsertItems = false;
            this.mListOptions.IntegralHeight = false;
            this.mListOptions.ItemHeight = 17;
            this.mListOptions.LargeImageList = this.imgDevices;
            this.mListOptions.Loading = false;
            this.mListOptions.MatrixView = false;
            this.mListOptions.MaxLengthInlineEditing = 80;
            this.mListOptions.MultiSelect = false;
            this.mListOptions.Name = "mListOptions";
            this.mListOptions.PropagateCheckboxStates = true;
            this.mListOptions.RemoveSelectionOnClick = true;
            this.mListOptions.RemovingItems = false;
            this.mListOptions.SavePropWhenDestroyed = false;
            this.mListOptions.SavePropWhenModified = true;
            this.mListOptions.ShowLines = false;
            this.mListOptions.SortedColumnProp = "";
            this.mListOptions.StateImageList = this.imgDevices;
            this.mListOptions.SubitemSelectionIndex = -1;
            this.mListOptions.TopLevelContextMenu = true;
            this.mListOptions.UseCompatibleStateImageBehavior = false;
            this.mListOptions.UseDefaultLinkColor = true;
            this.mListOptions.UseHeaderFont = true;
            this.mListOptions.UseInitialExpandState = true;
            this.mListOptions.View = System.Windows.Forms.View.Details;
            this.mListOptions.SelectedIndexChanged += new System.EventHandler(this.GenericListAfterSelect);
            this.mListOptions.BeforeSelect += new EvteTo.CustomControls.ListViewCancelEventHandler(this.GenericListBeforeSelect);
            //
            // colOptions
            //
            this.colOptions.AllowDuplicateText = true;
            this.colOptions.AntiAliasedText = false;
            this.colOptions.CanCollapseExpand = false;
            this.colOptions.CanDisposeFont = true;
            this.colOptions.CanDrag = true;
            this.colOptions.CanEdit = false;
            this.colOptions.CanEditMultiSelect = false;
            this.colOptions.CanResize = true;
            this.colOptions.CanShowHide = true;
            this.colOptions.CanSort = true;
            this.colOptions.CheckBoxImage = null;
            this.colOptions.CheckBoxImageCount = 5;
            this.colOptions.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.colOptions.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.colOptions.CollapseExpandImage = null;
            this.colOptions.CollapseExpandImageCount = 1;
            this.colOptions.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.colOptions.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Themed;
            this.colOptions.ColumnImage = ((System.Drawing.Bitmap)(resources.GetObject("colOptions.ColumnImage")));
            this.colOptions.ColumnImageCount = 1;
            this.colOptions.ColumnImageCountEx = 1;
            this.colOptions.ColumnImageEx = null;
            this.colOptions.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Default;
            this.colOptions.Custom = false;
            this.colOptions.Disabled = false;
            this.colOptions.HasCheckBox = false;
            this.colOptions.HasMultiLineText = false;
            this.colOptions.HasRadioButton = false;
            this.colOptions.HdrColumnImageCount = 1;
            this.colOptions.HdrImageIndex = 0;
            this.colOptions.HeaderImage = null;
            this.colOptions.Hidden = false;
            this.colOptions.ImageOffset = 4;
            this.colOptions.IntegralHeight = false;
            this.colOptions.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.colOptions.LinkColor = System.Drawing.Color.Blue;
            this.colOptions.LinkLabel = false;
            this.colOptions.RadioButtonImage = null;
            this.colOptions.RadioButtonImageCount = 4;
            this.colOptions.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.colOptions.Selected = false;
            this.colOptions.SortOrder = System.Windows.Forms.SortOrder.None;
            this.colOptions.TagEx = null;
            resources.ApplyResources(this.colOptions, "colOptions");
            this.colOptions.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
            this.colOptions.TextEx = "";
            this.colOptions.TextWrap = false;
            this.colOptions.ToolTip = null;
            this.colOptions.TransparentColor = System.Drawing.Color.Empty;
            this.colOptions.ValidateValue = false;
            this.colOptions.WidthEx = 183;
            //
            // colOptionSummary
            //
            this.colOptionSummary.AllowDuplicateText = true;
            this.colOptionSummary.AntiAliasedText = false;
            this.colOptionSummary.CanCollapseExpand = false;
            this.colOptionSummary.CanDisposeFont = true;
            this.colOptionSummary.CanDrag = true;
            this.colOptionSummary.CanEdit = false;
            this.colOptionSummary.CanEditMultiSelect = false;
            this.colOptionSummary.CanResize = true;
            this.colOptionSummary.CanShowHide = true;
            this.colOptionSummary.CanSort = true;
            this.colOptionSummary.CheckBoxImage = null;
            this.colOptionSummary.CheckBoxImageCount = 5;
            this.colOptionSummary.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.colOptionSummary.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.colOptionSummary.CollapseExpandImage = null;
            this.colOptionSummary.CollapseExpandImageCount = 1;
            this.colOptionSummary.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.colOptionSummary.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Themed;
            this.colOptionSummary.ColumnImage = null;
            this.colOptionSummary.ColumnImageCount = 1;
            this.colOptionSummary.ColumnImageCountEx = 1;
            this.colOptionSummary.ColumnImageEx = null;
            this.colOptionSummary.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Default;
            this.colOptionSummary.Custom = false;
            this.colOptionSummary.Disabled = false;
            this.colOptionSummary.HasCheckBox = false;
            this.colOptionSummary.HasMultiLineText = false;
            this.colOptionSummary.HasRadioButton = false;
            this.colOptionSummary.HdrColumnImageCount = 1;
            this.colOptionSummary.HdrImageIndex = 0;
            this.colOptionSummary.HeaderImage = null;
            this.colOptionSummary.Hidden = false;
            this.colOptionSummary.ImageOffset = 4;
            this.colOptionSummary.IntegralHeight = false;
            this.colOptionSummary.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.colOptionSummary.LinkColor = System.Drawing.Color.Blue;
            this.colOptionSummary.LinkLabel = false;
            this.colOptionSummary.RadioButtonImage = null;
            this.colOptionSummary.RadioButtonImageCount = 4;
            this.colOptionSummary.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.colOptionSummary.Selected = false;
            this.colOptionSummary.SortOrder = System.Windows.Forms.SortOrder.None;
            this.colOptionSummary.TagEx = null;
            resources.ApplyResources(this.colOptionSummary, "colOptionSummary");
            this.colOptionSummary.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
            this.colOptionSummary.TextEx = "";
            this.colOptionSummary.TextWrap = false;
            this.colOptionSummary.ToolTip = null;
            this.colOptionSummary.TransparentColor = System.Drawing.Color.Empty;
            this.colOptionSummary.ValidateValue = false;
            this.colOptionSummary.WidthEx = 115;
            //
            // mPnlOptions
            //
            resources.ApplyResources(this.mPnlOptions, "mPnlOptions");
            this.mPnlOptions.Name = "mPnlOptions";
            //
            // tabResources
            //
            this.tabResources.Controls.Add(this.mPnlRes);
            this.tabResources.Controls.Add(this.mListRes);
            resources.ApplyResources(this.tabResources, "tabResources");
            this.tabResources.Name = "tabResources";
            this.tabResources.UseVisualStyleBackColor = true;
            //
            // mPnlRes
            //
            resources.ApplyResources(this.mPnlRes, "mPnlRes");
            this.mPnlRes.Name = "mPnlRes";
            //
            // mListRes
            //
            this.mListRes.AllowColumnReorder = true;
            this.mListRes.AlwaysFireBeforeAfterSelectEvent = false;
            resources.ApplyResources(this.mListRes, "mListRes");
            this.mListRes.AntiAliasedText = false;
            this.mListRes.ApplyMultiSelectionChanges = false;
            this.mListRes.AutoResizeVertical = false;
            this.mListRes.AutoSizeColumn = false;
            this.mListRes.AutoSizeLastCol = false;
            this.mListRes.BackColor = System.Drawing.Color.White;
            this.mListRes.CacheFilteredItems = false;
            this.mListRes.CanSelectColumn = true;
            this.mListRes.CanSelectSubItem = true;
            this.mListRes.CanShowHeaderContextMenu = true;
            this.mListRes.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mListRes.CenterDraw = true;
            this.mListRes.ChangeSelectionOnRightClick = true;
            this.mListRes.CollapseExpandColumn = null;
            this.mListRes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colResources,
            this.colResourceSummary});
            this.mListRes.ColumnsEx.Add(this.colResources);
            this.mListRes.ColumnsEx.Add(this.colResourceSummary);
            this.mListRes.ComboBoxAutoSuggest = false;
            this.mListRes.DefaultFilterColumns = null;
            this.mListRes.DefaultImageColumn = 0;
            this.mListRes.DefaultImageColumnIndex = -1;
            this.mListRes.DefaultInlineEditColumnIndex = -1;
            this.mListRes.DefaultShowFiltering = false;
            this.mListRes.DesignProp = true;
            this.mListRes.DisplayMessage = "";
            this.mListRes.DoubleBuffer = true;
            this.mListRes.DrawGrid = false;
            this.mListRes.EnableClipboardCopying = true;
            this.mListRes.EnableContextMenu = true;
            this.mListRes.EnableDelete = false;
            this.mListRes.EnableDrag = false;
            this.mListRes.EnableRename = false;
            this.mListRes.EnableSetRedraw = true;
            this.mListRes.EnableShowInView = false;
            this.mListRes.EnableShowInViewColor = false;
            this.mListRes.EnableSubitemSelection = false;
            this.mListRes.EndDrag = false;
            this.mListRes.EndTrack = false;
            this.mListRes.EscapeEdit = false;
            this.mListRes.FullRowSelect = true;
            this.mListRes.HasEmbeddedControls = false;
            this.mListRes.HasFilterControl = false;
            this.mListRes.HeaderColumnsWidthProp = "";
            this.mListRes.HeaderControlHeight = 17;
            this.mListRes.HeaderControlIntegral = 1;
            this.mListRes.HeaderDrawStyle = HeaderDrawStyle.Themed;
            this.mListRes.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.mListRes.InitialExpandState = true;
            this.mListRes.InsertItems = false;
            this.mListRes.IntegralHeight = false;
            this.mListRes.ItemHeight = 17;
            this.mListRes.LargeImageList = this.imgDevices;
            this.mListRes.Loading = false;
            this.mListRes.MatrixView = false;
            this.mListRes.MaxLengthInlineEditing = 80;
            this.mListRes.MultiSelect = false;
            this.mListRes.Name = "mListRes";
            this.mListRes.PropagateCheckboxStates = true;
            this.mListRes.RemoveSelectionOnClick = true;
            this.mListRes.RemovingItems = false;
            this.mListRes.SavePropWhenDestroyed = false;
            this.mListRes.SavePropWhenModified = true;
            this.mListRes.ShowLines = false;
            this.mListRes.SortedColumnProp = "";
            this.mListRes.StateImageList = this.imgDevices;
            this.mListRes.SubitemSelectionIndex = -1;
            this.mListRes.TopLevelContextMenu = true;
            this.mListRes.UseCompatibleStateImageBehavior = false;
            this.mListRes.UseDefaultLinkColor = true;
            this.mListRes.UseHeaderFont = true;
            this.mListRes.UseInitialExpandState = true;
            this.mListRes.View = System.Windows.Forms.View.Details;
            this.mListRes.SelectedIndexChanged += new System.EventHandler(this.GenericListAfterSelect);
            this.mListRes.BeforeSelect += new EvteTo.CustomControls.ListViewCancelEventHandler(this.GenericListBeforeSelect);
            //
            // colResources
            //
            this.colResources.AllowDuplicateText = true;
            this.colResources.AntiAliasedText = false;
            this.colResources.CanCollapseExpand = false;
            this.colResources.CanDisposeFont = true;
            this.colResources.CanDrag = true;
            this.colResources.CanEdit = false;
            this.colResources.CanEditMultiSelect = false;
            this.colResources.CanResize = true;
            this.colResources.CanShowHide = true;
            this.colResources.CanSort = true;
            this.colResources.CheckBoxImage = null;
            this.colResources.CheckBoxImageCount = 5;
            this.colResources.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.colResources.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.colResources.CollapseExpandImage = null;
            this.colResources.CollapseExpandImageCount = 1;
            this.colResources.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.colResources.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Themed;
            this.colResources.ColumnImage = ((System.Drawing.Bitmap)(resources.GetObject("colResources.ColumnImage")));
            this.colResources.ColumnImageCount = 1;
            this.colResources.ColumnImageCountEx = 1;
            this.colResources.ColumnImageEx = null;
            this.colResources.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Default;
            this.colResources.Custom = false;
            this.colResources.Disabled = false;
            this.colResources.HasCheckBox = false;
            this.colResources.HasMultiLineText = false;
            this.colResources.HasRadioButton = false;
            this.colResources.HdrColumnImageCount = 1;
            this.colResources.HdrImageIndex = 0;
            this.colResources.HeaderImage = null;
            this.colResources.Hidden = false;
            this.colResources.ImageOffset = 4;
            this.colResources.IntegralHeight = false;
            this.colResources.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.colResources.LinkColor = System.Drawing.Color.Blue;
            this.colResources.LinkLabel = false;
            this.colResources.RadioButtonImage = null;
            this.colResources.RadioButtonImageCount = 4;
            this.colResources.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.colResources.Selected = false;
            this.colResources.SortOrder = System.Windows.Forms.SortOrder.None;
            this.colResources.TagEx = null;
            resources.ApplyResources(this.colResources, "colResources");
            this.colResources.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
            this.colResources.TextEx = "";
            this.colResources.TextWrap = false;
            this.colResources.ToolTip = null;
            this.colResources.TransparentColor = System.Drawing.Color.Empty;
            this.colResources.ValidateValue = false;
            this.colResources.WidthEx = 192;
            //
            // colResourceSummary
            //
            this.colResourceSummary.AllowDuplicateText = true;
            this.colResourceSummary.AntiAliasedText = false;
            this.colResourceSummary.CanCollapseExpand = false;
            this.colResourceSummary.CanDisposeFont = true;
            this.colResourceSummary.CanDrag = true;
            this.colResourceSummary.CanEdit = false;
            this.colResourceSummary.CanEditMultiSelect = false;
            this.colResourceSummary.CanResize = true;
            this.colResourceSummary.CanShowHide = true;
            this.colResourceSummary.CanSort = true;
            this.colResourceSummary.CheckBoxImage = null;
            this.colResourceSummary.CheckBoxImageCount = 5;
            this.colResourceSummary.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.colResourceSummary.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.colResourceSummary.CollapseExpandImage = null;
            this.colResourceSummary.CollapseExpandImageCount = 1;
            this.colResourceSummary.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.colResourceSummary.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Themed;
            this.colResourceSummary.ColumnImage = null;
            this.colResourceSummary.ColumnImageCount = 1;
            this.colResourceSummary.ColumnImageCountEx = 1;
            this.colResourceSummary.ColumnImageEx = null;
            this.colResourceSummary.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Default;
            this.colResourceSummary.Custom = false;
            this.colResourceSummary.Disabled = false;
            this.colResourceSummary.HasCheckBox = false;
            this.colResourceSummary.HasMultiLineText = false;
            this.colResourceSummary.HasRadioButton = false;
            this.colResourceSummary.HdrColumnImageCount = 1;
            this.colResourceSummary.HdrImageIndex = 0;
            this.colResourceSummary.HeaderImage = null;
            this.colResourceSummary.Hidden = false;
            this.colResourceSummary.ImageOffset = 4;
            this.colResourceSummary.IntegralHeight = false;
            this.colResourceSummary.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.colResourceSummary.LinkColor = System.Drawing.Color.Blue;
            this.colResourceSummary.LinkLabel = false;
            this.colResourceSummary.RadioButtonImage = null;
            this.colResourceSummary.RadioButtonImageCount = 4;
            this.colResourceSummary.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.colResourceSummary.Selected = false;
            this.colResourceSummary.SortOrder = System.Windows.Forms.SortOrder.None;
            this.colResourceSummary.TagEx = null;
            resources.ApplyResources(this.colResourceSummary, "colResourceSummary");
            this.colResourceSummary.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
            this.colResourceSummary.TextEx = "";
            this.colResourceSummary.TextWrap = false;
            this.colResourceSummary.ToolTip = null;
            this.colResourceSummary.TransparentColor = System.Drawing.Color.Empty;
            this.colResourceSummary.ValidateValue = false;
            this.colResourceSummary.WidthEx = 115;
            //
            // tabs
            //
            resources.ApplyResources(this.tabs, "tabs");
            this.tabs.Controls.Add(this.tabHardware);
            this.tabs.Controls.Add(this.tabOptions);
            this.tabs.Controls.Add(this.tabResources);
            this.tabs.Controls.Add(this.tabProfiles);
            this.tabs.Controls.Add(this.tabVServices);
            this.tabs.Name = "tabs";
            this.tabs.SelectedIndex = 0;
            this.tabs.SelectedIndexChanged += new System.EventHandler(this.tabs_SelectedIndexChanged);
            //
            // tabProfiles
            //
            this.tabProfiles.Controls.Add(this.mListProfiles);
            this.tabProfiles.Controls.Add(this.mProfilesPanel);
            resources.ApplyResources(this.tabProfiles, "tabProfiles");
            this.tabProfiles.Name = "tabProfiles";
            this.tabProfiles.UseVisualStyleBackColor = true;
            //
            // mListProfiles
            //
            this.mListProfiles.AllowColumnReorder = true;
            this.mListProfiles.AlwaysFireBeforeAfterSelectEvent = false;
            resources.ApplyResources(this.mListProfiles, "mListProfiles");
            this.mListProfiles.AntiAliasedText = false;
            this.mListProfiles.ApplyMultiSelectionChanges = false;
            this.mListProfiles.AutoResizeVertical = false;
            this.mListProfiles.AutoSizeColumn = false;
            this.mListProfiles.AutoSizeLastCol = false;
            this.mListProfiles.CacheFilteredItems = false;
            this.mListProfiles.CanSelectColumn = true;
            this.mListProfiles.CanSelectSubItem = true;
            this.mListProfiles.CanShowHeaderContextMenu = true;
            this.mListProfiles.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mListProfiles.CenterDraw = true;
            this.mListProfiles.ChangeSelectionOnRightClick = false;
            this.mListProfiles.CollapseExpandColumn = null;
            this.mListProfiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.profileColumn,
            this.profileSummaryColumn});
            this.mListProfiles.ColumnsEx.Add(this.profileColumn);
            this.mListProfiles.ColumnsEx.Add(this.profileSummaryColumn);
            this.mListProfiles.ComboBoxAutoSuggest = false;
            this.mListProfiles.DefaultFilterColumns = null;
            this.mListProfiles.DefaultImageColumn = 0;
            this.mListProfiles.DefaultImageColumnIndex = -1;
            this.mListProfiles.DefaultInlineEditColumnIndex = -1;
            this.mListProfiles.DefaultShowFiltering = false;
            this.mListProfiles.DesignProp = true;
            this.mListProfiles.DisplayMessage = "";
            this.mListProfiles.DoubleBuffer = true;
            this.mListProfiles.DrawGrid = false;
            this.mListProfiles.EnableClipboardCopying = true;
            this.mListProfiles.EnableContextMenu = true;
            this.mListProfiles.EnableDelete = false;
            this.mListProfiles.EnableDrag = true;
            this.mListProfiles.EnableRename = true;
            this.mListProfiles.EnableSetRedraw = true;
            this.mListProfiles.EnableShowInView = false;
            this.mListProfiles.EnableShowInViewColor = false;
            this.mListProfiles.EnableSubitemSelection = false;
            this.mListProfiles.EndDrag = false;
            this.mListProfiles.EndTrack = true;
            this.mListProfiles.EscapeEdit = false;
            this.mListProfiles.FullRowSelect = true;
            this.mListProfiles.HasEmbeddedControls = false;
            this.mListProfiles.HasFilterControl = false;
            this.mListProfiles.HeaderColumnsWidthProp = "";
            this.mListProfiles.HeaderControlHeight = 17;
            this.mListProfiles.HeaderControlIntegral = 1;
            this.mListProfiles.HeaderDrawStyle = HeaderDrawStyle.Themed;
            this.mListProfiles.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.mListProfiles.HideSelection = false;
            this.mListProfiles.InitialExpandState = true;
            this.mListProfiles.InsertItems = false;
            this.mListProfiles.IntegralHeight = false;
            this.mListProfiles.ItemHeight = 17;
            this.mListProfiles.Loading = false;
            this.mListProfiles.MatrixView = false;
            this.mListProfiles.MaxLengthInlineEditing = 80;
            this.mListProfiles.MultiSelect = false;
            this.mListProfiles.Name = "mListProfiles";
            this.mListProfiles.PropagateCheckboxStates = true;
            this.mListProfiles.RemoveSelectionOnClick = false;
            this.mListProfiles.RemovingItems = false;
            this.mListProfiles.SavePropWhenDestroyed = false;
            this.mListProfiles.SavePropWhenModified = true;
            this.mListProfiles.ShowLines = false;
            this.mListProfiles.SingleSelect = true;
            this.mListProfiles.SortedColumnProp = "";
            this.mListProfiles.SubitemSelectionIndex = -1;
            this.mListProfiles.TopLevelContextMenu = true;
            this.mListProfiles.UseCompatibleStateImageBehavior = false;
            this.mListProfiles.UseDefaultLinkColor = true;
            this.mListProfiles.UseHeaderFont = true;
            this.mListProfiles.UseInitialExpandState = true;
            this.mListProfiles.View = System.Windows.Forms.View.Details;
            this.mListProfiles.SelectedIndexChanged += new System.EventHandler(this.GenericListAfterSelect);
            this.mListProfiles.BeforeSelect += new EvteTo.CustomControls.ListViewCancelEventHandler(this.GenericListBeforeSelect);
            //
            // profileColumn
            //
            this.profileColumn.AllowDuplicateText = true;
            this.profileColumn.AntiAliasedText = false;
            this.profileColumn.CanCollapseExpand = false;
            this.profileColumn.CanDisposeFont = true;
            this.profileColumn.CanDrag = false;
            this.profileColumn.CanEdit = false;
            this.profileColumn.CanEditMultiSelect = false;
            this.profileColumn.CanResize = true;
            this.profileColumn.CanShowHide = false;
            this.profileColumn.CanSort = false;
            this.profileColumn.CheckBoxImage = null;
            this.profileColumn.CheckBoxImageCount = 5;
            this.profileColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.profileColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.profileColumn.CollapseExpandImage = null;
            this.profileColumn.CollapseExpandImageCount = 2;
            this.profileColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.profileColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Themed;
            this.profileColumn.ColumnImage = null;
            this.profileColumn.ColumnImageCount = 1;
            this.profileColumn.ColumnImageCountEx = 1;
            this.profileColumn.ColumnImageEx = null;
            this.profileColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.String;
            this.profileColumn.Custom = false;
            this.profileColumn.Disabled = false;
            this.profileColumn.HasCheckBox = false;
            this.profileColumn.HasMultiLineText = false;
            this.profileColumn.HasRadioButton = false;
            this.profileColumn.HdrColumnImageCount = 1;
            this.profileColumn.HdrImageIndex = 0;
            this.profileColumn.HeaderImage = null;
            this.profileColumn.Hidden = false;
            this.profileColumn.ImageOffset = 4;
            this.profileColumn.IntegralHeight = false;
            this.profileColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.profileColumn.LinkColor = System.Drawing.Color.Blue;
            this.profileColumn.LinkLabel = false;
            this.profileColumn.RadioButtonImage = null;
            this.profileColumn.RadioButtonImageCount = 6;
            this.profileColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.profileColumn.Selected = false;
            this.profileColumn.SortOrder = System.Windows.Forms.SortOrder.None;
            this.profileColumn.TagEx = null;
            resources.ApplyResources(this.profileColumn, "profileColumn");
            this.profileColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
            this.profileColumn.TextEx = "Profile";
            this.profileColumn.TextWrap = false;
            this.profileColumn.ToolTip = null;
            this.profileColumn.TransparentColor = System.Drawing.Color.Empty;
            this.profileColumn.ValidateValue = false;
            this.profileColumn.WidthEx = 200;
            //
            // profileSummaryColumn
            //
            this.profileSummaryColumn.AllowDuplicateText = true;
            this.profileSummaryColumn.AntiAliasedText = false;
            this.profileSummaryColumn.CanCollapseExpand = false;
            this.profileSummaryColumn.CanDisposeFont = true;
            this.profileSummaryColumn.CanDrag = true;
            this.profileSummaryColumn.CanEdit = false;
            this.profileSummaryColumn.CanEditMultiSelect = false;
            this.profileSummaryColumn.CanResize = true;
            this.profileSummaryColumn.CanShowHide = true;
            this.profileSummaryColumn.CanSort = true;
            this.profileSummaryColumn.CheckBoxImage = null;
            this.profileSummaryColumn.CheckBoxImageCount = 5;
            this.profileSummaryColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.profileSummaryColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.profileSummaryColumn.CollapseExpandImage = null;
            this.profileSummaryColumn.CollapseExpandImageCount = 2;
            this.profileSummaryColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.profileSummaryColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Themed;
            this.profileSummaryColumn.ColumnImage = null;
            this.profileSummaryColumn.ColumnImageCount = 1;
            this.profileSummaryColumn.ColumnImageCountEx = 1;
            this.profileSummaryColumn.ColumnImageEx = null;
            this.profileSummaryColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.String;
            this.profileSummaryColumn.Custom = false;
            this.profileSummaryColumn.Disabled = false;
            this.profileSummaryColumn.HasCheckBox = false;
            this.profileSummaryColumn.HasMultiLineText = false;
            this.profileSummaryColumn.HasRadioButton = false;
            this.profileSummaryColumn.HdrColumnImageCount = 1;
            this.profileSummaryColumn.HdrImageIndex = 0;
            this.profileSummaryColumn.HeaderImage = null;
            this.profileSummaryColumn.Hidden = false;
            this.profileSummaryColumn.ImageOffset = 4;
            this.profileSummaryColumn.IntegralHeight = false;
            this.profileSummaryColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.profileSummaryColumn.LinkColor = System.Drawing.Color.Blue;
            this.profileSummaryColumn.LinkLabel = false;
            this.profileSummaryColumn.RadioButtonImage = null;
            this.profileSummaryColumn.RadioButtonImageCount = 6;
            this.profileSummaryColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.profileSummaryColumn.Selected = false;
            this.profileSummaryColumn.SortOrder = System.Windows.Forms.SortOrder.None;
            this.profileSummaryColumn.TagEx = null;
            resources.ApplyResources(this.profileSummaryColumn, "profileSummaryColumn");
            this.profileSummaryColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
            this.profileSummaryColumn.TextEx = "";
            this.profileSummaryColumn.TextWrap = false;
            this.profileSummaryColumn.ToolTip = null;
            this.profileSummaryColumn.TransparentColor = System.Drawing.Color.Empty;
            this.profileSummaryColumn.ValidateValue = false;
            this.profileSummaryColumn.WidthEx = 60;
            //
            // mProfilesPanel
            //
            resources.ApplyResources(this.mProfilesPanel, "mProfilesPanel");
            this.mProfilesPanel.Name = "mProfilesPanel";
            //
            // tabVServices
            //
            this.tabVServices.Controls.Add(this.mVServiceDependencyControl);
            resources.ApplyResources(this.tabVServices, "tabVServices");
            this.tabVServices.Name = "tabVServices";
            this.tabVServices.UseVisualStyleBackColor = true;
            //
            // mVServiceDependencyControl
            //
            resources.ApplyResources(this.mVServiceDependencyControl, "mVServiceDependencyControl");
            this.mVServiceDependencyControl.Name = "mVServiceDependencyControl";
            //
            // columnHeaderEx1
            //
            this.columnHeaderEx1.AllowDuplicateText = true;
            this.columnHeaderEx1.AntiAliasedText = false;
            this.columnHeaderEx1.CanCollapseExpand = false;
            this.columnHeaderEx1.CanDisposeFont = true;
            this.columnHeaderEx1.CanDrag = true;
            this.columnHeaderEx1.CanEdit = false;
            this.columnHeaderEx1.CanEditMultiSelect = false;
            this.columnHeaderEx1.CanResize = true;
            this.columnHeaderEx1.CanShowHide = true;
            this.columnHeaderEx1.CanSort = true;
            this.columnHeaderEx1.CheckBoxImage = null;
            this.columnHeaderEx1.CheckBoxImageCount = 5;
            this.columnHeaderEx1.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.columnHeaderEx1.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderEx1.CollapseExpandImage = null;
            this.columnHeaderEx1.CollapseExpandImageCount = 1;
            this.columnHeaderEx1.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderEx1.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Themed;
            this.columnHeaderEx1.ColumnImage = ((System.Drawing.Bitmap)(resources.GetObject("columnHeaderEx1.ColumnImage")));
            this.columnHeaderEx1.ColumnImageCount = 1;
            this.columnHeaderEx1.ColumnImageCountEx = 1;
            this.columnHeaderEx1.ColumnImageEx = null;
            this.columnHeaderEx1.ColumnStyle = EvteTo.CustomControls.ColumnStyle.String;
            this.columnHeaderEx1.Custom = false;
            this.columnHeaderEx1.Disabled = false;
            this.columnHeaderEx1.HasCheckBox = false;
            this.columnHeaderEx1.HasMultiLineText = false;
            this.columnHeaderEx1.HasRadioButton = false;
            this.columnHeaderEx1.HdrColumnImageCount = 1;
            this.columnHeaderEx1.HdrImageIndex = 0;
            this.columnHeaderEx1.HeaderImage = null;
            this.columnHeaderEx1.Hidden = false;
            this.columnHeaderEx1.ImageOffset = 4;
            this.columnHeaderEx1.IntegralHeight = false;
            this.columnHeaderEx1.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.columnHeaderEx1.LinkColor = System.Drawing.Color.Blue;
            this.columnHeaderEx1.LinkLabel = false;
            this.columnHeaderEx1.RadioButtonImage = null;
            this.columnHeaderEx1.RadioButtonImageCount = 4;
            this.columnHeaderEx1.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderEx1.Selected = false;
            this.columnHeaderEx1.SortOrder = System.Windows.Forms.SortOrder.None;
            this.columnHeaderEx1.TagEx = null;
            resources.ApplyResources(this.columnHeaderEx1, "columnHeaderEx1");
            this.columnHeaderEx1.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
            this.columnHeaderEx1.TextEx = "";
            this.columnHeaderEx1.TextWrap = false;
            this.columnHeaderEx1.ToolTip = null;
            this.columnHeaderEx1.TransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderEx1.ValidateValue = false;
            this.columnHeaderEx1.WidthEx = 107;
            //
            // columnHeaderEx2
            //
            this.columnHeaderEx2.AllowDuplicateText = true;
            this.columnHeaderEx2.AntiAliasedText = false;
            this.columnHeaderEx2.CanCollapseExpand = false;
            this.columnHeaderEx2.CanDisposeFont = true;
            this.columnHeaderEx2.CanDrag = true;
            this.columnHeaderEx2.CanEdit = false;
            this.columnHeaderEx2.CanEditMultiSelect = false;
            this.columnHeaderEx2.CanResize = true;
            this.columnHeaderEx2.CanShowHide = true;
            this.columnHeaderEx2.CanSort = true;
            this.columnHeaderEx2.CheckBoxImage = null;
            this.columnHeaderEx2.CheckBoxImageCount = 5;
            this.columnHeaderEx2.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.columnHeaderEx2.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderEx2.CollapseExpandImage = null;
            this.columnHeaderEx2.CollapseExpandImageCount = 1;
            this.columnHeaderEx2.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderEx2.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Themed;
            this.columnHeaderEx2.ColumnImage = null;
            this.columnHeaderEx2.ColumnImageCount = 1;
            this.columnHeaderEx2.ColumnImageCountEx = 1;
            this.columnHeaderEx2.ColumnImageEx = null;
            this.columnHeaderEx2.ColumnStyle = EvteTo.CustomControls.ColumnStyle.String;
            this.columnHeaderEx2.Custom = false;
            this.columnHeaderEx2.Disabled = false;
            this.columnHeaderEx2.HasCheckBox = false;
            this.columnHeaderEx2.HasMultiLineText = false;
            this.columnHeaderEx2.HasRadioButton = false;
            this.columnHeaderEx2.HdrColumnImageCount = 1;
            this.columnHeaderEx2.HdrImageIndex = 0;
            this.columnHeaderEx2.HeaderImage = null;
            this.columnHeaderEx2.Hidden = false;
            this.columnHeaderEx2.ImageOffset = 4;
            this.columnHeaderEx2.IntegralHeight = false;
            this.columnHeaderEx2.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.columnHeaderEx2.LinkColor = System.Drawing.Color.Blue;
            this.columnHeaderEx2.LinkLabel = false;
            this.columnHeaderEx2.RadioButtonImage = null;
            this.columnHeaderEx2.RadioButtonImageCount = 4;
            this.columnHeaderEx2.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderEx2.Selected = false;
            this.columnHeaderEx2.SortOrder = System.Windows.Forms.SortOrder.None;
            this.columnHeaderEx2.TagEx = null;
            resources.ApplyResources(this.columnHeaderEx2, "columnHeaderEx2");
            this.columnHeaderEx2.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
            this.columnHeaderEx2.TextEx = "";
            this.columnHeaderEx2.TextWrap = false;
            this.columnHeaderEx2.ToolTip = null;
            this.columnHeaderEx2.TransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderEx2.ValidateValue = false;
            this.columnHeaderEx2.WidthEx = 115;
            //
            // mTextGray
            //
            resources.ApplyResources(this.mTextGray, "mTextGray");
            this.mTextGray.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mTextGray.Name = "mTextGray";
            //
            // mHelpButton
            //
            resources.ApplyResources(this.mHelpButton, "mHelpButton");
            this.mHelpButton.Name = "mHelpButton";
            this.mHelpButton.Click += new System.EventHandler(this.mHelpButton_Click);
            //
            // ConfigEditor
            //
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.mHelpButton);
            this.Controls.Add(this.mTextGray);
            this.Controls.Add(this.tabs);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Name = "ConfigEditor";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Load += new System.EventHandler(this.OnLoad);
            this.tabHardware.ResumeLayout(false);
            this.mHardwareListPanel.ResumeLayout(false);
            this.tabOptions.ResumeLayout(false);
            this.tabResources.ResumeLayout(false);
            this.tabs.ResumeLayout(false);
            this.tabProfiles.ResumeLayout(false);
            this.tabVServices.ResumeLayout(false);
            this.ResumeLayout(false);
        }
	}
}
