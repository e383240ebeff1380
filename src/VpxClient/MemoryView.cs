/*
 * Shows one row per child of a resource pool with its memory settings in an eight-column list. The
 * constructor lays out the list and marks it as memory. The first view context calls Init, which
 * makes the name column the only filter column, creates a hidden filter control and loads the name
 * column's icons; a guard keeps later Init calls from repeating this. Rename, remove and selection
 * requests go to the list. Each activation shows or hides the static-entitlement column depending
 * on whether the pool is in a cluster that IsInDrsCluster accepts.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClient.Common;
using VpxClient.Common.Localization;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using VpxClientCommon.Util;
using VpxClientCommon;
using Vmomi;



namespace VpxClient
{
	public class MemoryView : ViewData
	{
		private VpxClient.ResourceAllocationList m_memoryList;
		private EvteTo.CustomControls.ColumnHeaderEx m_memNameColumn;
		private EvteTo.CustomControls.ColumnHeaderEx m_memMinColumn;
		private EvteTo.CustomControls.ColumnHeaderEx m_memMaxColumn;
		private EvteTo.CustomControls.ColumnHeaderEx m_memSharesColumn;
		private EvteTo.CustomControls.ColumnHeaderEx m_memSharesValuePctColumn;
		private EvteTo.CustomControls.ColumnHeaderEx m_memTypeColumn;
		private EvteTo.CustomControls.ColumnHeaderEx m_memSharesValueColumn;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private EvteTo.CustomControls.ColumnHeaderEx m_memStaticEntitlementColumn;
		/// <summary>
		/// True only while ViewActivated itself has hidden the static-entitlement column. It lets a
		/// later activation inside such a cluster show the column again without undoing a column
		/// the user hid.
		/// </summary>
		private bool m_entitlementHiddenByView;

        /// <summary>
        /// The order of the Columns array here fixes each column's index, and ViewActivated depends
        /// on it. The percentage and static-entitlement columns cannot be edited. The max column
        /// takes whole numbers or an unlimited value.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MemoryView));
            this.m_memoryList = new VpxClient.ResourceAllocationList();
            this.m_memNameColumn = new EvteTo.CustomControls.ColumnHeaderEx();
            this.m_memMinColumn = new EvteTo.CustomControls.ColumnHeaderEx();
            this.m_memMaxColumn = new EvteTo.CustomControls.ColumnHeaderEx();
            this.m_memSharesColumn = new EvteTo.CustomControls.ColumnHeaderEx();
            this.m_memSharesValueColumn = new EvteTo.CustomControls.ColumnHeaderEx();
            this.m_memSharesValuePctColumn = new EvteTo.CustomControls.ColumnHeaderEx();
            this.m_memStaticEntitlementColumn = new EvteTo.CustomControls.ColumnHeaderEx();
            this.m_memTypeColumn = new EvteTo.CustomControls.ColumnHeaderEx();
            this.SuspendLayout();
            // 
            // m_memoryList
            // 
            this.m_memoryList.AllowColumnReorder = true;
            this.m_memoryList.AlwaysFireBeforeAfterSelectEvent = false;
            this.m_memoryList.AntiAliasedText = false;
            this.m_memoryList.ApplyMultiSelectionChanges = false;
            this.m_memoryList.AutoResizeVertical = false;
            this.m_memoryList.AutoSizeColumn = false;
            this.m_memoryList.AutoSizeLastCol = false;
            this.m_memoryList.BackColor = System.Drawing.Color.White;
            this.m_memoryList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_memoryList.CacheFilteredItems = false;
            this.m_memoryList.CanSelectColumn = true;
            this.m_memoryList.CanSelectSubItem = true;
            this.m_memoryList.CanShowHeaderContextMenu = true;
            this.m_memoryList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_memoryList.CenterDraw = true;
            this.m_memoryList.ChangeSelectionOnRightClick = true;
            this.m_memoryList.CollapseExpandColumn = null;
            this.m_memoryList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_memNameColumn,
            this.m_memMinColumn,
            this.m_memMaxColumn,
            this.m_memSharesColumn,
            this.m_memSharesValueColumn,
            this.m_memSharesValuePctColumn,
            this.m_memStaticEntitlementColumn,
            this.m_memTypeColumn});
            this.m_memoryList.ColumnsEx.Add(this.m_memNameColumn);
            this.m_memoryList.ColumnsEx.Add(this.m_memMinColumn);
            this.m_memoryList.ColumnsEx.Add(this.m_memMaxColumn);
            this.m_memoryList.ColumnsEx.Add(this.m_memSharesColumn);
            this.m_memoryList.ColumnsEx.Add(this.m_memSharesValueColumn);
            this.m_memoryList.ColumnsEx.Add(this.m_memSharesValuePctColumn);
            this.m_memoryList.ColumnsEx.Add(this.m_memStaticEntitlementColumn);
            this.m_memoryList.ColumnsEx.Add(this.m_memTypeColumn);
            this.m_memoryList.ComboBoxAutoSuggest = false;
            this.m_memoryList.Content = this.m_memoryList;
            this.m_memoryList.DefaultFilterColumns = null;
            this.m_memoryList.DefaultImageColumn = 0;
            this.m_memoryList.DefaultImageColumnIndex = -1;
            this.m_memoryList.DefaultInlineEditColumnIndex = -1;
            this.m_memoryList.DefaultShowFiltering = false;
            this.m_memoryList.DesignProp = true;
            this.m_memoryList.DisplayMessage = "";
            resources.ApplyResources(this.m_memoryList, "m_memoryList");
            this.m_memoryList.DoubleBuffer = true;
            this.m_memoryList.DrawGrid = false;
            this.m_memoryList.EnableClipboardCopying = true;
            this.m_memoryList.EnableContextMenu = true;
            this.m_memoryList.EnableDelete = false;
            this.m_memoryList.EnableDrag = true;
            this.m_memoryList.EnableRename = true;
            this.m_memoryList.EnableSetRedraw = true;
            this.m_memoryList.EnableShowInView = false;
            this.m_memoryList.EnableShowInViewColor = false;
            this.m_memoryList.EnableSubitemSelection = true;
            this.m_memoryList.EndDrag = false;
            this.m_memoryList.EndTrack = false;
            this.m_memoryList.EscapeEdit = false;
            this.m_memoryList.Filtered = false;
            this.m_memoryList.FullRowSelect = true;
            this.m_memoryList.HasEmbeddedControls = false;
            this.m_memoryList.HasFilterControl = false;
            this.m_memoryList.HeaderColumnsWidthProp = "";
            this.m_memoryList.HeaderControlHeight = 17;
            this.m_memoryList.HeaderControlIntegral = 1;
            this.m_memoryList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Native;
            this.m_memoryList.InitialExpandState = true;
            this.m_memoryList.InsertItems = false;
            this.m_memoryList.IntegralHeight = false;
            this.m_memoryList.ItemHeight = 17;
            this.m_memoryList.Loading = false;
            this.m_memoryList.MatrixView = false;
            this.m_memoryList.MaxLengthInlineEditing = 80;
            this.m_memoryList.MultiServerEnabled = false;
            this.m_memoryList.Name = "m_memoryList";
            this.m_memoryList.Owner = null;
            this.m_memoryList.Path = "";
            this.m_memoryList.PropagateCheckboxStates = true;
            this.m_memoryList.RawUpdatesListeners = null;
            this.m_memoryList.RemoveSelectionOnClick = true;
            this.m_memoryList.RemovingItems = false;
            this.m_memoryList.SavePropWhenDestroyed = false;
            this.m_memoryList.SavePropWhenModified = true;
            this.m_memoryList.ShowLines = false;
            this.m_memoryList.SortedColumnProp = "";
            this.m_memoryList.SubitemSelectionIndex = -1;
            this.m_memoryList.TopLevelContextMenu = true;
            this.m_memoryList.UseCompatibleStateImageBehavior = false;
            this.m_memoryList.UseDefaultLinkColor = true;
            this.m_memoryList.UseHeaderFont = true;
            this.m_memoryList.UseInitialExpandState = true;
            this.m_memoryList.View = System.Windows.Forms.View.Details;
            this.m_memoryList.VimContext = null;
            // 
            // m_memNameColumn
            // 
            this.m_memNameColumn.AllowDuplicateText = false;
            this.m_memNameColumn.AntiAliasedText = false;
            this.m_memNameColumn.CanCollapseExpand = false;
            this.m_memNameColumn.CanDisposeFont = true;
            this.m_memNameColumn.CanDrag = true;
            this.m_memNameColumn.CanEdit = true;
            this.m_memNameColumn.CanEditMultiSelect = false;
            this.m_memNameColumn.CanResize = true;
            this.m_memNameColumn.CanShowHide = true;
            this.m_memNameColumn.CanSort = true;
            this.m_memNameColumn.CheckBoxImage = null;
            this.m_memNameColumn.CheckBoxImageCount = 5;
            this.m_memNameColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.m_memNameColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.m_memNameColumn.CollapseExpandImage = null;
            this.m_memNameColumn.CollapseExpandImageCount = 2;
            this.m_memNameColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.m_memNameColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Native;
            this.m_memNameColumn.ColumnImage = ((System.Drawing.Bitmap)(resources.GetObject("m_memNameColumn.ColumnImage")));
            this.m_memNameColumn.ColumnImageCount = 2;
            this.m_memNameColumn.ColumnImageCountEx = 1;
            this.m_memNameColumn.ColumnImageEx = null;
            this.m_memNameColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.TextImage;
            this.m_memNameColumn.Custom = false;
            this.m_memNameColumn.Disabled = false;
            this.m_memNameColumn.HasCheckBox = false;
            this.m_memNameColumn.HasMultiLineText = false;
            this.m_memNameColumn.HasRadioButton = false;
            this.m_memNameColumn.HdrColumnImageCount = 1;
            this.m_memNameColumn.HdrImageIndex = 0;
            this.m_memNameColumn.HeaderImage = null;
            this.m_memNameColumn.Hidden = false;
            this.m_memNameColumn.ImageOffset = 4;
            this.m_memNameColumn.IntegralHeight = false;
            this.m_memNameColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.m_memNameColumn.LinkColor = System.Drawing.Color.Blue;
            this.m_memNameColumn.LinkLabel = false;
            this.m_memNameColumn.RadioButtonImage = null;
            this.m_memNameColumn.RadioButtonImageCount = 6;
            this.m_memNameColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.m_memNameColumn.Selected = false;
            this.m_memNameColumn.SortOrder = System.Windows.Forms.SortOrder.None;
            this.m_memNameColumn.TagEx = null;
            resources.ApplyResources(this.m_memNameColumn, "m_memNameColumn");
            this.m_memNameColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Text;
            this.m_memNameColumn.TextEx = "";
            this.m_memNameColumn.TextWrap = false;
            this.m_memNameColumn.ToolTip = null;
            this.m_memNameColumn.TransparentColor = System.Drawing.Color.White;
            this.m_memNameColumn.ValidateValue = false;
            this.m_memNameColumn.WidthEx = 185;
            // 
            // m_memMinColumn
            // 
            this.m_memMinColumn.AllowDuplicateText = true;
            this.m_memMinColumn.AntiAliasedText = false;
            this.m_memMinColumn.CanCollapseExpand = false;
            this.m_memMinColumn.CanDisposeFont = true;
            this.m_memMinColumn.CanDrag = true;
            this.m_memMinColumn.CanEdit = true;
            this.m_memMinColumn.CanEditMultiSelect = false;
            this.m_memMinColumn.CanResize = true;
            this.m_memMinColumn.CanShowHide = true;
            this.m_memMinColumn.CanSort = true;
            this.m_memMinColumn.CheckBoxImage = null;
            this.m_memMinColumn.CheckBoxImageCount = 5;
            this.m_memMinColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.m_memMinColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.m_memMinColumn.CollapseExpandImage = null;
            this.m_memMinColumn.CollapseExpandImageCount = 2;
            this.m_memMinColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.m_memMinColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Native;
            this.m_memMinColumn.ColumnImage = null;
            this.m_memMinColumn.ColumnImageCount = 1;
            this.m_memMinColumn.ColumnImageCountEx = 1;
            this.m_memMinColumn.ColumnImageEx = null;
            this.m_memMinColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.SortableNumber;
            this.m_memMinColumn.Custom = false;
            this.m_memMinColumn.Disabled = false;
            this.m_memMinColumn.HasCheckBox = false;
            this.m_memMinColumn.HasMultiLineText = false;
            this.m_memMinColumn.HasRadioButton = false;
            this.m_memMinColumn.HdrColumnImageCount = 1;
            this.m_memMinColumn.HdrImageIndex = 0;
            this.m_memMinColumn.HeaderImage = null;
            this.m_memMinColumn.Hidden = false;
            this.m_memMinColumn.ImageOffset = 4;
            this.m_memMinColumn.IntegralHeight = false;
            this.m_memMinColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.m_memMinColumn.LinkColor = System.Drawing.Color.Blue;
            this.m_memMinColumn.LinkLabel = false;
            this.m_memMinColumn.RadioButtonImage = null;
            this.m_memMinColumn.RadioButtonImageCount = 6;
            this.m_memMinColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.m_memMinColumn.Selected = false;
            this.m_memMinColumn.SortOrder = System.Windows.Forms.SortOrder.None;
            this.m_memMinColumn.TagEx = null;
            resources.ApplyResources(this.m_memMinColumn, "m_memMinColumn");
            this.m_memMinColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Text;
            this.m_memMinColumn.TextEx = "";
            this.m_memMinColumn.TextWrap = false;
            this.m_memMinColumn.ToolTip = null;
            this.m_memMinColumn.TransparentColor = System.Drawing.Color.Empty;
            this.m_memMinColumn.ValidateValue = true;
            this.m_memMinColumn.WidthEx = 120;
            // 
            // m_memMaxColumn
            // 
            this.m_memMaxColumn.AllowDuplicateText = true;
            this.m_memMaxColumn.AntiAliasedText = false;
            this.m_memMaxColumn.CanCollapseExpand = false;
            this.m_memMaxColumn.CanDisposeFont = true;
            this.m_memMaxColumn.CanDrag = true;
            this.m_memMaxColumn.CanEdit = true;
            this.m_memMaxColumn.CanEditMultiSelect = false;
            this.m_memMaxColumn.CanResize = true;
            this.m_memMaxColumn.CanShowHide = true;
            this.m_memMaxColumn.CanSort = true;
            this.m_memMaxColumn.CheckBoxImage = null;
            this.m_memMaxColumn.CheckBoxImageCount = 5;
            this.m_memMaxColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.m_memMaxColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.m_memMaxColumn.CollapseExpandImage = null;
            this.m_memMaxColumn.CollapseExpandImageCount = 2;
            this.m_memMaxColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.m_memMaxColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Native;
            this.m_memMaxColumn.ColumnImage = null;
            this.m_memMaxColumn.ColumnImageCount = 1;
            this.m_memMaxColumn.ColumnImageCountEx = 1;
            this.m_memMaxColumn.ColumnImageEx = null;
            this.m_memMaxColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.SortableUnlimited;
            this.m_memMaxColumn.Custom = false;
            this.m_memMaxColumn.Disabled = false;
            this.m_memMaxColumn.HasCheckBox = false;
            this.m_memMaxColumn.HasMultiLineText = false;
            this.m_memMaxColumn.HasRadioButton = false;
            this.m_memMaxColumn.HdrColumnImageCount = 1;
            this.m_memMaxColumn.HdrImageIndex = 0;
            this.m_memMaxColumn.HeaderImage = null;
            this.m_memMaxColumn.Hidden = false;
            this.m_memMaxColumn.ImageOffset = 4;
            this.m_memMaxColumn.IntegralHeight = false;
            this.m_memMaxColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.m_memMaxColumn.LinkColor = System.Drawing.Color.Blue;
            this.m_memMaxColumn.LinkLabel = false;
            this.m_memMaxColumn.RadioButtonImage = null;
            this.m_memMaxColumn.RadioButtonImageCount = 6;
            this.m_memMaxColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.m_memMaxColumn.Selected = false;
            this.m_memMaxColumn.SortOrder = System.Windows.Forms.SortOrder.None;
            this.m_memMaxColumn.TagEx = null;
            resources.ApplyResources(this.m_memMaxColumn, "m_memMaxColumn");
            this.m_memMaxColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.IntegerRangeWithUnlimited;
            this.m_memMaxColumn.TextEx = "";
            this.m_memMaxColumn.TextWrap = false;
            this.m_memMaxColumn.ToolTip = null;
            this.m_memMaxColumn.TransparentColor = System.Drawing.Color.Empty;
            this.m_memMaxColumn.ValidateValue = true;
            this.m_memMaxColumn.WidthEx = 100;
            // 
            // m_memSharesColumn
            // 
            this.m_memSharesColumn.AllowDuplicateText = true;
            this.m_memSharesColumn.AntiAliasedText = false;
            this.m_memSharesColumn.CanCollapseExpand = false;
            this.m_memSharesColumn.CanDisposeFont = true;
            this.m_memSharesColumn.CanDrag = true;
            this.m_memSharesColumn.CanEdit = true;
            this.m_memSharesColumn.CanEditMultiSelect = false;
            this.m_memSharesColumn.CanResize = true;
            this.m_memSharesColumn.CanShowHide = true;
            this.m_memSharesColumn.CanSort = true;
            this.m_memSharesColumn.CheckBoxImage = null;
            this.m_memSharesColumn.CheckBoxImageCount = 5;
            this.m_memSharesColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.m_memSharesColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.m_memSharesColumn.CollapseExpandImage = null;
            this.m_memSharesColumn.CollapseExpandImageCount = 2;
            this.m_memSharesColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.m_memSharesColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Native;
            this.m_memSharesColumn.ColumnImage = null;
            this.m_memSharesColumn.ColumnImageCount = 1;
            this.m_memSharesColumn.ColumnImageCountEx = 1;
            this.m_memSharesColumn.ColumnImageEx = null;
            this.m_memSharesColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.TextImage;
            this.m_memSharesColumn.Custom = false;
            this.m_memSharesColumn.Disabled = false;
            this.m_memSharesColumn.HasCheckBox = false;
            this.m_memSharesColumn.HasMultiLineText = false;
            this.m_memSharesColumn.HasRadioButton = false;
            this.m_memSharesColumn.HdrColumnImageCount = 1;
            this.m_memSharesColumn.HdrImageIndex = 0;
            this.m_memSharesColumn.HeaderImage = null;
            this.m_memSharesColumn.Hidden = false;
            this.m_memSharesColumn.ImageOffset = 4;
            this.m_memSharesColumn.IntegralHeight = false;
            this.m_memSharesColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.m_memSharesColumn.LinkColor = System.Drawing.Color.Blue;
            this.m_memSharesColumn.LinkLabel = false;
            this.m_memSharesColumn.RadioButtonImage = null;
            this.m_memSharesColumn.RadioButtonImageCount = 6;
            this.m_memSharesColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.m_memSharesColumn.Selected = false;
            this.m_memSharesColumn.SortOrder = System.Windows.Forms.SortOrder.None;
            this.m_memSharesColumn.TagEx = null;
            resources.ApplyResources(this.m_memSharesColumn, "m_memSharesColumn");
            this.m_memSharesColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Integer;
            this.m_memSharesColumn.TextEx = "";
            this.m_memSharesColumn.TextWrap = false;
            this.m_memSharesColumn.ToolTip = null;
            this.m_memSharesColumn.TransparentColor = System.Drawing.Color.Empty;
            this.m_memSharesColumn.ValidateValue = false;
            this.m_memSharesColumn.WidthEx = 80;
            // 
            // m_memSharesValueColumn
            // 
            this.m_memSharesValueColumn.AllowDuplicateText = true;
            this.m_memSharesValueColumn.AntiAliasedText = false;
            this.m_memSharesValueColumn.CanCollapseExpand = false;
            this.m_memSharesValueColumn.CanDisposeFont = true;
            this.m_memSharesValueColumn.CanDrag = true;
            this.m_memSharesValueColumn.CanEdit = true;
            this.m_memSharesValueColumn.CanEditMultiSelect = false;
            this.m_memSharesValueColumn.CanResize = true;
            this.m_memSharesValueColumn.CanShowHide = true;
            this.m_memSharesValueColumn.CanSort = true;
            this.m_memSharesValueColumn.CheckBoxImage = null;
            this.m_memSharesValueColumn.CheckBoxImageCount = 5;
            this.m_memSharesValueColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.m_memSharesValueColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.m_memSharesValueColumn.CollapseExpandImage = null;
            this.m_memSharesValueColumn.CollapseExpandImageCount = 2;
            this.m_memSharesValueColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.m_memSharesValueColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Native;
            this.m_memSharesValueColumn.ColumnImage = null;
            this.m_memSharesValueColumn.ColumnImageCount = 1;
            this.m_memSharesValueColumn.ColumnImageCountEx = 1;
            this.m_memSharesValueColumn.ColumnImageEx = null;
            this.m_memSharesValueColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.SortableUnlimited;
            this.m_memSharesValueColumn.Custom = false;
            this.m_memSharesValueColumn.Disabled = false;
            this.m_memSharesValueColumn.HasCheckBox = false;
            this.m_memSharesValueColumn.HasMultiLineText = false;
            this.m_memSharesValueColumn.HasRadioButton = false;
            this.m_memSharesValueColumn.HdrColumnImageCount = 1;
            this.m_memSharesValueColumn.HdrImageIndex = 0;
            this.m_memSharesValueColumn.HeaderImage = null;
            this.m_memSharesValueColumn.Hidden = false;
            this.m_memSharesValueColumn.ImageOffset = 4;
            this.m_memSharesValueColumn.IntegralHeight = false;
            this.m_memSharesValueColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.m_memSharesValueColumn.LinkColor = System.Drawing.Color.Blue;
            this.m_memSharesValueColumn.LinkLabel = false;
            this.m_memSharesValueColumn.RadioButtonImage = null;
            this.m_memSharesValueColumn.RadioButtonImageCount = 6;
            this.m_memSharesValueColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.m_memSharesValueColumn.Selected = false;
            this.m_memSharesValueColumn.SortOrder = System.Windows.Forms.SortOrder.None;
            this.m_memSharesValueColumn.TagEx = null;
            resources.ApplyResources(this.m_memSharesValueColumn, "m_memSharesValueColumn");
            this.m_memSharesValueColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Text;
            this.m_memSharesValueColumn.TextEx = "";
            this.m_memSharesValueColumn.TextWrap = false;
            this.m_memSharesValueColumn.ToolTip = null;
            this.m_memSharesValueColumn.TransparentColor = System.Drawing.Color.Empty;
            this.m_memSharesValueColumn.ValidateValue = true;
            this.m_memSharesValueColumn.WidthEx = 110;
            // 
            // m_memSharesValuePctColumn
            // 
            this.m_memSharesValuePctColumn.AllowDuplicateText = true;
            this.m_memSharesValuePctColumn.AntiAliasedText = false;
            this.m_memSharesValuePctColumn.CanCollapseExpand = false;
            this.m_memSharesValuePctColumn.CanDisposeFont = true;
            this.m_memSharesValuePctColumn.CanDrag = true;
            this.m_memSharesValuePctColumn.CanEdit = false;
            this.m_memSharesValuePctColumn.CanEditMultiSelect = false;
            this.m_memSharesValuePctColumn.CanResize = true;
            this.m_memSharesValuePctColumn.CanShowHide = true;
            this.m_memSharesValuePctColumn.CanSort = true;
            this.m_memSharesValuePctColumn.CheckBoxImage = null;
            this.m_memSharesValuePctColumn.CheckBoxImageCount = 5;
            this.m_memSharesValuePctColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.m_memSharesValuePctColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.m_memSharesValuePctColumn.CollapseExpandImage = null;
            this.m_memSharesValuePctColumn.CollapseExpandImageCount = 2;
            this.m_memSharesValuePctColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.m_memSharesValuePctColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Native;
            this.m_memSharesValuePctColumn.ColumnImage = null;
            this.m_memSharesValuePctColumn.ColumnImageCount = 1;
            this.m_memSharesValuePctColumn.ColumnImageCountEx = 1;
            this.m_memSharesValuePctColumn.ColumnImageEx = null;
            this.m_memSharesValuePctColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.SortableUnlimited;
            this.m_memSharesValuePctColumn.Custom = false;
            this.m_memSharesValuePctColumn.Disabled = false;
            this.m_memSharesValuePctColumn.HasCheckBox = false;
            this.m_memSharesValuePctColumn.HasMultiLineText = false;
            this.m_memSharesValuePctColumn.HasRadioButton = false;
            this.m_memSharesValuePctColumn.HdrColumnImageCount = 1;
            this.m_memSharesValuePctColumn.HdrImageIndex = 0;
            this.m_memSharesValuePctColumn.HeaderImage = null;
            this.m_memSharesValuePctColumn.Hidden = false;
            this.m_memSharesValuePctColumn.ImageOffset = 4;
            this.m_memSharesValuePctColumn.IntegralHeight = false;
            this.m_memSharesValuePctColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.m_memSharesValuePctColumn.LinkColor = System.Drawing.Color.Blue;
            this.m_memSharesValuePctColumn.LinkLabel = false;
            this.m_memSharesValuePctColumn.RadioButtonImage = null;
            this.m_memSharesValuePctColumn.RadioButtonImageCount = 6;
            this.m_memSharesValuePctColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.m_memSharesValuePctColumn.Selected = false;
            this.m_memSharesValuePctColumn.SortOrder = System.Windows.Forms.SortOrder.None;
            this.m_memSharesValuePctColumn.TagEx = null;
            resources.ApplyResources(this.m_memSharesValuePctColumn, "m_memSharesValuePctColumn");
            this.m_memSharesValuePctColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Text;
            this.m_memSharesValuePctColumn.TextEx = "";
            this.m_memSharesValuePctColumn.TextWrap = false;
            this.m_memSharesValuePctColumn.ToolTip = null;
            this.m_memSharesValuePctColumn.TransparentColor = System.Drawing.Color.Empty;
            this.m_memSharesValuePctColumn.ValidateValue = false;
            this.m_memSharesValuePctColumn.WidthEx = 110;
            // 
            // m_memStaticEntitlementColumn
            // 
            this.m_memStaticEntitlementColumn.AllowDuplicateText = true;
            this.m_memStaticEntitlementColumn.AntiAliasedText = false;
            this.m_memStaticEntitlementColumn.CanCollapseExpand = false;
            this.m_memStaticEntitlementColumn.CanDisposeFont = true;
            this.m_memStaticEntitlementColumn.CanDrag = true;
            this.m_memStaticEntitlementColumn.CanEdit = false;
            this.m_memStaticEntitlementColumn.CanEditMultiSelect = false;
            this.m_memStaticEntitlementColumn.CanResize = true;
            this.m_memStaticEntitlementColumn.CanShowHide = true;
            this.m_memStaticEntitlementColumn.CanSort = true;
            this.m_memStaticEntitlementColumn.CheckBoxImage = null;
            this.m_memStaticEntitlementColumn.CheckBoxImageCount = 5;
            this.m_memStaticEntitlementColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.m_memStaticEntitlementColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.m_memStaticEntitlementColumn.CollapseExpandImage = null;
            this.m_memStaticEntitlementColumn.CollapseExpandImageCount = 2;
            this.m_memStaticEntitlementColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.m_memStaticEntitlementColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Native;
            this.m_memStaticEntitlementColumn.ColumnImage = null;
            this.m_memStaticEntitlementColumn.ColumnImageCount = 1;
            this.m_memStaticEntitlementColumn.ColumnImageCountEx = 1;
            this.m_memStaticEntitlementColumn.ColumnImageEx = null;
            this.m_memStaticEntitlementColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.SortableUnlimited;
            this.m_memStaticEntitlementColumn.Custom = false;
            this.m_memStaticEntitlementColumn.Disabled = false;
            this.m_memStaticEntitlementColumn.HasCheckBox = false;
            this.m_memStaticEntitlementColumn.HasMultiLineText = false;
            this.m_memStaticEntitlementColumn.HasRadioButton = false;
            this.m_memStaticEntitlementColumn.HdrColumnImageCount = 1;
            this.m_memStaticEntitlementColumn.HdrImageIndex = 0;
            this.m_memStaticEntitlementColumn.HeaderImage = null;
            this.m_memStaticEntitlementColumn.Hidden = false;
            this.m_memStaticEntitlementColumn.ImageOffset = 4;
            this.m_memStaticEntitlementColumn.IntegralHeight = false;
            this.m_memStaticEntitlementColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.m_memStaticEntitlementColumn.LinkColor = System.Drawing.Color.Blue;
            this.m_memStaticEntitlementColumn.LinkLabel = false;
            this.m_memStaticEntitlementColumn.RadioButtonImage = null;
            this.m_memStaticEntitlementColumn.RadioButtonImageCount = 6;
            this.m_memStaticEntitlementColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.m_memStaticEntitlementColumn.Selected = false;
            this.m_memStaticEntitlementColumn.SortOrder = System.Windows.Forms.SortOrder.None;
            this.m_memStaticEntitlementColumn.TagEx = null;
            resources.ApplyResources(this.m_memStaticEntitlementColumn, "m_memStaticEntitlementColumn");
            this.m_memStaticEntitlementColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Text;
            this.m_memStaticEntitlementColumn.TextEx = "";
            this.m_memStaticEntitlementColumn.TextWrap = false;
            this.m_memStaticEntitlementColumn.ToolTip = null;
            this.m_memStaticEntitlementColumn.TransparentColor = System.Drawing.Color.Empty;
            this.m_memStaticEntitlementColumn.ValidateValue = false;
            this.m_memStaticEntitlementColumn.WidthEx = 110;
            // 
            // m_memTypeColumn
            // 
            this.m_memTypeColumn.AllowDuplicateText = true;
            this.m_memTypeColumn.AntiAliasedText = false;
            this.m_memTypeColumn.CanCollapseExpand = false;
            this.m_memTypeColumn.CanDisposeFont = true;
            this.m_memTypeColumn.CanDrag = true;
            this.m_memTypeColumn.CanEdit = true;
            this.m_memTypeColumn.CanEditMultiSelect = false;
            this.m_memTypeColumn.CanResize = true;
            this.m_memTypeColumn.CanShowHide = true;
            this.m_memTypeColumn.CanSort = true;
            this.m_memTypeColumn.CheckBoxImage = null;
            this.m_memTypeColumn.CheckBoxImageCount = 5;
            this.m_memTypeColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.m_memTypeColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.m_memTypeColumn.CollapseExpandImage = null;
            this.m_memTypeColumn.CollapseExpandImageCount = 2;
            this.m_memTypeColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.m_memTypeColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Native;
            this.m_memTypeColumn.ColumnImage = null;
            this.m_memTypeColumn.ColumnImageCount = 1;
            this.m_memTypeColumn.ColumnImageCountEx = 1;
            this.m_memTypeColumn.ColumnImageEx = null;
            this.m_memTypeColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.TextImage;
            this.m_memTypeColumn.Custom = false;
            this.m_memTypeColumn.Disabled = false;
            this.m_memTypeColumn.HasCheckBox = false;
            this.m_memTypeColumn.HasMultiLineText = false;
            this.m_memTypeColumn.HasRadioButton = false;
            this.m_memTypeColumn.HdrColumnImageCount = 1;
            this.m_memTypeColumn.HdrImageIndex = 0;
            this.m_memTypeColumn.HeaderImage = null;
            this.m_memTypeColumn.Hidden = false;
            this.m_memTypeColumn.ImageOffset = 4;
            this.m_memTypeColumn.IntegralHeight = false;
            this.m_memTypeColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.m_memTypeColumn.LinkColor = System.Drawing.Color.Blue;
            this.m_memTypeColumn.LinkLabel = false;
            this.m_memTypeColumn.RadioButtonImage = null;
            this.m_memTypeColumn.RadioButtonImageCount = 6;
            this.m_memTypeColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.m_memTypeColumn.Selected = false;
            this.m_memTypeColumn.SortOrder = System.Windows.Forms.SortOrder.None;
            this.m_memTypeColumn.TagEx = null;
            resources.ApplyResources(this.m_memTypeColumn, "m_memTypeColumn");
            this.m_memTypeColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Integer;
            this.m_memTypeColumn.TextEx = "";
            this.m_memTypeColumn.TextWrap = false;
            this.m_memTypeColumn.ToolTip = null;
            this.m_memTypeColumn.TransparentColor = System.Drawing.Color.Empty;
            this.m_memTypeColumn.ValidateValue = false;
            this.m_memTypeColumn.WidthEx = 80;
            // 
            // MemoryView
            // 
            this.Controls.Add(this.m_memoryList);
            this.Name = "MemoryView";
            resources.ApplyResources(this, "$this");
            this.ViewID = EvteTo.CustomControls.ViewID.ResourcePoolMemoryView;
            this.ViewType = EvteTo.CustomControls.ViewType.List;
            this.ResumeLayout(false);

        }
		public MemoryView()
		{
			InitializeComponent();
			// Set after InitializeComponent so the list knows it shows memory figures, not CPU.
			m_memoryList.ResourceType=ResourceType.Memory;
		}
		/// <summary>
		/// A new spec is built on every read.
		/// </summary>
		public override EvteTo.Vim.Ui.Framework.DynamicPropertySpec VimContextSpec
		{
			get
			{
			
				EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl spec = new EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl();
				// Only resource pool properties are needed as this view's context.
				spec.AddPropertyId(typeof(ResourcePool));
				return spec;
			}
		}
		public override void OnFirstVimContext()
		{				
			// No main form is passed; the parent control hosts the view.
			Init(null,Parent, 0);
			// Init runs before the base handler, so the filter and icons already exist when it
			// runs.
			base.OnFirstVimContext ();			
		}
 
		public override void Init(Form main, Control parent, long styleEx)
		{
			// The first view context calls Init too, so a second call must not rebuild the filter
			// control or add the images again.
			if(Initialized)
			{
				return;
			}
			base.Init (main, parent, styleEx);
			// Filtering matches on the name column only.
			EvteTo.CustomControls.ColumnHeaderCollection filterColumn = new EvteTo.CustomControls.ColumnHeaderCollection();
			filterColumn.Add(m_memNameColumn);
			m_memoryList.DefaultFilterColumns = filterColumn;		
			m_memoryList.CacheFilteredItems=true;
			CreateFilterControl(m_memoryList);
			// The filter control is built hidden and is shown later on demand.
			FilterControl.Visible=false;
			//Set images in the resourcepool view
			AddColumnImage(m_memNameColumn);
			
		}
		/// <summary>
		/// Appends 24 icons in a fixed order to the given column. Init calls it once, for the name
		/// column.
		/// </summary>
		public void AddColumnImage(EvteTo.CustomControls.ColumnHeaderEx column)
		{
			column.AddColumnImage(Resource.GetImage("icons/resourcePool"));
			column.AddColumnImage(Resource.GetImage("inventory/ResourcePoolYellow"));
			column.AddColumnImage(Resource.GetImage("inventory/ResourcePoolRed"));
			column.AddColumnImage(Resource.GetImage("icons/virtualMachine"));
			column.AddColumnImage(Resource.GetImage("icons/virtualMachine-poweredOn"));
			column.AddColumnImage(Resource.GetImage("inventory/VirtualMachineYellow"));
			column.AddColumnImage(Resource.GetImage("inventory/VirtualMachineRed"));
			column.AddColumnImage(Resource.GetImage("icons/virtualMachine-stuck"));
			column.AddColumnImage(Resource.GetImage("icons/virtualMachine-template"));
			column.AddColumnImage(Resource.GetImage("icons/virtualMachine-suspended"));
			column.AddColumnImage(Resource.GetImage("icons/VAppIcon"));
			column.AddColumnImage(Resource.GetImage("inventory/VirtualMachinePrimaryFT"));
			column.AddColumnImage(Resource.GetImage("inventory/VirtualMachineOnPrimaryFT"));
			column.AddColumnImage(Resource.GetImage("inventory/VirtualMachineYellowPrimaryFT"));
			column.AddColumnImage(Resource.GetImage("inventory/VirtualMachineRedPrimaryFT"));
			column.AddColumnImage(Resource.GetImage("inventory/VirtualMachineStuckPrimaryFT"));
			column.AddColumnImage(Resource.GetImage("inventory/VirtualMachineSuspendedPrimaryFT"));
			column.AddColumnImage(Resource.GetImage("inventory/VirtualMachineSecondaryFT"));
			column.AddColumnImage(Resource.GetImage("inventory/VirtualMachineOnSecondaryFT"));
			column.AddColumnImage(Resource.GetImage("inventory/VirtualMachineYellowSecondaryFT"));
			column.AddColumnImage(Resource.GetImage("inventory/VirtualMachineRedSecondaryFT"));
			column.AddColumnImage(Resource.GetImage("inventory/VirtualMachineRestartSecondaryFT"));
			column.AddColumnImage(Resource.GetImage("inventory/VAppRunningIcon"));
			column.AddColumnImage(Resource.GetImage("inventory/VAppSuspendedIcon"));

			// Must equal the number of images added above (24); the name column's image indices
			// refer to this order, so new images go at the end.
			column.ColumnImageCount=24;
		}
		public EvteTo.CustomControls.ColumnHeaderEx NameColumn
		{
			get
			{
				return m_memNameColumn;
			}
		}

		/// <summary>
		/// Returns the list's own result.
		/// </summary>
		public override bool DoRename()
		{
			return m_memoryList.DoRename();
		}
		/// <summary>
		/// Removal is handled by the list's delete, which returns whether it acted.
		/// </summary>
		public override bool DoRemove()
		{
			return m_memoryList.DoDelete ();
		}


		public override System.Collections.ArrayList GetCurrSelectionObject(bool ignoreFocus)
		{
			// Without ignoreFocus the selection counts only while the list has focus, so commands
			// do not act on a stale selection; otherwise null.
			if (ignoreFocus || m_memoryList.Focused)
			{
				return m_memoryList.GetSelection();
			} 
		
			return null;
		}
		/// <summary>
		/// Supplies the list as the control to focus or select.
		/// </summary>
		public override Control Selectable(bool ignoreCount)
		{
			// Returns null for an empty list unless ignoreCount is set.
			if(ignoreCount || m_memoryList.Items.Count > 0)
			{
				return m_memoryList;
			}
			return null;
		}

		public override void ViewActivated()
		{
			base.ViewActivated ();

			// ManagedObject must be a ManagedEntity, or this cast throws.
			bool isInDrsCluster = InventoryCommon.IsInDrsCluster((Vmomi.ManagedEntity)ManagedObject);
			// Outside a load-balanced cluster the user cannot bring this column back from the
			// header menu.
			m_memStaticEntitlementColumn.CanShowHide = isInDrsCluster;
			// Index 6 is the static-entitlement column's position in the Columns array built by
			// InitializeComponent; reordering those columns breaks this. A column the user already
			// hid stays hidden, and outside a load-balanced cluster a shown one gets hidden.
			if (!isInDrsCluster ? !m_memoryList.ColumnHidden(6) : m_entitlementHiddenByView)
			{
			    // Outside such a cluster the second argument is true and the column is hidden.
			    // Inside one, that argument is false, which brings back the column this view hid.
			    m_memoryList.HideColumn(6, !isInDrsCluster);
			    // Inside a cluster the flag clears, so a later activation outside one can hide the
			    // column again.
			    m_entitlementHiddenByView = !isInDrsCluster;
			}

			// Focusing the list lets GetCurrSelectionObject return the selection without
			// ignoreFocus.
			m_memoryList.Select();
		}
	}
}
