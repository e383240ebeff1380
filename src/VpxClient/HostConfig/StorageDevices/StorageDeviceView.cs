/*
 * Shows a host's storage devices as one details-mode list inside a view panel. The constructor
 * first runs the designer setup, which builds the list and its eleven columns, and then puts an
 * icon on the name column. The view overrides send activation focus, hit-test sizing, focus
 * targets and the current selection to that list. VimContextSpec asks only for ManagedEntity
 * properties.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using VpxClientCommon;

using VpxClient.Common;
using EvteTo.CustomControls;
using VpxClient.Common.Localization;

using EvteTo.Vim.Ui.Framework;

namespace VpxClient.HostConfig.StorageDevices
{
   /// <summary>
   /// This panel lists a host's storage devices in one list with a single selection.
   /// </summary>
   public class StorageDeviceView : ViewData
   {
      /// <summary>
      /// Container created at the start of InitializeComponent and held for the view's designer
      /// components.
      /// </summary>
      private IContainer components;

      /// <summary>
      /// Built once by InitializeComponent and set as its own Content; the List property hands out
      /// this same instance.
      /// </summary>
      protected StorageDeviceList mStorageDeviceList;
      /// <summary>
      /// Each column field is added to both Columns and ColumnsEx in one fixed order. Only the
      /// identifier column starts hidden, and only the name column can be edited and has
      /// ValidateValue set; capacity uses the Bytes style and LUN the TabularData style.
      /// </summary>
      private ColumnHeaderEx mNameColumn;
      private ColumnHeaderEx mTypeColumn;
      private ColumnHeaderEx mTransportColumn;
      private ColumnHeaderEx mCapacityColumn;
      private ColumnHeaderEx mIdentifierColumn;
      private ColumnHeaderEx mOwnerColumn;
      private ColumnHeaderEx mLUNColumn;
      private ColumnHeaderEx mRuntimeNameColumn;
      private ColumnHeaderEx mDriveTypeColumn;
      private ColumnHeaderEx mOperationalStateColumn;
      private ColumnHeaderEx mHardwareAccelerationColumn;

      public StorageDeviceView() : base()
      {
         InitializeComponent();
         InitImages();
      }

      // Specified the set of properties required by view  
      public override DynamicPropertySpec VimContextSpec
      {
         get
         {
            // A new spec is built on every get; it asks only for the ManagedEntity properties.
            DynamicPropertySpecImpl spec = new DynamicPropertySpecImpl();
            spec.AddPropertyId(typeof(Vmomi.ManagedEntity));
            return spec;
         }
      }

      public StorageDeviceList List
      {
         // Returns the live control shown in the panel, not a copy, so changes made by callers
         // show at once.
         get { return mStorageDeviceList; }
      }

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         components = new System.ComponentModel.Container();
         ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StorageDeviceView));
         this.mStorageDeviceList = new StorageDeviceList();
         this.mNameColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mIdentifierColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mRuntimeNameColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mLUNColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mTypeColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mDriveTypeColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mTransportColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mCapacityColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mOwnerColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mHardwareAccelerationColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mOperationalStateColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.SuspendLayout();
         // 
         // mStorageDeviceList
         // 
         this.mStorageDeviceList.AllowColumnReorder = true;
         this.mStorageDeviceList.AlwaysFireBeforeAfterSelectEvent = false;
         this.mStorageDeviceList.AntiAliasedText = false;
         this.mStorageDeviceList.ApplyMultiSelectionChanges = false;
         this.mStorageDeviceList.AutoResizeVertical = false;
         this.mStorageDeviceList.AutoSizeColumn = false;
         this.mStorageDeviceList.AutoSizeLastCol = false;
         this.mStorageDeviceList.BackColor = System.Drawing.Color.White;
         this.mStorageDeviceList.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.mStorageDeviceList.CacheFilteredItems = false;
         this.mStorageDeviceList.CanSelectColumn = true;
         this.mStorageDeviceList.CanSelectSubItem = true;
         this.mStorageDeviceList.CanShowHeaderContextMenu = true;
         this.mStorageDeviceList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.mStorageDeviceList.CenterDraw = true;
         this.mStorageDeviceList.ChangeSelectionOnRightClick = true;
         this.mStorageDeviceList.CollapseExpandColumn = null;
         this.mStorageDeviceList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mNameColumn,
            this.mIdentifierColumn,
            this.mRuntimeNameColumn,
            this.mOperationalStateColumn,
            this.mLUNColumn,
            this.mTypeColumn,
            this.mDriveTypeColumn,
            this.mTransportColumn,
            this.mCapacityColumn,
            this.mOwnerColumn,
            this.mHardwareAccelerationColumn});
         this.mStorageDeviceList.ColumnsEx.Add(this.mNameColumn);
         this.mStorageDeviceList.ColumnsEx.Add(this.mIdentifierColumn);
         this.mStorageDeviceList.ColumnsEx.Add(this.mRuntimeNameColumn);
         this.mStorageDeviceList.ColumnsEx.Add(this.mOperationalStateColumn);
         this.mStorageDeviceList.ColumnsEx.Add(this.mLUNColumn);
         this.mStorageDeviceList.ColumnsEx.Add(this.mTypeColumn);
         this.mStorageDeviceList.ColumnsEx.Add(this.mDriveTypeColumn);
         this.mStorageDeviceList.ColumnsEx.Add(this.mTransportColumn);
         this.mStorageDeviceList.ColumnsEx.Add(this.mCapacityColumn);
         this.mStorageDeviceList.ColumnsEx.Add(this.mOwnerColumn);
         this.mStorageDeviceList.ColumnsEx.Add(this.mHardwareAccelerationColumn);
         this.mStorageDeviceList.ComboBoxAutoSuggest = false;
         this.mStorageDeviceList.Content = this.mStorageDeviceList;
         this.mStorageDeviceList.DefaultFilterColumns = null;
         this.mStorageDeviceList.DefaultImageColumn = 0;
         this.mStorageDeviceList.DefaultImageColumnIndex = -1;
         this.mStorageDeviceList.DefaultInlineEditColumnIndex = -1;
         this.mStorageDeviceList.DefaultShowFiltering = false;
         this.mStorageDeviceList.DesignProp = false;
         this.mStorageDeviceList.DisplayMessage = "";
         resources.ApplyResources(this.mStorageDeviceList, "mStorageDeviceList");
         this.mStorageDeviceList.DoubleBuffer = true;
         this.mStorageDeviceList.DrawGrid = false;
         this.mStorageDeviceList.EnableClipboardCopying = true;
         this.mStorageDeviceList.EnableContextMenu = true;
         this.mStorageDeviceList.EnableDelete = false;
         this.mStorageDeviceList.EnableDrag = true;
         this.mStorageDeviceList.EnableRename = true;
         this.mStorageDeviceList.EnableSetRedraw = true;
         this.mStorageDeviceList.EnableShowInView = false;
         this.mStorageDeviceList.EnableShowInViewColor = false;
         this.mStorageDeviceList.EnableSubitemSelection = false;
         this.mStorageDeviceList.EndDrag = false;
         this.mStorageDeviceList.EndTrack = false;
         this.mStorageDeviceList.EscapeEdit = false;
         this.mStorageDeviceList.Filtered = false;
         this.mStorageDeviceList.FullRowSelect = true;
         this.mStorageDeviceList.HasEmbeddedControls = false;
         this.mStorageDeviceList.HasFilterControl = false;
         this.mStorageDeviceList.HeaderColumnsWidthProp = "";
         this.mStorageDeviceList.HeaderControlHeight = 17;
         this.mStorageDeviceList.HeaderControlIntegral = 1;
         this.mStorageDeviceList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.SortGlyph;
         this.mStorageDeviceList.InitialExpandState = true;
         this.mStorageDeviceList.InsertItems = false;
         this.mStorageDeviceList.IntegralHeight = false;
         this.mStorageDeviceList.ItemHeight = 17;
         this.mStorageDeviceList.Loading = false;
         this.mStorageDeviceList.MatrixView = false;
         this.mStorageDeviceList.MaxLengthInlineEditing = 80;
         this.mStorageDeviceList.MultiSelect = false;
         this.mStorageDeviceList.MultiServerEnabled = false;
         this.mStorageDeviceList.Name = "mStorageDeviceList";
         this.mStorageDeviceList.Owner = null;
         this.mStorageDeviceList.Path = "";
         this.mStorageDeviceList.PropagateCheckboxStates = true;
         this.mStorageDeviceList.RawUpdatesListeners = null;
         this.mStorageDeviceList.RemoveSelectionOnClick = true;
         this.mStorageDeviceList.RemovingItems = false;
         this.mStorageDeviceList.SavePropWhenDestroyed = false;
         this.mStorageDeviceList.SavePropWhenModified = true;
         this.mStorageDeviceList.ShowLines = false;
         this.mStorageDeviceList.SortedColumnProp = "";
         this.mStorageDeviceList.SubitemSelectionIndex = -1;
         this.mStorageDeviceList.TopLevelContextMenu = true;
         this.mStorageDeviceList.UseCompatibleStateImageBehavior = false;
         this.mStorageDeviceList.UseDefaultLinkColor = true;
         this.mStorageDeviceList.UseHeaderFont = true;
         this.mStorageDeviceList.UseInitialExpandState = true;
         this.mStorageDeviceList.View = System.Windows.Forms.View.Details;
         this.mStorageDeviceList.VimContext = null;
         // 
         // mNameColumn
         // 
         this.mNameColumn.AllowDuplicateText = true;
         this.mNameColumn.AntiAliasedText = false;
         this.mNameColumn.CanCollapseExpand = false;
         this.mNameColumn.CanDisposeFont = true;
         this.mNameColumn.CanDrag = true;
         this.mNameColumn.CanEdit = true;
         this.mNameColumn.CanEditMultiSelect = false;
         this.mNameColumn.CanResize = true;
         this.mNameColumn.CanShowHide = true;
         this.mNameColumn.CanSort = true;
         this.mNameColumn.CheckBoxImage = null;
         this.mNameColumn.CheckBoxImageCount = 5;
         this.mNameColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Off;
         this.mNameColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mNameColumn.CollapseExpandImage = null;
         this.mNameColumn.CollapseExpandImageCount = 2;
         this.mNameColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mNameColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.SortGlyph;
         this.mNameColumn.ColumnImage = null;
         this.mNameColumn.ColumnImageCount = 1;
         this.mNameColumn.ColumnImageCountEx = 1;
         this.mNameColumn.ColumnImageEx = null;
         this.mNameColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Image;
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
         resources.ApplyResources(this.mNameColumn, "mNameColumn");
         this.mNameColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.mNameColumn.TextEx = "";
         this.mNameColumn.TextWrap = false;
         this.mNameColumn.ToolTip = null;
         this.mNameColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mNameColumn.ValidateValue = true;
         this.mNameColumn.WidthEx = 200;
         // 
         // mIdentifierColumn
         // 
         this.mIdentifierColumn.AllowDuplicateText = true;
         this.mIdentifierColumn.AntiAliasedText = false;
         this.mIdentifierColumn.CanCollapseExpand = false;
         this.mIdentifierColumn.CanDisposeFont = true;
         this.mIdentifierColumn.CanDrag = true;
         this.mIdentifierColumn.CanEdit = false;
         this.mIdentifierColumn.CanEditMultiSelect = false;
         this.mIdentifierColumn.CanResize = true;
         this.mIdentifierColumn.CanShowHide = true;
         this.mIdentifierColumn.CanSort = true;
         this.mIdentifierColumn.CheckBoxImage = null;
         this.mIdentifierColumn.CheckBoxImageCount = 5;
         this.mIdentifierColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Off;
         this.mIdentifierColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mIdentifierColumn.CollapseExpandImage = null;
         this.mIdentifierColumn.CollapseExpandImageCount = 2;
         this.mIdentifierColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mIdentifierColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.SortGlyph;
         this.mIdentifierColumn.ColumnImage = null;
         this.mIdentifierColumn.ColumnImageCount = 1;
         this.mIdentifierColumn.ColumnImageCountEx = 1;
         this.mIdentifierColumn.ColumnImageEx = null;
         this.mIdentifierColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Image;
         this.mIdentifierColumn.Custom = false;
         this.mIdentifierColumn.Disabled = false;
         this.mIdentifierColumn.HasCheckBox = false;
         this.mIdentifierColumn.HasMultiLineText = false;
         this.mIdentifierColumn.HasRadioButton = false;
         this.mIdentifierColumn.HdrColumnImageCount = 1;
         this.mIdentifierColumn.HdrImageIndex = 0;
         this.mIdentifierColumn.HeaderImage = null;
         this.mIdentifierColumn.Hidden = true;
         this.mIdentifierColumn.ImageOffset = 4;
         this.mIdentifierColumn.IntegralHeight = false;
         this.mIdentifierColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.mIdentifierColumn.LinkColor = System.Drawing.Color.Blue;
         this.mIdentifierColumn.LinkLabel = false;
         this.mIdentifierColumn.RadioButtonImage = null;
         this.mIdentifierColumn.RadioButtonImageCount = 4;
         this.mIdentifierColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mIdentifierColumn.Selected = false;
         this.mIdentifierColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mIdentifierColumn.TagEx = null;
         resources.ApplyResources(this.mIdentifierColumn, "mIdentifierColumn");
         this.mIdentifierColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.mIdentifierColumn.TextEx = "";
         this.mIdentifierColumn.TextWrap = false;
         this.mIdentifierColumn.ToolTip = null;
         this.mIdentifierColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mIdentifierColumn.ValidateValue = false;
         this.mIdentifierColumn.WidthEx = 200;
         // 
         // mRuntimeNameColumn
         // 
         this.mRuntimeNameColumn.AllowDuplicateText = true;
         this.mRuntimeNameColumn.AntiAliasedText = false;
         this.mRuntimeNameColumn.CanCollapseExpand = false;
         this.mRuntimeNameColumn.CanDisposeFont = true;
         this.mRuntimeNameColumn.CanDrag = true;
         this.mRuntimeNameColumn.CanEdit = false;
         this.mRuntimeNameColumn.CanEditMultiSelect = false;
         this.mRuntimeNameColumn.CanResize = true;
         this.mRuntimeNameColumn.CanShowHide = true;
         this.mRuntimeNameColumn.CanSort = true;
         this.mRuntimeNameColumn.CheckBoxImage = null;
         this.mRuntimeNameColumn.CheckBoxImageCount = 5;
         this.mRuntimeNameColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Off;
         this.mRuntimeNameColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mRuntimeNameColumn.CollapseExpandImage = null;
         this.mRuntimeNameColumn.CollapseExpandImageCount = 2;
         this.mRuntimeNameColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mRuntimeNameColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.SortGlyph;
         this.mRuntimeNameColumn.ColumnImage = null;
         this.mRuntimeNameColumn.ColumnImageCount = 1;
         this.mRuntimeNameColumn.ColumnImageCountEx = 1;
         this.mRuntimeNameColumn.ColumnImageEx = null;
         this.mRuntimeNameColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Image;
         this.mRuntimeNameColumn.Custom = false;
         this.mRuntimeNameColumn.Disabled = false;
         this.mRuntimeNameColumn.HasCheckBox = false;
         this.mRuntimeNameColumn.HasMultiLineText = false;
         this.mRuntimeNameColumn.HasRadioButton = false;
         this.mRuntimeNameColumn.HdrColumnImageCount = 1;
         this.mRuntimeNameColumn.HdrImageIndex = 0;
         this.mRuntimeNameColumn.HeaderImage = null;
         this.mRuntimeNameColumn.Hidden = false;
         this.mRuntimeNameColumn.ImageOffset = 4;
         this.mRuntimeNameColumn.IntegralHeight = false;
         this.mRuntimeNameColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.mRuntimeNameColumn.LinkColor = System.Drawing.Color.Blue;
         this.mRuntimeNameColumn.LinkLabel = false;
         this.mRuntimeNameColumn.RadioButtonImage = null;
         this.mRuntimeNameColumn.RadioButtonImageCount = 6;
         this.mRuntimeNameColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mRuntimeNameColumn.Selected = false;
         this.mRuntimeNameColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mRuntimeNameColumn.TagEx = null;
         resources.ApplyResources(this.mRuntimeNameColumn, "mRuntimeNameColumn");
         this.mRuntimeNameColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.mRuntimeNameColumn.TextEx = "";
         this.mRuntimeNameColumn.TextWrap = false;
         this.mRuntimeNameColumn.ToolTip = null;
         this.mRuntimeNameColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mRuntimeNameColumn.ValidateValue = false;
         this.mRuntimeNameColumn.WidthEx = 110;
         // 
         // mLUNColumn
         // 
         this.mLUNColumn.AllowDuplicateText = true;
         this.mLUNColumn.AntiAliasedText = false;
         this.mLUNColumn.CanCollapseExpand = false;
         this.mLUNColumn.CanDisposeFont = true;
         this.mLUNColumn.CanDrag = true;
         this.mLUNColumn.CanEdit = false;
         this.mLUNColumn.CanEditMultiSelect = false;
         this.mLUNColumn.CanResize = true;
         this.mLUNColumn.CanShowHide = true;
         this.mLUNColumn.CanSort = true;
         this.mLUNColumn.CheckBoxImage = null;
         this.mLUNColumn.CheckBoxImageCount = 5;
         this.mLUNColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Off;
         this.mLUNColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mLUNColumn.CollapseExpandImage = null;
         this.mLUNColumn.CollapseExpandImageCount = 2;
         this.mLUNColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mLUNColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.SortGlyph;
         this.mLUNColumn.ColumnImage = null;
         this.mLUNColumn.ColumnImageCount = 1;
         this.mLUNColumn.ColumnImageCountEx = 1;
         this.mLUNColumn.ColumnImageEx = null;
         this.mLUNColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.TabularData;
         this.mLUNColumn.Custom = false;
         this.mLUNColumn.Disabled = false;
         this.mLUNColumn.HasCheckBox = false;
         this.mLUNColumn.HasMultiLineText = false;
         this.mLUNColumn.HasRadioButton = false;
         this.mLUNColumn.HdrColumnImageCount = 1;
         this.mLUNColumn.HdrImageIndex = 0;
         this.mLUNColumn.HeaderImage = null;
         this.mLUNColumn.Hidden = false;
         this.mLUNColumn.ImageOffset = 4;
         this.mLUNColumn.IntegralHeight = false;
         this.mLUNColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.mLUNColumn.LinkColor = System.Drawing.Color.Blue;
         this.mLUNColumn.LinkLabel = false;
         this.mLUNColumn.RadioButtonImage = null;
         this.mLUNColumn.RadioButtonImageCount = 4;
         this.mLUNColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mLUNColumn.Selected = false;
         this.mLUNColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mLUNColumn.TagEx = null;
         resources.ApplyResources(this.mLUNColumn, "mLUNColumn");
         this.mLUNColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.mLUNColumn.TextEx = "";
         this.mLUNColumn.TextWrap = false;
         this.mLUNColumn.ToolTip = null;
         this.mLUNColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mLUNColumn.ValidateValue = false;
         this.mLUNColumn.WidthEx = 60;
         // 
         // mTypeColumn
         // 
         this.mTypeColumn.AllowDuplicateText = true;
         this.mTypeColumn.AntiAliasedText = false;
         this.mTypeColumn.CanCollapseExpand = false;
         this.mTypeColumn.CanDisposeFont = true;
         this.mTypeColumn.CanDrag = true;
         this.mTypeColumn.CanEdit = false;
         this.mTypeColumn.CanEditMultiSelect = false;
         this.mTypeColumn.CanResize = true;
         this.mTypeColumn.CanShowHide = true;
         this.mTypeColumn.CanSort = true;
         this.mTypeColumn.CheckBoxImage = null;
         this.mTypeColumn.CheckBoxImageCount = 5;
         this.mTypeColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Off;
         this.mTypeColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mTypeColumn.CollapseExpandImage = null;
         this.mTypeColumn.CollapseExpandImageCount = 2;
         this.mTypeColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mTypeColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.SortGlyph;
         this.mTypeColumn.ColumnImage = null;
         this.mTypeColumn.ColumnImageCount = 1;
         this.mTypeColumn.ColumnImageCountEx = 1;
         this.mTypeColumn.ColumnImageEx = null;
         this.mTypeColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Image;
         this.mTypeColumn.Custom = false;
         this.mTypeColumn.Disabled = false;
         this.mTypeColumn.HasCheckBox = false;
         this.mTypeColumn.HasMultiLineText = false;
         this.mTypeColumn.HasRadioButton = false;
         this.mTypeColumn.HdrColumnImageCount = 1;
         this.mTypeColumn.HdrImageIndex = 0;
         this.mTypeColumn.HeaderImage = null;
         this.mTypeColumn.Hidden = false;
         this.mTypeColumn.ImageOffset = 4;
         this.mTypeColumn.IntegralHeight = false;
         this.mTypeColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.mTypeColumn.LinkColor = System.Drawing.Color.Blue;
         this.mTypeColumn.LinkLabel = false;
         this.mTypeColumn.RadioButtonImage = null;
         this.mTypeColumn.RadioButtonImageCount = 4;
         this.mTypeColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mTypeColumn.Selected = false;
         this.mTypeColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mTypeColumn.TagEx = null;
         resources.ApplyResources(this.mTypeColumn, "mTypeColumn");
         this.mTypeColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.mTypeColumn.TextEx = "";
         this.mTypeColumn.TextWrap = false;
         this.mTypeColumn.ToolTip = null;
         this.mTypeColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mTypeColumn.ValidateValue = false;
         this.mTypeColumn.WidthEx = 106;
         // 
         // mDriveTypeColumn
         // 
         this.mDriveTypeColumn.AllowDuplicateText = true;
         this.mDriveTypeColumn.AntiAliasedText = false;
         this.mDriveTypeColumn.CanCollapseExpand = false;
         this.mDriveTypeColumn.CanDisposeFont = true;
         this.mDriveTypeColumn.CanDrag = true;
         this.mDriveTypeColumn.CanEdit = false;
         this.mDriveTypeColumn.CanEditMultiSelect = false;
         this.mDriveTypeColumn.CanResize = true;
         this.mDriveTypeColumn.CanShowHide = true;
         this.mDriveTypeColumn.CanSort = true;
         this.mDriveTypeColumn.CheckBoxImage = null;
         this.mDriveTypeColumn.CheckBoxImageCount = 5;
         this.mDriveTypeColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Off;
         this.mDriveTypeColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mDriveTypeColumn.CollapseExpandImage = null;
         this.mDriveTypeColumn.CollapseExpandImageCount = 2;
         this.mDriveTypeColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mDriveTypeColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.SortGlyph;
         this.mDriveTypeColumn.ColumnImage = null;
         this.mDriveTypeColumn.ColumnImageCount = 1;
         this.mDriveTypeColumn.ColumnImageCountEx = 1;
         this.mDriveTypeColumn.ColumnImageEx = null;
         this.mDriveTypeColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Image;
         this.mDriveTypeColumn.Custom = false;
         this.mDriveTypeColumn.Disabled = false;
         this.mDriveTypeColumn.HasCheckBox = false;
         this.mDriveTypeColumn.HasMultiLineText = false;
         this.mDriveTypeColumn.HasRadioButton = false;
         this.mDriveTypeColumn.HdrColumnImageCount = 1;
         this.mDriveTypeColumn.HdrImageIndex = 0;
         this.mDriveTypeColumn.HeaderImage = null;
         this.mDriveTypeColumn.Hidden = false;
         this.mDriveTypeColumn.ImageOffset = 4;
         this.mDriveTypeColumn.IntegralHeight = false;
         this.mDriveTypeColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.mDriveTypeColumn.LinkColor = System.Drawing.Color.Blue;
         this.mDriveTypeColumn.LinkLabel = false;
         this.mDriveTypeColumn.RadioButtonImage = null;
         this.mDriveTypeColumn.RadioButtonImageCount = 6;
         this.mDriveTypeColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mDriveTypeColumn.Selected = false;
         this.mDriveTypeColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mDriveTypeColumn.TagEx = null;
         resources.ApplyResources(this.mDriveTypeColumn, "mDriveTypeColumn");
         this.mDriveTypeColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.mDriveTypeColumn.TextEx = "";
         this.mDriveTypeColumn.TextWrap = false;
         this.mDriveTypeColumn.ToolTip = null;
         this.mDriveTypeColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mDriveTypeColumn.ValidateValue = false;
         this.mDriveTypeColumn.WidthEx = 100;
         // 
         // mTransportColumn
         // 
         this.mTransportColumn.AllowDuplicateText = true;
         this.mTransportColumn.AntiAliasedText = false;
         this.mTransportColumn.CanCollapseExpand = false;
         this.mTransportColumn.CanDisposeFont = true;
         this.mTransportColumn.CanDrag = true;
         this.mTransportColumn.CanEdit = false;
         this.mTransportColumn.CanEditMultiSelect = false;
         this.mTransportColumn.CanResize = true;
         this.mTransportColumn.CanShowHide = true;
         this.mTransportColumn.CanSort = true;
         this.mTransportColumn.CheckBoxImage = null;
         this.mTransportColumn.CheckBoxImageCount = 5;
         this.mTransportColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Off;
         this.mTransportColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mTransportColumn.CollapseExpandImage = null;
         this.mTransportColumn.CollapseExpandImageCount = 2;
         this.mTransportColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mTransportColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.SortGlyph;
         this.mTransportColumn.ColumnImage = null;
         this.mTransportColumn.ColumnImageCount = 1;
         this.mTransportColumn.ColumnImageCountEx = 1;
         this.mTransportColumn.ColumnImageEx = null;
         this.mTransportColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Image;
         this.mTransportColumn.Custom = false;
         this.mTransportColumn.Disabled = false;
         this.mTransportColumn.HasCheckBox = false;
         this.mTransportColumn.HasMultiLineText = false;
         this.mTransportColumn.HasRadioButton = false;
         this.mTransportColumn.HdrColumnImageCount = 1;
         this.mTransportColumn.HdrImageIndex = 0;
         this.mTransportColumn.HeaderImage = null;
         this.mTransportColumn.Hidden = false;
         this.mTransportColumn.ImageOffset = 4;
         this.mTransportColumn.IntegralHeight = false;
         this.mTransportColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.mTransportColumn.LinkColor = System.Drawing.Color.Blue;
         this.mTransportColumn.LinkLabel = false;
         this.mTransportColumn.RadioButtonImage = null;
         this.mTransportColumn.RadioButtonImageCount = 4;
         this.mTransportColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mTransportColumn.Selected = false;
         this.mTransportColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mTransportColumn.TagEx = null;
         resources.ApplyResources(this.mTransportColumn, "mTransportColumn");
         this.mTransportColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.mTransportColumn.TextEx = "";
         this.mTransportColumn.TextWrap = false;
         this.mTransportColumn.ToolTip = null;
         this.mTransportColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mTransportColumn.ValidateValue = false;
         this.mTransportColumn.WidthEx = 100;
         // 
         // mCapacityColumn
         // 
         this.mCapacityColumn.AllowDuplicateText = true;
         this.mCapacityColumn.AntiAliasedText = false;
         this.mCapacityColumn.CanCollapseExpand = false;
         this.mCapacityColumn.CanDisposeFont = true;
         this.mCapacityColumn.CanDrag = true;
         this.mCapacityColumn.CanEdit = false;
         this.mCapacityColumn.CanEditMultiSelect = false;
         this.mCapacityColumn.CanResize = true;
         this.mCapacityColumn.CanShowHide = true;
         this.mCapacityColumn.CanSort = true;
         this.mCapacityColumn.CheckBoxImage = null;
         this.mCapacityColumn.CheckBoxImageCount = 5;
         this.mCapacityColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Off;
         this.mCapacityColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mCapacityColumn.CollapseExpandImage = null;
         this.mCapacityColumn.CollapseExpandImageCount = 2;
         this.mCapacityColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mCapacityColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.SortGlyph;
         this.mCapacityColumn.ColumnImage = null;
         this.mCapacityColumn.ColumnImageCount = 1;
         this.mCapacityColumn.ColumnImageCountEx = 1;
         this.mCapacityColumn.ColumnImageEx = null;
         this.mCapacityColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Bytes;
         this.mCapacityColumn.Custom = false;
         this.mCapacityColumn.Disabled = false;
         this.mCapacityColumn.HasCheckBox = false;
         this.mCapacityColumn.HasMultiLineText = false;
         this.mCapacityColumn.HasRadioButton = false;
         this.mCapacityColumn.HdrColumnImageCount = 1;
         this.mCapacityColumn.HdrImageIndex = 0;
         this.mCapacityColumn.HeaderImage = null;
         this.mCapacityColumn.Hidden = false;
         this.mCapacityColumn.ImageOffset = 4;
         this.mCapacityColumn.IntegralHeight = false;
         this.mCapacityColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.mCapacityColumn.LinkColor = System.Drawing.Color.Blue;
         this.mCapacityColumn.LinkLabel = false;
         this.mCapacityColumn.RadioButtonImage = null;
         this.mCapacityColumn.RadioButtonImageCount = 4;
         this.mCapacityColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mCapacityColumn.Selected = false;
         this.mCapacityColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mCapacityColumn.TagEx = null;
         resources.ApplyResources(this.mCapacityColumn, "mCapacityColumn");
         this.mCapacityColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.mCapacityColumn.TextEx = "";
         this.mCapacityColumn.TextWrap = false;
         this.mCapacityColumn.ToolTip = null;
         this.mCapacityColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mCapacityColumn.ValidateValue = false;
         this.mCapacityColumn.WidthEx = 100;
         // 
         // mOwnerColumn
         // 
         this.mOwnerColumn.AllowDuplicateText = true;
         this.mOwnerColumn.AntiAliasedText = false;
         this.mOwnerColumn.CanCollapseExpand = false;
         this.mOwnerColumn.CanDisposeFont = true;
         this.mOwnerColumn.CanDrag = true;
         this.mOwnerColumn.CanEdit = false;
         this.mOwnerColumn.CanEditMultiSelect = false;
         this.mOwnerColumn.CanResize = true;
         this.mOwnerColumn.CanShowHide = true;
         this.mOwnerColumn.CanSort = true;
         this.mOwnerColumn.CheckBoxImage = null;
         this.mOwnerColumn.CheckBoxImageCount = 5;
         this.mOwnerColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Off;
         this.mOwnerColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mOwnerColumn.CollapseExpandImage = null;
         this.mOwnerColumn.CollapseExpandImageCount = 2;
         this.mOwnerColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mOwnerColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.SortGlyph;
         this.mOwnerColumn.ColumnImage = null;
         this.mOwnerColumn.ColumnImageCount = 1;
         this.mOwnerColumn.ColumnImageCountEx = 1;
         this.mOwnerColumn.ColumnImageEx = null;
         this.mOwnerColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Image;
         this.mOwnerColumn.Custom = false;
         this.mOwnerColumn.Disabled = false;
         this.mOwnerColumn.HasCheckBox = false;
         this.mOwnerColumn.HasMultiLineText = false;
         this.mOwnerColumn.HasRadioButton = false;
         this.mOwnerColumn.HdrColumnImageCount = 1;
         this.mOwnerColumn.HdrImageIndex = 0;
         this.mOwnerColumn.HeaderImage = null;
         this.mOwnerColumn.Hidden = false;
         this.mOwnerColumn.ImageOffset = 4;
         this.mOwnerColumn.IntegralHeight = false;
         this.mOwnerColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.mOwnerColumn.LinkColor = System.Drawing.Color.Blue;
         this.mOwnerColumn.LinkLabel = false;
         this.mOwnerColumn.RadioButtonImage = null;
         this.mOwnerColumn.RadioButtonImageCount = 4;
         this.mOwnerColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mOwnerColumn.Selected = false;
         this.mOwnerColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mOwnerColumn.TagEx = null;
         resources.ApplyResources(this.mOwnerColumn, "mOwnerColumn");
         this.mOwnerColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.mOwnerColumn.TextEx = "";
         this.mOwnerColumn.TextWrap = false;
         this.mOwnerColumn.ToolTip = null;
         this.mOwnerColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mOwnerColumn.ValidateValue = false;
         this.mOwnerColumn.WidthEx = 60;
         // 
         // mHardwareAccelerationColumn
         // 
         this.mHardwareAccelerationColumn.AllowDuplicateText = true;
         this.mHardwareAccelerationColumn.AntiAliasedText = false;
         this.mHardwareAccelerationColumn.CanCollapseExpand = false;
         this.mHardwareAccelerationColumn.CanDisposeFont = true;
         this.mHardwareAccelerationColumn.CanDrag = true;
         this.mHardwareAccelerationColumn.CanEdit = false;
         this.mHardwareAccelerationColumn.CanEditMultiSelect = false;
         this.mHardwareAccelerationColumn.CanResize = true;
         this.mHardwareAccelerationColumn.CanShowHide = true;
         this.mHardwareAccelerationColumn.CanSort = true;
         this.mHardwareAccelerationColumn.CheckBoxImage = null;
         this.mHardwareAccelerationColumn.CheckBoxImageCount = 5;
         this.mHardwareAccelerationColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Off;
         this.mHardwareAccelerationColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mHardwareAccelerationColumn.CollapseExpandImage = null;
         this.mHardwareAccelerationColumn.CollapseExpandImageCount = 2;
         this.mHardwareAccelerationColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mHardwareAccelerationColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.SortGlyph;
         this.mHardwareAccelerationColumn.ColumnImage = null;
         this.mHardwareAccelerationColumn.ColumnImageCount = 1;
         this.mHardwareAccelerationColumn.ColumnImageCountEx = 1;
         this.mHardwareAccelerationColumn.ColumnImageEx = null;
         this.mHardwareAccelerationColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Image;
         this.mHardwareAccelerationColumn.Custom = false;
         this.mHardwareAccelerationColumn.Disabled = false;
         this.mHardwareAccelerationColumn.HasCheckBox = false;
         this.mHardwareAccelerationColumn.HasMultiLineText = false;
         this.mHardwareAccelerationColumn.HasRadioButton = false;
         this.mHardwareAccelerationColumn.HdrColumnImageCount = 1;
         this.mHardwareAccelerationColumn.HdrImageIndex = 0;
         this.mHardwareAccelerationColumn.HeaderImage = null;
         this.mHardwareAccelerationColumn.Hidden = false;
         this.mHardwareAccelerationColumn.ImageOffset = 4;
         this.mHardwareAccelerationColumn.IntegralHeight = false;
         this.mHardwareAccelerationColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.mHardwareAccelerationColumn.LinkColor = System.Drawing.Color.Blue;
         this.mHardwareAccelerationColumn.LinkLabel = false;
         this.mHardwareAccelerationColumn.RadioButtonImage = null;
         this.mHardwareAccelerationColumn.RadioButtonImageCount = 6;
         this.mHardwareAccelerationColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mHardwareAccelerationColumn.Selected = false;
         this.mHardwareAccelerationColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mHardwareAccelerationColumn.TagEx = null;
         resources.ApplyResources(this.mHardwareAccelerationColumn, "mHardwareAccelerationColumn");
         this.mHardwareAccelerationColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.mHardwareAccelerationColumn.TextEx = "";
         this.mHardwareAccelerationColumn.TextWrap = false;
         this.mHardwareAccelerationColumn.ToolTip = null;
         this.mHardwareAccelerationColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mHardwareAccelerationColumn.ValidateValue = false;
         this.mHardwareAccelerationColumn.WidthEx = 130;
         // 
         // mOperationalStateColumn
         // 
         this.mOperationalStateColumn.AllowDuplicateText = true;
         this.mOperationalStateColumn.AntiAliasedText = false;
         this.mOperationalStateColumn.CanCollapseExpand = false;
         this.mOperationalStateColumn.CanDisposeFont = true;
         this.mOperationalStateColumn.CanDrag = true;
         this.mOperationalStateColumn.CanEdit = false;
         this.mOperationalStateColumn.CanEditMultiSelect = false;
         this.mOperationalStateColumn.CanResize = true;
         this.mOperationalStateColumn.CanShowHide = true;
         this.mOperationalStateColumn.CanSort = true;
         this.mOperationalStateColumn.CheckBoxImage = null;
         this.mOperationalStateColumn.CheckBoxImageCount = 5;
         this.mOperationalStateColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Off;
         this.mOperationalStateColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mOperationalStateColumn.CollapseExpandImage = null;
         this.mOperationalStateColumn.CollapseExpandImageCount = 2;
         this.mOperationalStateColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mOperationalStateColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.SortGlyph;
         this.mOperationalStateColumn.ColumnImage = null;
         this.mOperationalStateColumn.ColumnImageCount = 1;
         this.mOperationalStateColumn.ColumnImageCountEx = 1;
         this.mOperationalStateColumn.ColumnImageEx = null;
         this.mOperationalStateColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Image;
         this.mOperationalStateColumn.Custom = false;
         this.mOperationalStateColumn.Disabled = false;
         this.mOperationalStateColumn.HasCheckBox = false;
         this.mOperationalStateColumn.HasMultiLineText = false;
         this.mOperationalStateColumn.HasRadioButton = false;
         this.mOperationalStateColumn.HdrColumnImageCount = 1;
         this.mOperationalStateColumn.HdrImageIndex = 0;
         this.mOperationalStateColumn.HeaderImage = null;
         this.mOperationalStateColumn.Hidden = false;
         this.mOperationalStateColumn.ImageOffset = 4;
         this.mOperationalStateColumn.IntegralHeight = false;
         this.mOperationalStateColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.mOperationalStateColumn.LinkColor = System.Drawing.Color.Blue;
         this.mOperationalStateColumn.LinkLabel = false;
         this.mOperationalStateColumn.RadioButtonImage = null;
         this.mOperationalStateColumn.RadioButtonImageCount = 6;
         this.mOperationalStateColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mOperationalStateColumn.Selected = false;
         this.mOperationalStateColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mOperationalStateColumn.TagEx = null;
         resources.ApplyResources(this.mOperationalStateColumn, "mOperationalStateColumn");
         this.mOperationalStateColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.mOperationalStateColumn.TextEx = "";
         this.mOperationalStateColumn.TextWrap = false;
         this.mOperationalStateColumn.ToolTip = null;
         this.mOperationalStateColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mOperationalStateColumn.ValidateValue = false;
         this.mOperationalStateColumn.WidthEx = 110;
         // 
         // StorageDeviceView
         // 
         this.BackColor = System.Drawing.Color.White;
         this.Controls.Add(this.mStorageDeviceList);
         this.Name = "StorageDeviceView";
         resources.ApplyResources(this, "$this");
         this.ResumeLayout(false);

      }
      #endregion

      private void InitImages()
      {
         // This must run after InitializeComponent, which sets ColumnImage to null for the name
         // column and would otherwise clear this icon.
         mNameColumn.ColumnImage = (System.Drawing.Bitmap)Resource.GetImage("icons/datastore");
         // One image in the strip, which matches the single datastore icon assigned just above.
         mNameColumn.ColumnImageCount = 1;
      }

      public override void Init(Form main, Control parent, long styleEx)
      {
         base.Init(main, parent, styleEx);

         ColumnHeaderCollection columnHeaderCollection = new ColumnHeaderCollection();
         columnHeaderCollection.Add(mNameColumn);
         columnHeaderCollection.Add(mIdentifierColumn);
         columnHeaderCollection.Add(mRuntimeNameColumn);
         columnHeaderCollection.Add(mLUNColumn);
         columnHeaderCollection.Add(mTypeColumn);
         columnHeaderCollection.Add(mTransportColumn);
         columnHeaderCollection.Add(mCapacityColumn);
         columnHeaderCollection.Add(mOwnerColumn);
      }

      public override void ViewActivated()
      {
         base.ViewActivated();
         // Focus goes to the list only after the base activation has run, so the list takes
         // keyboard input whenever the panel is shown.
         mStorageDeviceList.Select();
      }

      public override void SetHitTestSizing(EvteTo.CustomControls.Win32.HitTestSizing hitTest)
      {
         // Hit-test sizing is forwarded unchanged to the list, which owns the panel's whole
         // surface.
         mStorageDeviceList.SetHitTestSizing(hitTest);
      }

      // Control that allows us to select and set the focus
      public override Control Selectable(bool ignoreCount)
      {
         // An empty list yields null unless the caller passes ignoreCount, so focus is never
         // handed to a list with no rows.
         if (ignoreCount || mStorageDeviceList.Items.Count > 0)
         {
            return mStorageDeviceList;
         }
         else
         {
            return null;
         }
      }
      public override ArrayList GetCurrSelectionObject(bool ignoreFocus)
      {
         // The selection is passed on only while the list has focus, or when ignoreFocus is set;
         // otherwise the result is null, not an empty list.
         if (ignoreFocus || mStorageDeviceList.Focused)
         {
            // The list builds the returned ArrayList itself; this view only decides whether to ask
            // for it.
            return mStorageDeviceList.GetSelection();
         }
         else
         {
            return null;
         }
      }
   }
}
