/*
 * Builds an event list view with six columns, a filter control and a details pane docked below it
 * behind a splitter. The constructor must run in order: InitializeComponent creates the list and
 * columns, InitializeEventList sets up filtering and creates the pane, and only then is the
 * selection handler attached, since that handler uses the pane. Selecting exactly one row, while
 * the pane's header is open, fills the pane from that row's cells and the Event stored in its Tag.
 * When shown, the view writes the list's hierarchy text to the status bar's view-info slot and
 * blanks it when hidden. Any page-size change signalled by the application refreshes the list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuabeVia;
using EvteTo.CustomControls;
using EvteTo.CustomControls.Win32;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClientCommon.Util;
using Vmomi.Event;
using Vmomi;

namespace VpxClient
{
   public class EventView : VpxClientCommon.ViewData
   {
      private ColumnHeaderEx mColumnDescription;
      private ColumnHeaderEx mColumnType;
      /// <summary>
      /// Created in CreateDetailsEventView, not by the designer code, so it is null until
      /// InitializeEventList has run.
      /// </summary>
      private System.Windows.Forms.Splitter mSplitter;
      private ColumnHeaderEx mColumnTime;
      private EventList mEventList;
      /// <summary>
      /// Also created in CreateDetailsEventView, so it is null until InitializeEventList has run.
      /// CleanupManagedObjectRelatedData checks for that null case.
      /// </summary>
      private DetailsTaskView m_detailsView;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnTask;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnTarget;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnUser;
      private System.ComponentModel.IContainer components;

      public EventView()
      {
         // Must come first, because every later step reads mEventList or the column fields that
         // are created here.
         InitializeComponent();
         InitializeEventList();
         // Requires Globals.TheApp to be set before the view is built, since the binding uses it
         // without a null check.
         BindToAppicationMainFormEvents();
         // Attached only after InitializeEventList has created m_detailsView, which the handler
         // dereferences on its first line.
         mEventList.ItemSelectionChangedEx += new ItemSelectionChangedExEventHandler(OnItemSelectionChangedEx);
      
         // Setting of the default sorting column does not work on XP, so we need to use this workaround
         mColumnTime.SortOrder = SortOrder.Descending;
         // SortedColumnProp is an "index-order" string; the time column starts at index 2, so this
         // gives "2-Descending". It must be built after SortOrder is set, or it records the old
         // order.
         mEventList.SortedColumnProp = string.Format("{0}-{1}", mColumnTime.Index, mColumnTime.SortOrder);

         // Runs after the designer code, so the image counts set here replace the designer's
         // values for these columns.
         AddColumnImages();
      }

      private void InitializeEventList()
      {
         ColumnHeaderCollection columns = new ColumnHeaderCollection();
         columns.Add(mColumnDescription);
         columns.Add(mColumnType);
         columns.Add(mColumnTarget);
         // Only description, type and target are offered as default filter columns; time, task and
         // user are not.
         mEventList.DefaultFilterColumns = columns;
         mEventList.DefaultShowFiltering = true;
         // This runs after InitializeComponent, so it overrides the false set by the designer.
         mEventList.CacheFilteredItems = true;

         CreateFilterControl(mEventList);
         // Creates the splitter and the pane, and adds them after the list so they dock at the
         // bottom.
         CreateDetailsEventView();
      }

      #region Overrides
      /// <summary>
      /// Builds a new spec on each get, asking only for the ManagedEntity property ids.
      /// </summary>
      public override DynamicPropertySpec VimContextSpec
      {
         get
         {
            var propSpec = new DynamicPropertySpecImpl();
            propSpec.AddPropertyId(typeof (ManagedEntity));
            return propSpec;
         }
      }
      #endregion

      #region Public 

      public EventList EventList
      {
         get { return mEventList; }
      }

      #endregion

      #region Private Impl

      /// <summary>
      /// The order in which columns are added to Columns and ColumnsEx gives the indices:
      /// description 0, type 1, time 2, task 3, target 4, user 5.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventView));
         this.mEventList = new VpxClient.EventList();
         this.mColumnDescription = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnType = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnTime = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnTask = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnTarget = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnUser = new EvteTo.CustomControls.ColumnHeaderEx();
         this.SuspendLayout();
         // 
         // mEventList
         // 
         this.mEventList.AllowColumnReorder = true;
         this.mEventList.AntiAliasedText = false;
         this.mEventList.ApplyMultiSelectionChanges = false;
         this.mEventList.AutoResizeVertical = false;
         this.mEventList.AutoSizeColumn = false;
         this.mEventList.AutoSizeLastCol = false;
         this.mEventList.BackColor = System.Drawing.Color.White;
         this.mEventList.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.mEventList.CacheFilteredItems = false;
         this.mEventList.CanShowHeaderContextMenu = true;
         this.mEventList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mEventList.CenterDraw = true;
         this.mEventList.ChangeSelectionOnRightClick = true;
         this.mEventList.CollapseExpandColumn = null;
         this.mEventList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mColumnDescription,
            this.mColumnType,
            this.mColumnTime,
            this.mColumnTask,
            this.mColumnTarget,
            this.mColumnUser});
         this.mEventList.ColumnsEx.Add(this.mColumnDescription);
         this.mEventList.ColumnsEx.Add(this.mColumnType);
         this.mEventList.ColumnsEx.Add(this.mColumnTime);
         this.mEventList.ColumnsEx.Add(this.mColumnTask);
         this.mEventList.ColumnsEx.Add(this.mColumnTarget);
         this.mEventList.ColumnsEx.Add(this.mColumnUser);
         this.mEventList.ComboBoxAutoSuggest = false;
         this.mEventList.Content = this.mEventList;
         this.mEventList.DefaultFilterColumns = null;
         this.mEventList.DefaultImageColumn = 0;
         this.mEventList.DefaultImageColumnIndex = -1;
         this.mEventList.DefaultInlineEditColumnIndex = -1;
         this.mEventList.DefaultShowFiltering = false;
         this.mEventList.DesignProp = false;
         this.mEventList.DisplayMessage = "";
         resources.ApplyResources(this.mEventList, "mEventList");
         this.mEventList.DoubleBuffer = true;
         this.mEventList.DrawGrid = false;
         this.mEventList.EnableContextMenu = true;
         this.mEventList.EnableDelete = false;
         this.mEventList.EnableDrag = true;
         this.mEventList.EnableRename = true;
         this.mEventList.EnableSetRedraw = true;
         this.mEventList.EnableShowInView = false;
         this.mEventList.EnableShowInViewColor = false;
         this.mEventList.EnableSubitemSelection = false;
         this.mEventList.EndDrag = false;
         this.mEventList.EndTrack = false;
         this.mEventList.EscapeEdit = false;
         this.mEventList.Filtered = false;
         this.mEventList.FullRowSelect = true;
         this.mEventList.HasEmbeddedControls = false;
         this.mEventList.HasFilterControl = false;
         this.mEventList.HeaderColumnsWidthProp = "";
         this.mEventList.HeaderControlHeight = 17;
         this.mEventList.HeaderControlIntegral = 1;
         this.mEventList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
         this.mEventList.InitialExpandState = true;
         this.mEventList.InsertItems = false;
         this.mEventList.IntegralHeight = false;
         this.mEventList.ItemHeight = 17;
         this.mEventList.Loading = false;
         this.mEventList.MatrixView = false;
         this.mEventList.MaxLengthInlineEditing = 80;
         this.mEventList.MultiServerEnabled = false;
         this.mEventList.Name = "mEventList";
         this.mEventList.Owner = null;
         this.mEventList.Path = "";
         this.mEventList.PropagateCheckboxStates = true;
         this.mEventList.RawUpdatesListeners = null;
         this.mEventList.RemoveSelectionOnClick = true;
         this.mEventList.RemovingItems = false;
         this.mEventList.SavePropWhenDestroyed = false;
         this.mEventList.SavePropWhenModified = true;
         this.mEventList.Scope = VpxClientCommon.CollectionScope.SingleRoot;
         this.mEventList.ShowLines = false;
         this.mEventList.SortedColumnProp = "";
         this.mEventList.SubitemSelectionIndex = -1;
         this.mEventList.TopLevelContextMenu = true;
         this.mEventList.UseCompatibleStateImageBehavior = false;
         this.mEventList.UseHeaderFont = true;
         this.mEventList.UseInitialExpandState = true;
         this.mEventList.View = System.Windows.Forms.View.Details;
         this.mEventList.VimContext = null;
         // 
         // mColumnDescription
         // 
         this.mColumnDescription.AllowDuplicateText = true;
         this.mColumnDescription.AntiAliasedText = false;
         this.mColumnDescription.CanCollapseExpand = false;
         this.mColumnDescription.CanDrag = true;
         this.mColumnDescription.CanEdit = false;
         this.mColumnDescription.CanEditMultiSelect = false;
         this.mColumnDescription.CanResize = true;
         this.mColumnDescription.CanShowHide = true;
         this.mColumnDescription.CanSort = true;
         this.mColumnDescription.CheckBoxImage = null;
         this.mColumnDescription.CheckBoxImageCount = 5;
         this.mColumnDescription.CheckBoxState = EvteTo.CustomControls.CheckBoxState.False;
         this.mColumnDescription.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnDescription.CollapseExpandImage = null;
         this.mColumnDescription.CollapseExpandImageCount = 2;
         this.mColumnDescription.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnDescription.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
         this.mColumnDescription.ColumnImage = ((System.Drawing.Bitmap)(resources.GetObject("mColumnDescription.ColumnImage")));
         this.mColumnDescription.ColumnImageCount = 1;
         this.mColumnDescription.ColumnImageCountEx = 1;
         this.mColumnDescription.ColumnImageEx = null;
         this.mColumnDescription.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Left;
         this.mColumnDescription.Custom = false;
         this.mColumnDescription.Disabled = false;
         this.mColumnDescription.HasCheckBox = false;
         this.mColumnDescription.HasMultiLineText = false;
         this.mColumnDescription.HasRadioButton = false;
         this.mColumnDescription.HdrColumnImageCount = 1;
         this.mColumnDescription.HdrImageIndex = 0;
         this.mColumnDescription.HeaderImage = null;
         this.mColumnDescription.Hidden = false;
         this.mColumnDescription.ImageOffset = 4;
         this.mColumnDescription.IntegralHeight = false;
         this.mColumnDescription.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.mColumnDescription.LinkColor = System.Drawing.Color.Blue;
         this.mColumnDescription.LinkLabel = false;
         this.mColumnDescription.RadioButtonImage = null;
         this.mColumnDescription.RadioButtonImageCount = 4;
         this.mColumnDescription.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnDescription.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnDescription.TagEx = null;
         resources.ApplyResources(this.mColumnDescription, "mColumnDescription");
         this.mColumnDescription.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mColumnDescription.TextEx = "";
         this.mColumnDescription.TextWrap = true;
         this.mColumnDescription.ToolTip = null;
         this.mColumnDescription.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnDescription.ValidateValue = false;
         this.mColumnDescription.WidthEx = 290;
         // 
         // mColumnType
         // 
         this.mColumnType.AllowDuplicateText = true;
         this.mColumnType.AntiAliasedText = false;
         this.mColumnType.CanCollapseExpand = false;
         this.mColumnType.CanDrag = true;
         this.mColumnType.CanEdit = false;
         this.mColumnType.CanEditMultiSelect = false;
         this.mColumnType.CanResize = true;
         this.mColumnType.CanShowHide = true;
         this.mColumnType.CanSort = true;
         this.mColumnType.CheckBoxImage = null;
         this.mColumnType.CheckBoxImageCount = 5;
         this.mColumnType.CheckBoxState = EvteTo.CustomControls.CheckBoxState.False;
         this.mColumnType.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnType.CollapseExpandImage = null;
         this.mColumnType.CollapseExpandImageCount = 2;
         this.mColumnType.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnType.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
         this.mColumnType.ColumnImage = null;
         this.mColumnType.ColumnImageCount = 1;
         this.mColumnType.ColumnImageCountEx = 1;
         this.mColumnType.ColumnImageEx = null;
         this.mColumnType.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Left;
         this.mColumnType.Custom = false;
         this.mColumnType.Disabled = false;
         this.mColumnType.HasCheckBox = false;
         this.mColumnType.HasMultiLineText = false;
         this.mColumnType.HasRadioButton = false;
         this.mColumnType.HdrColumnImageCount = 1;
         this.mColumnType.HdrImageIndex = 0;
         this.mColumnType.HeaderImage = null;
         this.mColumnType.Hidden = false;
         this.mColumnType.ImageOffset = 4;
         this.mColumnType.IntegralHeight = false;
         this.mColumnType.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.mColumnType.LinkColor = System.Drawing.Color.Blue;
         this.mColumnType.LinkLabel = false;
         this.mColumnType.RadioButtonImage = null;
         this.mColumnType.RadioButtonImageCount = 4;
         this.mColumnType.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnType.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnType.TagEx = null;
         resources.ApplyResources(this.mColumnType, "mColumnType");
         this.mColumnType.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mColumnType.TextEx = "";
         this.mColumnType.TextWrap = false;
         this.mColumnType.ToolTip = null;
         this.mColumnType.TransparentColor = System.Drawing.Color.Aqua;
         this.mColumnType.ValidateValue = false;
         this.mColumnType.WidthEx = 100;
         // 
         // mColumnTime
         // 
         this.mColumnTime.AllowDuplicateText = true;
         this.mColumnTime.AntiAliasedText = false;
         this.mColumnTime.CanCollapseExpand = false;
         this.mColumnTime.CanDrag = true;
         this.mColumnTime.CanEdit = false;
         this.mColumnTime.CanEditMultiSelect = false;
         this.mColumnTime.CanResize = true;
         this.mColumnTime.CanShowHide = true;
         this.mColumnTime.CanSort = true;
         this.mColumnTime.CheckBoxImage = null;
         this.mColumnTime.CheckBoxImageCount = 5;
         this.mColumnTime.CheckBoxState = EvteTo.CustomControls.CheckBoxState.False;
         this.mColumnTime.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnTime.CollapseExpandImage = null;
         this.mColumnTime.CollapseExpandImageCount = 2;
         this.mColumnTime.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnTime.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
         this.mColumnTime.ColumnImage = null;
         this.mColumnTime.ColumnImageCount = 1;
         this.mColumnTime.ColumnImageCountEx = 1;
         this.mColumnTime.ColumnImageEx = null;
         this.mColumnTime.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Date;
         this.mColumnTime.Custom = false;
         this.mColumnTime.Disabled = false;
         this.mColumnTime.HasCheckBox = false;
         this.mColumnTime.HasMultiLineText = false;
         this.mColumnTime.HasRadioButton = false;
         this.mColumnTime.HdrColumnImageCount = 1;
         this.mColumnTime.HdrImageIndex = 0;
         this.mColumnTime.HeaderImage = null;
         this.mColumnTime.Hidden = false;
         this.mColumnTime.ImageOffset = 4;
         this.mColumnTime.IntegralHeight = false;
         this.mColumnTime.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.mColumnTime.LinkColor = System.Drawing.Color.Blue;
         this.mColumnTime.LinkLabel = false;
         this.mColumnTime.RadioButtonImage = null;
         this.mColumnTime.RadioButtonImageCount = 4;
         this.mColumnTime.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnTime.SortOrder = System.Windows.Forms.SortOrder.Descending;
         this.mColumnTime.TagEx = null;
         resources.ApplyResources(this.mColumnTime, "mColumnTime");
         this.mColumnTime.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mColumnTime.TextEx = "";
         this.mColumnTime.TextWrap = false;
         this.mColumnTime.ToolTip = null;
         this.mColumnTime.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnTime.ValidateValue = false;
         this.mColumnTime.WidthEx = 160;
         // 
         // mColumnTask
         // 
         this.mColumnTask.AllowDuplicateText = true;
         this.mColumnTask.AntiAliasedText = false;
         this.mColumnTask.CanCollapseExpand = false;
         this.mColumnTask.CanDrag = true;
         this.mColumnTask.CanEdit = false;
         this.mColumnTask.CanEditMultiSelect = false;
         this.mColumnTask.CanResize = true;
         this.mColumnTask.CanShowHide = true;
         this.mColumnTask.CanSort = true;
         this.mColumnTask.CheckBoxImage = null;
         this.mColumnTask.CheckBoxImageCount = 5;
         this.mColumnTask.CheckBoxState = EvteTo.CustomControls.CheckBoxState.False;
         this.mColumnTask.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnTask.CollapseExpandImage = null;
         this.mColumnTask.CollapseExpandImageCount = 2;
         this.mColumnTask.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnTask.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
         this.mColumnTask.ColumnImage = null;
         this.mColumnTask.ColumnImageCount = 1;
         this.mColumnTask.ColumnImageCountEx = 1;
         this.mColumnTask.ColumnImageEx = null;
         this.mColumnTask.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Left;
         this.mColumnTask.Custom = false;
         this.mColumnTask.Disabled = false;
         this.mColumnTask.HasCheckBox = false;
         this.mColumnTask.HasMultiLineText = false;
         this.mColumnTask.HasRadioButton = false;
         this.mColumnTask.HdrColumnImageCount = 1;
         this.mColumnTask.HdrImageIndex = 0;
         this.mColumnTask.HeaderImage = null;
         this.mColumnTask.Hidden = false;
         this.mColumnTask.ImageOffset = 4;
         this.mColumnTask.IntegralHeight = false;
         this.mColumnTask.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.mColumnTask.LinkColor = System.Drawing.Color.Blue;
         this.mColumnTask.LinkLabel = false;
         this.mColumnTask.RadioButtonImage = null;
         this.mColumnTask.RadioButtonImageCount = 4;
         this.mColumnTask.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnTask.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnTask.TagEx = null;
         resources.ApplyResources(this.mColumnTask, "mColumnTask");
         this.mColumnTask.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mColumnTask.TextEx = "";
         this.mColumnTask.TextWrap = false;
         this.mColumnTask.ToolTip = null;
         this.mColumnTask.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnTask.ValidateValue = false;
         this.mColumnTask.WidthEx = 100;
         // 
         // mColumnTarget
         // 
         this.mColumnTarget.AllowDuplicateText = true;
         this.mColumnTarget.AntiAliasedText = false;
         this.mColumnTarget.CanCollapseExpand = false;
         this.mColumnTarget.CanDrag = true;
         this.mColumnTarget.CanEdit = false;
         this.mColumnTarget.CanEditMultiSelect = false;
         this.mColumnTarget.CanResize = true;
         this.mColumnTarget.CanShowHide = true;
         this.mColumnTarget.CanSort = true;
         this.mColumnTarget.CheckBoxImage = null;
         this.mColumnTarget.CheckBoxImageCount = 5;
         this.mColumnTarget.CheckBoxState = EvteTo.CustomControls.CheckBoxState.False;
         this.mColumnTarget.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnTarget.CollapseExpandImage = null;
         this.mColumnTarget.CollapseExpandImageCount = 2;
         this.mColumnTarget.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnTarget.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
         this.mColumnTarget.ColumnImage = ((System.Drawing.Bitmap)(resources.GetObject("mColumnTarget.ColumnImage")));
         this.mColumnTarget.ColumnImageCount = 3;
         this.mColumnTarget.ColumnImageCountEx = 1;
         this.mColumnTarget.ColumnImageEx = null;
         this.mColumnTarget.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Left;
         this.mColumnTarget.Custom = false;
         this.mColumnTarget.Disabled = false;
         this.mColumnTarget.HasCheckBox = false;
         this.mColumnTarget.HasMultiLineText = false;
         this.mColumnTarget.HasRadioButton = false;
         this.mColumnTarget.HdrColumnImageCount = 1;
         this.mColumnTarget.HdrImageIndex = 0;
         this.mColumnTarget.HeaderImage = null;
         this.mColumnTarget.Hidden = false;
         this.mColumnTarget.ImageOffset = 4;
         this.mColumnTarget.IntegralHeight = false;
         this.mColumnTarget.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.mColumnTarget.LinkColor = System.Drawing.Color.Blue;
         this.mColumnTarget.LinkLabel = false;
         this.mColumnTarget.RadioButtonImage = null;
         this.mColumnTarget.RadioButtonImageCount = 4;
         this.mColumnTarget.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnTarget.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnTarget.TagEx = null;
         resources.ApplyResources(this.mColumnTarget, "mColumnTarget");
         this.mColumnTarget.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mColumnTarget.TextEx = "";
         this.mColumnTarget.TextWrap = false;
         this.mColumnTarget.ToolTip = null;
         this.mColumnTarget.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnTarget.ValidateValue = false;
         this.mColumnTarget.WidthEx = 100;
         // 
         // mColumnUser
         // 
         this.mColumnUser.AllowDuplicateText = true;
         this.mColumnUser.AntiAliasedText = false;
         this.mColumnUser.CanCollapseExpand = false;
         this.mColumnUser.CanDrag = true;
         this.mColumnUser.CanEdit = false;
         this.mColumnUser.CanEditMultiSelect = false;
         this.mColumnUser.CanResize = true;
         this.mColumnUser.CanShowHide = true;
         this.mColumnUser.CanSort = true;
         this.mColumnUser.CheckBoxImage = null;
         this.mColumnUser.CheckBoxImageCount = 5;
         this.mColumnUser.CheckBoxState = EvteTo.CustomControls.CheckBoxState.False;
         this.mColumnUser.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnUser.CollapseExpandImage = null;
         this.mColumnUser.CollapseExpandImageCount = 2;
         this.mColumnUser.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnUser.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
         this.mColumnUser.ColumnImage = null;
         this.mColumnUser.ColumnImageCount = 1;
         this.mColumnUser.ColumnImageCountEx = 1;
         this.mColumnUser.ColumnImageEx = null;
         this.mColumnUser.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Middle;
         this.mColumnUser.Custom = false;
         this.mColumnUser.Disabled = false;
         this.mColumnUser.HasCheckBox = false;
         this.mColumnUser.HasMultiLineText = false;
         this.mColumnUser.HasRadioButton = false;
         this.mColumnUser.HdrColumnImageCount = 1;
         this.mColumnUser.HdrImageIndex = 0;
         this.mColumnUser.HeaderImage = null;
         this.mColumnUser.Hidden = false;
         this.mColumnUser.ImageOffset = 4;
         this.mColumnUser.IntegralHeight = false;
         this.mColumnUser.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.mColumnUser.LinkColor = System.Drawing.Color.Blue;
         this.mColumnUser.LinkLabel = false;
         this.mColumnUser.RadioButtonImage = null;
         this.mColumnUser.RadioButtonImageCount = 4;
         this.mColumnUser.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnUser.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnUser.TagEx = null;
         resources.ApplyResources(this.mColumnUser, "mColumnUser");
         this.mColumnUser.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mColumnUser.TextEx = "";
         this.mColumnUser.TextWrap = false;
         this.mColumnUser.ToolTip = null;
         this.mColumnUser.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnUser.ValidateValue = false;
         this.mColumnUser.WidthEx = 120;
         // 
         // EventView
         // 
         this.BackColor = System.Drawing.Color.White;
         this.Controls.Add(this.mEventList);
         this.Name = "EventView";
         resources.ApplyResources(this, "$this");
         this.ViewID = EvteTo.CustomControls.ViewID.Events;
         this.ViewType = EvteTo.CustomControls.ViewType.Standard;
         this.ResumeLayout(false);

      }

      private void CreateDetailsEventView()
      {
         this.m_detailsView = new DetailsTaskView();
         // The caption comes from the localized resource strings.
         this.m_detailsView.HeaderLabel.Caption = Resource.GetString("DetailsEventView.EventDetails");
         this.m_detailsView.Dock = DockStyle.Bottom;
         this.mSplitter = new System.Windows.Forms.Splitter();
         this.mSplitter.Dock = DockStyle.Bottom;
         // The details pane cannot be dragged smaller than its header, so the close button stays
         // reachable.
         this.mSplitter.MinSize = m_detailsView.HeaderLabel.Height;
         // Each splitter move tells the header label to re-lay itself out against the new pane
         // size.
         this.mSplitter.SplitterMoved += new SplitterEventHandler(OnSplitterMoved);
         // Closing or reopening the header re-runs the selection logic through
         // OnHeaderLabelClosed.
         this.m_detailsView.HeaderLabel.HeaderLabelClosed += new HeaderLabelClosedEventHandler(OnHeaderLabelClosed);
         // Docked controls are laid out in reverse order of addition. Adding the splitter before
         // the details view places it between the list and the pane.
         this.Controls.Add(mSplitter);
         this.Controls.Add(this.m_detailsView);
      }
     
      /// <summary>
      /// Starts by clearing the pane, so it is left empty whenever the guard below fails. For
      /// example, with two rows selected MultipleItemsSelection returns 2 and nothing is shown.
      /// </summary>
      private void OnItemSelectionChangedEx(ItemSelectionChangedEventArgs e)
      {
         try
         {
            m_detailsView.RemoveDetails();

            Vmomi.Event.Event eventToDisplay = null;
            string additionalInformation = string.Empty;

            // We should display more details only if we don't hide the details view, the item is selected and only if there is one selected item
            if (!m_detailsView.HeaderLabel.Closed && e.IsSelected && mEventList.MultipleItemsSelection() == 1)
            {
               ListViewItem item = e.Item;
               // Type and time are read from the raw subitem text, while user, task and target go
               // through GetColumnText.
               string eventType = item.SubItems[(int) EventList.EventColumnIndex.Type].Text;
               string entity = string.Empty;

               string targetIDText = mEventList.GetColumnLinkLabelText(item, (int) EventList.EventColumnIndex.Target);
               // The target link text is used as a managed object key. When no object is known
               // under that key, both the entity name and the ID are passed as empty, so the pane
               // shows no target link.
               if (mVimContext.Service.ManagedObjects[targetIDText] != null)
               {
                  entity = mEventList.GetColumnText(item, (int) EventList.EventColumnIndex.Target);
               }else
               {
                  targetIDText = string.Empty;
               }

               // Each row's Tag is expected to be an ItemInfo wrapping the Event. A row built any
               // other way throws here, and the catch below reports it.
               eventToDisplay = (Vmomi.Event.Event) ((ItemInfo) item.Tag).Tag;

               // The pane's Path is set to the list's managed object before the event is shown.
               m_detailsView.Path = mEventList.ManagedObject;

               m_detailsView.ShowEvent(eventToDisplay, 
                  eventType,
                  mEventList.GetColumnText(item, (int) EventList.EventColumnIndex.User),
                  item.SubItems[(int) EventList.EventColumnIndex.Time].Text,
                  mEventList.GetColumnText(item, (int) EventList.EventColumnIndex.Task),
                  entity,
                  targetIDText);
            }
         }
         catch (Exception ex)
         {
            // Any failure, including a bad row Tag or a missing subitem, is reported in a dialog
            // instead of being thrown to the list.
            Dialogs.ShowException(ex);
         }
      }

      /// <summary>
      /// Gives the list keyboard focus after the base activation work.
      /// </summary>
      public override void ViewActivated()
      {
         base.ViewActivated();
         mEventList.Select();
      }

      public override void OnFirstActive()
      {
         if (mEventList.CanFilterHierarchy)
         {
            // Redraw is suspended while the show-entries button is created, then the filter
            // control is repainted once. The hierarchy handler is attached only here, so it is
            // attached once, on first activation, and only when the list can filter the hierarchy.
            this.FilterControl.SetRedraw(0);
            this.FilterControl.DoCreateShowEntriesBtn();
            this.FilterControl.SetRedraw(1);
            this.FilterControl.Invalidate(true);
            this.FilterControl.Update();
            this.FilterControl.HierarchyChanged += new VpxClientCommon.ListHierarchyChanged(OnHierarchyChanged);
         }
         // The base class is called after the filter work, whatever CanFilterHierarchy returned.
         base.OnFirstActive();
      }

      /// <summary>
      /// Copies the hierarchy text sent by the filter control into the view-info slot. Nothing
      /// happens when no application object exists.
      /// </summary>
      private void OnHierarchyChanged(object sender, string text)
      {
         if (Globals.TheApp != null)
         {
            Globals.TheApp.SetStatusBarText(text, (int)StatusBarIndex.SBI_VIEWINFO);
         }
      }

      /// <summary>
      /// When the view is hidden, or the list cannot filter the hierarchy, the hierarchy slot of
      /// the status bar is blanked so no text is left over from this view.
      /// </summary>
      private void SetStatusBarText(bool visible)
      {
         if (Globals.TheApp != null)
         {
            if(visible && mEventList.CanFilterHierarchy)
            {
               Globals.TheApp.SetStatusBarText(mEventList.GetListHierarchyStatusInfo(), (int)StatusBarIndex.SBI_VIEWINFO);
            }
            else
            {
               Globals.TheApp.SetStatusBarText("", (int)StatusBarIndex.SBI_VIEWINFO);
            }
         }
      }

      /// <summary>
      /// Puts the current hierarchy text into the status bar each time the view is shown.
      /// </summary>
      public override void OnViewShown()
      {
         base.OnViewShown();
         SetStatusBarText(true);
      }

      /// <summary>
      /// Blanks the view-info slot after the base class has handled hiding.
      /// </summary>
      public override void OnViewHidden()
      {
         base.OnViewHidden();
         SetStatusBarText(false);
      }

      protected override void CleanupManagedObjectRelatedData()
      {
         // The details view is created in the constructor, but it is checked here so cleanup also
         // works when this runs earlier.
         if (m_detailsView != null)
         {
            m_detailsView.RemoveDetails();
         }
         base.CleanupManagedObjectRelatedData();
      }

      /// <summary>
      /// Forwards the sizing state to the list.
      /// </summary>
      public override void SetHitTestSizing(HitTestSizing hitTest)
      {
         mEventList.SetHitTestSizing(hitTest);
      }

      public override Control Selectable(bool ignoreCount)
      {
         // Returns null for an empty list so focus moves elsewhere, unless the caller asks to
         // ignore the item count.
         return (ignoreCount || mEventList.Items.Count > 0) ? mEventList : null;
      }

      /// <summary>
      /// Without this call, the header label keeps the layout it had before the pane was resized.
      /// </summary>
      private void OnSplitterMoved(object sender, SplitterEventArgs e)
      {
         m_detailsView.HeaderLabel.ParentSizeChanged();
      }

      private void OnHeaderLabelClosed()
      {
         // Replays the last selection change so the pane matches the header's new closed state: it
         // is cleared when closed, refilled when reopened.
         OnItemSelectionChangedEx(mEventList.ItemSelectionChangedEventArgs);
      }

      /// <summary>
      /// The delegate is not kept in a field, so this class cannot detach it later.
      /// </summary>
      private void BindToAppicationMainFormEvents()
      {
         // We refresh all the event lists when the page size has been changed
         Globals.TheApp.TaskAndEventPageSizeChangedEvent += delegate(object a, System.EventArgs b)
            {
               // Refreshes the list, which reloads it under the new page size.
               mEventList.DoRefresh();
            };
      }

      private void AddColumnImages()
      {
         // The order of these calls sets the index of each icon: info 0, warning 1, alert 2.
         mColumnType.AddColumnImage(Resource.GetImage("icons/info"));
         mColumnType.AddColumnImage(Resource.GetImage("icons/warning"));
         mColumnType.AddColumnImage(Resource.GetImage("icons/alert"));

         // The count must match the three images added above. The Type column picks an icon by
         // index from this strip: info, warning, alert.
         mColumnType.ColumnImageCount = 3;


         // Target icons are added in index order, from compute resource at 0 to datastore pod at
         // 15.
         mColumnTarget.AddColumnImage(Resource.GetImage("icons/compute-resource"));
         mColumnTarget.AddColumnImage(Resource.GetImage("icons/host"));
         mColumnTarget.AddColumnImage(Resource.GetImage("icons/virtualMachine"));
         mColumnTarget.AddColumnImage(Resource.GetImage("icons/resourcePool"));
         mColumnTarget.AddColumnImage(Resource.GetImage("icons/datacenter"));
         mColumnTarget.AddColumnImage(Resource.GetImage("icons/folder"));
         mColumnTarget.AddColumnImage(Resource.GetImage("icons/VAppIcon"));
         mColumnTarget.AddColumnImage(Resource.GetImage("inventory/VirtualMachinePrimaryFT"));
         mColumnTarget.AddColumnImage(Resource.GetImage("inventory/VirtualMachineSecondaryFT"));
         mColumnTarget.AddColumnImage(Resource.GetImage("inventory/Datastore"));
         mColumnTarget.AddColumnImage(Resource.GetImage("inventory/Network"));
         mColumnTarget.AddColumnImage(Resource.GetImage("inventory/DistributedVirtualSwitch"));
         mColumnTarget.AddColumnImage(Resource.GetImage("icons/DVPortGroup"));
         mColumnTarget.AddColumnImage(Resource.GetImage("icons/UplinkPortGroup"));
         mColumnTarget.AddColumnImage(Resource.GetImage("inventory/VirtualCenter"));
         mColumnTarget.AddColumnImage(Resource.GetImage("icons/datastore-pod"));

         // The count must equal the sixteen images added above. Adding, removing or reordering an
         // image without updating the count and the index order shifts the icon shown for every
         // target type after it.
         mColumnTarget.ColumnImageCount = 16;
      }
      #endregion
   }
}
