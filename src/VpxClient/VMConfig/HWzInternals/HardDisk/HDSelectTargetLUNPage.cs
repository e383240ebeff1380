/*
 * Shows the target LUNs held by the shared disk builder in a single-select details list on a
 * wizard page, and writes the user's pick back into that builder. Each time OnActivate runs, the
 * list is cleared and rebuilt from DiskBuilder.TargetLunInfos, and the entry that is currently
 * that collection's SelectedItem is selected again. Choosing a row stores its TargetLunInfo as the
 * selected item, copies its capacity into the builder's CapacityInBytes, and enables the Next
 * button; having no usable selection disables it. When the list creates its filter control, five
 * of the six columns are registered as filterable.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClientCommon.Util;

#endregion Using directives

namespace VpxClient.VMConfig.HWzInternals.HardDisk {
   /// <summary>
   /// Members used here but not declared here, such as DiskBuilder, mTitle, mSubtitle, mTocEntry,
   /// mSummaryOption, mPageContextID and EnableNextPageButton, are inherited from
   /// VirtualDiskBasePage or its ancestors, so the builder this page reads and writes is shared
   /// through that base.
   /// </summary>
   internal class HDSelectTargetLUNPage : VirtualDiskBasePage {

      #region private fields

      /// <summary>
      /// The six column headers are added to the list in this order: name, identifier, path, LUN,
      /// capacity, hardware acceleration; PopulateListViewTargetLuns adds subitems in the same
      /// order, so moving a column means moving its subitem addition too.
      /// </summary>
      private ColumnHeaderEx mColumnHeaderName;
      /// <summary>
      /// Each row's Tag holds the VirtualDiskBuilder.TargetLunInfo it was built from, which is how
      /// the selection handler maps a row back to the builder's data.
      /// </summary>
      private ListViewEx mTargetLuns;
      private ColumnHeaderEx mColumnHeaderCapacity;
      private ColumnHeaderEx mColumnHeaderIdentifier;
      private ColumnHeaderEx mColumnHeaderPathID;
      private ColumnHeaderEx mColumnHeaderLun;
      private ColumnHeaderEx mColumnHeaderHardwareAcceleration;

      /// <summary>
      /// Created in InitializeComponent and disposed in Dispose when disposing is true.
      /// </summary>
      private IContainer components = null;

      #endregion private fields

      /// <summary>
      /// InitializeComponent must run first, because it creates mTargetLuns; setting MultiSelect
      /// before that would dereference a null field. Single selection matters because the selection
      /// handler only ever reads SelectedItems[0].
      /// </summary>
      public HDSelectTargetLUNPage () {
         // This call is required by the Windows Form Designer.
         InitializeComponent();

         // load title, subtitle
         LoadStrings();
         // Set properties
         mTargetLuns.MultiSelect = false;
         // page context help
         mPageContextID = "IDH_NEW_VM_DISKLUN";
      }

      /// <summary>
      /// The list is rebuilt before the base activation runs, so changes to TargetLunInfos made
      /// since the page was last shown, including a different SelectedItem, are reflected each time
      /// the page is entered.
      /// </summary>
      public override void OnActivate() {
	      // Rebuilds the rows from DiskBuilder; if the builder or its LUN list is null, the list
	      // is simply left empty.
	      PopulateListViewTargetLuns();

         base.OnActivate();
      }

      /// <summary>
      /// Title, subtitle and table-of-contents text come from localized resources, keyed by these
      /// names.
      /// </summary>
      private void LoadStrings() {
         // Load the Strings for localization
         mTitle = Resource.GetString("HWz.VirtualDiskTargetLunPage.Title");
         mSubtitle = Resource.GetString("HWz.VirtualDiskTargetLunPage.SubTitle");
         mTocEntry = Resource.GetString("HWz.VirtualDiskTargetLunPage.TocEntry");

         // Set to an empty string rather than left unset, so this page contributes no option text
         // of its own.
         mSummaryOption = string.Empty;
      }

      #region Dispose

      /// <summary>
      /// When disposing is true, the call comes from Dispose() and owned managed components may be
      /// released; when false, it comes from a finalizer and only the base cleanup runs.
      /// base.Dispose is reached on both paths.
      /// </summary>
      protected override void Dispose (bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Builds the list view and its six columns, wires the two list events, and applies localized
      /// resource values, all between SuspendLayout and ResumeLayout so that layout is not
      /// recalculated after each property change.
      /// </summary>
      private void InitializeComponent () {
         this.components = new System.ComponentModel.Container();
         // Reads this page's resources so that ApplyResources can set localized properties for
         // each control and column, keyed by the names passed below.
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HDSelectTargetLUNPage));
         this.mTargetLuns = new EvteTo.CustomControls.ListViewEx();
         this.mColumnHeaderName = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnHeaderIdentifier = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnHeaderPathID = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnHeaderLun = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnHeaderCapacity = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnHeaderHardwareAcceleration = new EvteTo.CustomControls.ColumnHeaderEx();
         this.SuspendLayout();
         // 
         // mTargetLuns
         // 
         this.mTargetLuns.AllowColumnReorder = true;
         this.mTargetLuns.AlwaysFireBeforeAfterSelectEvent = false;
         this.mTargetLuns.AntiAliasedText = false;
         this.mTargetLuns.ApplyMultiSelectionChanges = false;
         this.mTargetLuns.AutoResizeVertical = false;
         this.mTargetLuns.AutoSizeColumn = false;
         this.mTargetLuns.AutoSizeLastCol = false;
         this.mTargetLuns.CacheFilteredItems = true;
         this.mTargetLuns.CanSelectColumn = true;
         this.mTargetLuns.CanSelectSubItem = true;
         this.mTargetLuns.CanShowHeaderContextMenu = true;
         this.mTargetLuns.CategoryFont = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mTargetLuns.CenterDraw = true;
         this.mTargetLuns.ChangeSelectionOnRightClick = true;
         this.mTargetLuns.CollapseExpandColumn = null;
         // The same six headers are registered in both the standard Columns collection and the
         // control's own ColumnsEx collection, in the same order in each.
         this.mTargetLuns.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mColumnHeaderName,
            this.mColumnHeaderIdentifier,
            this.mColumnHeaderPathID,
            this.mColumnHeaderLun,
            this.mColumnHeaderCapacity,
            this.mColumnHeaderHardwareAcceleration});
         this.mTargetLuns.ColumnsEx.Add(this.mColumnHeaderName);
         this.mTargetLuns.ColumnsEx.Add(this.mColumnHeaderIdentifier);
         this.mTargetLuns.ColumnsEx.Add(this.mColumnHeaderPathID);
         this.mTargetLuns.ColumnsEx.Add(this.mColumnHeaderLun);
         this.mTargetLuns.ColumnsEx.Add(this.mColumnHeaderCapacity);
         this.mTargetLuns.ColumnsEx.Add(this.mColumnHeaderHardwareAcceleration);
         this.mTargetLuns.ComboBoxAutoSuggest = false;
         this.mTargetLuns.DefaultFilterColumns = null;
         this.mTargetLuns.DefaultImageColumn = 0;
         this.mTargetLuns.DefaultImageColumnIndex = -1;
         this.mTargetLuns.DefaultInlineEditColumnIndex = -1;
         this.mTargetLuns.DefaultShowFiltering = true;
         this.mTargetLuns.DesignProp = true;
         this.mTargetLuns.DisplayMessage = "";
         // Applies resource values stored under the mTargetLuns key; this comes after the explicit
         // settings above, so any property also present in the resources takes its value from
         // there.
         resources.ApplyResources(this.mTargetLuns, "mTargetLuns");
         this.mTargetLuns.DoubleBuffer = true;
         this.mTargetLuns.DrawGrid = false;
         this.mTargetLuns.EnableClipboardCopying = true;
         this.mTargetLuns.EnableContextMenu = true;
         this.mTargetLuns.EnableDelete = false;
         this.mTargetLuns.EnableDrag = true;
         this.mTargetLuns.EnableRename = true;
         this.mTargetLuns.EnableSetRedraw = true;
         this.mTargetLuns.EnableShowInView = false;
         this.mTargetLuns.EnableShowInViewColor = false;
         this.mTargetLuns.EnableSubitemSelection = false;
         this.mTargetLuns.EndDrag = false;
         this.mTargetLuns.EndTrack = false;
         this.mTargetLuns.EscapeEdit = false;
         this.mTargetLuns.FullRowSelect = true;
         this.mTargetLuns.HasEmbeddedControls = false;
         this.mTargetLuns.HasFilterControl = true;
         this.mTargetLuns.HeaderColumnsWidthProp = "";
         this.mTargetLuns.HeaderControlHeight = 47;
         this.mTargetLuns.HeaderControlIntegral = 1;
         this.mTargetLuns.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
         this.mTargetLuns.InitialExpandState = true;
         this.mTargetLuns.InsertItems = false;
         this.mTargetLuns.IntegralHeight = false;
         this.mTargetLuns.ItemHeight = 17;
         this.mTargetLuns.Loading = false;
         this.mTargetLuns.MatrixView = false;
         this.mTargetLuns.MaxLengthInlineEditing = 80;
         // Matches the constructor's setting; the constructor assigns it again after this method
         // returns.
         this.mTargetLuns.MultiSelect = false;
         this.mTargetLuns.Name = "mTargetLuns";
         this.mTargetLuns.PropagateCheckboxStates = true;
         this.mTargetLuns.RemoveSelectionOnClick = true;
         this.mTargetLuns.RemovingItems = false;
         this.mTargetLuns.SavePropWhenDestroyed = false;
         this.mTargetLuns.SavePropWhenModified = true;
         this.mTargetLuns.ShowLines = false;
         this.mTargetLuns.SortedColumnProp = "";
         this.mTargetLuns.SubitemSelectionIndex = -1;
         this.mTargetLuns.TopLevelContextMenu = true;
         this.mTargetLuns.UseCompatibleStateImageBehavior = false;
         this.mTargetLuns.UseDefaultLinkColor = true;
         this.mTargetLuns.UseHeaderFont = true;
         this.mTargetLuns.UseInitialExpandState = true;
         this.mTargetLuns.View = System.Windows.Forms.View.Details;
         // Fires when the list builds its filter control, at which point the filterable columns
         // are registered.
         this.mTargetLuns.FilterControlCreated += new EvteTo.CustomControls.FilterControlCreatedEventHandler(this.mTargetLuns_FilterControlCreated);
         // Every selection change, including one made in code while the list is filled, goes
         // through the handler that stores the choice and sets the Next button.
         this.mTargetLuns.SelectedIndexChanged += new System.EventHandler(this.mTargetLuns_SelectedIndexChanged);
         // 
         // mColumnHeaderName
         // 
         this.mColumnHeaderName.AllowDuplicateText = true;
         this.mColumnHeaderName.AntiAliasedText = false;
         this.mColumnHeaderName.CanCollapseExpand = false;
         this.mColumnHeaderName.CanDisposeFont = true;
         this.mColumnHeaderName.CanDrag = true;
         this.mColumnHeaderName.CanEdit = false;
         this.mColumnHeaderName.CanEditMultiSelect = false;
         this.mColumnHeaderName.CanResize = true;
         this.mColumnHeaderName.CanShowHide = true;
         this.mColumnHeaderName.CanSort = true;
         this.mColumnHeaderName.CheckBoxImage = null;
         this.mColumnHeaderName.CheckBoxImageCount = 5;
         this.mColumnHeaderName.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mColumnHeaderName.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderName.CollapseExpandImage = null;
         this.mColumnHeaderName.CollapseExpandImageCount = 2;
         this.mColumnHeaderName.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderName.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
         this.mColumnHeaderName.ColumnImage = null;
         this.mColumnHeaderName.ColumnImageCount = 1;
         this.mColumnHeaderName.ColumnImageCountEx = 1;
         this.mColumnHeaderName.ColumnImageEx = null;
         this.mColumnHeaderName.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mColumnHeaderName.Custom = false;
         this.mColumnHeaderName.Disabled = false;
         this.mColumnHeaderName.HasCheckBox = false;
         this.mColumnHeaderName.HasMultiLineText = false;
         this.mColumnHeaderName.HasRadioButton = false;
         this.mColumnHeaderName.HdrColumnImageCount = 1;
         this.mColumnHeaderName.HdrImageIndex = 0;
         this.mColumnHeaderName.HeaderImage = null;
         this.mColumnHeaderName.Hidden = false;
         this.mColumnHeaderName.ImageOffset = 4;
         this.mColumnHeaderName.IntegralHeight = false;
         this.mColumnHeaderName.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnHeaderName.LinkColor = System.Drawing.Color.Blue;
         this.mColumnHeaderName.LinkLabel = false;
         this.mColumnHeaderName.RadioButtonImage = null;
         this.mColumnHeaderName.RadioButtonImageCount = 6;
         this.mColumnHeaderName.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderName.Selected = false;
         this.mColumnHeaderName.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnHeaderName.TagEx = null;
         // The header text is not set in code; TextEx is left empty here and the visible caption
         // is taken from the resources.
         resources.ApplyResources(this.mColumnHeaderName, "mColumnHeaderName");
         this.mColumnHeaderName.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mColumnHeaderName.TextEx = "";
         this.mColumnHeaderName.TextWrap = false;
         this.mColumnHeaderName.ToolTip = null;
         this.mColumnHeaderName.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderName.ValidateValue = false;
         // Column widths set in this method are 200, 200, 110, 60, 60 and 136 for the six columns
         // in display order.
         this.mColumnHeaderName.WidthEx = 200;
         // 
         // mColumnHeaderIdentifier
         // 
         this.mColumnHeaderIdentifier.AllowDuplicateText = true;
         this.mColumnHeaderIdentifier.AntiAliasedText = false;
         this.mColumnHeaderIdentifier.CanCollapseExpand = false;
         this.mColumnHeaderIdentifier.CanDisposeFont = true;
         this.mColumnHeaderIdentifier.CanDrag = true;
         this.mColumnHeaderIdentifier.CanEdit = false;
         this.mColumnHeaderIdentifier.CanEditMultiSelect = false;
         this.mColumnHeaderIdentifier.CanResize = true;
         this.mColumnHeaderIdentifier.CanShowHide = true;
         this.mColumnHeaderIdentifier.CanSort = true;
         this.mColumnHeaderIdentifier.CheckBoxImage = null;
         this.mColumnHeaderIdentifier.CheckBoxImageCount = 5;
         this.mColumnHeaderIdentifier.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mColumnHeaderIdentifier.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderIdentifier.CollapseExpandImage = null;
         this.mColumnHeaderIdentifier.CollapseExpandImageCount = 2;
         this.mColumnHeaderIdentifier.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderIdentifier.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
         this.mColumnHeaderIdentifier.ColumnImage = null;
         this.mColumnHeaderIdentifier.ColumnImageCount = 1;
         this.mColumnHeaderIdentifier.ColumnImageCountEx = 1;
         this.mColumnHeaderIdentifier.ColumnImageEx = null;
         this.mColumnHeaderIdentifier.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mColumnHeaderIdentifier.Custom = false;
         this.mColumnHeaderIdentifier.Disabled = false;
         this.mColumnHeaderIdentifier.HasCheckBox = false;
         this.mColumnHeaderIdentifier.HasMultiLineText = false;
         this.mColumnHeaderIdentifier.HasRadioButton = false;
         this.mColumnHeaderIdentifier.HdrColumnImageCount = 1;
         this.mColumnHeaderIdentifier.HdrImageIndex = 0;
         this.mColumnHeaderIdentifier.HeaderImage = null;
         // Only the identifier column is marked Hidden; its subitem is still filled for every row,
         // so the column shows data whenever it is made visible.
         this.mColumnHeaderIdentifier.Hidden = true;
         this.mColumnHeaderIdentifier.ImageOffset = 4;
         this.mColumnHeaderIdentifier.IntegralHeight = false;
         this.mColumnHeaderIdentifier.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnHeaderIdentifier.LinkColor = System.Drawing.Color.Blue;
         this.mColumnHeaderIdentifier.LinkLabel = false;
         this.mColumnHeaderIdentifier.RadioButtonImage = null;
         this.mColumnHeaderIdentifier.RadioButtonImageCount = 6;
         this.mColumnHeaderIdentifier.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderIdentifier.Selected = false;
         this.mColumnHeaderIdentifier.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnHeaderIdentifier.TagEx = null;
         resources.ApplyResources(this.mColumnHeaderIdentifier, "mColumnHeaderIdentifier");
         this.mColumnHeaderIdentifier.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mColumnHeaderIdentifier.TextEx = "";
         this.mColumnHeaderIdentifier.TextWrap = false;
         this.mColumnHeaderIdentifier.ToolTip = null;
         this.mColumnHeaderIdentifier.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderIdentifier.ValidateValue = false;
         this.mColumnHeaderIdentifier.WidthEx = 200;
         // 
         // mColumnHeaderPathID
         // 
         this.mColumnHeaderPathID.AllowDuplicateText = true;
         this.mColumnHeaderPathID.AntiAliasedText = false;
         this.mColumnHeaderPathID.CanCollapseExpand = false;
         this.mColumnHeaderPathID.CanDisposeFont = true;
         this.mColumnHeaderPathID.CanDrag = true;
         this.mColumnHeaderPathID.CanEdit = false;
         this.mColumnHeaderPathID.CanEditMultiSelect = false;
         this.mColumnHeaderPathID.CanResize = true;
         this.mColumnHeaderPathID.CanShowHide = true;
         this.mColumnHeaderPathID.CanSort = true;
         this.mColumnHeaderPathID.CheckBoxImage = null;
         this.mColumnHeaderPathID.CheckBoxImageCount = 5;
         this.mColumnHeaderPathID.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mColumnHeaderPathID.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderPathID.CollapseExpandImage = null;
         this.mColumnHeaderPathID.CollapseExpandImageCount = 2;
         this.mColumnHeaderPathID.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderPathID.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
         this.mColumnHeaderPathID.ColumnImage = null;
         this.mColumnHeaderPathID.ColumnImageCount = 1;
         this.mColumnHeaderPathID.ColumnImageCountEx = 1;
         this.mColumnHeaderPathID.ColumnImageEx = null;
         this.mColumnHeaderPathID.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mColumnHeaderPathID.Custom = false;
         this.mColumnHeaderPathID.Disabled = false;
         this.mColumnHeaderPathID.HasCheckBox = false;
         this.mColumnHeaderPathID.HasMultiLineText = false;
         this.mColumnHeaderPathID.HasRadioButton = false;
         this.mColumnHeaderPathID.HdrColumnImageCount = 1;
         this.mColumnHeaderPathID.HdrImageIndex = 0;
         this.mColumnHeaderPathID.HeaderImage = null;
         this.mColumnHeaderPathID.Hidden = false;
         this.mColumnHeaderPathID.ImageOffset = 4;
         this.mColumnHeaderPathID.IntegralHeight = false;
         this.mColumnHeaderPathID.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnHeaderPathID.LinkColor = System.Drawing.Color.Blue;
         this.mColumnHeaderPathID.LinkLabel = false;
         this.mColumnHeaderPathID.RadioButtonImage = null;
         this.mColumnHeaderPathID.RadioButtonImageCount = 6;
         this.mColumnHeaderPathID.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderPathID.Selected = false;
         this.mColumnHeaderPathID.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnHeaderPathID.TagEx = null;
         resources.ApplyResources(this.mColumnHeaderPathID, "mColumnHeaderPathID");
         this.mColumnHeaderPathID.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mColumnHeaderPathID.TextEx = "";
         this.mColumnHeaderPathID.TextWrap = false;
         this.mColumnHeaderPathID.ToolTip = null;
         this.mColumnHeaderPathID.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderPathID.ValidateValue = false;
         this.mColumnHeaderPathID.WidthEx = 110;
         // 
         // mColumnHeaderLun
         // 
         this.mColumnHeaderLun.AllowDuplicateText = true;
         this.mColumnHeaderLun.AntiAliasedText = false;
         this.mColumnHeaderLun.CanCollapseExpand = false;
         this.mColumnHeaderLun.CanDisposeFont = true;
         this.mColumnHeaderLun.CanDrag = true;
         this.mColumnHeaderLun.CanEdit = false;
         this.mColumnHeaderLun.CanEditMultiSelect = false;
         this.mColumnHeaderLun.CanResize = true;
         this.mColumnHeaderLun.CanShowHide = true;
         this.mColumnHeaderLun.CanSort = true;
         this.mColumnHeaderLun.CheckBoxImage = null;
         this.mColumnHeaderLun.CheckBoxImageCount = 5;
         this.mColumnHeaderLun.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mColumnHeaderLun.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderLun.CollapseExpandImage = null;
         this.mColumnHeaderLun.CollapseExpandImageCount = 2;
         this.mColumnHeaderLun.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderLun.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
         this.mColumnHeaderLun.ColumnImage = null;
         this.mColumnHeaderLun.ColumnImageCount = 1;
         this.mColumnHeaderLun.ColumnImageCountEx = 1;
         this.mColumnHeaderLun.ColumnImageEx = null;
         // The LUN column uses the Number style, where the other text columns use Text, even
         // though its cells hold the number's string form.
         this.mColumnHeaderLun.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Number;
         this.mColumnHeaderLun.Custom = false;
         this.mColumnHeaderLun.Disabled = false;
         this.mColumnHeaderLun.HasCheckBox = false;
         this.mColumnHeaderLun.HasMultiLineText = false;
         this.mColumnHeaderLun.HasRadioButton = false;
         this.mColumnHeaderLun.HdrColumnImageCount = 1;
         this.mColumnHeaderLun.HdrImageIndex = 0;
         this.mColumnHeaderLun.HeaderImage = null;
         this.mColumnHeaderLun.Hidden = false;
         this.mColumnHeaderLun.ImageOffset = 4;
         this.mColumnHeaderLun.IntegralHeight = false;
         this.mColumnHeaderLun.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnHeaderLun.LinkColor = System.Drawing.Color.Blue;
         this.mColumnHeaderLun.LinkLabel = false;
         this.mColumnHeaderLun.RadioButtonImage = null;
         this.mColumnHeaderLun.RadioButtonImageCount = 6;
         this.mColumnHeaderLun.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderLun.Selected = false;
         this.mColumnHeaderLun.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnHeaderLun.TagEx = null;
         resources.ApplyResources(this.mColumnHeaderLun, "mColumnHeaderLun");
         this.mColumnHeaderLun.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mColumnHeaderLun.TextEx = "";
         this.mColumnHeaderLun.TextWrap = false;
         this.mColumnHeaderLun.ToolTip = null;
         this.mColumnHeaderLun.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderLun.ValidateValue = false;
         this.mColumnHeaderLun.WidthEx = 60;
         // 
         // mColumnHeaderCapacity
         // 
         this.mColumnHeaderCapacity.AllowDuplicateText = true;
         this.mColumnHeaderCapacity.AntiAliasedText = false;
         this.mColumnHeaderCapacity.CanCollapseExpand = false;
         this.mColumnHeaderCapacity.CanDisposeFont = true;
         this.mColumnHeaderCapacity.CanDrag = true;
         this.mColumnHeaderCapacity.CanEdit = false;
         this.mColumnHeaderCapacity.CanEditMultiSelect = false;
         this.mColumnHeaderCapacity.CanResize = true;
         this.mColumnHeaderCapacity.CanShowHide = true;
         this.mColumnHeaderCapacity.CanSort = true;
         this.mColumnHeaderCapacity.CheckBoxImage = null;
         this.mColumnHeaderCapacity.CheckBoxImageCount = 5;
         this.mColumnHeaderCapacity.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mColumnHeaderCapacity.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderCapacity.CollapseExpandImage = null;
         this.mColumnHeaderCapacity.CollapseExpandImageCount = 2;
         this.mColumnHeaderCapacity.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderCapacity.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
         this.mColumnHeaderCapacity.ColumnImage = null;
         this.mColumnHeaderCapacity.ColumnImageCount = 1;
         this.mColumnHeaderCapacity.ColumnImageCountEx = 1;
         this.mColumnHeaderCapacity.ColumnImageEx = null;
         // The capacity column uses the Size style; its cells hold the text produced by
         // Format.Storage.
         this.mColumnHeaderCapacity.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Size;
         this.mColumnHeaderCapacity.Custom = false;
         this.mColumnHeaderCapacity.Disabled = false;
         this.mColumnHeaderCapacity.HasCheckBox = false;
         this.mColumnHeaderCapacity.HasMultiLineText = false;
         this.mColumnHeaderCapacity.HasRadioButton = false;
         this.mColumnHeaderCapacity.HdrColumnImageCount = 1;
         this.mColumnHeaderCapacity.HdrImageIndex = 0;
         this.mColumnHeaderCapacity.HeaderImage = null;
         this.mColumnHeaderCapacity.Hidden = false;
         this.mColumnHeaderCapacity.ImageOffset = 4;
         this.mColumnHeaderCapacity.IntegralHeight = false;
         this.mColumnHeaderCapacity.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnHeaderCapacity.LinkColor = System.Drawing.Color.Blue;
         this.mColumnHeaderCapacity.LinkLabel = false;
         this.mColumnHeaderCapacity.RadioButtonImage = null;
         this.mColumnHeaderCapacity.RadioButtonImageCount = 6;
         this.mColumnHeaderCapacity.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderCapacity.Selected = false;
         this.mColumnHeaderCapacity.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnHeaderCapacity.TagEx = null;
         resources.ApplyResources(this.mColumnHeaderCapacity, "mColumnHeaderCapacity");
         this.mColumnHeaderCapacity.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mColumnHeaderCapacity.TextEx = "";
         this.mColumnHeaderCapacity.TextWrap = false;
         this.mColumnHeaderCapacity.ToolTip = null;
         this.mColumnHeaderCapacity.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderCapacity.ValidateValue = false;
         this.mColumnHeaderCapacity.WidthEx = 60;
         // 
         // mColumnHeaderHardwareAcceleration
         // 
         this.mColumnHeaderHardwareAcceleration.AllowDuplicateText = true;
         this.mColumnHeaderHardwareAcceleration.AntiAliasedText = false;
         this.mColumnHeaderHardwareAcceleration.CanCollapseExpand = false;
         this.mColumnHeaderHardwareAcceleration.CanDisposeFont = true;
         this.mColumnHeaderHardwareAcceleration.CanDrag = true;
         this.mColumnHeaderHardwareAcceleration.CanEdit = false;
         this.mColumnHeaderHardwareAcceleration.CanEditMultiSelect = false;
         this.mColumnHeaderHardwareAcceleration.CanResize = true;
         this.mColumnHeaderHardwareAcceleration.CanShowHide = true;
         this.mColumnHeaderHardwareAcceleration.CanSort = true;
         this.mColumnHeaderHardwareAcceleration.CheckBoxImage = null;
         this.mColumnHeaderHardwareAcceleration.CheckBoxImageCount = 5;
         this.mColumnHeaderHardwareAcceleration.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mColumnHeaderHardwareAcceleration.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderHardwareAcceleration.CollapseExpandImage = null;
         this.mColumnHeaderHardwareAcceleration.CollapseExpandImageCount = 2;
         this.mColumnHeaderHardwareAcceleration.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderHardwareAcceleration.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
         this.mColumnHeaderHardwareAcceleration.ColumnImage = null;
         this.mColumnHeaderHardwareAcceleration.ColumnImageCount = 1;
         this.mColumnHeaderHardwareAcceleration.ColumnImageCountEx = 1;
         this.mColumnHeaderHardwareAcceleration.ColumnImageEx = null;
         this.mColumnHeaderHardwareAcceleration.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mColumnHeaderHardwareAcceleration.Custom = false;
         this.mColumnHeaderHardwareAcceleration.Disabled = false;
         this.mColumnHeaderHardwareAcceleration.HasCheckBox = false;
         this.mColumnHeaderHardwareAcceleration.HasMultiLineText = false;
         this.mColumnHeaderHardwareAcceleration.HasRadioButton = false;
         this.mColumnHeaderHardwareAcceleration.HdrColumnImageCount = 1;
         this.mColumnHeaderHardwareAcceleration.HdrImageIndex = 0;
         this.mColumnHeaderHardwareAcceleration.HeaderImage = null;
         this.mColumnHeaderHardwareAcceleration.Hidden = false;
         this.mColumnHeaderHardwareAcceleration.ImageOffset = 4;
         this.mColumnHeaderHardwareAcceleration.IntegralHeight = false;
         this.mColumnHeaderHardwareAcceleration.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnHeaderHardwareAcceleration.LinkColor = System.Drawing.Color.Blue;
         this.mColumnHeaderHardwareAcceleration.LinkLabel = false;
         this.mColumnHeaderHardwareAcceleration.RadioButtonImage = null;
         this.mColumnHeaderHardwareAcceleration.RadioButtonImageCount = 6;
         this.mColumnHeaderHardwareAcceleration.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderHardwareAcceleration.Selected = false;
         this.mColumnHeaderHardwareAcceleration.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnHeaderHardwareAcceleration.TagEx = null;
         resources.ApplyResources(this.mColumnHeaderHardwareAcceleration, "mColumnHeaderHardwareAcceleration");
         this.mColumnHeaderHardwareAcceleration.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mColumnHeaderHardwareAcceleration.TextEx = "";
         this.mColumnHeaderHardwareAcceleration.TextWrap = false;
         this.mColumnHeaderHardwareAcceleration.ToolTip = null;
         this.mColumnHeaderHardwareAcceleration.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderHardwareAcceleration.ValidateValue = false;
         this.mColumnHeaderHardwareAcceleration.WidthEx = 136;
         // 
         // HDSelectTargetLUNPage
         // 
         this.Controls.Add(this.mTargetLuns);
         // "$this" is the designer's resource key for the page itself, used here for page-level
         // properties such as size.
         resources.ApplyResources(this, "$this");
         this.Name = "HDSelectTargetLUNPage";
         // Resumes layout without forcing an immediate layout pass; the pending layout happens
         // later.
         this.ResumeLayout(false);

      }

      #endregion Windows Form Designer generated code

      #endregion Dispose

      /// <summary>
      /// BeginUpdate at the start and EndUpdate at the end bracket all changes, so the list redraws
      /// once instead of once per row. Both the cached items and the visible items are cleared
      /// first, so rows from a previous activation never survive into this one.
      /// </summary>
      private void PopulateListViewTargetLuns() {
         mTargetLuns.BeginUpdate();

         mTargetLuns.RemoveCachedItems();
         mTargetLuns.RemoveItems(false);

         // With no builder or no LUN list, the method skips straight to EndUpdate, leaving an
         // empty list and no selection.
         if (DiskBuilder != null && DiskBuilder.TargetLunInfos != null) {
            // Loading stays true while rows are added and is reset in the finally block, so it is
            // cleared even if adding a row throws.
            mTargetLuns.Loading = true;
            try {
               // The collection is walked as plain objects; any entry that is not a TargetLunInfo
               // fails the as-cast and is skipped without producing a row.
               foreach (var obj in DiskBuilder.TargetLunInfos) {
                  var ti = obj as VirtualDiskBuilder.TargetLunInfo;
                  if (ti != null) {
                     // A null display name becomes an empty first cell rather than a null one.
                     string lunName = ti.DisplayName != null ? ti.DisplayName: string.Empty;

                     var item = mTargetLuns.AddItem(lunName, -1);
                     // Only the part after the last '/' is shown. For "a/b/lun7" the cell is
                     // "lun7"; with no slash the whole name is kept; with a trailing slash, as in
                     // "a/b/", index + 1 equals the length and Substring returns an empty string.
                     if (ti.CanonicalName != null) {
                        string name = ti.CanonicalName;
                        int index = ti.CanonicalName.LastIndexOf('/');
                        if (index != -1) {
                           name = name.Substring(index + 1);
                        }
                        item.SubItems.Add(name);
                     } else {
                        // Each optional field adds an empty subitem when absent, so every row
                        // keeps exactly six cells aligned with the six columns.
                        item.SubItems.Add("");
                     }

                     // The transport hint goes into the third cell, under the path column.
                     if (ti.TransportHint != null) {
                        item.SubItems.Add(ti.TransportHint);
                     } else {
                        item.SubItems.Add("");
                     }

                     // LUNNumber is nullable; when it has a value its string form is used, so a
                     // LUN number of 3 shows as "3".
                     if (ti.LUNNumber.HasValue) {
                        item.SubItems.Add(ti.LUNNumber.ToString());
                     } else {
                        item.SubItems.Add("");
                     }

                     // The capacity is cast to float for formatting and shown with the "B" unit
                     // and the 1024 factor passed here; this text is for display only, while the
                     // selection handler takes CapacityInBytes from the stored TargetLunInfo.
                     string cap = Format.Storage((float)ti.Capacity, 2, null, null, "B", 1024L);

                     item.SubItems.Add(cap);
                     // The hardware acceleration text is added as the sixth cell without a null
                     // check, unlike the cells above.
                     item.SubItems.Add(ti.HardwareAccelerationText);

                     // Storing the TargetLunInfo itself, not a copy of its fields, lets the
                     // selection handler write back the exact object the builder holds.
                     item.Tag = ti;

                     // Rows are added in the order the builder's collection yields them.
                     mTargetLuns.Items.Add(item);

                     // A row is preselected only when it is the very same object as the
                     // collection's SelectedItem; an equal but distinct object does not match. If
                     // this raises SelectedIndexChanged, the handler stores that same object again
                     // and enables Next.
                     if (ReferenceEquals(ti, DiskBuilder.TargetLunInfos.SelectedItem)) {
                        item.Selected = true;
                     }
                  }
               }
            } catch (Exception ex) {
               // An exception from any row is shown in a dialog and ends the loop, so rows after
               // the failing one are not added, while rows already added stay in the list.
               Dialogs.ShowException(ex);
            } finally {
               // Runs after both normal completion and a caught exception.
               mTargetLuns.Loading = false;
            }
         }
         // Reached on every path through the method that does not throw, including the path with
         // no builder, so each BeginUpdate is paired with an EndUpdate.
         mTargetLuns.EndUpdate();
      }

      /// <summary>
      /// The filter control gets a button-face background, is marked CanHide false, and is given
      /// five filterable columns; the hardware acceleration column is left out of filtering.
      /// </summary>
      private void mTargetLuns_FilterControlCreated (object sender) {
         mTargetLuns.FilterControl.BackColor = SystemColors.ButtonFace;
         mTargetLuns.FilterControl.CanHide = false;
         mTargetLuns.FilterControl.FilterColumns.Add(mColumnHeaderName);
         mTargetLuns.FilterControl.FilterColumns.Add(mColumnHeaderIdentifier);
         mTargetLuns.FilterControl.FilterColumns.Add(mColumnHeaderPathID);
         mTargetLuns.FilterControl.FilterColumns.Add(mColumnHeaderLun);
         mTargetLuns.FilterControl.FilterColumns.Add(mColumnHeaderCapacity);
      }

      /// <summary>
      /// Next is enabled only when a row is selected and its Tag is a TargetLunInfo; with no
      /// selection, or a Tag of any other kind, nextStage stays false and Next is disabled.
      /// </summary>
      private void mTargetLuns_SelectedIndexChanged (object sender, EventArgs e) {
         bool nextStage = false;

         if (DiskBuilder != null && mTargetLuns.SelectedItems.Count > 0) {
            // With MultiSelect off, at most one row can be selected, so index 0 is the whole
            // selection.
            var tli = mTargetLuns.SelectedItems[0].Tag as VirtualDiskBuilder.TargetLunInfo;
            if (tli != null) {
               // Writes the choice back to the shared builder, so the next population of this page
               // reselects the same row.
               DiskBuilder.TargetLunInfos.SelectedItem = tli;
               // The builder's disk size follows the chosen LUN; for example, a LUN whose Capacity
               // is 10737418240 sets CapacityInBytes to 10737418240.
               DiskBuilder.CapacityInBytes = (long)tli.Capacity;
               nextStage = true;
            }
         }

         // Runs on every path, so the Next button always reflects the current selection, including
         // after the selection is cleared.
         EnableNextPageButton(nextStage);
      }
   }
}
