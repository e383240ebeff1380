/*
 * Shows networks in a single list control with six columns: name, type, status, alarm actions,
 * host count and VM count. The constructor builds the controls and then loads the column images.
 * Init turns on filtering over all six columns, and OnFirstVimContext hides the columns that do
 * not fit the inventory or the parent object. RefreshManagedObjectRelatedData subscribes to
 * inventory topology changes, and cleanup and Dispose unsubscribe. Each change is narrowed to
 * distributed virtual switches before the list is told about it. When AutoResizeVertical is on,
 * the view's height follows the row count, and a batch add resizes once, when it ends.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClientCommon;
using VpxClientGraphics;
using EvteTo.Vim;
using EvteTo.Vim.Ui.Framework;
using QuabeVia;
using VmomiSupport;
using EvteTo.CustomControls;

namespace VpxClient
{
	public class NetworkView : ViewData
	{
		ColumnHeaderEx m_nameColumn;
		ColumnHeaderEx m_alarmActionsColumn;
		NetworksList m_networksList;
		ColumnHeaderEx m_statusColumn;
		ColumnHeaderEx m_typeColumn;
		ColumnHeaderEx m_NumberOfVms;
		ColumnHeaderEx m_NumberOfHosts;

		/// <summary>
		/// Holds designer components. Dispose releases it when disposing is true.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		#region Windows Controls Generated Code
		
		/// <summary>
		/// The six columns are added to Columns and ColumnsEx in the same order, so their indexes
		/// match in both collections. Layout stays suspended until every property and localized
		/// resource is applied.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkView));
			this.m_networksList = new VpxClient.NetworksList();
			this.m_nameColumn = new EvteTo.CustomControls.ColumnHeaderEx();
			this.m_typeColumn = new EvteTo.CustomControls.ColumnHeaderEx();
			this.m_statusColumn = new EvteTo.CustomControls.ColumnHeaderEx();
			this.m_alarmActionsColumn = new EvteTo.CustomControls.ColumnHeaderEx();
			this.m_NumberOfHosts = new EvteTo.CustomControls.ColumnHeaderEx();
			this.m_NumberOfVms = new EvteTo.CustomControls.ColumnHeaderEx();
			this.SuspendLayout();
			// 
			// m_networksList
			// 
			this.m_networksList.AllowColumnReorder = true;
			this.m_networksList.AlwaysFireBeforeAfterSelectEvent = false;
			this.m_networksList.AntiAliasedText = false;
			this.m_networksList.ApplyMultiSelectionChanges = false;
			this.m_networksList.AutoResizeVertical = false;
			this.m_networksList.AutoSizeColumn = false;
			this.m_networksList.AutoSizeLastCol = false;
			this.m_networksList.BackColor = System.Drawing.Color.White;
			this.m_networksList.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_networksList.CacheFilteredItems = false;
			this.m_networksList.CanSelectColumn = true;
			this.m_networksList.CanSelectSubItem = true;
			this.m_networksList.CanShowHeaderContextMenu = true;
			this.m_networksList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_networksList.CenterDraw = true;
			this.m_networksList.ChangeSelectionOnRightClick = true;
			this.m_networksList.CollapseExpandColumn = null;
			this.m_networksList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																																										this.m_nameColumn,
																																										this.m_typeColumn,
																																										this.m_statusColumn,
																																										this.m_alarmActionsColumn,
																																										this.m_NumberOfHosts,
																																										this.m_NumberOfVms});
			this.m_networksList.ColumnsEx.Add(this.m_nameColumn);
			this.m_networksList.ColumnsEx.Add(this.m_typeColumn);
			this.m_networksList.ColumnsEx.Add(this.m_statusColumn);
			this.m_networksList.ColumnsEx.Add(this.m_alarmActionsColumn);
			this.m_networksList.ColumnsEx.Add(this.m_NumberOfHosts);
			this.m_networksList.ColumnsEx.Add(this.m_NumberOfVms);
			this.m_networksList.ComboBoxAutoSuggest = false;
			this.m_networksList.Content = this.m_networksList;
			this.m_networksList.DefaultFilterColumns = null;
			this.m_networksList.DefaultImageColumn = 0;
			this.m_networksList.DefaultImageColumnIndex = -1;
			this.m_networksList.DefaultInlineEditColumnIndex = -1;
			this.m_networksList.DefaultShowFiltering = false;
			this.m_networksList.DesignProp = true;
			this.m_networksList.DisplayMessage = "";
			resources.ApplyResources(this.m_networksList, "m_networksList");
			this.m_networksList.DoubleBuffer = true;
			this.m_networksList.DrawGrid = false;
			this.m_networksList.EnableClipboardCopying = true;
			this.m_networksList.EnableContextMenu = true;
			this.m_networksList.EnableDelete = false;
			this.m_networksList.EnableDrag = true;
			this.m_networksList.EnableRename = true;
			this.m_networksList.EnableSetRedraw = true;
			this.m_networksList.EnableShowInView = false;
			this.m_networksList.EnableShowInViewColor = false;
			this.m_networksList.EnableSubitemSelection = false;
			this.m_networksList.EndDrag = false;
			this.m_networksList.EndTrack = false;
			this.m_networksList.EscapeEdit = false;
			this.m_networksList.Filtered = false;
			this.m_networksList.FullRowSelect = true;
			this.m_networksList.HasEmbeddedControls = false;
			this.m_networksList.HasFilterControl = false;
			this.m_networksList.HeaderColumnsWidthProp = "";
			this.m_networksList.HeaderControlHeight = 17;
			this.m_networksList.HeaderControlIntegral = 1;
			this.m_networksList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
			this.m_networksList.InitialExpandState = true;
			this.m_networksList.InsertItems = false;
			this.m_networksList.IntegralHeight = false;
			this.m_networksList.ItemHeight = 17;
			this.m_networksList.Loading = false;
			this.m_networksList.MatrixView = false;
			this.m_networksList.MaxLengthInlineEditing = 80;
			this.m_networksList.MultiSelect = false;
			this.m_networksList.MultiServerEnabled = false;
			this.m_networksList.Name = "m_networksList";
			this.m_networksList.Owner = null;
			this.m_networksList.Path = "";
			this.m_networksList.PropagateCheckboxStates = true;
			this.m_networksList.RawUpdatesListeners = null;
			this.m_networksList.RemoveSelectionOnClick = true;
			this.m_networksList.RemovingItems = false;
			this.m_networksList.SavePropWhenDestroyed = false;
			this.m_networksList.SavePropWhenModified = true;
			this.m_networksList.ShowLines = false;
			this.m_networksList.SortedColumnProp = "";
			this.m_networksList.SubitemSelectionIndex = -1;
			this.m_networksList.TopLevelContextMenu = true;
			this.m_networksList.UseCompatibleStateImageBehavior = false;
			this.m_networksList.UseDefaultLinkColor = true;
			this.m_networksList.UseHeaderFont = true;
			this.m_networksList.UseInitialExpandState = true;
			this.m_networksList.View = System.Windows.Forms.View.Details;
			this.m_networksList.VimContext = null;
			// 
			// m_nameColumn
			// 
			this.m_nameColumn.AllowDuplicateText = true;
			this.m_nameColumn.AntiAliasedText = false;
			this.m_nameColumn.CanCollapseExpand = false;
			this.m_nameColumn.CanDisposeFont = true;
			this.m_nameColumn.CanDrag = true;
			this.m_nameColumn.CanEdit = false;
			this.m_nameColumn.CanEditMultiSelect = false;
			this.m_nameColumn.CanResize = true;
			this.m_nameColumn.CanShowHide = true;
			this.m_nameColumn.CanSort = true;
			this.m_nameColumn.CheckBoxImage = null;
			this.m_nameColumn.CheckBoxImageCount = 5;
			this.m_nameColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
			this.m_nameColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
			this.m_nameColumn.CollapseExpandImage = null;
			this.m_nameColumn.CollapseExpandImageCount = 2;
			this.m_nameColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
			this.m_nameColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
			this.m_nameColumn.ColumnImage = null;
			this.m_nameColumn.ColumnImageCount = 1;
			this.m_nameColumn.ColumnImageCountEx = 1;
			this.m_nameColumn.ColumnImageEx = null;
			this.m_nameColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Left;
			this.m_nameColumn.Custom = false;
			this.m_nameColumn.Disabled = false;
			this.m_nameColumn.HasCheckBox = false;
			this.m_nameColumn.HasMultiLineText = false;
			this.m_nameColumn.HasRadioButton = false;
			this.m_nameColumn.HdrColumnImageCount = 1;
			this.m_nameColumn.HdrImageIndex = ((System.Int16)(0));
			this.m_nameColumn.HeaderImage = null;
			this.m_nameColumn.Hidden = false;
			this.m_nameColumn.ImageOffset = 4;
			this.m_nameColumn.IntegralHeight = false;
			this.m_nameColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
			this.m_nameColumn.LinkColor = System.Drawing.Color.Blue;
			this.m_nameColumn.LinkLabel = false;
			this.m_nameColumn.RadioButtonImage = null;
			this.m_nameColumn.RadioButtonImageCount = 4;
			this.m_nameColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
			this.m_nameColumn.Selected = false;
			this.m_nameColumn.SortOrder = System.Windows.Forms.SortOrder.None;
			this.m_nameColumn.TagEx = null;
			resources.ApplyResources(this.m_nameColumn, "m_nameColumn");
			this.m_nameColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Standard;
			this.m_nameColumn.TextEx = "";
			this.m_nameColumn.TextWrap = false;
			this.m_nameColumn.ToolTip = null;
			this.m_nameColumn.TransparentColor = System.Drawing.Color.White;
			this.m_nameColumn.ValidateValue = false;
			this.m_nameColumn.WidthEx = 136;
			// 
			// m_typeColumn
			// 
			this.m_typeColumn.AllowDuplicateText = true;
			this.m_typeColumn.AntiAliasedText = false;
			this.m_typeColumn.CanCollapseExpand = false;
			this.m_typeColumn.CanDisposeFont = true;
			this.m_typeColumn.CanDrag = true;
			this.m_typeColumn.CanEdit = false;
			this.m_typeColumn.CanEditMultiSelect = false;
			this.m_typeColumn.CanResize = true;
			this.m_typeColumn.CanShowHide = true;
			this.m_typeColumn.CanSort = true;
			this.m_typeColumn.CheckBoxImage = null;
			this.m_typeColumn.CheckBoxImageCount = 5;
			this.m_typeColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
			this.m_typeColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
			this.m_typeColumn.CollapseExpandImage = null;
			this.m_typeColumn.CollapseExpandImageCount = 2;
			this.m_typeColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
			this.m_typeColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
			this.m_typeColumn.ColumnImage = null;
			this.m_typeColumn.ColumnImageCount = 1;
			this.m_typeColumn.ColumnImageCountEx = 1;
			this.m_typeColumn.ColumnImageEx = null;
			this.m_typeColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Left;
			this.m_typeColumn.Custom = false;
			this.m_typeColumn.Disabled = false;
			this.m_typeColumn.HasCheckBox = false;
			this.m_typeColumn.HasMultiLineText = false;
			this.m_typeColumn.HasRadioButton = false;
			this.m_typeColumn.HdrColumnImageCount = 1;
			this.m_typeColumn.HdrImageIndex = ((System.Int16)(0));
			this.m_typeColumn.HeaderImage = null;
			this.m_typeColumn.Hidden = false;
			this.m_typeColumn.ImageOffset = 4;
			this.m_typeColumn.IntegralHeight = false;
			this.m_typeColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
			this.m_typeColumn.LinkColor = System.Drawing.Color.Blue;
			this.m_typeColumn.LinkLabel = false;
			this.m_typeColumn.RadioButtonImage = null;
			this.m_typeColumn.RadioButtonImageCount = 6;
			this.m_typeColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
			this.m_typeColumn.Selected = false;
			this.m_typeColumn.SortOrder = System.Windows.Forms.SortOrder.None;
			this.m_typeColumn.TagEx = null;
			resources.ApplyResources(this.m_typeColumn, "m_typeColumn");
			this.m_typeColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Standard;
			this.m_typeColumn.TextEx = "";
			this.m_typeColumn.TextWrap = false;
			this.m_typeColumn.ToolTip = null;
			this.m_typeColumn.TransparentColor = System.Drawing.Color.Empty;
			this.m_typeColumn.ValidateValue = false;
			this.m_typeColumn.WidthEx = 180;
			// 
			// m_statusColumn
			// 
			this.m_statusColumn.AllowDuplicateText = true;
			this.m_statusColumn.AntiAliasedText = false;
			this.m_statusColumn.CanCollapseExpand = false;
			this.m_statusColumn.CanDisposeFont = true;
			this.m_statusColumn.CanDrag = true;
			this.m_statusColumn.CanEdit = false;
			this.m_statusColumn.CanEditMultiSelect = false;
			this.m_statusColumn.CanResize = true;
			this.m_statusColumn.CanShowHide = true;
			this.m_statusColumn.CanSort = true;
			this.m_statusColumn.CheckBoxImage = null;
			this.m_statusColumn.CheckBoxImageCount = 5;
			this.m_statusColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
			this.m_statusColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
			this.m_statusColumn.CollapseExpandImage = null;
			this.m_statusColumn.CollapseExpandImageCount = 2;
			this.m_statusColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
			this.m_statusColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
			this.m_statusColumn.ColumnImage = null;
			this.m_statusColumn.ColumnImageCount = 1;
			this.m_statusColumn.ColumnImageCountEx = 1;
			this.m_statusColumn.ColumnImageEx = null;
			this.m_statusColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Left;
			this.m_statusColumn.Custom = false;
			this.m_statusColumn.Disabled = false;
			this.m_statusColumn.HasCheckBox = false;
			this.m_statusColumn.HasMultiLineText = false;
			this.m_statusColumn.HasRadioButton = false;
			this.m_statusColumn.HdrColumnImageCount = 1;
			this.m_statusColumn.HdrImageIndex = ((System.Int16)(0));
			this.m_statusColumn.HeaderImage = null;
			this.m_statusColumn.Hidden = false;
			this.m_statusColumn.ImageOffset = 4;
			this.m_statusColumn.IntegralHeight = false;
			this.m_statusColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
			this.m_statusColumn.LinkColor = System.Drawing.Color.Blue;
			this.m_statusColumn.LinkLabel = false;
			this.m_statusColumn.RadioButtonImage = null;
			this.m_statusColumn.RadioButtonImageCount = 6;
			this.m_statusColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
			this.m_statusColumn.Selected = false;
			this.m_statusColumn.SortOrder = System.Windows.Forms.SortOrder.None;
			this.m_statusColumn.TagEx = null;
			resources.ApplyResources(this.m_statusColumn, "m_statusColumn");
			this.m_statusColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Standard;
			this.m_statusColumn.TextEx = "";
			this.m_statusColumn.TextWrap = false;
			this.m_statusColumn.ToolTip = null;
			this.m_statusColumn.TransparentColor = System.Drawing.Color.Empty;
			this.m_statusColumn.ValidateValue = false;
			this.m_statusColumn.WidthEx = 90;
			// 
			// m_alarmActionsColumn
			// 
			this.m_alarmActionsColumn.AllowDuplicateText = true;
			this.m_alarmActionsColumn.AntiAliasedText = false;
			this.m_alarmActionsColumn.CanCollapseExpand = false;
			this.m_alarmActionsColumn.CanDisposeFont = true;
			this.m_alarmActionsColumn.CanDrag = true;
			this.m_alarmActionsColumn.CanEdit = false;
			this.m_alarmActionsColumn.CanEditMultiSelect = false;
			this.m_alarmActionsColumn.CanResize = true;
			this.m_alarmActionsColumn.CanShowHide = true;
			this.m_alarmActionsColumn.CanSort = true;
			this.m_alarmActionsColumn.CheckBoxImage = null;
			this.m_alarmActionsColumn.CheckBoxImageCount = 5;
			this.m_alarmActionsColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
			this.m_alarmActionsColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
			this.m_alarmActionsColumn.CollapseExpandImage = null;
			this.m_alarmActionsColumn.CollapseExpandImageCount = 2;
			this.m_alarmActionsColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
			this.m_alarmActionsColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
			this.m_alarmActionsColumn.ColumnImage = null;
			this.m_alarmActionsColumn.ColumnImageCount = 1;
			this.m_alarmActionsColumn.ColumnImageCountEx = 1;
			this.m_alarmActionsColumn.ColumnImageEx = null;
			this.m_alarmActionsColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Left;
			this.m_alarmActionsColumn.Custom = false;
			this.m_alarmActionsColumn.Disabled = false;
			this.m_alarmActionsColumn.HasCheckBox = false;
			this.m_alarmActionsColumn.HasMultiLineText = false;
			this.m_alarmActionsColumn.HasRadioButton = false;
			this.m_alarmActionsColumn.HdrColumnImageCount = 1;
			this.m_alarmActionsColumn.HdrImageIndex = ((System.Int16)(0));
			this.m_alarmActionsColumn.HeaderImage = null;
			this.m_alarmActionsColumn.Hidden = false;
			this.m_alarmActionsColumn.ImageOffset = 4;
			this.m_alarmActionsColumn.IntegralHeight = false;
			this.m_alarmActionsColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
			this.m_alarmActionsColumn.LinkColor = System.Drawing.Color.Blue;
			this.m_alarmActionsColumn.LinkLabel = false;
			this.m_alarmActionsColumn.RadioButtonImage = null;
			this.m_alarmActionsColumn.RadioButtonImageCount = 4;
			this.m_alarmActionsColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
			this.m_alarmActionsColumn.Selected = false;
			this.m_alarmActionsColumn.SortOrder = System.Windows.Forms.SortOrder.None;
			this.m_alarmActionsColumn.TagEx = null;
			resources.ApplyResources(this.m_alarmActionsColumn, "m_alarmActionsColumn");
			this.m_alarmActionsColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Standard;
			this.m_alarmActionsColumn.TextEx = "";
			this.m_alarmActionsColumn.TextWrap = false;
			this.m_alarmActionsColumn.ToolTip = null;
			this.m_alarmActionsColumn.TransparentColor = System.Drawing.Color.Empty;
			this.m_alarmActionsColumn.ValidateValue = false;
			this.m_alarmActionsColumn.WidthEx = 100;
			// 
			// m_NumberOfHosts
			// 
			this.m_NumberOfHosts.AllowDuplicateText = true;
			this.m_NumberOfHosts.AntiAliasedText = false;
			this.m_NumberOfHosts.CanCollapseExpand = false;
			this.m_NumberOfHosts.CanDisposeFont = true;
			this.m_NumberOfHosts.CanDrag = true;
			this.m_NumberOfHosts.CanEdit = false;
			this.m_NumberOfHosts.CanEditMultiSelect = false;
			this.m_NumberOfHosts.CanResize = true;
			this.m_NumberOfHosts.CanShowHide = true;
			this.m_NumberOfHosts.CanSort = true;
			this.m_NumberOfHosts.CheckBoxImage = null;
			this.m_NumberOfHosts.CheckBoxImageCount = 5;
			this.m_NumberOfHosts.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
			this.m_NumberOfHosts.CheckBoxTransparentColor = System.Drawing.Color.Empty;
			this.m_NumberOfHosts.CollapseExpandImage = null;
			this.m_NumberOfHosts.CollapseExpandImageCount = 2;
			this.m_NumberOfHosts.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
			this.m_NumberOfHosts.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
			this.m_NumberOfHosts.ColumnImage = null;
			this.m_NumberOfHosts.ColumnImageCount = 1;
			this.m_NumberOfHosts.ColumnImageCountEx = 1;
			this.m_NumberOfHosts.ColumnImageEx = null;
			this.m_NumberOfHosts.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Right;
			this.m_NumberOfHosts.Custom = false;
			this.m_NumberOfHosts.Disabled = false;
			this.m_NumberOfHosts.HasCheckBox = false;
			this.m_NumberOfHosts.HasMultiLineText = false;
			this.m_NumberOfHosts.HasRadioButton = false;
			this.m_NumberOfHosts.HdrColumnImageCount = 1;
			this.m_NumberOfHosts.HdrImageIndex = ((System.Int16)(0));
			this.m_NumberOfHosts.HeaderImage = null;
			this.m_NumberOfHosts.Hidden = false;
			this.m_NumberOfHosts.ImageOffset = 4;
			this.m_NumberOfHosts.IntegralHeight = false;
			this.m_NumberOfHosts.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
			this.m_NumberOfHosts.LinkColor = System.Drawing.Color.Blue;
			this.m_NumberOfHosts.LinkLabel = false;
			this.m_NumberOfHosts.RadioButtonImage = null;
			this.m_NumberOfHosts.RadioButtonImageCount = 6;
			this.m_NumberOfHosts.RadioButtonTransparentColor = System.Drawing.Color.Empty;
			this.m_NumberOfHosts.Selected = false;
			this.m_NumberOfHosts.SortOrder = System.Windows.Forms.SortOrder.None;
			this.m_NumberOfHosts.TagEx = null;
			resources.ApplyResources(this.m_NumberOfHosts, "m_NumberOfHosts");
			this.m_NumberOfHosts.TextBoxType = EvteTo.CustomControls.TextBoxType.Standard;
			this.m_NumberOfHosts.TextEx = "";
			this.m_NumberOfHosts.TextWrap = false;
			this.m_NumberOfHosts.ToolTip = null;
			this.m_NumberOfHosts.TransparentColor = System.Drawing.Color.Empty;
			this.m_NumberOfHosts.ValidateValue = false;
			this.m_NumberOfHosts.WidthEx = 120;
			// 
			// m_NumberOfVms
			// 
			this.m_NumberOfVms.AllowDuplicateText = true;
			this.m_NumberOfVms.AntiAliasedText = false;
			this.m_NumberOfVms.CanCollapseExpand = false;
			this.m_NumberOfVms.CanDisposeFont = true;
			this.m_NumberOfVms.CanDrag = true;
			this.m_NumberOfVms.CanEdit = false;
			this.m_NumberOfVms.CanEditMultiSelect = false;
			this.m_NumberOfVms.CanResize = true;
			this.m_NumberOfVms.CanShowHide = true;
			this.m_NumberOfVms.CanSort = true;
			this.m_NumberOfVms.CheckBoxImage = null;
			this.m_NumberOfVms.CheckBoxImageCount = 5;
			this.m_NumberOfVms.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
			this.m_NumberOfVms.CheckBoxTransparentColor = System.Drawing.Color.Empty;
			this.m_NumberOfVms.CollapseExpandImage = null;
			this.m_NumberOfVms.CollapseExpandImageCount = 2;
			this.m_NumberOfVms.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
			this.m_NumberOfVms.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
			this.m_NumberOfVms.ColumnImage = null;
			this.m_NumberOfVms.ColumnImageCount = 1;
			this.m_NumberOfVms.ColumnImageCountEx = 1;
			this.m_NumberOfVms.ColumnImageEx = null;
			this.m_NumberOfVms.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Right;
			this.m_NumberOfVms.Custom = false;
			this.m_NumberOfVms.Disabled = false;
			this.m_NumberOfVms.HasCheckBox = false;
			this.m_NumberOfVms.HasMultiLineText = false;
			this.m_NumberOfVms.HasRadioButton = false;
			this.m_NumberOfVms.HdrColumnImageCount = 1;
			this.m_NumberOfVms.HdrImageIndex = ((System.Int16)(0));
			this.m_NumberOfVms.HeaderImage = null;
			this.m_NumberOfVms.Hidden = false;
			this.m_NumberOfVms.ImageOffset = 4;
			this.m_NumberOfVms.IntegralHeight = false;
			this.m_NumberOfVms.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
			this.m_NumberOfVms.LinkColor = System.Drawing.Color.Blue;
			this.m_NumberOfVms.LinkLabel = false;
			this.m_NumberOfVms.RadioButtonImage = null;
			this.m_NumberOfVms.RadioButtonImageCount = 6;
			this.m_NumberOfVms.RadioButtonTransparentColor = System.Drawing.Color.Empty;
			this.m_NumberOfVms.Selected = false;
			this.m_NumberOfVms.SortOrder = System.Windows.Forms.SortOrder.None;
			this.m_NumberOfVms.TagEx = null;
			resources.ApplyResources(this.m_NumberOfVms, "m_NumberOfVms");
			this.m_NumberOfVms.TextBoxType = EvteTo.CustomControls.TextBoxType.Standard;
			this.m_NumberOfVms.TextEx = "";
			this.m_NumberOfVms.TextWrap = false;
			this.m_NumberOfVms.ToolTip = null;
			this.m_NumberOfVms.TransparentColor = System.Drawing.Color.Empty;
			this.m_NumberOfVms.ValidateValue = false;
			this.m_NumberOfVms.WidthEx = 120;
			// 
			// NetworkView
			// 
			this.Controls.Add(this.m_networksList);
			this.Name = "NetworkView";
			resources.ApplyResources(this, "$this");
			this.ResumeLayout(false);

		}
		#endregion

		#region Construction
		public NetworkView() {
			InitializeComponent();
			// Must follow InitializeComponent, because the column fields are still null until it
			// has run.
			InitColumnImages();
		}
		#endregion

		#region Context
		/// <summary>
		/// Only ManagedEntity properties are requested for the context.
		/// </summary>
		public override EvteTo.Vim.Ui.Framework.DynamicPropertySpec VimContextSpec {
			get {
				DynamicPropertySpecImpl spec = new DynamicPropertySpecImpl();
				spec.AddPropertyId(typeof(Vmomi.ManagedEntity));
				return spec;
			}
		}
		#endregion

		#region Resizing
		// --------------------------------------------------
		// Resizing
		// --------------------------------------------------
		bool mResizeVertical;
		public bool AutoResizeVertical {
			get { 
				return mResizeVertical; 
			}
			// Handlers are attached only when the value is set to true. Setting it to true twice
			// subscribes them twice, and setting it to false detaches nothing.
			set {
				mResizeVertical = value;
				if (mResizeVertical) {
					List.AutoResizeVertical = true;
					List.HScrollBarVisibleChanged += new HScrollBarVisibleChangedEventHandler(this.OnListHScrollBarVisibleChanged);
					m_networksList.BeforeAddItems += new VpxClientCommon.BeforeAddItemsDelegate(this.OnBeforeAddItems);
					m_networksList.AfterAddItems += new VpxClientCommon.AfterAddItemsDelegate(this.OnAfterAddItems);
				}
			}
		}
		#endregion

		/// <summary>
		/// The selection is returned only when the list has focus, unless ignoreFocus is set.
		/// Otherwise null is returned.
		/// </summary>
		public override ArrayList GetCurrSelectionObject(bool ignoreFocus) {
			if (ignoreFocus || List.Focused) {
				return List.GetSelection();
			}
			return null;
		}
    
		#region Controls
		// --------------------------------------------------
		// Controls
		// --------------------------------------------------
		public NetworksList List {
			get { 
				return m_networksList; 
			}
		}

		void SetHeight() {
			// The resize is skipped during batch adds. OnAfterAddItems clears the flag and resizes
			// once.
			if (mDelayResizing == false) {
				// Height covers header, horizontal scrollbar and one ItemHeight per row, plus 10
				// px of padding. For example, 3 rows give 17 + scrollbar + 51 + 10.
				Height = List.HeaderControlHeight + List.HScrollBarHeight + List.ItemHeight * List.Items.Count + 10;
			}
		}

		/// <summary>
		/// True from BeforeAddItems to AfterAddItems, and SetHeight does nothing while it is set.
		/// Both handlers are attached only through AutoResizeVertical, so without it the flag stays
		/// false.
		/// </summary>
		bool mDelayResizing;
		private void OnBeforeAddItems() {
			mDelayResizing = true;
		}
		private void OnAfterAddItems() {
			mDelayResizing = false;
			SetHeight();
		}

		/// <summary>
		/// Does nothing unless AutoResizeVertical is on. During a batch add the resize is still
		/// deferred, because SetHeight checks mDelayResizing.
		/// </summary>
		public void OnItemAdded() {
			if (mResizeVertical) {
				SetHeight();
			}
		}

		public void OnItemRemoved() {
			if (mResizeVertical) {
				SetHeight();
			}
		}

		/// <summary>
		/// base.Init runs first, before the filter columns are set up. The filter collection lists
		/// the columns in a different order from the display: name, status, alarm actions, type,
		/// VMs, hosts.
		/// </summary>
		public override void Init(Form main, Control parent, long styleEx) {
			base.Init(main, parent, styleEx);

			ColumnHeaderCollection filterCols = new ColumnHeaderCollection();
			filterCols.Add(m_nameColumn); 
			filterCols.Add(m_statusColumn);
			filterCols.Add(m_alarmActionsColumn); 
			filterCols.Add(m_typeColumn); 
			filterCols.Add(m_NumberOfVms);
			filterCols.Add(m_NumberOfHosts);
			List.DefaultFilterColumns = filterCols;
			// The second assignment repeats the first with the same collection.
			List.DefaultFilterColumns = filterCols;
			List.DefaultShowFiltering = true;
    		List.CacheFilteredItems = true;
			// The filter control is created only once, even if Init runs again.
			if (FilterControl == null) {
				CreateFilterControl(m_networksList);
			}
			
		}
    
		/// <summary>
		/// HScrollBarHeight is part of the height sum in SetHeight, so showing or hiding the
		/// scrollbar changes the height the view needs.
		/// </summary>
		private void OnListHScrollBarVisibleChanged() {
			SetHeight();
		}
		#endregion

		public override void OnFirstVimContext() {
			base.OnFirstVimContext();

			// Hide columns not relevant for a single host
			if (mVimContext.Service.Inventory.IsSingleHost) {
				m_alarmActionsColumn.CanShowHide = false;
				// CanShowHide is cleared on each column just before HideColumn hides it at its
				// current DisplayIndex.
				List.HideColumn(m_alarmActionsColumn.DisplayIndex, true);

				m_statusColumn.CanShowHide = false;
				List.HideColumn(m_statusColumn.DisplayIndex, true);
			}
			
			// Hide "number of hosts" and "number of vms" columns in VM/host summary view
			QuabeVia.ManagedObject parent = LookupPropertyProvider(mVimContext);
			// Worked cases: a virtual machine parent hides both the host and VM counts. A host
			// parent hides the host count, and it also hides the VM count unless the inventory is
			// a single host. Any other parent keeps both count columns.
			if (parent is Vmomi.VirtualMachine || parent is Vmomi.HostSystem) {
				m_NumberOfHosts.CanShowHide = false;
				List.HideColumn(m_NumberOfHosts.DisplayIndex, true);
			}
			// The VM count stays visible for a host only when the inventory is a single host. A
			// virtual machine parent always hides it.
			if (parent is Vmomi.VirtualMachine ||
				(parent is Vmomi.HostSystem && parent.Service.Inventory.IsSingleHost == false)) {
				m_NumberOfVms.CanShowHide = false;
				List.HideColumn(m_NumberOfVms.DisplayIndex, true);
			}
		}

		/// <summary>
		/// Handle inventory topology change and update the network status for DVS's/Vds.
		/// </summary>
		private void OnInventoryTopologyChange(VmomiSupport.Inventory.TopologyChangeEventArgs args)
		{
			// With no managed object the view has been released, so it unsubscribes here. The args
			// are still processed for this one last event.
			if (ManagedObject == null && VimContext != null)
			{
				VimContext.Service.Inventory.Topology.ChangeListeners -= OnInventoryTopologyChange;
			}
            
			// Fetch DVSEntities from the updated and removed entities.
			IList<Vmomi.DistributedVirtualSwitch> DVSModifiedList = GetDVSEntities(args.EntitiesModified);
			IList<Vmomi.DistributedVirtualSwitch> DVSRemovedList = GetDVSEntities(args.EntitiesRemoved);
			// The list is notified only when a switch was modified or removed. Changes to other
			// entity types are ignored.
			if (DVSModifiedList.Count > 0 || DVSRemovedList.Count > 0)
			{
				m_networksList.DvsInventoryTopologyChanged(DVSModifiedList, DVSRemovedList);
			}
		}

		/// <summary>
		/// Collects the distributed virtual switches contained in the given entity list.
		/// </summary>
		/// <param name="entities">Contains list of ManagedEntity objects.</param>
		/// <returns>List of Vmomi.DistributedVirtualSwitch objects.</returns>
		private IList<Vmomi.DistributedVirtualSwitch>
			GetDVSEntities(IList<Vmomi.ManagedEntity> entities)
		{
			List<Vmomi.DistributedVirtualSwitch> DVSEntityList =
				new List<Vmomi.DistributedVirtualSwitch>();
			// A null list counts as empty, so the caller always gets a list and can read Count
			// without a null check.
			if (entities != null)
			{
				foreach (Vmomi.ManagedEntity entity in entities)
				{
					// Entities of other types are skipped. Switches keep their input order, and
					// duplicates are kept as well.
					if (entity is Vmomi.DistributedVirtualSwitch)
					{
						DVSEntityList.Add((Vmomi.DistributedVirtualSwitch)entity);
					}
				}
			}
			return DVSEntityList;
		}

		protected override void RefreshManagedObjectRelatedData() {
			base.RefreshManagedObjectRelatedData();
            
			if (VimContext != null)
			{
				// The handler is added on every refresh. CleanupManagedObjectRelatedData removes
				// it, so a refresh must be paired with a cleanup or the handler runs more than
				// once.
				VimContext.Service.Inventory.Topology.ChangeListeners += OnInventoryTopologyChange;
			}
		}

		protected override void CleanupManagedObjectRelatedData()
		{
			// The topology handler is removed before the base cleanup runs.
			RemoveChangeHandlers();
			base.CleanupManagedObjectRelatedData();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Unsubscribing here stops the inventory's listener list from holding a reference
				// to this view and calling it after disposal.
				RemoveChangeHandlers();
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// If the handler is removed without having been added, the listener list is left as it
		/// was. Cleanup can therefore run even when no refresh added the handler.
		/// </summary>
		private void RemoveChangeHandlers()
		{
			if (VimContext != null)
			{
				VimContext.Service.Inventory.Topology.ChangeListeners -= OnInventoryTopologyChange;
			}
		}
		#region Column images & text styles
		// --------------------------------------------------
		// Column images & text styles
		// --------------------------------------------------
		private void InitColumnImages() {
			// NAME
			m_nameColumn.AddColumnImage(Resource.GetImage("inventory/Network"));
			// The images are added in order, so each image's index is its position: network 0,
			// distributed port group 1, uplink port group 2.
			m_nameColumn.AddColumnImage(Resource.GetImage("icons/DVPortGroup"));
			m_nameColumn.AddColumnImage(Resource.GetImage("icons/UplinkPortGroup"));
			// The count must match the number of images added above: network, distributed port
			// group and uplink port group.
			m_nameColumn.ColumnImageCount = 3;

			// STATUS
			m_statusColumn.ColumnImage = (Bitmap)Resource.GetImage("icons/overall-status");
			// Four images are taken from the single overall-status strip.
			m_statusColumn.ColumnImageCount = 4;
		}
		#endregion
	}
}
