/*
 * Displays processor allocation of resource pools and virtual machines in a ResourceAllocationList
 * set to the CPU resource type, with eight columns built in InitializeComponent. The constructor
 * builds the controls. The first context triggers Init, which is guarded by Initialized and sets
 * up name filtering and the name column's twenty-four state images. Each activation decides from
 * the managed object's cluster membership whether the static entitlement column may be shown.
 * Rename, remove and selection requests are passed straight to the list.
 */
namespace VpxClient
{
   using System.Collections;
   using System.ComponentModel;
   using VpxClientCommon;
   using EvteTo.Vim.Ui.Framework;
   using EvteTo.CustomControls;

   /// <summary>
   /// Processor allocation view for resource pools and virtual machines, built on a
   /// ResourceAllocationList.
   /// </summary>
   public class CPUView : ViewData
   {
      ResourceAllocationList  m_cpuList;
      ColumnHeaderEx          m_cpuNameColumn;
      ColumnHeaderEx          m_cpuMinColumn;
      ColumnHeaderEx          m_cpuMaxColumn;
      ColumnHeaderEx          m_cpuSharesValueColumn;
      ColumnHeaderEx          m_cpuSharesValuePctColumn;
      ColumnHeaderEx          m_cpuTypeColumn;
      ColumnHeaderEx          m_cpuSharesColumn;
      private System.ComponentModel.IContainer components;
      ColumnHeaderEx m_cpuStaticEntitlementColumn;
      /// <summary>
      /// True only while ViewActivated itself has hidden the entitlement column, so it reshows only
      /// a column it hid and never one the user hid.
      /// </summary>
      private bool m_entitlementHiddenByView;

      /// <summary>
      /// Columns are added in a fixed order that sets their indices: name 0, min 1, max 2, shares
      /// 3, shares value 4, shares value percent 5, static entitlement 6, type 7. ViewActivated
      /// relies on index 6.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VpxClient.CPUView));
         this.m_cpuList = new VpxClient.ResourceAllocationList();
         this.m_cpuNameColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.m_cpuMinColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.m_cpuMaxColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.m_cpuSharesColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.m_cpuSharesValueColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.m_cpuSharesValuePctColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.m_cpuStaticEntitlementColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.m_cpuTypeColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.SuspendLayout();
         // 
         // m_cpuList
         // 
         this.m_cpuList.AllowColumnReorder = true;
         this.m_cpuList.AlwaysFireBeforeAfterSelectEvent = false;
         this.m_cpuList.AntiAliasedText = false;
         this.m_cpuList.ApplyMultiSelectionChanges = false;
         this.m_cpuList.AutoResizeVertical = false;
         this.m_cpuList.AutoSizeColumn = false;
         this.m_cpuList.AutoSizeLastCol = false;
         this.m_cpuList.BackColor = System.Drawing.Color.White;
         this.m_cpuList.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.m_cpuList.CacheFilteredItems = false;
         this.m_cpuList.CanSelectColumn = true;
         this.m_cpuList.CanSelectSubItem = true;
         this.m_cpuList.CanShowHeaderContextMenu = true;
         this.m_cpuList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.m_cpuList.CenterDraw = true;
         this.m_cpuList.ChangeSelectionOnRightClick = true;
         this.m_cpuList.CollapseExpandColumn = null;
         this.m_cpuList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_cpuNameColumn,
            this.m_cpuMinColumn,
            this.m_cpuMaxColumn,
            this.m_cpuSharesColumn,
            this.m_cpuSharesValueColumn,
            this.m_cpuSharesValuePctColumn,
            this.m_cpuStaticEntitlementColumn,
            this.m_cpuTypeColumn});
         this.m_cpuList.ColumnsEx.Add(m_cpuNameColumn);
         this.m_cpuList.ColumnsEx.Add(m_cpuMinColumn);
         this.m_cpuList.ColumnsEx.Add(m_cpuMaxColumn);
         this.m_cpuList.ColumnsEx.Add(m_cpuSharesColumn);
         this.m_cpuList.ColumnsEx.Add(m_cpuSharesValueColumn);
         this.m_cpuList.ColumnsEx.Add(m_cpuSharesValuePctColumn);
         this.m_cpuList.ColumnsEx.Add(m_cpuStaticEntitlementColumn);
         this.m_cpuList.ColumnsEx.Add(m_cpuTypeColumn);
         this.m_cpuList.ComboBoxAutoSuggest = false;
         this.m_cpuList.Content = this.m_cpuList;
         this.m_cpuList.DefaultFilterColumns = null;
         this.m_cpuList.DefaultImageColumn = 0;
         this.m_cpuList.DefaultImageColumnIndex = -1;
         this.m_cpuList.DefaultInlineEditColumnIndex = -1;
         this.m_cpuList.DefaultShowFiltering = false;
         this.m_cpuList.DesignProp = true;
         this.m_cpuList.DisplayMessage = "";
         resources.ApplyResources(this.m_cpuList, "m_cpuList");
         this.m_cpuList.DoubleBuffer = true;
         this.m_cpuList.DrawGrid = false;
         this.m_cpuList.EnableClipboardCopying = true;
         this.m_cpuList.EnableContextMenu = true;
         this.m_cpuList.EnableDelete = false;
         this.m_cpuList.EnableDrag = true;
         this.m_cpuList.EnableRename = true;
         this.m_cpuList.EnableSetRedraw = true;
         this.m_cpuList.EnableShowInView = false;
         this.m_cpuList.EnableShowInViewColor = false;
         this.m_cpuList.EnableSubitemSelection = true;
         this.m_cpuList.EndDrag = false;
         this.m_cpuList.EndTrack = false;
         this.m_cpuList.EscapeEdit = false;
         this.m_cpuList.Filtered = false;
         this.m_cpuList.FullRowSelect = true;
         this.m_cpuList.HasEmbeddedControls = false;
         this.m_cpuList.HasFilterControl = false;
         this.m_cpuList.HeaderColumnsWidthProp = "";
         this.m_cpuList.HeaderControlHeight = 17;
         this.m_cpuList.HeaderControlIntegral = 1;
         this.m_cpuList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Triangle;
         this.m_cpuList.InitialExpandState = true;
         this.m_cpuList.InsertItems = false;
         this.m_cpuList.IntegralHeight = false;
         this.m_cpuList.ItemHeight = 17;
         this.m_cpuList.Loading = false;
         this.m_cpuList.MatrixView = false;
         this.m_cpuList.MaxLengthInlineEditing = 80;
         this.m_cpuList.MultiServerEnabled = false;
         this.m_cpuList.Name = "m_cpuList";
         this.m_cpuList.Owner = null;
         this.m_cpuList.Path = "";
         this.m_cpuList.PropagateCheckboxStates = true;
         this.m_cpuList.RawUpdatesListeners = null;
         this.m_cpuList.RemoveSelectionOnClick = true;
         this.m_cpuList.RemovingItems = false;
         this.m_cpuList.SavePropWhenDestroyed = false;
         this.m_cpuList.SavePropWhenModified = true;
         this.m_cpuList.ShowLines = false;
         this.m_cpuList.SortedColumnProp = "";
         this.m_cpuList.SubitemSelectionIndex = -1;
         this.m_cpuList.TopLevelContextMenu = true;
         this.m_cpuList.UseCompatibleStateImageBehavior = false;
         this.m_cpuList.UseDefaultLinkColor = true;
         this.m_cpuList.UseHeaderFont = true;
         this.m_cpuList.UseInitialExpandState = true;
         this.m_cpuList.View = System.Windows.Forms.View.Details;
         this.m_cpuList.VimContext = null;
         // 
         // m_cpuNameColumn
         // 
         this.m_cpuNameColumn.AllowDuplicateText = false;
         this.m_cpuNameColumn.AntiAliasedText = false;
         this.m_cpuNameColumn.CanCollapseExpand = false;
         this.m_cpuNameColumn.CanDisposeFont = true;
         this.m_cpuNameColumn.CanDrag = true;
         this.m_cpuNameColumn.CanEdit = true;
         this.m_cpuNameColumn.CanEditMultiSelect = false;
         this.m_cpuNameColumn.CanResize = true;
         this.m_cpuNameColumn.CanShowHide = true;
         this.m_cpuNameColumn.CanSort = true;
         this.m_cpuNameColumn.CheckBoxImage = null;
         this.m_cpuNameColumn.CheckBoxImageCount = 5;
         this.m_cpuNameColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.m_cpuNameColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.m_cpuNameColumn.CollapseExpandImage = null;
         this.m_cpuNameColumn.CollapseExpandImageCount = 2;
         this.m_cpuNameColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.m_cpuNameColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Triangle;
         this.m_cpuNameColumn.ColumnImage = ((System.Drawing.Bitmap)(resources.GetObject("m_cpuNameColumn.ColumnImage")));
         this.m_cpuNameColumn.ColumnImageCount = 2;
         this.m_cpuNameColumn.ColumnImageCountEx = 1;
         this.m_cpuNameColumn.ColumnImageEx = null;
         this.m_cpuNameColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Image;
         this.m_cpuNameColumn.Custom = false;
         this.m_cpuNameColumn.Disabled = false;
         this.m_cpuNameColumn.HasCheckBox = false;
         this.m_cpuNameColumn.HasMultiLineText = false;
         this.m_cpuNameColumn.HasRadioButton = false;
         this.m_cpuNameColumn.HdrColumnImageCount = 1;
         this.m_cpuNameColumn.HdrImageIndex = 0;
         this.m_cpuNameColumn.HeaderImage = null;
         this.m_cpuNameColumn.Hidden = false;
         this.m_cpuNameColumn.ImageOffset = 4;
         this.m_cpuNameColumn.IntegralHeight = false;
         this.m_cpuNameColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.m_cpuNameColumn.LinkColor = System.Drawing.Color.Blue;
         this.m_cpuNameColumn.LinkLabel = false;
         this.m_cpuNameColumn.RadioButtonImage = null;
         this.m_cpuNameColumn.RadioButtonImageCount = 6;
         this.m_cpuNameColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.m_cpuNameColumn.Selected = false;
         this.m_cpuNameColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.m_cpuNameColumn.TagEx = null;
         resources.ApplyResources(this.m_cpuNameColumn, "m_cpuNameColumn");
         this.m_cpuNameColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.TextEdit;
         this.m_cpuNameColumn.TextEx = "";
         this.m_cpuNameColumn.TextWrap = false;
         this.m_cpuNameColumn.ToolTip = null;
         this.m_cpuNameColumn.TransparentColor = System.Drawing.Color.White;
         this.m_cpuNameColumn.ValidateValue = false;
         this.m_cpuNameColumn.WidthEx = 185;
         // 
         // m_cpuMinColumn
         // 
         this.m_cpuMinColumn.AllowDuplicateText = true;
         this.m_cpuMinColumn.AntiAliasedText = false;
         this.m_cpuMinColumn.CanCollapseExpand = false;
         this.m_cpuMinColumn.CanDisposeFont = true;
         this.m_cpuMinColumn.CanDrag = true;
         this.m_cpuMinColumn.CanEdit = true;
         this.m_cpuMinColumn.CanEditMultiSelect = false;
         this.m_cpuMinColumn.CanResize = true;
         this.m_cpuMinColumn.CanShowHide = true;
         this.m_cpuMinColumn.CanSort = true;
         this.m_cpuMinColumn.CheckBoxImage = null;
         this.m_cpuMinColumn.CheckBoxImageCount = 5;
         this.m_cpuMinColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.m_cpuMinColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.m_cpuMinColumn.CollapseExpandImage = null;
         this.m_cpuMinColumn.CollapseExpandImageCount = 2;
         this.m_cpuMinColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.m_cpuMinColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Triangle;
         this.m_cpuMinColumn.ColumnImage = null;
         this.m_cpuMinColumn.ColumnImageCount = 1;
         this.m_cpuMinColumn.ColumnImageCountEx = 1;
         this.m_cpuMinColumn.ColumnImageEx = null;
         this.m_cpuMinColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Date_Ex;
         this.m_cpuMinColumn.Custom = false;
         this.m_cpuMinColumn.Disabled = false;
         this.m_cpuMinColumn.HasCheckBox = false;
         this.m_cpuMinColumn.HasMultiLineText = false;
         this.m_cpuMinColumn.HasRadioButton = false;
         this.m_cpuMinColumn.HdrColumnImageCount = 1;
         this.m_cpuMinColumn.HdrImageIndex = 0;
         this.m_cpuMinColumn.HeaderImage = null;
         this.m_cpuMinColumn.Hidden = false;
         this.m_cpuMinColumn.ImageOffset = 4;
         this.m_cpuMinColumn.IntegralHeight = false;
         this.m_cpuMinColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.m_cpuMinColumn.LinkColor = System.Drawing.Color.Blue;
         this.m_cpuMinColumn.LinkLabel = false;
         this.m_cpuMinColumn.RadioButtonImage = null;
         this.m_cpuMinColumn.RadioButtonImageCount = 6;
         this.m_cpuMinColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.m_cpuMinColumn.Selected = false;
         this.m_cpuMinColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.m_cpuMinColumn.TagEx = null;
         resources.ApplyResources(this.m_cpuMinColumn, "m_cpuMinColumn");
         this.m_cpuMinColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.TextEdit;
         this.m_cpuMinColumn.TextEx = "";
         this.m_cpuMinColumn.TextWrap = false;
         this.m_cpuMinColumn.ToolTip = null;
         this.m_cpuMinColumn.TransparentColor = System.Drawing.Color.Empty;
         this.m_cpuMinColumn.ValidateValue = true;
         this.m_cpuMinColumn.WidthEx = 120;
         // 
         // m_cpuMaxColumn
         // 
         this.m_cpuMaxColumn.AllowDuplicateText = true;
         this.m_cpuMaxColumn.AntiAliasedText = false;
         this.m_cpuMaxColumn.CanCollapseExpand = false;
         this.m_cpuMaxColumn.CanDisposeFont = true;
         this.m_cpuMaxColumn.CanDrag = true;
         this.m_cpuMaxColumn.CanEdit = true;
         this.m_cpuMaxColumn.CanEditMultiSelect = false;
         this.m_cpuMaxColumn.CanResize = true;
         this.m_cpuMaxColumn.CanShowHide = true;
         this.m_cpuMaxColumn.CanSort = true;
         this.m_cpuMaxColumn.CheckBoxImage = null;
         this.m_cpuMaxColumn.CheckBoxImageCount = 5;
         this.m_cpuMaxColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.m_cpuMaxColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.m_cpuMaxColumn.CollapseExpandImage = null;
         this.m_cpuMaxColumn.CollapseExpandImageCount = 2;
         this.m_cpuMaxColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.m_cpuMaxColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Triangle;
         this.m_cpuMaxColumn.ColumnImage = null;
         this.m_cpuMaxColumn.ColumnImageCount = 1;
         this.m_cpuMaxColumn.ColumnImageCountEx = 1;
         this.m_cpuMaxColumn.ColumnImageEx = null;
         this.m_cpuMaxColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Number_Ex;
         this.m_cpuMaxColumn.Custom = false;
         this.m_cpuMaxColumn.Disabled = false;
         this.m_cpuMaxColumn.HasCheckBox = false;
         this.m_cpuMaxColumn.HasMultiLineText = false;
         this.m_cpuMaxColumn.HasRadioButton = false;
         this.m_cpuMaxColumn.HdrColumnImageCount = 1;
         this.m_cpuMaxColumn.HdrImageIndex = 0;
         this.m_cpuMaxColumn.HeaderImage = null;
         this.m_cpuMaxColumn.Hidden = false;
         this.m_cpuMaxColumn.ImageOffset = 4;
         this.m_cpuMaxColumn.IntegralHeight = false;
         this.m_cpuMaxColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.m_cpuMaxColumn.LinkColor = System.Drawing.Color.Blue;
         this.m_cpuMaxColumn.LinkLabel = false;
         this.m_cpuMaxColumn.RadioButtonImage = null;
         this.m_cpuMaxColumn.RadioButtonImageCount = 6;
         this.m_cpuMaxColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.m_cpuMaxColumn.Selected = false;
         this.m_cpuMaxColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.m_cpuMaxColumn.TagEx = null;
         resources.ApplyResources(this.m_cpuMaxColumn, "m_cpuMaxColumn");
         this.m_cpuMaxColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Numeric;
         this.m_cpuMaxColumn.TextEx = "";
         this.m_cpuMaxColumn.TextWrap = false;
         this.m_cpuMaxColumn.ToolTip = null;
         this.m_cpuMaxColumn.TransparentColor = System.Drawing.Color.Empty;
         this.m_cpuMaxColumn.ValidateValue = true;
         this.m_cpuMaxColumn.WidthEx = 100;
         // 
         // m_cpuSharesColumn
         // 
         this.m_cpuSharesColumn.AllowDuplicateText = true;
         this.m_cpuSharesColumn.AntiAliasedText = false;
         this.m_cpuSharesColumn.CanCollapseExpand = false;
         this.m_cpuSharesColumn.CanDisposeFont = true;
         this.m_cpuSharesColumn.CanDrag = true;
         this.m_cpuSharesColumn.CanEdit = true;
         this.m_cpuSharesColumn.CanEditMultiSelect = false;
         this.m_cpuSharesColumn.CanResize = true;
         this.m_cpuSharesColumn.CanShowHide = true;
         this.m_cpuSharesColumn.CanSort = true;
         this.m_cpuSharesColumn.CheckBoxImage = null;
         this.m_cpuSharesColumn.CheckBoxImageCount = 5;
         this.m_cpuSharesColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.m_cpuSharesColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.m_cpuSharesColumn.CollapseExpandImage = null;
         this.m_cpuSharesColumn.CollapseExpandImageCount = 2;
         this.m_cpuSharesColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.m_cpuSharesColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Triangle;
         this.m_cpuSharesColumn.ColumnImage = null;
         this.m_cpuSharesColumn.ColumnImageCount = 1;
         this.m_cpuSharesColumn.ColumnImageCountEx = 1;
         this.m_cpuSharesColumn.ColumnImageEx = null;
         this.m_cpuSharesColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Image;
         this.m_cpuSharesColumn.Custom = false;
         this.m_cpuSharesColumn.Disabled = false;
         this.m_cpuSharesColumn.HasCheckBox = false;
         this.m_cpuSharesColumn.HasMultiLineText = false;
         this.m_cpuSharesColumn.HasRadioButton = false;
         this.m_cpuSharesColumn.HdrColumnImageCount = 1;
         this.m_cpuSharesColumn.HdrImageIndex = 0;
         this.m_cpuSharesColumn.HeaderImage = null;
         this.m_cpuSharesColumn.Hidden = false;
         this.m_cpuSharesColumn.ImageOffset = 4;
         this.m_cpuSharesColumn.IntegralHeight = false;
         this.m_cpuSharesColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.m_cpuSharesColumn.LinkColor = System.Drawing.Color.Blue;
         this.m_cpuSharesColumn.LinkLabel = false;
         this.m_cpuSharesColumn.RadioButtonImage = null;
         this.m_cpuSharesColumn.RadioButtonImageCount = 6;
         this.m_cpuSharesColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.m_cpuSharesColumn.Selected = false;
         this.m_cpuSharesColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.m_cpuSharesColumn.TagEx = null;
         resources.ApplyResources(this.m_cpuSharesColumn, "m_cpuSharesColumn");
         this.m_cpuSharesColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.ComboBoxDropDownList;
         this.m_cpuSharesColumn.TextEx = "";
         this.m_cpuSharesColumn.TextWrap = false;
         this.m_cpuSharesColumn.ToolTip = null;
         this.m_cpuSharesColumn.TransparentColor = System.Drawing.Color.Empty;
         this.m_cpuSharesColumn.ValidateValue = false;
         this.m_cpuSharesColumn.WidthEx = 80;
         // 
         // m_cpuSharesValueColumn
         // 
         this.m_cpuSharesValueColumn.AllowDuplicateText = true;
         this.m_cpuSharesValueColumn.AntiAliasedText = false;
         this.m_cpuSharesValueColumn.CanCollapseExpand = false;
         this.m_cpuSharesValueColumn.CanDisposeFont = true;
         this.m_cpuSharesValueColumn.CanDrag = true;
         this.m_cpuSharesValueColumn.CanEdit = true;
         this.m_cpuSharesValueColumn.CanEditMultiSelect = false;
         this.m_cpuSharesValueColumn.CanResize = true;
         this.m_cpuSharesValueColumn.CanShowHide = true;
         this.m_cpuSharesValueColumn.CanSort = true;
         this.m_cpuSharesValueColumn.CheckBoxImage = null;
         this.m_cpuSharesValueColumn.CheckBoxImageCount = 5;
         this.m_cpuSharesValueColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.m_cpuSharesValueColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.m_cpuSharesValueColumn.CollapseExpandImage = null;
         this.m_cpuSharesValueColumn.CollapseExpandImageCount = 2;
         this.m_cpuSharesValueColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.m_cpuSharesValueColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Triangle;
         this.m_cpuSharesValueColumn.ColumnImage = null;
         this.m_cpuSharesValueColumn.ColumnImageCount = 1;
         this.m_cpuSharesValueColumn.ColumnImageCountEx = 1;
         this.m_cpuSharesValueColumn.ColumnImageEx = null;
         this.m_cpuSharesValueColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Number_Ex;
         this.m_cpuSharesValueColumn.Custom = false;
         this.m_cpuSharesValueColumn.Disabled = false;
         this.m_cpuSharesValueColumn.HasCheckBox = false;
         this.m_cpuSharesValueColumn.HasMultiLineText = false;
         this.m_cpuSharesValueColumn.HasRadioButton = false;
         this.m_cpuSharesValueColumn.HdrColumnImageCount = 1;
         this.m_cpuSharesValueColumn.HdrImageIndex = 0;
         this.m_cpuSharesValueColumn.HeaderImage = null;
         this.m_cpuSharesValueColumn.Hidden = false;
         this.m_cpuSharesValueColumn.ImageOffset = 4;
         this.m_cpuSharesValueColumn.IntegralHeight = false;
         this.m_cpuSharesValueColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.m_cpuSharesValueColumn.LinkColor = System.Drawing.Color.Blue;
         this.m_cpuSharesValueColumn.LinkLabel = false;
         this.m_cpuSharesValueColumn.RadioButtonImage = null;
         this.m_cpuSharesValueColumn.RadioButtonImageCount = 6;
         this.m_cpuSharesValueColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.m_cpuSharesValueColumn.Selected = false;
         this.m_cpuSharesValueColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.m_cpuSharesValueColumn.TagEx = null;
         resources.ApplyResources(this.m_cpuSharesValueColumn, "m_cpuSharesValueColumn");
         this.m_cpuSharesValueColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.TextEdit;
         this.m_cpuSharesValueColumn.TextEx = "";
         this.m_cpuSharesValueColumn.TextWrap = false;
         this.m_cpuSharesValueColumn.ToolTip = null;
         this.m_cpuSharesValueColumn.TransparentColor = System.Drawing.Color.Empty;
         this.m_cpuSharesValueColumn.ValidateValue = true;
         this.m_cpuSharesValueColumn.WidthEx = 110;
         // 
         // m_cpuSharesValuePctColumn
         // 
         this.m_cpuSharesValuePctColumn.AllowDuplicateText = true;
         this.m_cpuSharesValuePctColumn.AntiAliasedText = false;
         this.m_cpuSharesValuePctColumn.CanCollapseExpand = false;
         this.m_cpuSharesValuePctColumn.CanDisposeFont = true;
         this.m_cpuSharesValuePctColumn.CanDrag = true;
         this.m_cpuSharesValuePctColumn.CanEdit = false;
         this.m_cpuSharesValuePctColumn.CanEditMultiSelect = false;
         this.m_cpuSharesValuePctColumn.CanResize = true;
         this.m_cpuSharesValuePctColumn.CanShowHide = true;
         this.m_cpuSharesValuePctColumn.CanSort = true;
         this.m_cpuSharesValuePctColumn.CheckBoxImage = null;
         this.m_cpuSharesValuePctColumn.CheckBoxImageCount = 5;
         this.m_cpuSharesValuePctColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.m_cpuSharesValuePctColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.m_cpuSharesValuePctColumn.CollapseExpandImage = null;
         this.m_cpuSharesValuePctColumn.CollapseExpandImageCount = 2;
         this.m_cpuSharesValuePctColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.m_cpuSharesValuePctColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Triangle;
         this.m_cpuSharesValuePctColumn.ColumnImage = null;
         this.m_cpuSharesValuePctColumn.ColumnImageCount = 1;
         this.m_cpuSharesValuePctColumn.ColumnImageCountEx = 1;
         this.m_cpuSharesValuePctColumn.ColumnImageEx = null;
         this.m_cpuSharesValuePctColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Number_Ex;
         this.m_cpuSharesValuePctColumn.Custom = false;
         this.m_cpuSharesValuePctColumn.Disabled = false;
         this.m_cpuSharesValuePctColumn.HasCheckBox = false;
         this.m_cpuSharesValuePctColumn.HasMultiLineText = false;
         this.m_cpuSharesValuePctColumn.HasRadioButton = false;
         this.m_cpuSharesValuePctColumn.HdrColumnImageCount = 1;
         this.m_cpuSharesValuePctColumn.HdrImageIndex = 0;
         this.m_cpuSharesValuePctColumn.HeaderImage = null;
         this.m_cpuSharesValuePctColumn.Hidden = false;
         this.m_cpuSharesValuePctColumn.ImageOffset = 4;
         this.m_cpuSharesValuePctColumn.IntegralHeight = false;
         this.m_cpuSharesValuePctColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.m_cpuSharesValuePctColumn.LinkColor = System.Drawing.Color.Blue;
         this.m_cpuSharesValuePctColumn.LinkLabel = false;
         this.m_cpuSharesValuePctColumn.RadioButtonImage = null;
         this.m_cpuSharesValuePctColumn.RadioButtonImageCount = 6;
         this.m_cpuSharesValuePctColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.m_cpuSharesValuePctColumn.Selected = false;
         this.m_cpuSharesValuePctColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.m_cpuSharesValuePctColumn.TagEx = null;
         resources.ApplyResources(this.m_cpuSharesValuePctColumn, "m_cpuSharesValuePctColumn");
         this.m_cpuSharesValuePctColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.TextEdit;
         this.m_cpuSharesValuePctColumn.TextEx = "";
         this.m_cpuSharesValuePctColumn.TextWrap = false;
         this.m_cpuSharesValuePctColumn.ToolTip = null;
         this.m_cpuSharesValuePctColumn.TransparentColor = System.Drawing.Color.Empty;
         this.m_cpuSharesValuePctColumn.ValidateValue = false;
         this.m_cpuSharesValuePctColumn.WidthEx = 110;
         // 
         // m_cpuStaticEntitlementColumn
         // 
         this.m_cpuStaticEntitlementColumn.AllowDuplicateText = true;
         this.m_cpuStaticEntitlementColumn.AntiAliasedText = false;
         this.m_cpuStaticEntitlementColumn.CanCollapseExpand = false;
         this.m_cpuStaticEntitlementColumn.CanDisposeFont = true;
         this.m_cpuStaticEntitlementColumn.CanDrag = true;
         this.m_cpuStaticEntitlementColumn.CanEdit = false;
         this.m_cpuStaticEntitlementColumn.CanEditMultiSelect = false;
         this.m_cpuStaticEntitlementColumn.CanResize = true;
         this.m_cpuStaticEntitlementColumn.CanShowHide = true;
         this.m_cpuStaticEntitlementColumn.CanSort = true;
         this.m_cpuStaticEntitlementColumn.CheckBoxImage = null;
         this.m_cpuStaticEntitlementColumn.CheckBoxImageCount = 5;
         this.m_cpuStaticEntitlementColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.m_cpuStaticEntitlementColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.m_cpuStaticEntitlementColumn.CollapseExpandImage = null;
         this.m_cpuStaticEntitlementColumn.CollapseExpandImageCount = 2;
         this.m_cpuStaticEntitlementColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.m_cpuStaticEntitlementColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Triangle;
         this.m_cpuStaticEntitlementColumn.ColumnImage = null;
         this.m_cpuStaticEntitlementColumn.ColumnImageCount = 1;
         this.m_cpuStaticEntitlementColumn.ColumnImageCountEx = 1;
         this.m_cpuStaticEntitlementColumn.ColumnImageEx = null;
         this.m_cpuStaticEntitlementColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Number_Ex;
         this.m_cpuStaticEntitlementColumn.Custom = false;
         this.m_cpuStaticEntitlementColumn.Disabled = false;
         this.m_cpuStaticEntitlementColumn.HasCheckBox = false;
         this.m_cpuStaticEntitlementColumn.HasMultiLineText = false;
         this.m_cpuStaticEntitlementColumn.HasRadioButton = false;
         this.m_cpuStaticEntitlementColumn.HdrColumnImageCount = 1;
         this.m_cpuStaticEntitlementColumn.HdrImageIndex = 0;
         this.m_cpuStaticEntitlementColumn.HeaderImage = null;
         this.m_cpuStaticEntitlementColumn.Hidden = false;
         this.m_cpuStaticEntitlementColumn.ImageOffset = 4;
         this.m_cpuStaticEntitlementColumn.IntegralHeight = false;
         this.m_cpuStaticEntitlementColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.m_cpuStaticEntitlementColumn.LinkColor = System.Drawing.Color.Blue;
         this.m_cpuStaticEntitlementColumn.LinkLabel = false;
         this.m_cpuStaticEntitlementColumn.RadioButtonImage = null;
         this.m_cpuStaticEntitlementColumn.RadioButtonImageCount = 6;
         this.m_cpuStaticEntitlementColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.m_cpuStaticEntitlementColumn.Selected = false;
         this.m_cpuStaticEntitlementColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.m_cpuStaticEntitlementColumn.TagEx = null;
         resources.ApplyResources(this.m_cpuStaticEntitlementColumn, "m_cpuStaticEntitlementColumn");
         this.m_cpuStaticEntitlementColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.TextEdit;
         this.m_cpuStaticEntitlementColumn.TextEx = "";
         this.m_cpuStaticEntitlementColumn.TextWrap = false;
         this.m_cpuStaticEntitlementColumn.ToolTip = null;
         this.m_cpuStaticEntitlementColumn.TransparentColor = System.Drawing.Color.Empty;
         this.m_cpuStaticEntitlementColumn.ValidateValue = false;
         this.m_cpuStaticEntitlementColumn.WidthEx = 110;
         // 
         // m_cpuTypeColumn
         // 
         this.m_cpuTypeColumn.AllowDuplicateText = true;
         this.m_cpuTypeColumn.AntiAliasedText = false;
         this.m_cpuTypeColumn.CanCollapseExpand = false;
         this.m_cpuTypeColumn.CanDisposeFont = true;
         this.m_cpuTypeColumn.CanDrag = true;
         this.m_cpuTypeColumn.CanEdit = true;
         this.m_cpuTypeColumn.CanEditMultiSelect = false;
         this.m_cpuTypeColumn.CanResize = true;
         this.m_cpuTypeColumn.CanShowHide = true;
         this.m_cpuTypeColumn.CanSort = true;
         this.m_cpuTypeColumn.CheckBoxImage = null;
         this.m_cpuTypeColumn.CheckBoxImageCount = 5;
         this.m_cpuTypeColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.m_cpuTypeColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.m_cpuTypeColumn.CollapseExpandImage = null;
         this.m_cpuTypeColumn.CollapseExpandImageCount = 2;
         this.m_cpuTypeColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.m_cpuTypeColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Triangle;
         this.m_cpuTypeColumn.ColumnImage = null;
         this.m_cpuTypeColumn.ColumnImageCount = 1;
         this.m_cpuTypeColumn.ColumnImageCountEx = 1;
         this.m_cpuTypeColumn.ColumnImageEx = null;
         this.m_cpuTypeColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Image;
         this.m_cpuTypeColumn.Custom = false;
         this.m_cpuTypeColumn.Disabled = false;
         this.m_cpuTypeColumn.HasCheckBox = false;
         this.m_cpuTypeColumn.HasMultiLineText = false;
         this.m_cpuTypeColumn.HasRadioButton = false;
         this.m_cpuTypeColumn.HdrColumnImageCount = 1;
         this.m_cpuTypeColumn.HdrImageIndex = 0;
         this.m_cpuTypeColumn.HeaderImage = null;
         this.m_cpuTypeColumn.Hidden = false;
         this.m_cpuTypeColumn.ImageOffset = 4;
         this.m_cpuTypeColumn.IntegralHeight = false;
         this.m_cpuTypeColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.m_cpuTypeColumn.LinkColor = System.Drawing.Color.Blue;
         this.m_cpuTypeColumn.LinkLabel = false;
         this.m_cpuTypeColumn.RadioButtonImage = null;
         this.m_cpuTypeColumn.RadioButtonImageCount = 6;
         this.m_cpuTypeColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.m_cpuTypeColumn.Selected = false;
         this.m_cpuTypeColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.m_cpuTypeColumn.TagEx = null;
         resources.ApplyResources(this.m_cpuTypeColumn, "m_cpuTypeColumn");
         this.m_cpuTypeColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.ComboBoxDropDownList;
         this.m_cpuTypeColumn.TextEx = "";
         this.m_cpuTypeColumn.TextWrap = false;
         this.m_cpuTypeColumn.ToolTip = null;
         this.m_cpuTypeColumn.TransparentColor = System.Drawing.Color.Empty;
         this.m_cpuTypeColumn.ValidateValue = false;
         this.m_cpuTypeColumn.WidthEx = 80;
         // 
         // CPUView
         // 
         this.Controls.Add(this.m_cpuList);
         this.Name = "CPUView";
         resources.ApplyResources(this, "$this");
         this.ViewID = EvteTo.CustomControls.ViewID.CPUVIEW;
         this.ViewType = EvteTo.CustomControls.ViewType.NormalView;
         this.ResumeLayout(false);

      }

      public CPUView()
      {
         InitializeComponent();
         // The list exists only after InitializeComponent, so the resource type has to be set
         // after that call.
         m_cpuList.ResourceType = ResourceType.CPU;
      }

      public override DynamicPropertySpec VimContextSpec {
         get {
            // A new spec object is built on every read of this property.
            EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl retVal
               = new EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl();
            // The context only requests resource pool properties.
            retVal.AddPropertyId(typeof(Vmomi.ResourcePool));
            return retVal;
         }
      }

      public override void OnFirstVimContext()
      {
         // The view is set up before the base handler runs. There is no main form here, so null is
         // passed.
         Init(null, this.Parent, 0);
         base.OnFirstVimContext();
      }

      public override void Init(System.Windows.Forms.Form main, System.Windows.Forms.Control parent, long styleEx)
      {
         // Init can be reached both from OnFirstVimContext and from outside. The guard keeps
         // filter setup and column images from being added twice.
         if (Initialized)
         {
            return;
         }

         base.Init(main, parent, styleEx);

         // Filtering matches on the name column alone.
         ColumnHeaderCollection defaultFilterColumns = new ColumnHeaderCollection();
         defaultFilterColumns.Add(m_cpuNameColumn);
         m_cpuList.DefaultFilterColumns = defaultFilterColumns;
         // Filtered-item caching is switched on here, after the designer turned it off, so that it
         // only applies once the filter columns are set.
         m_cpuList.CacheFilteredItems = true;
         CreateFilterControl(m_cpuList);
         // The filter control is created now but stays hidden until the view shows it.
         FilterControl.Visible = false;

         // Only the name column gets the state images.
         AddColumnImage(m_cpuNameColumn);
      }

      /// <summary>
      /// Image indices are positional. Rows choose their state icon by index, so new images go at
      /// the end.
      /// </summary>
      public void AddColumnImage(ColumnHeaderEx column)
      {
         column.AddColumnImage(Common.Localization.Resource.GetImage("icons/resourcePool"));
         column.AddColumnImage(Common.Localization.Resource.GetImage("inventory/ResourcePoolYellow"));
         column.AddColumnImage(Common.Localization.Resource.GetImage("inventory/ResourcePoolRed"));
         column.AddColumnImage(Common.Localization.Resource.GetImage("icons/virtualMachine"));
         column.AddColumnImage(Common.Localization.Resource.GetImage("icons/virtualMachine-poweredOn"));
         column.AddColumnImage(Common.Localization.Resource.GetImage("inventory/VirtualMachineYellow"));
         column.AddColumnImage(Common.Localization.Resource.GetImage("inventory/VirtualMachineRed"));
         column.AddColumnImage(Common.Localization.Resource.GetImage("icons/virtualMachine-stuck"));
         column.AddColumnImage(Common.Localization.Resource.GetImage("icons/virtualMachine-template"));
         column.AddColumnImage(Common.Localization.Resource.GetImage("icons/virtualMachine-suspended"));
         // indexs 0..9

         column.AddColumnImage(Common.Localization.Resource.GetImage("icons/VAppIcon"));
         // index 10

         column.AddColumnImage(Common.Localization.Resource.GetImage("inventory/VirtualMachinePrimaryFT"));
         column.AddColumnImage(Common.Localization.Resource.GetImage("inventory/VirtualMachineOnPrimaryFT"));
         column.AddColumnImage(Common.Localization.Resource.GetImage("inventory/VirtualMachineYellowPrimaryFT"));
         column.AddColumnImage(Common.Localization.Resource.GetImage("inventory/VirtualMachineRedPrimaryFT"));
         column.AddColumnImage(Common.Localization.Resource.GetImage("inventory/VirtualMachineStuckPrimaryFT"));
         column.AddColumnImage(Common.Localization.Resource.GetImage("inventory/VirtualMachineSuspendedPrimaryFT"));
         // Secondary FT images start here at index 17 and run to 21; the six primary FT images
         // before them take 11 to 16.
         column.AddColumnImage(Common.Localization.Resource.GetImage("inventory/VirtualMachineSecondaryFT"));
         column.AddColumnImage(Common.Localization.Resource.GetImage("inventory/VirtualMachineOnSecondaryFT"));
         column.AddColumnImage(Common.Localization.Resource.GetImage("inventory/VirtualMachineYellowSecondaryFT"));
         column.AddColumnImage(Common.Localization.Resource.GetImage("inventory/VirtualMachineRedSecondaryFT"));
         column.AddColumnImage(Common.Localization.Resource.GetImage("inventory/VirtualMachineRestartSecondaryFT"));      
         // indexs for FT 11..21

         column.AddColumnImage(Common.Localization.Resource.GetImage("inventory/VAppRunningIcon")); // index 22
         column.AddColumnImage(Common.Localization.Resource.GetImage("inventory/VAppSuspendedIcon")); // index 23
         // Twenty-four images are added above (indices 0..23). This count must match them, and the
         // index comments must stay in the add order.
         column.ColumnImageCount = 24;
      }

      public ColumnHeaderEx NameColumn
      {
         get {return m_cpuNameColumn;}
      }

      /// <summary>
      /// Rename and remove are handed to the list, and its result is returned unchanged.
      /// </summary>
      override public bool DoRename()
      {
         return m_cpuList.DoRename();
      }

      override public bool DoRemove()
      {
         return m_cpuList.DoDelete();
      }

      override public ArrayList GetCurrSelectionObject(bool ignoreFocus)
      {
         // Without ignoreFocus, a selection is reported only while the list has focus. Otherwise
         // the result is null.
         if (ignoreFocus || m_cpuList.Focused)
         {
            return m_cpuList.GetSelection();
         }
         return null;   
      }

      override public System.Windows.Forms.Control Selectable(bool ignoreCount)
      {
         // An empty list is not offered as selectable unless ignoreCount is set.
         if (ignoreCount || m_cpuList.Items.Count > 0)
         {
            return m_cpuList;
         }
         return null;
      }

      override public void ViewActivated()
      {
         base.ViewActivated();

         bool isInDrsCluster = VpxClientCommon.Util.InventoryCommon.IsInDrsCluster(ManagedObject);
         // The entitlement column can only be shown or hidden from the header when the managed
         // object is in a cluster with automatic load balancing.
         m_cpuStaticEntitlementColumn.CanShowHide = isInDrsCluster;
         // Index 6 is the static entitlement column's position in the Columns.AddRange order, so
         // reordering that list breaks this. A column the user has already hidden is left hidden.
         if(!isInDrsCluster ? !m_cpuList.ColumnHidden(6) : m_entitlementHiddenByView) {
            // Traces: outside a cluster with the column visible, it is hidden and the flag is set.
            // Inside a cluster with the flag set, it is shown again and the flag is cleared.
            // Inside a cluster with the flag clear, or outside with the column already hidden,
            // nothing changes.
            m_cpuList.HideColumn(6,
               !isInDrsCluster);
            m_entitlementHiddenByView = !isInDrsCluster;
         }

         // Focus goes to the list on activation. GetCurrSelectionObject needs that focus to report
         // a selection when ignoreFocus is false.
         m_cpuList.Select();
      }
   }
}
