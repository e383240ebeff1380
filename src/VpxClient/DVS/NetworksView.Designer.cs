using System;
using System.Windows.Forms;
using System.Drawing;
using EvteTo.Vim.Ui.Framework;

using VpxClient.Common.Localization;

namespace VpxClient.DVS
{
	partial class NetworksView
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

      #region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
      private void InitializeComponent () {
         this.components = new System.ComponentModel.Container ();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (VpxClient.DVS.NetworksView));
         this.mNetworksList = new VpxClient.DVS.NetworkList (this.components);
         this.mNameColumn = new EvteTo.CustomControls.ColumnHeaderEx ();
         this.mNetworkTypeColumn = new EvteTo.CustomControls.ColumnHeaderEx ();
         this.mVlanIdColumn = new EvteTo.CustomControls.ColumnHeaderEx ();
         this.mVMColumn = new EvteTo.CustomControls.ColumnHeaderEx ();
         this.mPortsColumn = new EvteTo.CustomControls.ColumnHeaderEx ();
         this.mAlarmActionsColumn = new EvteTo.CustomControls.ColumnHeaderEx ();
         this.SuspendLayout ();
         // 
         // mNetworksList
         // 
         this.mNetworksList.AllowColumnReorder = true;
         this.mNetworksList.AlwaysFireBeforeAfterSelectEvent = false;
         this.mNetworksList.AntiAliasedText = false;
         this.mNetworksList.ApplyMultiSelectionChanges = false;
         this.mNetworksList.AutoResizeVertical = false;
         this.mNetworksList.AutoSizeColumn = false;
         this.mNetworksList.AutoSizeLastCol = false;
         this.mNetworksList.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.mNetworksList.CacheFilteredItems = true;
         this.mNetworksList.CanSelectColumn = true;
         this.mNetworksList.CanSelectSubItem = true;
         this.mNetworksList.CanShowHeaderContextMenu = true;
         this.mNetworksList.CategoryFont = new System.Drawing.Font ("Tahoma", 8.25F, ((System.Drawing.FontStyle) ((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte) (0)));
         this.mNetworksList.CenterDraw = true;
         this.mNetworksList.ChangeSelectionOnRightClick = true;
         this.mNetworksList.CollapseExpandColumn = null;
         this.mNetworksList.Columns.AddRange (new System.Windows.Forms.ColumnHeader [] {
            this.mNameColumn,
            this.mNetworkTypeColumn,
            this.mVlanIdColumn,
            this.mVMColumn,
            this.mPortsColumn,
            this.mAlarmActionsColumn});
         this.mNetworksList.ColumnsEx.Add (this.mNameColumn);
         this.mNetworksList.ColumnsEx.Add (this.mNetworkTypeColumn);
         this.mNetworksList.ColumnsEx.Add (this.mVlanIdColumn);
         this.mNetworksList.ColumnsEx.Add (this.mVMColumn);
         this.mNetworksList.ColumnsEx.Add (this.mPortsColumn);
         this.mNetworksList.ColumnsEx.Add (this.mAlarmActionsColumn);
         this.mNetworksList.ComboBoxAutoSuggest = false;
         this.mNetworksList.Content = this.mNetworksList;
         this.mNetworksList.DefaultFilterColumns = null;
         this.mNetworksList.DefaultImageColumn = 0;
         this.mNetworksList.DefaultImageColumnIndex = -1;
         this.mNetworksList.DefaultInlineEditColumnIndex = -1;
         this.mNetworksList.DefaultShowFiltering = true;
         this.mNetworksList.DesignProp = true;
         this.mNetworksList.DisplayMessage = "";
         resources.ApplyResources (this.mNetworksList, "mNetworksList");
         this.mNetworksList.DoubleBuffer = true;
         this.mNetworksList.DrawGrid = false;
         this.mNetworksList.EnableClipboardCopying = true;
         this.mNetworksList.EnableContextMenu = true;
         this.mNetworksList.EnableDelete = false;
         this.mNetworksList.EnableDrag = true;
         this.mNetworksList.EnableRename = true;
         this.mNetworksList.EnableSetRedraw = true;
         this.mNetworksList.EnableShowInView = false;
         this.mNetworksList.EnableShowInViewColor = false;
         this.mNetworksList.EnableSubitemSelection = false;
         this.mNetworksList.EndDrag = false;
         this.mNetworksList.EndTrack = false;
         this.mNetworksList.EscapeEdit = false;
         this.mNetworksList.Filtered = false;
         this.mNetworksList.FullRowSelect = true;
         this.mNetworksList.HasEmbeddedControls = false;
         this.mNetworksList.HasFilterControl = false;
         this.mNetworksList.HeaderColumnsWidthProp = "";
         this.mNetworksList.HeaderControlHeight = 17;
         this.mNetworksList.HeaderControlIntegral = 1;
         this.mNetworksList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mNetworksList.InitialExpandState = true;
         this.mNetworksList.InsertItems = false;
         this.mNetworksList.IntegralHeight = false;
         this.mNetworksList.ItemHeight = 17;
         this.mNetworksList.Loading = false;
         this.mNetworksList.MatrixView = false;
         this.mNetworksList.MaxLengthInlineEditing = 80;
         this.mNetworksList.MultiServerEnabled = false;
         this.mNetworksList.Name = "mNetworksList";
         this.mNetworksList.Owner = null;
         this.mNetworksList.Path = "";
         this.mNetworksList.PropagateCheckboxStates = true;
         this.mNetworksList.RawUpdatesListeners = null;
         this.mNetworksList.RemoveSelectionOnClick = true;
         this.mNetworksList.RemovingItems = false;
         this.mNetworksList.SavePropWhenDestroyed = false;
         this.mNetworksList.SavePropWhenModified = true;
         this.mNetworksList.ShowLines = false;
         this.mNetworksList.SortedColumnProp = "";
         this.mNetworksList.SubitemSelectionIndex = -1;
         this.mNetworksList.TopLevelContextMenu = true;
         this.mNetworksList.UseCompatibleStateImageBehavior = false;
         this.mNetworksList.UseDefaultLinkColor = true;
         this.mNetworksList.UseHeaderFont = true;
         this.mNetworksList.UseInitialExpandState = true;
         this.mNetworksList.View = System.Windows.Forms.View.Details;
         this.mNetworksList.VimContext = null;
         this.mNetworksList.DoubleClick += new System.EventHandler (this.mNetworksList_DoubleClick);
         this.mNetworksList.FilterPortgroup += new System.EventHandler<FilterPortgroupEventArgs> (this.mNetworksList_FilterPortgroup);
         // 
         // mNameColumn
         // 
         this.mNameColumn.AllowDuplicateText = true;
         this.mNameColumn.AntiAliasedText = false;
         this.mNameColumn.CanCollapseExpand = false;
         this.mNameColumn.CanDisposeFont = true;
         this.mNameColumn.CanDrag = true;
         this.mNameColumn.CanEdit = false;
         this.mNameColumn.CanEditMultiSelect = false;
         this.mNameColumn.CanResize = true;
         this.mNameColumn.CanShowHide = true;
         this.mNameColumn.CanSort = true;
         this.mNameColumn.CheckBoxImage = null;
         this.mNameColumn.CheckBoxImageCount = 5;
         this.mNameColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mNameColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mNameColumn.CollapseExpandImage = null;
         this.mNameColumn.CollapseExpandImageCount = 2;
         this.mNameColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mNameColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mNameColumn.ColumnImage = null;
         this.mNameColumn.ColumnImageCount = 1;
         this.mNameColumn.ColumnImageCountEx = 1;
         this.mNameColumn.ColumnImageEx = null;
         this.mNameColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.String;
         this.mNameColumn.Custom = false;
         this.mNameColumn.Disabled = false;
         this.mNameColumn.HasCheckBox = false;
         this.mNameColumn.HasMultiLineText = false;
         this.mNameColumn.HasRadioButton = false;
         this.mNameColumn.HdrColumnImageCount = 1;
         this.mNameColumn.HdrImageIndex = 0;
         this.mNameColumn.HeaderImage = null;
         this.mNameColumn.Hidden = false;
         this.mNameColumn.ImageOffset = 4;
         this.mNameColumn.IntegralHeight = false;
         this.mNameColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.mNameColumn.LinkColor = System.Drawing.Color.Blue;
         this.mNameColumn.LinkLabel = false;
         this.mNameColumn.RadioButtonImage = null;
         this.mNameColumn.RadioButtonImageCount = 4;
         this.mNameColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mNameColumn.Selected = false;
         this.mNameColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mNameColumn.TagEx = null;
         resources.ApplyResources (this.mNameColumn, "mNameColumn");
         this.mNameColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mNameColumn.TextEx = "";
         this.mNameColumn.TextWrap = false;
         this.mNameColumn.ToolTip = null;
         this.mNameColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mNameColumn.ValidateValue = false;
         this.mNameColumn.WidthEx = 160;
         // 
         // mNetworkTypeColumn
         // 
         this.mNetworkTypeColumn.AllowDuplicateText = true;
         this.mNetworkTypeColumn.AntiAliasedText = false;
         this.mNetworkTypeColumn.CanCollapseExpand = false;
         this.mNetworkTypeColumn.CanDisposeFont = true;
         this.mNetworkTypeColumn.CanDrag = true;
         this.mNetworkTypeColumn.CanEdit = false;
         this.mNetworkTypeColumn.CanEditMultiSelect = false;
         this.mNetworkTypeColumn.CanResize = true;
         this.mNetworkTypeColumn.CanShowHide = true;
         this.mNetworkTypeColumn.CanSort = true;
         this.mNetworkTypeColumn.CheckBoxImage = null;
         this.mNetworkTypeColumn.CheckBoxImageCount = 5;
         this.mNetworkTypeColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mNetworkTypeColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mNetworkTypeColumn.CollapseExpandImage = null;
         this.mNetworkTypeColumn.CollapseExpandImageCount = 2;
         this.mNetworkTypeColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mNetworkTypeColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mNetworkTypeColumn.ColumnImage = null;
         this.mNetworkTypeColumn.ColumnImageCount = 1;
         this.mNetworkTypeColumn.ColumnImageCountEx = 1;
         this.mNetworkTypeColumn.ColumnImageEx = null;
         this.mNetworkTypeColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.String;
         this.mNetworkTypeColumn.Custom = false;
         this.mNetworkTypeColumn.Disabled = false;
         this.mNetworkTypeColumn.HasCheckBox = false;
         this.mNetworkTypeColumn.HasMultiLineText = false;
         this.mNetworkTypeColumn.HasRadioButton = false;
         this.mNetworkTypeColumn.HdrColumnImageCount = 1;
         this.mNetworkTypeColumn.HdrImageIndex = 0;
         this.mNetworkTypeColumn.HeaderImage = null;
         this.mNetworkTypeColumn.Hidden = false;
         this.mNetworkTypeColumn.ImageOffset = 4;
         this.mNetworkTypeColumn.IntegralHeight = false;
         this.mNetworkTypeColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.mNetworkTypeColumn.LinkColor = System.Drawing.Color.Blue;
         this.mNetworkTypeColumn.LinkLabel = false;
         this.mNetworkTypeColumn.RadioButtonImage = null;
         this.mNetworkTypeColumn.RadioButtonImageCount = 4;
         this.mNetworkTypeColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mNetworkTypeColumn.Selected = false;
         this.mNetworkTypeColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mNetworkTypeColumn.TagEx = null;
         resources.ApplyResources (this.mNetworkTypeColumn, "mNetworkTypeColumn");
         this.mNetworkTypeColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mNetworkTypeColumn.TextEx = "";
         this.mNetworkTypeColumn.TextWrap = false;
         this.mNetworkTypeColumn.ToolTip = null;
         this.mNetworkTypeColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mNetworkTypeColumn.ValidateValue = false;
         this.mNetworkTypeColumn.WidthEx = 90;
         // 
         // mVlanIdColumn
         // 
         this.mVlanIdColumn.AllowDuplicateText = true;
         this.mVlanIdColumn.AntiAliasedText = false;
         this.mVlanIdColumn.CanCollapseExpand = false;
         this.mVlanIdColumn.CanDisposeFont = true;
         this.mVlanIdColumn.CanDrag = true;
         this.mVlanIdColumn.CanEdit = false;
         this.mVlanIdColumn.CanEditMultiSelect = false;
         this.mVlanIdColumn.CanResize = true;
         this.mVlanIdColumn.CanShowHide = true;
         this.mVlanIdColumn.CanSort = true;
         this.mVlanIdColumn.CheckBoxImage = null;
         this.mVlanIdColumn.CheckBoxImageCount = 5;
         this.mVlanIdColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mVlanIdColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mVlanIdColumn.CollapseExpandImage = null;
         this.mVlanIdColumn.CollapseExpandImageCount = 2;
         this.mVlanIdColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mVlanIdColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mVlanIdColumn.ColumnImage = null;
         this.mVlanIdColumn.ColumnImageCount = 1;
         this.mVlanIdColumn.ColumnImageCountEx = 1;
         this.mVlanIdColumn.ColumnImageEx = null;
         this.mVlanIdColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Numeric;
         this.mVlanIdColumn.Custom = false;
         this.mVlanIdColumn.Disabled = false;
         this.mVlanIdColumn.HasCheckBox = false;
         this.mVlanIdColumn.HasMultiLineText = false;
         this.mVlanIdColumn.HasRadioButton = false;
         this.mVlanIdColumn.HdrColumnImageCount = 1;
         this.mVlanIdColumn.HdrImageIndex = 0;
         this.mVlanIdColumn.HeaderImage = null;
         this.mVlanIdColumn.Hidden = false;
         this.mVlanIdColumn.ImageOffset = 4;
         this.mVlanIdColumn.IntegralHeight = false;
         this.mVlanIdColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.mVlanIdColumn.LinkColor = System.Drawing.Color.Blue;
         this.mVlanIdColumn.LinkLabel = false;
         this.mVlanIdColumn.RadioButtonImage = null;
         this.mVlanIdColumn.RadioButtonImageCount = 4;
         this.mVlanIdColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mVlanIdColumn.Selected = false;
         this.mVlanIdColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mVlanIdColumn.TagEx = null;
         resources.ApplyResources (this.mVlanIdColumn, "mVlanIdColumn");
         this.mVlanIdColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mVlanIdColumn.TextEx = "";
         this.mVlanIdColumn.TextWrap = false;
         this.mVlanIdColumn.ToolTip = null;
         this.mVlanIdColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mVlanIdColumn.ValidateValue = false;
         this.mVlanIdColumn.WidthEx = 180;
         // 
         // mVMColumn
         // 
         this.mVMColumn.AllowDuplicateText = true;
         this.mVMColumn.AntiAliasedText = false;
         this.mVMColumn.CanCollapseExpand = false;
         this.mVMColumn.CanDisposeFont = true;
         this.mVMColumn.CanDrag = true;
         this.mVMColumn.CanEdit = false;
         this.mVMColumn.CanEditMultiSelect = false;
         this.mVMColumn.CanResize = true;
         this.mVMColumn.CanShowHide = true;
         this.mVMColumn.CanSort = true;
         this.mVMColumn.CheckBoxImage = null;
         this.mVMColumn.CheckBoxImageCount = 5;
         this.mVMColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mVMColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mVMColumn.CollapseExpandImage = null;
         this.mVMColumn.CollapseExpandImageCount = 2;
         this.mVMColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mVMColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mVMColumn.ColumnImage = null;
         this.mVMColumn.ColumnImageCount = 1;
         this.mVMColumn.ColumnImageCountEx = 1;
         this.mVMColumn.ColumnImageEx = null;
         this.mVMColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Integer;
         this.mVMColumn.Custom = false;
         this.mVMColumn.Disabled = false;
         this.mVMColumn.HasCheckBox = false;
         this.mVMColumn.HasMultiLineText = false;
         this.mVMColumn.HasRadioButton = false;
         this.mVMColumn.HdrColumnImageCount = 1;
         this.mVMColumn.HdrImageIndex = 0;
         this.mVMColumn.HeaderImage = null;
         this.mVMColumn.Hidden = false;
         this.mVMColumn.ImageOffset = 4;
         this.mVMColumn.IntegralHeight = false;
         this.mVMColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.mVMColumn.LinkColor = System.Drawing.Color.Blue;
         this.mVMColumn.LinkLabel = false;
         this.mVMColumn.RadioButtonImage = null;
         this.mVMColumn.RadioButtonImageCount = 4;
         this.mVMColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mVMColumn.Selected = false;
         this.mVMColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mVMColumn.TagEx = null;
         resources.ApplyResources (this.mVMColumn, "mVMColumn");
         this.mVMColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mVMColumn.TextEx = "";
         this.mVMColumn.TextWrap = false;
         this.mVMColumn.ToolTip = null;
         this.mVMColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mVMColumn.ValidateValue = false;
         this.mVMColumn.WidthEx = 90;
         // 
         // mPortsColumn
         // 
         this.mPortsColumn.AllowDuplicateText = true;
         this.mPortsColumn.AntiAliasedText = false;
         this.mPortsColumn.CanCollapseExpand = false;
         this.mPortsColumn.CanDisposeFont = true;
         this.mPortsColumn.CanDrag = true;
         this.mPortsColumn.CanEdit = false;
         this.mPortsColumn.CanEditMultiSelect = false;
         this.mPortsColumn.CanResize = true;
         this.mPortsColumn.CanShowHide = true;
         this.mPortsColumn.CanSort = true;
         this.mPortsColumn.CheckBoxImage = null;
         this.mPortsColumn.CheckBoxImageCount = 5;
         this.mPortsColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mPortsColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mPortsColumn.CollapseExpandImage = null;
         this.mPortsColumn.CollapseExpandImageCount = 2;
         this.mPortsColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mPortsColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mPortsColumn.ColumnImage = null;
         this.mPortsColumn.ColumnImageCount = 1;
         this.mPortsColumn.ColumnImageCountEx = 1;
         this.mPortsColumn.ColumnImageEx = null;
         this.mPortsColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Integer;
         this.mPortsColumn.Custom = false;
         this.mPortsColumn.Disabled = false;
         this.mPortsColumn.HasCheckBox = false;
         this.mPortsColumn.HasMultiLineText = false;
         this.mPortsColumn.HasRadioButton = false;
         this.mPortsColumn.HdrColumnImageCount = 1;
         this.mPortsColumn.HdrImageIndex = 0;
         this.mPortsColumn.HeaderImage = null;
         this.mPortsColumn.Hidden = false;
         this.mPortsColumn.ImageOffset = 4;
         this.mPortsColumn.IntegralHeight = false;
         this.mPortsColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.mPortsColumn.LinkColor = System.Drawing.Color.Blue;
         this.mPortsColumn.LinkLabel = false;
         this.mPortsColumn.RadioButtonImage = null;
         this.mPortsColumn.RadioButtonImageCount = 4;
         this.mPortsColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mPortsColumn.Selected = false;
         this.mPortsColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mPortsColumn.TagEx = null;
         resources.ApplyResources (this.mPortsColumn, "mPortsColumn");
         this.mPortsColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mPortsColumn.TextEx = "";
         this.mPortsColumn.TextWrap = false;
         this.mPortsColumn.ToolTip = null;
         this.mPortsColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mPortsColumn.ValidateValue = false;
         this.mPortsColumn.WidthEx = 90;
         // 
         // mAlarmActionsColumn
         // 
         this.mAlarmActionsColumn.AllowDuplicateText = true;
         this.mAlarmActionsColumn.AntiAliasedText = false;
         this.mAlarmActionsColumn.CanCollapseExpand = false;
         this.mAlarmActionsColumn.CanDisposeFont = true;
         this.mAlarmActionsColumn.CanDrag = true;
         this.mAlarmActionsColumn.CanEdit = false;
         this.mAlarmActionsColumn.CanEditMultiSelect = false;
         this.mAlarmActionsColumn.CanResize = true;
         this.mAlarmActionsColumn.CanShowHide = true;
         this.mAlarmActionsColumn.CanSort = true;
         this.mAlarmActionsColumn.CheckBoxImage = null;
         this.mAlarmActionsColumn.CheckBoxImageCount = 5;
         this.mAlarmActionsColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mAlarmActionsColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mAlarmActionsColumn.CollapseExpandImage = null;
         this.mAlarmActionsColumn.CollapseExpandImageCount = 2;
         this.mAlarmActionsColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mAlarmActionsColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mAlarmActionsColumn.ColumnImage = null;
         this.mAlarmActionsColumn.ColumnImageCount = 1;
         this.mAlarmActionsColumn.ColumnImageCountEx = 1;
         this.mAlarmActionsColumn.ColumnImageEx = null;
         this.mAlarmActionsColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.String;
         this.mAlarmActionsColumn.Custom = false;
         this.mAlarmActionsColumn.Disabled = false;
         this.mAlarmActionsColumn.HasCheckBox = false;
         this.mAlarmActionsColumn.HasMultiLineText = false;
         this.mAlarmActionsColumn.HasRadioButton = false;
         this.mAlarmActionsColumn.HdrColumnImageCount = 1;
         this.mAlarmActionsColumn.HdrImageIndex = 0;
         this.mAlarmActionsColumn.HeaderImage = null;
         this.mAlarmActionsColumn.Hidden = false;
         this.mAlarmActionsColumn.ImageOffset = 4;
         this.mAlarmActionsColumn.IntegralHeight = false;
         this.mAlarmActionsColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.mAlarmActionsColumn.LinkColor = System.Drawing.Color.Blue;
         this.mAlarmActionsColumn.LinkLabel = false;
         this.mAlarmActionsColumn.RadioButtonImage = null;
         this.mAlarmActionsColumn.RadioButtonImageCount = 4;
         this.mAlarmActionsColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mAlarmActionsColumn.Selected = false;
         this.mAlarmActionsColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mAlarmActionsColumn.TagEx = null;
         resources.ApplyResources (this.mAlarmActionsColumn, "mAlarmActionsColumn");
         this.mAlarmActionsColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mAlarmActionsColumn.TextEx = "";
         this.mAlarmActionsColumn.TextWrap = false;
         this.mAlarmActionsColumn.ToolTip = null;
         this.mAlarmActionsColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mAlarmActionsColumn.ValidateValue = false;
         this.mAlarmActionsColumn.WidthEx = 100;
         // 
         // NetworksView
         // 
         this.BackColor = System.Drawing.SystemColors.Window;
         this.Controls.Add (this.mNetworksList);
         resources.ApplyResources (this, "$this");
         this.Name = "NetworksView";
         this.ResumeLayout (false);

      }

      #endregion

      private VpxClient.DVS.NetworkList mNetworksList;
      private EvteTo.CustomControls.ColumnHeaderEx mNameColumn;
      private EvteTo.CustomControls.ColumnHeaderEx mVlanIdColumn;
      private EvteTo.CustomControls.ColumnHeaderEx mVMColumn;
      private EvteTo.CustomControls.ColumnHeaderEx mAlarmActionsColumn;
      private EvteTo.CustomControls.ColumnHeaderEx mPortsColumn;
      private EvteTo.CustomControls.ColumnHeaderEx mNetworkTypeColumn;
	}
}
