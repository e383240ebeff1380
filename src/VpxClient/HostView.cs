/*
 * Shows hosts in a tab view through one HostList with fifteen columns. InitializeComponent builds
 * the list and its columns, and Init then turns on filtering and loads the state images for the
 * columns. OnHandleCreated attaches double-click navigation unless OverrideDblClk was set to false
 * beforehand. Most of the other overrides pass selection, removal, hit-test sizing and focus
 * through to the list. The server update spec asks only for ManagedEntity properties, and the
 * list's quickstat poller runs only while the view is visible.
 */
#region Using directives

using System;
using System.Collections;
using System.Resources;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls;
using EvteTo.CustomControls.Win32;
using EvteTo.Vim.Ui.Framework;
using QuabeVia;
using VpxClientCommon;
using VpxClient;
using VpxClient.Common;
using Resource = VpxClient.Common.Localization.Resource;

#endregion

namespace VpxClient
{
      public class HostView : ViewData
      {
      #region "Webcontrol"
      private HostList HostList;
      public ColumnHeaderEx ColumnDescription;
      public ColumnHeaderEx ColumnState;
      public ColumnHeaderEx ColumnStatus;
      public ColumnHeaderEx ColumnCpuUsage;
      public ColumnHeaderEx ColumnMemoryUsage;
      public ColumnHeaderEx ColumnMemorySize;
      public ColumnHeaderEx ColumnCpuCount;
      public ColumnHeaderEx ColumnNicCount;
      public ColumnHeaderEx ColumnUpTime;
      public ColumnHeaderEx ColumnExitStandy;
      private ColumnHeaderEx ColumnAlarmActions;
      private ColumnHeaderEx ColumnDVSStatus;
      public ColumnHeaderEx ColumnDatastoreConnection;
      private ColumnHeaderEx ColumnDatastore;
      private ColumnHeaderEx ColumnDasState;
      #endregion

      private System.ComponentModel.IContainer components;
      /// <summary>
      /// Read only when the window handle is created, so OverrideDblClk must be set before then to
      /// keep the default navigation handler off; setting it later changes nothing.
      /// </summary>
      private bool m_overrideDblClk = true;

      public HostView()
      {
            InitializeComponent();
      }

      public override DynamicPropertySpec VimContextSpec
      {
         get
         {
            // set up the property spec for getting update from server
            DynamicPropertySpecImpl vimContextSpec = new DynamicPropertySpecImpl();

            // ManagedEntity is the only type registered, and a new spec is built on every get.
            vimContextSpec.AddPropertyId(typeof(Vmomi.ManagedEntity));

            return vimContextSpec;
         }
      }

      protected override void OnHandleCreated(EventArgs e)
      {
         base.OnHandleCreated(e);

         if (m_overrideDblClk)
         {
            this.HostList.DoubleClick += new EventHandler(OnHostListDoubleClick);
         }
      }

      public override void Init(Form main, Control parent, long styleEx)
      {
         base.Init(main, parent, styleEx);

         // filtered columns when filtering
         ColumnHeaderCollection defFilter = new ColumnHeaderCollection();
         // any colums that wants to show when filtered should be added here.
         defFilter.Add(ColumnDescription);
         // Only the description and state columns stay shown while the list is filtered.
         defFilter.Add(ColumnState);
         this.HostList.DefaultFilterColumns = defFilter;

         // sets list filtering by default
         this.HostList.DefaultShowFiltering = true;

         // Cache the entire list to be used in filtering.
         this.HostList.CacheFilteredItems = true;

         // Create the Filter Control
         CreateFilterControl(this.HostList);

         ColumnDescription.AddColumnImage(Resource.GetImage("inventory/Host"));
         ColumnDescription.AddColumnImage(
                             Resource.GetImage("inventory/HostDisconnected"));
		 ColumnDescription.AddColumnImage(
							 Resource.GetImage("inventory/HostMaintenanceMode"));
		 ColumnDescription.AddColumnImage(
							 Resource.GetImage("inventory/HostStandBy"));
         ColumnDescription.AddColumnImage(
                             Resource.GetImage("inventory/HostTransparent"));
         // Five images were added above, so the count is five; this replaces the count of 2 set in
         // InitializeComponent.
         ColumnDescription.ColumnImageCount = 5;

         // A single image is divided into four by ColumnImageCount, instead of images added one by
         // one as for the other columns.
         ColumnDatastoreConnection.ColumnImage = (Bitmap)Resource.GetImage("icons/overall-status");
         ColumnDatastoreConnection.ColumnImageCount = 4;

         ColumnDasState.AddColumnImage(Resource.GetImage("icons/status-green"));
         ColumnDasState.AddColumnImage(Resource.GetImage("icons/status-yellow"));
         ColumnDasState.AddColumnImage(Resource.GetImage("icons/status-red"));
         ColumnDasState.AddColumnImage(Resource.GetImage("icons/status-unknown"));
         // The four images go in green, yellow, red, unknown order, and the count must match the
         // number added.
         ColumnDasState.ColumnImageCount = 4;
      }

      public void MakeFilterControl()
      {
            // Repeats the filter-control creation that Init performs, for callers that need it
            // rebuilt.
            CreateFilterControl(this.HostList);

      }

      public bool OverrideDblClk
      {
         set { m_overrideDblClk = value; }
      }

      /// <summary>
      /// Creates the list and every column and sets their display properties, taking text and some
      /// column images from the HostView resources. Five columns start hidden: memory size, CPU
      /// count, NIC count, uptime and DAS state.
      /// </summary>
      private void InitializeComponent()
      {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
               new System.ComponentModel.ComponentResourceManager(typeof(HostView));
            this.HostList = new HostList();
            this.ColumnDescription = new EvteTo.CustomControls.ColumnHeaderEx();
            this.ColumnDatastoreConnection = new EvteTo.CustomControls.ColumnHeaderEx();
            this.ColumnState = new EvteTo.CustomControls.ColumnHeaderEx();
            this.ColumnDVSStatus = new EvteTo.CustomControls.ColumnHeaderEx();
            this.ColumnStatus = new EvteTo.CustomControls.ColumnHeaderEx();
            this.ColumnCpuUsage = new EvteTo.CustomControls.ColumnHeaderEx();
            this.ColumnMemoryUsage = new EvteTo.CustomControls.ColumnHeaderEx();
            this.ColumnMemorySize = new EvteTo.CustomControls.ColumnHeaderEx();
            this.ColumnCpuCount = new EvteTo.CustomControls.ColumnHeaderEx();
            this.ColumnNicCount = new EvteTo.CustomControls.ColumnHeaderEx();
            this.ColumnUpTime = new EvteTo.CustomControls.ColumnHeaderEx();
            this.ColumnExitStandy = new EvteTo.CustomControls.ColumnHeaderEx();
            this.ColumnAlarmActions = new EvteTo.CustomControls.ColumnHeaderEx();
            this.ColumnDatastore = new EvteTo.CustomControls.ColumnHeaderEx();
            this.ColumnDasState = new EvteTo.CustomControls.ColumnHeaderEx();
            this.SuspendLayout();
            // 
            // HostList
            // 
            this.HostList.AllowColumnReorder = true;
            this.HostList.AlwaysFireBeforeAfterSelectEvent = false;
            this.HostList.AntiAliasedText = false;
            this.HostList.ApplyMultiSelectionChanges = false;
            this.HostList.AutoResizeVertical = false;
            this.HostList.AutoSizeColumn = false;
            this.HostList.AutoSizeLastCol = false;
            this.HostList.BackColor = System.Drawing.Color.White;
            this.HostList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.HostList.CacheFilteredItems = false;
            this.HostList.CanSelectColumn = true;
            this.HostList.CanSelectSubItem = true;
            this.HostList.CanShowHeaderContextMenu = true;
            this.HostList.CategoryFont = new System.Drawing.Font(
               "Tahoma", 8.25F, System.Drawing.FontStyle.Bold,
               System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.HostList.CenterDraw = true;
            this.HostList.ChangeSelectionOnRightClick = true;
            this.HostList.CollapseExpandColumn = null;
            this.HostList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColumnDescription,
            this.ColumnDatastore,
            this.ColumnDatastoreConnection,
            this.ColumnState,
            this.ColumnDVSStatus,
            this.ColumnStatus,
            this.ColumnCpuUsage,
            this.ColumnMemoryUsage,
            this.ColumnMemorySize,
            this.ColumnCpuCount,
            this.ColumnNicCount,
            this.ColumnUpTime,
            this.ColumnExitStandy,
            this.ColumnAlarmActions,
            this.ColumnDasState});
            this.HostList.ColumnsEx.Add(this.ColumnDescription);
            this.HostList.ColumnsEx.Add(this.ColumnDatastore);
            this.HostList.ColumnsEx.Add(this.ColumnDatastoreConnection);
            this.HostList.ColumnsEx.Add(this.ColumnState);
            this.HostList.ColumnsEx.Add(this.ColumnDVSStatus);
            this.HostList.ColumnsEx.Add(this.ColumnStatus);
            this.HostList.ColumnsEx.Add(this.ColumnCpuUsage);
            this.HostList.ColumnsEx.Add(this.ColumnMemoryUsage);
            this.HostList.ColumnsEx.Add(this.ColumnMemorySize);
            this.HostList.ColumnsEx.Add(this.ColumnCpuCount);
            this.HostList.ColumnsEx.Add(this.ColumnNicCount);
            this.HostList.ColumnsEx.Add(this.ColumnUpTime);
            this.HostList.ColumnsEx.Add(this.ColumnExitStandy);
            this.HostList.ColumnsEx.Add(this.ColumnAlarmActions);
            this.HostList.ColumnsEx.Add(this.ColumnDasState);
            this.HostList.ComboBoxAutoSuggest = false;
            this.HostList.Content = this.HostList;
            this.HostList.DefaultFilterColumns = null;
            this.HostList.DefaultImageColumn = 0;
            this.HostList.DefaultImageColumnIndex = -1;
            this.HostList.DefaultInlineEditColumnIndex = -1;
            this.HostList.DefaultShowFiltering = false;
            this.HostList.DesignProp = false;
            this.HostList.DisplayMessage = "";
            resources.ApplyResources(this.HostList, "HostList");
            this.HostList.DoubleBuffer = true;
            this.HostList.DrawGrid = false;
            this.HostList.EnableClipboardCopying = true;
            this.HostList.EnableContextMenu = true;
            this.HostList.EnableDelete = true;
            this.HostList.EnableDrag = true;
            this.HostList.EnableRename = true;
            this.HostList.EnableSetRedraw = true;
            this.HostList.EnableShowInView = false;
            this.HostList.EnableShowInViewColor = false;
            this.HostList.EnableSubitemSelection = false;
            this.HostList.EndDrag = false;
            this.HostList.EndTrack = false;
            this.HostList.EscapeEdit = false;
            this.HostList.Filtered = false;
            this.HostList.FullRowSelect = true;
            this.HostList.HasEmbeddedControls = false;
            this.HostList.HasFilterControl = false;
            this.HostList.HeaderColumnsWidthProp = "";
            this.HostList.HeaderControlHeight = 17;
            this.HostList.HeaderControlIntegral = 1;
            this.HostList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
            this.HostList.InitialExpandState = true;
            this.HostList.InsertItems = false;
            this.HostList.IntegralHeight = false;
            this.HostList.ItemHeight = 17;
            this.HostList.Loading = false;
            this.HostList.MatrixView = false;
            this.HostList.MaxLengthInlineEditing = 80;
            this.HostList.MultiServerEnabled = false;
            this.HostList.Name = "HostList";
            this.HostList.Owner = null;
            this.HostList.Path = "";
            this.HostList.PropagateCheckboxStates = true;
            this.HostList.RawUpdatesListeners = null;
            this.HostList.RemoveSelectionOnClick = true;
            this.HostList.RemovingItems = false;
            this.HostList.SavePropWhenDestroyed = false;
            this.HostList.SavePropWhenModified = true;
            this.HostList.ShowLines = false;
            this.HostList.SortedColumnProp = "";
            this.HostList.SubitemSelectionIndex = -1;
            this.HostList.TopLevelContextMenu = true;
            this.HostList.UseCompatibleStateImageBehavior = false;
            this.HostList.UseDefaultLinkColor = true;
            this.HostList.UseHeaderFont = true;
            this.HostList.UseInitialExpandState = true;
            this.HostList.View = System.Windows.Forms.View.Details;
            this.HostList.VimContext = null;
            // 
            // ColumnDescription
            // 
            this.ColumnDescription.AllowDuplicateText = true;
            this.ColumnDescription.AntiAliasedText = false;
            this.ColumnDescription.CanCollapseExpand = false;
            this.ColumnDescription.CanDisposeFont = true;
            this.ColumnDescription.CanDrag = true;
            this.ColumnDescription.CanEdit = false;
            this.ColumnDescription.CanEditMultiSelect = false;
            this.ColumnDescription.CanResize = true;
            this.ColumnDescription.CanShowHide = true;
            this.ColumnDescription.CanSort = true;
            this.ColumnDescription.CheckBoxImage = null;
            this.ColumnDescription.CheckBoxImageCount = 5;
            this.ColumnDescription.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
            this.ColumnDescription.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.ColumnDescription.CollapseExpandImage = null;
            this.ColumnDescription.CollapseExpandImageCount = 2;
            this.ColumnDescription.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.ColumnDescription.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
            this.ColumnDescription.ColumnImage = ((System.Drawing.Bitmap)(resources.GetObject("ColumnDescription.ColumnImage")));
            this.ColumnDescription.ColumnImageCount = 2;
            this.ColumnDescription.ColumnImageCountEx = 1;
            this.ColumnDescription.ColumnImageEx = null;
            this.ColumnDescription.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
            this.ColumnDescription.Custom = false;
            this.ColumnDescription.Disabled = false;
            this.ColumnDescription.HasCheckBox = false;
            this.ColumnDescription.HasMultiLineText = false;
            this.ColumnDescription.HasRadioButton = false;
            this.ColumnDescription.HdrColumnImageCount = 1;
            this.ColumnDescription.HdrImageIndex = 0;
            this.ColumnDescription.HeaderImage = null;
            this.ColumnDescription.Hidden = false;
            this.ColumnDescription.ImageOffset = 4;
            this.ColumnDescription.IntegralHeight = false;
            this.ColumnDescription.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.ColumnDescription.LinkColor = System.Drawing.Color.Blue;
            this.ColumnDescription.LinkLabel = false;
            this.ColumnDescription.RadioButtonImage = null;
            this.ColumnDescription.RadioButtonImageCount = 4;
            this.ColumnDescription.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.ColumnDescription.Selected = false;
            this.ColumnDescription.SortOrder = System.Windows.Forms.SortOrder.None;
            this.ColumnDescription.TagEx = null;
            resources.ApplyResources(this.ColumnDescription, "ColumnDescription");
            this.ColumnDescription.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
            this.ColumnDescription.TextEx = "";
            this.ColumnDescription.TextWrap = false;
            this.ColumnDescription.ToolTip = null;
            this.ColumnDescription.TransparentColor = System.Drawing.Color.Aqua;
            this.ColumnDescription.ValidateValue = false;
            this.ColumnDescription.WidthEx = 140;
            // 
            // ColumnDatastoreConnection
            // 
            this.ColumnDatastoreConnection.AllowDuplicateText = true;
            this.ColumnDatastoreConnection.AntiAliasedText = false;
            this.ColumnDatastoreConnection.CanCollapseExpand = false;
            this.ColumnDatastoreConnection.CanDisposeFont = true;
            this.ColumnDatastoreConnection.CanDrag = true;
            this.ColumnDatastoreConnection.CanEdit = false;
            this.ColumnDatastoreConnection.CanEditMultiSelect = false;
            this.ColumnDatastoreConnection.CanResize = true;
            this.ColumnDatastoreConnection.CanShowHide = true;
            this.ColumnDatastoreConnection.CanSort = true;
            this.ColumnDatastoreConnection.CheckBoxImage = null;
            this.ColumnDatastoreConnection.CheckBoxImageCount = 5;
            this.ColumnDatastoreConnection.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
            this.ColumnDatastoreConnection.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.ColumnDatastoreConnection.CollapseExpandImage = null;
            this.ColumnDatastoreConnection.CollapseExpandImageCount = 2;
            this.ColumnDatastoreConnection.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.ColumnDatastoreConnection.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
            this.ColumnDatastoreConnection.ColumnImage = null;
            this.ColumnDatastoreConnection.ColumnImageCount = 1;
            this.ColumnDatastoreConnection.ColumnImageCountEx = 1;
            this.ColumnDatastoreConnection.ColumnImageEx = null;
            this.ColumnDatastoreConnection.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
            this.ColumnDatastoreConnection.Custom = false;
            this.ColumnDatastoreConnection.Disabled = false;
            this.ColumnDatastoreConnection.HasCheckBox = false;
            this.ColumnDatastoreConnection.HasMultiLineText = false;
            this.ColumnDatastoreConnection.HasRadioButton = false;
            this.ColumnDatastoreConnection.HdrColumnImageCount = 1;
            this.ColumnDatastoreConnection.HdrImageIndex = 0;
            this.ColumnDatastoreConnection.HeaderImage = null;
            this.ColumnDatastoreConnection.Hidden = false;
            this.ColumnDatastoreConnection.ImageOffset = 4;
            this.ColumnDatastoreConnection.IntegralHeight = false;
            this.ColumnDatastoreConnection.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.ColumnDatastoreConnection.LinkColor = System.Drawing.Color.Blue;
            this.ColumnDatastoreConnection.LinkLabel = false;
            this.ColumnDatastoreConnection.RadioButtonImage = null;
            this.ColumnDatastoreConnection.RadioButtonImageCount = 6;
            this.ColumnDatastoreConnection.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.ColumnDatastoreConnection.Selected = false;
            this.ColumnDatastoreConnection.SortOrder = System.Windows.Forms.SortOrder.None;
            this.ColumnDatastoreConnection.TagEx = null;
            resources.ApplyResources(this.ColumnDatastoreConnection, "ColumnDatastoreConnection");
            this.ColumnDatastoreConnection.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
            this.ColumnDatastoreConnection.TextEx = "";
            this.ColumnDatastoreConnection.TextWrap = false;
            this.ColumnDatastoreConnection.ToolTip = null;
            this.ColumnDatastoreConnection.TransparentColor = System.Drawing.Color.Empty;
            this.ColumnDatastoreConnection.ValidateValue = false;
            this.ColumnDatastoreConnection.WidthEx = 130;
            // 
            // ColumnState
            // 
            this.ColumnState.AllowDuplicateText = true;
            this.ColumnState.AntiAliasedText = false;
            this.ColumnState.CanCollapseExpand = false;
            this.ColumnState.CanDisposeFont = true;
            this.ColumnState.CanDrag = true;
            this.ColumnState.CanEdit = false;
            this.ColumnState.CanEditMultiSelect = false;
            this.ColumnState.CanResize = true;
            this.ColumnState.CanShowHide = true;
            this.ColumnState.CanSort = true;
            this.ColumnState.CheckBoxImage = null;
            this.ColumnState.CheckBoxImageCount = 5;
            this.ColumnState.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
            this.ColumnState.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.ColumnState.CollapseExpandImage = null;
            this.ColumnState.CollapseExpandImageCount = 2;
            this.ColumnState.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.ColumnState.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
            this.ColumnState.ColumnImage = null;
            this.ColumnState.ColumnImageCount = 1;
            this.ColumnState.ColumnImageCountEx = 1;
            this.ColumnState.ColumnImageEx = null;
            this.ColumnState.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
            this.ColumnState.Custom = false;
            this.ColumnState.Disabled = false;
            this.ColumnState.HasCheckBox = false;
            this.ColumnState.HasMultiLineText = false;
            this.ColumnState.HasRadioButton = false;
            this.ColumnState.HdrColumnImageCount = 1;
            this.ColumnState.HdrImageIndex = 0;
            this.ColumnState.HeaderImage = null;
            this.ColumnState.Hidden = false;
            this.ColumnState.ImageOffset = 4;
            this.ColumnState.IntegralHeight = false;
            this.ColumnState.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.ColumnState.LinkColor = System.Drawing.Color.Blue;
            this.ColumnState.LinkLabel = false;
            this.ColumnState.RadioButtonImage = null;
            this.ColumnState.RadioButtonImageCount = 4;
            this.ColumnState.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.ColumnState.Selected = false;
            this.ColumnState.SortOrder = System.Windows.Forms.SortOrder.None;
            this.ColumnState.TagEx = null;
            resources.ApplyResources(this.ColumnState, "ColumnState");
            this.ColumnState.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
            this.ColumnState.TextEx = "";
            this.ColumnState.TextWrap = false;
            this.ColumnState.ToolTip = null;
            this.ColumnState.TransparentColor = System.Drawing.Color.Empty;
            this.ColumnState.ValidateValue = false;
            this.ColumnState.WidthEx = 100;
            // 
            // ColumnDVSStatus
            // 
            this.ColumnDVSStatus.AllowDuplicateText = true;
            this.ColumnDVSStatus.AntiAliasedText = false;
            this.ColumnDVSStatus.CanCollapseExpand = false;
            this.ColumnDVSStatus.CanDisposeFont = true;
            this.ColumnDVSStatus.CanDrag = true;
            this.ColumnDVSStatus.CanEdit = false;
            this.ColumnDVSStatus.CanEditMultiSelect = false;
            this.ColumnDVSStatus.CanResize = true;
            this.ColumnDVSStatus.CanShowHide = true;
            this.ColumnDVSStatus.CanSort = true;
            this.ColumnDVSStatus.CheckBoxImage = null;
            this.ColumnDVSStatus.CheckBoxImageCount = 5;
            this.ColumnDVSStatus.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
            this.ColumnDVSStatus.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.ColumnDVSStatus.CollapseExpandImage = null;
            this.ColumnDVSStatus.CollapseExpandImageCount = 2;
            this.ColumnDVSStatus.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.ColumnDVSStatus.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
            this.ColumnDVSStatus.ColumnImage = ((System.Drawing.Bitmap)(resources.GetObject("ColumnDVSStatus.ColumnImage")));
            this.ColumnDVSStatus.ColumnImageCount = 4;
            this.ColumnDVSStatus.ColumnImageCountEx = 1;
            this.ColumnDVSStatus.ColumnImageEx = null;
            this.ColumnDVSStatus.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
            this.ColumnDVSStatus.Custom = false;
            this.ColumnDVSStatus.Disabled = false;
            this.ColumnDVSStatus.HasCheckBox = false;
            this.ColumnDVSStatus.HasMultiLineText = false;
            this.ColumnDVSStatus.HasRadioButton = false;
            this.ColumnDVSStatus.HdrColumnImageCount = 1;
            this.ColumnDVSStatus.HdrImageIndex = 0;
            this.ColumnDVSStatus.HeaderImage = null;
            this.ColumnDVSStatus.Hidden = false;
            this.ColumnDVSStatus.ImageOffset = 4;
            this.ColumnDVSStatus.IntegralHeight = false;
            this.ColumnDVSStatus.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.ColumnDVSStatus.LinkColor = System.Drawing.Color.Blue;
            this.ColumnDVSStatus.LinkLabel = false;
            this.ColumnDVSStatus.RadioButtonImage = null;
            this.ColumnDVSStatus.RadioButtonImageCount = 4;
            this.ColumnDVSStatus.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.ColumnDVSStatus.Selected = false;
            this.ColumnDVSStatus.SortOrder = System.Windows.Forms.SortOrder.None;
            this.ColumnDVSStatus.TagEx = null;
            resources.ApplyResources(this.ColumnDVSStatus, "ColumnDVSStatus");
            this.ColumnDVSStatus.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
            this.ColumnDVSStatus.TextEx = "";
            this.ColumnDVSStatus.TextWrap = false;
            this.ColumnDVSStatus.ToolTip = null;
            this.ColumnDVSStatus.TransparentColor = System.Drawing.Color.Empty;
            this.ColumnDVSStatus.ValidateValue = false;
            this.ColumnDVSStatus.WidthEx = 100;
            // 
            // ColumnStatus
            // 
            this.ColumnStatus.AllowDuplicateText = true;
            this.ColumnStatus.AntiAliasedText = false;
            this.ColumnStatus.CanCollapseExpand = false;
            this.ColumnStatus.CanDisposeFont = true;
            this.ColumnStatus.CanDrag = true;
            this.ColumnStatus.CanEdit = false;
            this.ColumnStatus.CanEditMultiSelect = false;
            this.ColumnStatus.CanResize = true;
            this.ColumnStatus.CanShowHide = true;
            this.ColumnStatus.CanSort = true;
            this.ColumnStatus.CheckBoxImage = null;
            this.ColumnStatus.CheckBoxImageCount = 5;
            this.ColumnStatus.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
            this.ColumnStatus.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.ColumnStatus.CollapseExpandImage = null;
            this.ColumnStatus.CollapseExpandImageCount = 2;
            this.ColumnStatus.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.ColumnStatus.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
            this.ColumnStatus.ColumnImage = ((System.Drawing.Bitmap)(resources.GetObject("ColumnStatus.ColumnImage")));
            this.ColumnStatus.ColumnImageCount = 4;
            this.ColumnStatus.ColumnImageCountEx = 1;
            this.ColumnStatus.ColumnImageEx = null;
            this.ColumnStatus.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
            this.ColumnStatus.Custom = false;
            this.ColumnStatus.Disabled = false;
            this.ColumnStatus.HasCheckBox = false;
            this.ColumnStatus.HasMultiLineText = false;
            this.ColumnStatus.HasRadioButton = false;
            this.ColumnStatus.HdrColumnImageCount = 1;
            this.ColumnStatus.HdrImageIndex = 0;
            this.ColumnStatus.HeaderImage = null;
            this.ColumnStatus.Hidden = false;
            this.ColumnStatus.ImageOffset = 4;
            this.ColumnStatus.IntegralHeight = false;
            this.ColumnStatus.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.ColumnStatus.LinkColor = System.Drawing.Color.Blue;
            this.ColumnStatus.LinkLabel = false;
            this.ColumnStatus.RadioButtonImage = null;
            this.ColumnStatus.RadioButtonImageCount = 4;
            this.ColumnStatus.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.ColumnStatus.Selected = false;
            this.ColumnStatus.SortOrder = System.Windows.Forms.SortOrder.None;
            this.ColumnStatus.TagEx = null;
            resources.ApplyResources(this.ColumnStatus, "ColumnStatus");
            this.ColumnStatus.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
            this.ColumnStatus.TextEx = "";
            this.ColumnStatus.TextWrap = false;
            this.ColumnStatus.ToolTip = null;
            this.ColumnStatus.TransparentColor = System.Drawing.Color.White;
            this.ColumnStatus.ValidateValue = false;
            this.ColumnStatus.WidthEx = 65;
            // 
            // ColumnCpuUsage
            // 
            this.ColumnCpuUsage.AllowDuplicateText = true;
            this.ColumnCpuUsage.AntiAliasedText = false;
            this.ColumnCpuUsage.CanCollapseExpand = false;
            this.ColumnCpuUsage.CanDisposeFont = true;
            this.ColumnCpuUsage.CanDrag = true;
            this.ColumnCpuUsage.CanEdit = false;
            this.ColumnCpuUsage.CanEditMultiSelect = false;
            this.ColumnCpuUsage.CanResize = true;
            this.ColumnCpuUsage.CanShowHide = true;
            this.ColumnCpuUsage.CanSort = true;
            this.ColumnCpuUsage.CheckBoxImage = null;
            this.ColumnCpuUsage.CheckBoxImageCount = 5;
            this.ColumnCpuUsage.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
            this.ColumnCpuUsage.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.ColumnCpuUsage.CollapseExpandImage = null;
            this.ColumnCpuUsage.CollapseExpandImageCount = 2;
            this.ColumnCpuUsage.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.ColumnCpuUsage.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
            this.ColumnCpuUsage.ColumnImage = ((System.Drawing.Bitmap)(resources.GetObject("ColumnCpuUsage.ColumnImage")));
            this.ColumnCpuUsage.ColumnImageCount = 2;
            this.ColumnCpuUsage.ColumnImageCountEx = 1;
            this.ColumnCpuUsage.ColumnImageEx = null;
            this.ColumnCpuUsage.ColumnStyle = EvteTo.CustomControls.ColumnStyle.ProgressBar;
            this.ColumnCpuUsage.Custom = false;
            this.ColumnCpuUsage.Disabled = false;
            this.ColumnCpuUsage.HasCheckBox = false;
            this.ColumnCpuUsage.HasMultiLineText = false;
            this.ColumnCpuUsage.HasRadioButton = false;
            this.ColumnCpuUsage.HdrColumnImageCount = 1;
            this.ColumnCpuUsage.HdrImageIndex = 0;
            this.ColumnCpuUsage.HeaderImage = null;
            this.ColumnCpuUsage.Hidden = false;
            this.ColumnCpuUsage.ImageOffset = 4;
            this.ColumnCpuUsage.IntegralHeight = false;
            this.ColumnCpuUsage.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.ColumnCpuUsage.LinkColor = System.Drawing.Color.Blue;
            this.ColumnCpuUsage.LinkLabel = false;
            this.ColumnCpuUsage.RadioButtonImage = null;
            this.ColumnCpuUsage.RadioButtonImageCount = 4;
            this.ColumnCpuUsage.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.ColumnCpuUsage.Selected = false;
            this.ColumnCpuUsage.SortOrder = System.Windows.Forms.SortOrder.None;
            this.ColumnCpuUsage.TagEx = null;
            resources.ApplyResources(this.ColumnCpuUsage, "ColumnCpuUsage");
            this.ColumnCpuUsage.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
            this.ColumnCpuUsage.TextEx = "";
            this.ColumnCpuUsage.TextWrap = false;
            this.ColumnCpuUsage.ToolTip = null;
            this.ColumnCpuUsage.TransparentColor = System.Drawing.Color.White;
            this.ColumnCpuUsage.ValidateValue = false;
            this.ColumnCpuUsage.WidthEx = 100;
            // 
            // ColumnMemoryUsage
            // 
            this.ColumnMemoryUsage.AllowDuplicateText = true;
            this.ColumnMemoryUsage.AntiAliasedText = false;
            this.ColumnMemoryUsage.CanCollapseExpand = false;
            this.ColumnMemoryUsage.CanDisposeFont = true;
            this.ColumnMemoryUsage.CanDrag = true;
            this.ColumnMemoryUsage.CanEdit = false;
            this.ColumnMemoryUsage.CanEditMultiSelect = false;
            this.ColumnMemoryUsage.CanResize = true;
            this.ColumnMemoryUsage.CanShowHide = true;
            this.ColumnMemoryUsage.CanSort = true;
            this.ColumnMemoryUsage.CheckBoxImage = null;
            this.ColumnMemoryUsage.CheckBoxImageCount = 5;
            this.ColumnMemoryUsage.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
            this.ColumnMemoryUsage.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.ColumnMemoryUsage.CollapseExpandImage = null;
            this.ColumnMemoryUsage.CollapseExpandImageCount = 2;
            this.ColumnMemoryUsage.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.ColumnMemoryUsage.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
            this.ColumnMemoryUsage.ColumnImage = ((System.Drawing.Bitmap)(resources.GetObject("ColumnMemoryUsage.ColumnImage")));
            this.ColumnMemoryUsage.ColumnImageCount = 2;
            this.ColumnMemoryUsage.ColumnImageCountEx = 1;
            this.ColumnMemoryUsage.ColumnImageEx = null;
            this.ColumnMemoryUsage.ColumnStyle = EvteTo.CustomControls.ColumnStyle.ProgressBar;
            this.ColumnMemoryUsage.Custom = false;
            this.ColumnMemoryUsage.Disabled = false;
            this.ColumnMemoryUsage.HasCheckBox = false;
            this.ColumnMemoryUsage.HasMultiLineText = false;
            this.ColumnMemoryUsage.HasRadioButton = false;
            this.ColumnMemoryUsage.HdrColumnImageCount = 1;
            this.ColumnMemoryUsage.HdrImageIndex = 0;
            this.ColumnMemoryUsage.HeaderImage = null;
            this.ColumnMemoryUsage.Hidden = false;
            this.ColumnMemoryUsage.ImageOffset = 4;
            this.ColumnMemoryUsage.IntegralHeight = false;
            this.ColumnMemoryUsage.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.ColumnMemoryUsage.LinkColor = System.Drawing.Color.Blue;
            this.ColumnMemoryUsage.LinkLabel = false;
            this.ColumnMemoryUsage.RadioButtonImage = null;
            this.ColumnMemoryUsage.RadioButtonImageCount = 4;
            this.ColumnMemoryUsage.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.ColumnMemoryUsage.Selected = false;
            this.ColumnMemoryUsage.SortOrder = System.Windows.Forms.SortOrder.None;
            this.ColumnMemoryUsage.TagEx = null;
            resources.ApplyResources(this.ColumnMemoryUsage, "ColumnMemoryUsage");
            this.ColumnMemoryUsage.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
            this.ColumnMemoryUsage.TextEx = "";
            this.ColumnMemoryUsage.TextWrap = false;
            this.ColumnMemoryUsage.ToolTip = null;
            this.ColumnMemoryUsage.TransparentColor = System.Drawing.Color.White;
            this.ColumnMemoryUsage.ValidateValue = false;
            this.ColumnMemoryUsage.WidthEx = 100;
            // 
            // ColumnMemorySize
            // 
            this.ColumnMemorySize.AllowDuplicateText = true;
            this.ColumnMemorySize.AntiAliasedText = false;
            this.ColumnMemorySize.CanCollapseExpand = false;
            this.ColumnMemorySize.CanDisposeFont = true;
            this.ColumnMemorySize.CanDrag = true;
            this.ColumnMemorySize.CanEdit = false;
            this.ColumnMemorySize.CanEditMultiSelect = false;
            this.ColumnMemorySize.CanResize = true;
            this.ColumnMemorySize.CanShowHide = true;
            this.ColumnMemorySize.CanSort = true;
            this.ColumnMemorySize.CheckBoxImage = null;
            this.ColumnMemorySize.CheckBoxImageCount = 5;
            this.ColumnMemorySize.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
            this.ColumnMemorySize.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.ColumnMemorySize.CollapseExpandImage = null;
            this.ColumnMemorySize.CollapseExpandImageCount = 2;
            this.ColumnMemorySize.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.ColumnMemorySize.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
            this.ColumnMemorySize.ColumnImage = null;
            this.ColumnMemorySize.ColumnImageCount = 1;
            this.ColumnMemorySize.ColumnImageCountEx = 1;
            this.ColumnMemorySize.ColumnImageEx = null;
            this.ColumnMemorySize.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Size;
            this.ColumnMemorySize.Custom = false;
            this.ColumnMemorySize.Disabled = false;
            this.ColumnMemorySize.HasCheckBox = false;
            this.ColumnMemorySize.HasMultiLineText = false;
            this.ColumnMemorySize.HasRadioButton = false;
            this.ColumnMemorySize.HdrColumnImageCount = 1;
            this.ColumnMemorySize.HdrImageIndex = 0;
            this.ColumnMemorySize.HeaderImage = null;
            this.ColumnMemorySize.Hidden = true;
            this.ColumnMemorySize.ImageOffset = 4;
            this.ColumnMemorySize.IntegralHeight = false;
            this.ColumnMemorySize.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.ColumnMemorySize.LinkColor = System.Drawing.Color.Blue;
            this.ColumnMemorySize.LinkLabel = false;
            this.ColumnMemorySize.RadioButtonImage = null;
            this.ColumnMemorySize.RadioButtonImageCount = 4;
            this.ColumnMemorySize.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.ColumnMemorySize.Selected = false;
            this.ColumnMemorySize.SortOrder = System.Windows.Forms.SortOrder.None;
            this.ColumnMemorySize.TagEx = null;
            resources.ApplyResources(this.ColumnMemorySize, "ColumnMemorySize");
            this.ColumnMemorySize.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
            this.ColumnMemorySize.TextEx = "";
            this.ColumnMemorySize.TextWrap = false;
            this.ColumnMemorySize.ToolTip = null;
            this.ColumnMemorySize.TransparentColor = System.Drawing.Color.Empty;
            this.ColumnMemorySize.ValidateValue = false;
            this.ColumnMemorySize.WidthEx = 130;
            // 
            // ColumnCpuCount
            // 
            this.ColumnCpuCount.AllowDuplicateText = true;
            this.ColumnCpuCount.AntiAliasedText = false;
            this.ColumnCpuCount.CanCollapseExpand = false;
            this.ColumnCpuCount.CanDisposeFont = true;
            this.ColumnCpuCount.CanDrag = true;
            this.ColumnCpuCount.CanEdit = false;
            this.ColumnCpuCount.CanEditMultiSelect = false;
            this.ColumnCpuCount.CanResize = true;
            this.ColumnCpuCount.CanShowHide = true;
            this.ColumnCpuCount.CanSort = true;
            this.ColumnCpuCount.CheckBoxImage = null;
            this.ColumnCpuCount.CheckBoxImageCount = 5;
            this.ColumnCpuCount.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
            this.ColumnCpuCount.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.ColumnCpuCount.CollapseExpandImage = null;
            this.ColumnCpuCount.CollapseExpandImageCount = 2;
            this.ColumnCpuCount.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.ColumnCpuCount.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
            this.ColumnCpuCount.ColumnImage = null;
            this.ColumnCpuCount.ColumnImageCount = 1;
            this.ColumnCpuCount.ColumnImageCountEx = 1;
            this.ColumnCpuCount.ColumnImageEx = null;
            this.ColumnCpuCount.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Number;
            this.ColumnCpuCount.Custom = false;
            this.ColumnCpuCount.Disabled = false;
            this.ColumnCpuCount.HasCheckBox = false;
            this.ColumnCpuCount.HasMultiLineText = false;
            this.ColumnCpuCount.HasRadioButton = false;
            this.ColumnCpuCount.HdrColumnImageCount = 1;
            this.ColumnCpuCount.HdrImageIndex = 0;
            this.ColumnCpuCount.HeaderImage = null;
            this.ColumnCpuCount.Hidden = true;
            this.ColumnCpuCount.ImageOffset = 4;
            this.ColumnCpuCount.IntegralHeight = false;
            this.ColumnCpuCount.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.ColumnCpuCount.LinkColor = System.Drawing.Color.Blue;
            this.ColumnCpuCount.LinkLabel = false;
            this.ColumnCpuCount.RadioButtonImage = null;
            this.ColumnCpuCount.RadioButtonImageCount = 4;
            this.ColumnCpuCount.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.ColumnCpuCount.Selected = false;
            this.ColumnCpuCount.SortOrder = System.Windows.Forms.SortOrder.None;
            this.ColumnCpuCount.TagEx = null;
            resources.ApplyResources(this.ColumnCpuCount, "ColumnCpuCount");
            this.ColumnCpuCount.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
            this.ColumnCpuCount.TextEx = "";
            this.ColumnCpuCount.TextWrap = false;
            this.ColumnCpuCount.ToolTip = null;
            this.ColumnCpuCount.TransparentColor = System.Drawing.Color.Empty;
            this.ColumnCpuCount.ValidateValue = false;
            this.ColumnCpuCount.WidthEx = 100;
            // 
            // ColumnNicCount
            // 
            this.ColumnNicCount.AllowDuplicateText = true;
            this.ColumnNicCount.AntiAliasedText = false;
            this.ColumnNicCount.CanCollapseExpand = false;
            this.ColumnNicCount.CanDisposeFont = true;
            this.ColumnNicCount.CanDrag = true;
            this.ColumnNicCount.CanEdit = false;
            this.ColumnNicCount.CanEditMultiSelect = false;
            this.ColumnNicCount.CanResize = true;
            this.ColumnNicCount.CanShowHide = true;
            this.ColumnNicCount.CanSort = true;
            this.ColumnNicCount.CheckBoxImage = null;
            this.ColumnNicCount.CheckBoxImageCount = 5;
            this.ColumnNicCount.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
            this.ColumnNicCount.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.ColumnNicCount.CollapseExpandImage = null;
            this.ColumnNicCount.CollapseExpandImageCount = 2;
            this.ColumnNicCount.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.ColumnNicCount.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
            this.ColumnNicCount.ColumnImage = null;
            this.ColumnNicCount.ColumnImageCount = 1;
            this.ColumnNicCount.ColumnImageCountEx = 1;
            this.ColumnNicCount.ColumnImageEx = null;
            this.ColumnNicCount.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Number;
            this.ColumnNicCount.Custom = false;
            this.ColumnNicCount.Disabled = false;
            this.ColumnNicCount.HasCheckBox = false;
            this.ColumnNicCount.HasMultiLineText = false;
            this.ColumnNicCount.HasRadioButton = false;
            this.ColumnNicCount.HdrColumnImageCount = 1;
            this.ColumnNicCount.HdrImageIndex = 0;
            this.ColumnNicCount.HeaderImage = null;
            this.ColumnNicCount.Hidden = true;
            this.ColumnNicCount.ImageOffset = 4;
            this.ColumnNicCount.IntegralHeight = false;
            this.ColumnNicCount.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.ColumnNicCount.LinkColor = System.Drawing.Color.Blue;
            this.ColumnNicCount.LinkLabel = false;
            this.ColumnNicCount.RadioButtonImage = null;
            this.ColumnNicCount.RadioButtonImageCount = 4;
            this.ColumnNicCount.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.ColumnNicCount.Selected = false;
            this.ColumnNicCount.SortOrder = System.Windows.Forms.SortOrder.None;
            this.ColumnNicCount.TagEx = null;
            resources.ApplyResources(this.ColumnNicCount, "ColumnNicCount");
            this.ColumnNicCount.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
            this.ColumnNicCount.TextEx = "";
            this.ColumnNicCount.TextWrap = false;
            this.ColumnNicCount.ToolTip = null;
            this.ColumnNicCount.TransparentColor = System.Drawing.Color.Empty;
            this.ColumnNicCount.ValidateValue = false;
            this.ColumnNicCount.WidthEx = 100;
            // 
            // ColumnUpTime
            // 
            this.ColumnUpTime.AllowDuplicateText = true;
            this.ColumnUpTime.AntiAliasedText = false;
            this.ColumnUpTime.CanCollapseExpand = false;
            this.ColumnUpTime.CanDisposeFont = true;
            this.ColumnUpTime.CanDrag = true;
            this.ColumnUpTime.CanEdit = false;
            this.ColumnUpTime.CanEditMultiSelect = false;
            this.ColumnUpTime.CanResize = true;
            this.ColumnUpTime.CanShowHide = true;
            this.ColumnUpTime.CanSort = true;
            this.ColumnUpTime.CheckBoxImage = null;
            this.ColumnUpTime.CheckBoxImageCount = 5;
            this.ColumnUpTime.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
            this.ColumnUpTime.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.ColumnUpTime.CollapseExpandImage = null;
            this.ColumnUpTime.CollapseExpandImageCount = 2;
            this.ColumnUpTime.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.ColumnUpTime.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
            this.ColumnUpTime.ColumnImage = null;
            this.ColumnUpTime.ColumnImageCount = 1;
            this.ColumnUpTime.ColumnImageCountEx = 1;
            this.ColumnUpTime.ColumnImageEx = null;
            this.ColumnUpTime.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Time;
            this.ColumnUpTime.Custom = false;
            this.ColumnUpTime.Disabled = false;
            this.ColumnUpTime.HasCheckBox = false;
            this.ColumnUpTime.HasMultiLineText = false;
            this.ColumnUpTime.HasRadioButton = false;
            this.ColumnUpTime.HdrColumnImageCount = 1;
            this.ColumnUpTime.HdrImageIndex = 0;
            this.ColumnUpTime.HeaderImage = null;
            this.ColumnUpTime.Hidden = true;
            this.ColumnUpTime.ImageOffset = 4;
            this.ColumnUpTime.IntegralHeight = false;
            this.ColumnUpTime.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.ColumnUpTime.LinkColor = System.Drawing.Color.Blue;
            this.ColumnUpTime.LinkLabel = false;
            this.ColumnUpTime.RadioButtonImage = null;
            this.ColumnUpTime.RadioButtonImageCount = 4;
            this.ColumnUpTime.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.ColumnUpTime.Selected = false;
            this.ColumnUpTime.SortOrder = System.Windows.Forms.SortOrder.None;
            this.ColumnUpTime.TagEx = null;
            resources.ApplyResources(this.ColumnUpTime, "ColumnUpTime");
            this.ColumnUpTime.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
            this.ColumnUpTime.TextEx = "";
            this.ColumnUpTime.TextWrap = false;
            this.ColumnUpTime.ToolTip = null;
            this.ColumnUpTime.TransparentColor = System.Drawing.Color.Empty;
            this.ColumnUpTime.ValidateValue = false;
            this.ColumnUpTime.WidthEx = 120;
            // 
            // ColumnExitStandy
            // 
            this.ColumnExitStandy.AllowDuplicateText = true;
            this.ColumnExitStandy.AntiAliasedText = false;
            this.ColumnExitStandy.CanCollapseExpand = false;
            this.ColumnExitStandy.CanDisposeFont = true;
            this.ColumnExitStandy.CanDrag = true;
            this.ColumnExitStandy.CanEdit = false;
            this.ColumnExitStandy.CanEditMultiSelect = false;
            this.ColumnExitStandy.CanResize = true;
            this.ColumnExitStandy.CanShowHide = true;
            this.ColumnExitStandy.CanSort = true;
            this.ColumnExitStandy.CheckBoxImage = null;
            this.ColumnExitStandy.CheckBoxImageCount = 5;
            this.ColumnExitStandy.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
            this.ColumnExitStandy.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.ColumnExitStandy.CollapseExpandImage = null;
            this.ColumnExitStandy.CollapseExpandImageCount = 2;
            this.ColumnExitStandy.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.ColumnExitStandy.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
            this.ColumnExitStandy.ColumnImage = null;
            this.ColumnExitStandy.ColumnImageCount = 1;
            this.ColumnExitStandy.ColumnImageCountEx = 1;
            this.ColumnExitStandy.ColumnImageEx = null;
            this.ColumnExitStandy.ColumnStyle = EvteTo.CustomControls.ColumnStyle.LongText;
            this.ColumnExitStandy.Custom = false;
            this.ColumnExitStandy.Disabled = false;
            this.ColumnExitStandy.HasCheckBox = false;
            this.ColumnExitStandy.HasMultiLineText = false;
            this.ColumnExitStandy.HasRadioButton = false;
            this.ColumnExitStandy.HdrColumnImageCount = 1;
            this.ColumnExitStandy.HdrImageIndex = 0;
            this.ColumnExitStandy.HeaderImage = null;
            this.ColumnExitStandy.Hidden = false;
            this.ColumnExitStandy.ImageOffset = 4;
            this.ColumnExitStandy.IntegralHeight = false;
            this.ColumnExitStandy.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.ColumnExitStandy.LinkColor = System.Drawing.Color.Blue;
            this.ColumnExitStandy.LinkLabel = false;
            this.ColumnExitStandy.RadioButtonImage = null;
            this.ColumnExitStandy.RadioButtonImageCount = 4;
            this.ColumnExitStandy.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.ColumnExitStandy.Selected = false;
            this.ColumnExitStandy.SortOrder = System.Windows.Forms.SortOrder.None;
            this.ColumnExitStandy.TagEx = null;
            resources.ApplyResources(this.ColumnExitStandy, "ColumnExitStandy");
            this.ColumnExitStandy.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
            this.ColumnExitStandy.TextEx = "";
            this.ColumnExitStandy.TextWrap = false;
            this.ColumnExitStandy.ToolTip = null;
            this.ColumnExitStandy.TransparentColor = System.Drawing.Color.Empty;
            this.ColumnExitStandy.ValidateValue = false;
            this.ColumnExitStandy.WidthEx = 200;
            // 
            // ColumnAlarmActions
            // 
            this.ColumnAlarmActions.AllowDuplicateText = true;
            this.ColumnAlarmActions.AntiAliasedText = false;
            this.ColumnAlarmActions.CanCollapseExpand = false;
            this.ColumnAlarmActions.CanDisposeFont = true;
            this.ColumnAlarmActions.CanDrag = true;
            this.ColumnAlarmActions.CanEdit = false;
            this.ColumnAlarmActions.CanEditMultiSelect = false;
            this.ColumnAlarmActions.CanResize = true;
            this.ColumnAlarmActions.CanShowHide = true;
            this.ColumnAlarmActions.CanSort = true;
            this.ColumnAlarmActions.CheckBoxImage = null;
            this.ColumnAlarmActions.CheckBoxImageCount = 5;
            this.ColumnAlarmActions.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
            this.ColumnAlarmActions.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.ColumnAlarmActions.CollapseExpandImage = null;
            this.ColumnAlarmActions.CollapseExpandImageCount = 2;
            this.ColumnAlarmActions.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.ColumnAlarmActions.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
            this.ColumnAlarmActions.ColumnImage = null;
            this.ColumnAlarmActions.ColumnImageCount = 1;
            this.ColumnAlarmActions.ColumnImageCountEx = 1;
            this.ColumnAlarmActions.ColumnImageEx = null;
            this.ColumnAlarmActions.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
            this.ColumnAlarmActions.Custom = false;
            this.ColumnAlarmActions.Disabled = false;
            this.ColumnAlarmActions.HasCheckBox = false;
            this.ColumnAlarmActions.HasMultiLineText = false;
            this.ColumnAlarmActions.HasRadioButton = false;
            this.ColumnAlarmActions.HdrColumnImageCount = 1;
            this.ColumnAlarmActions.HdrImageIndex = 0;
            this.ColumnAlarmActions.HeaderImage = null;
            this.ColumnAlarmActions.Hidden = false;
            this.ColumnAlarmActions.ImageOffset = 4;
            this.ColumnAlarmActions.IntegralHeight = false;
            this.ColumnAlarmActions.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.ColumnAlarmActions.LinkColor = System.Drawing.Color.Blue;
            this.ColumnAlarmActions.LinkLabel = false;
            this.ColumnAlarmActions.RadioButtonImage = null;
            this.ColumnAlarmActions.RadioButtonImageCount = 4;
            this.ColumnAlarmActions.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.ColumnAlarmActions.Selected = false;
            this.ColumnAlarmActions.SortOrder = System.Windows.Forms.SortOrder.None;
            this.ColumnAlarmActions.TagEx = null;
            resources.ApplyResources(this.ColumnAlarmActions, "ColumnAlarmActions");
            this.ColumnAlarmActions.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
            this.ColumnAlarmActions.TextEx = "";
            this.ColumnAlarmActions.TextWrap = false;
            this.ColumnAlarmActions.ToolTip = null;
            this.ColumnAlarmActions.TransparentColor = System.Drawing.Color.Empty;
            this.ColumnAlarmActions.ValidateValue = false;
            this.ColumnAlarmActions.WidthEx = 110;
            // 
            // ColumnDatastore
            // 
            this.ColumnDatastore.AllowDuplicateText = true;
            this.ColumnDatastore.AntiAliasedText = false;
            this.ColumnDatastore.CanCollapseExpand = false;
            this.ColumnDatastore.CanDisposeFont = true;
            this.ColumnDatastore.CanDrag = true;
            this.ColumnDatastore.CanEdit = false;
            this.ColumnDatastore.CanEditMultiSelect = false;
            this.ColumnDatastore.CanResize = true;
            this.ColumnDatastore.CanShowHide = true;
            this.ColumnDatastore.CanSort = true;
            this.ColumnDatastore.CheckBoxImage = null;
            this.ColumnDatastore.CheckBoxImageCount = 5;
            this.ColumnDatastore.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
            this.ColumnDatastore.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.ColumnDatastore.CollapseExpandImage = null;
            this.ColumnDatastore.CollapseExpandImageCount = 2;
            this.ColumnDatastore.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.ColumnDatastore.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
            this.ColumnDatastore.ColumnImage = null;
            this.ColumnDatastore.ColumnImageCount = 1;
            this.ColumnDatastore.ColumnImageCountEx = 1;
            this.ColumnDatastore.ColumnImageEx = null;
            this.ColumnDatastore.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
            this.ColumnDatastore.Custom = false;
            this.ColumnDatastore.Disabled = false;
            this.ColumnDatastore.HasCheckBox = false;
            this.ColumnDatastore.HasMultiLineText = false;
            this.ColumnDatastore.HasRadioButton = false;
            this.ColumnDatastore.HdrColumnImageCount = 1;
            this.ColumnDatastore.HdrImageIndex = 0;
            this.ColumnDatastore.HeaderImage = null;
            this.ColumnDatastore.Hidden = false;
            this.ColumnDatastore.ImageOffset = 4;
            this.ColumnDatastore.IntegralHeight = false;
            this.ColumnDatastore.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.ColumnDatastore.LinkColor = System.Drawing.Color.Blue;
            this.ColumnDatastore.LinkLabel = false;
            this.ColumnDatastore.RadioButtonImage = null;
            this.ColumnDatastore.RadioButtonImageCount = 6;
            this.ColumnDatastore.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.ColumnDatastore.Selected = false;
            this.ColumnDatastore.SortOrder = System.Windows.Forms.SortOrder.None;
            this.ColumnDatastore.TagEx = null;
            resources.ApplyResources(this.ColumnDatastore, "ColumnDatastore");
            this.ColumnDatastore.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
            this.ColumnDatastore.TextEx = "";
            this.ColumnDatastore.TextWrap = false;
            this.ColumnDatastore.ToolTip = null;
            this.ColumnDatastore.TransparentColor = System.Drawing.Color.Empty;
            this.ColumnDatastore.ValidateValue = false;
            this.ColumnDatastore.WidthEx = 100;
            // 
            // ColumnDasState
            // 
            this.ColumnDasState.AllowDuplicateText = true;
            this.ColumnDasState.AntiAliasedText = false;
            this.ColumnDasState.CanCollapseExpand = false;
            this.ColumnDasState.CanDisposeFont = true;
            this.ColumnDasState.CanDrag = true;
            this.ColumnDasState.CanEdit = false;
            this.ColumnDasState.CanEditMultiSelect = false;
            this.ColumnDasState.CanResize = true;
            this.ColumnDasState.CanShowHide = true;
            this.ColumnDasState.CanSort = true;
            this.ColumnDasState.CheckBoxImage = null;
            this.ColumnDasState.CheckBoxImageCount = 5;
            this.ColumnDasState.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
            this.ColumnDasState.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.ColumnDasState.CollapseExpandImage = null;
            this.ColumnDasState.CollapseExpandImageCount = 2;
            this.ColumnDasState.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.ColumnDasState.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
            this.ColumnDasState.ColumnImage = null;
            this.ColumnDasState.ColumnImageCount = 1;
            this.ColumnDasState.ColumnImageCountEx = 1;
            this.ColumnDasState.ColumnImageEx = null;
            this.ColumnDasState.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
            this.ColumnDasState.Custom = false;
            this.ColumnDasState.Disabled = false;
            this.ColumnDasState.HasCheckBox = false;
            this.ColumnDasState.HasMultiLineText = false;
            this.ColumnDasState.HasRadioButton = false;
            this.ColumnDasState.HdrColumnImageCount = 1;
            this.ColumnDasState.HdrImageIndex = 0;
            this.ColumnDasState.HeaderImage = null;
            this.ColumnDasState.Hidden = true;
            this.ColumnDasState.ImageOffset = 4;
            this.ColumnDasState.IntegralHeight = false;
            this.ColumnDasState.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.ColumnDasState.LinkColor = System.Drawing.Color.Blue;
            this.ColumnDasState.LinkLabel = false;
            this.ColumnDasState.RadioButtonImage = null;
            this.ColumnDasState.RadioButtonImageCount = 6;
            this.ColumnDasState.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.ColumnDasState.Selected = false;
            this.ColumnDasState.SortOrder = System.Windows.Forms.SortOrder.None;
            this.ColumnDasState.TagEx = null;
            resources.ApplyResources(this.ColumnDasState, "ColumnDasState");
            this.ColumnDasState.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
            this.ColumnDasState.TextEx = "";
            this.ColumnDasState.TextWrap = false;
            this.ColumnDasState.ToolTip = null;
            this.ColumnDasState.TransparentColor = System.Drawing.Color.Empty;
            this.ColumnDasState.ValidateValue = false;
            this.ColumnDasState.WidthEx = 60;
            // 
            // HostView
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.HostList);
            this.Name = "HostView";
            resources.ApplyResources(this, "$this");
            this.ViewID = EvteTo.CustomControls.ViewID.ViewHosts;
            this.ViewType = EvteTo.CustomControls.ViewType.Tab;
            this.ResumeLayout(false);
      }

      public string Path
      {
         get
         {
            return this.HostList.Path;
         }
         set
         {
            this.HostList.Path = value;
         }
      }

      public HostList List
      {
         get
         {
            return this.HostList;
         }
      }

      public virtual void OnHostListDoubleClick(Object sender, EventArgs e)
      {
         if (this.HostList.SelectedItems.Count == 1)
         {
            // The item's Tag holds an ItemInfo whose own Tag is the managed object to open. With
            // zero or several items selected, nothing happens.
            Globals.TheApp.NavigateTo((ManagedObject)((ItemInfo)this.HostList.SelectedItems[0].Tag).Tag);
         }
      }

      public override ArrayList GetCurrSelectionObject(bool ignoreFocus)
      {
         // If 'ignoreFocus' is false and the control is not focused, return null to indicate there is
         // no current selection.  This affects the enable/disable states of the Edit/Cut/Remove/Delete...
         // items in the various menu bars.  This way, there can still be a selection in the control but
         // the user won't feel that a menu item should be enabled.  For example, let's say a user has
         // a VM selected in the HostList control and that the control is currently unfocused.  The Edit
         // menu item would be enabled (because of the current selection).  If the user were to select
         // the Edit menu item, the ViewData.DoEdit() virtual would be called and would never get to the
         // current control (because it's unfocused), action would be taken on an object that the user
         // didn't expect. 
         //
         // This condition is now also true for the boolean 'ignoreFocus'.
         if (ignoreFocus || this.HostList.Focused)
         {
             return this.HostList.GetSelection();
         }
         else
         {
             return null;
         }
      }

      public override void ViewActivated()
      {
         base.ViewActivated();

         // Focusing the list lets GetCurrSelectionObject(false) return its selection instead of
         // null.
         this.HostList.Select();
      }

      public override bool DoRemove()
      {
			// Remove is carried out as the list's delete, and its result is returned unchanged.
			return this.HostList.DoDelete();
		}

      public override void SetHitTestSizing(HitTestSizing hitTest)
      {
         this.HostList.SetHitTestSizing(hitTest);
      }

      public override Control Selectable(bool ignoreCount)
      {
         // With ignoreCount set, the list is returned even when it is empty; otherwise an empty
         // list gives null.
         return (ignoreCount || this.HostList.Items.Count > 0) ? this.HostList : null;
      }

      protected override void OnVisibleChanged(EventArgs e)
      {
          // The poller is optional, so this is skipped when it is absent; polling stops while the
          // view is hidden and resumes when it is shown.
          if (this.HostList.QuickstatPoller != null)
          {
              this.HostList.QuickstatPoller.Enabled = this.Visible;
          }

          base.OnVisibleChanged(e);
      }
    }
}
