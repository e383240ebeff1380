/*
 * Shows DRS migration faults in a filterable list, with a details pane, a splitter and a help link
 * docked below it. The constructor creates the list, applies the designer settings, and then turns
 * on filtering over the Problem and Target columns and builds the other controls. Selecting
 * exactly one row while the details header is open fills the details pane from the DrsFaults
 * stored on that row. Clearing the list, changing the selection or closing the header rebuilds the
 * pane through UpdateFaultDetailsView. Status bar slot 3 shows the list summary while the view is
 * visible and is emptied when it hides.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClient.Common.Localization;

using Vmomi.Cluster;
using ViewEx = EvteTo.CustomControls.ViewEx;
using ListViewEx = EvteTo.CustomControls.ListViewEx;

using QuabeVia;

using EvteTo.CustomControls;

using EvteTo.CustomControls.Win32;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Common;
using VpxClientCommon;
using VpxClientCommon.Util;
using Localization = VpxClient.Common.Localization;

namespace VpxClient.Cluster.Migration
{
   public class MigrationFaultsView : ViewData
   {
      /// <summary>
      /// These three values are passed together with a topic id to VmHelp.ShowHTMLHelp when the
      /// troubleshooting link is clicked.
      /// </summary>
      public const string DRS_HELP_FILE = "index.html";
      public const string DRS_HELP_PATH = "DRS51";
      public const string DRS_HELP_CONTEXT = "drs_troubleshooting";

      /// <summary>
      /// Problem and Target are the default filter columns, and each gets two extra images in
      /// InitializeFaultsList.
      /// </summary>
      protected ColumnHeaderEx mColumnProblem;
      protected ColumnHeaderEx mColumnTime;
      /// <summary>
      /// Created by CreateFaultsList before InitializeComponent configures it and attaches its
      /// event handlers.
      /// </summary>
      protected MigrationFaultsList mFaultsList;
      protected MigrationFaultsDetailsView mFaultsDetailsView;
      protected ColumnHeaderEx mColumnTarget;
      protected System.Windows.Forms.Splitter mSplitter;
      /// <summary>
      /// Holds only the troubleshooting link and is docked at the bottom of this view.
      /// </summary>
      protected FlowLayoutPanel mHhelpLinkPanel;
      protected LinkLabelEx mTroubleShootingLinkLabel;

      /// <summary>
      /// Required designer variable.
      /// </summary>
      protected System.ComponentModel.IContainer components;

      public MigrationFaultsView()
      {
         // Must run before InitializeComponent, which sets properties on mFaultsList and would
         // dereference null otherwise.
         CreateFaultsList();
         InitializeComponent();
         InitializeFaultsList();
      }

      /// <summary>
      /// Runs after InitializeComponent so that it overrides the designer's values: that code sets
      /// DefaultFilterColumns to null, DefaultShowFiltering to false and CacheFilteredItems to
      /// false. The column headers it uses are also created there.
      /// </summary>
      protected void InitializeFaultsList()
      {
         // Time is left out of this collection, so default filtering covers only the Problem and
         // Target columns.
         ColumnHeaderCollection columns = new ColumnHeaderCollection();
         columns.Add(mColumnProblem);
         columns.Add(mColumnTarget);
         mFaultsList.DefaultFilterColumns = columns;
         mFaultsList.DefaultShowFiltering = true;
         mFaultsList.CacheFilteredItems = true;

         // Runs only after the filter columns and flags above are set on the list.
         CreateFilterControl(mFaultsList);

         // The details view and splitter are added before the help panel, which fixes their order
         // among the bottom-docked controls.
         CreateDetailsFaultsView();
         CreateDRSHelpLink();

         // Add the column images
         mColumnProblem.AddColumnImage(Localization.Resource.GetImage("icons/error"));
         // The two columns receive the same two images in opposite order: Problem gets error then
         // host, and Target gets host then error.
         mColumnProblem.AddColumnImage(Localization.Resource.GetImage("icons/host"));
         mColumnTarget.AddColumnImage(Localization.Resource.GetImage("icons/host"));
         mColumnTarget.AddColumnImage(Localization.Resource.GetImage("icons/error"));
      }


      /// <summary>
      /// Builds a new spec on every read, requesting ManagedEntity properties.
      /// </summary>
      public override DynamicPropertySpec VimContextSpec
      {
         get
         {
            DynamicPropertySpecImpl dynPropSpec = new DynamicPropertySpecImpl();
            dynPropSpec.AddPropertyId(typeof(Vmomi.ManagedEntity));
            return dynPropSpec;
         }
      }

      public MigrationFaultsList FaultsList
      {
         get { return mFaultsList; }
         // Replacing the list here does not move the handlers or the child control that were set
         // up for the earlier list.
         set { mFaultsList = value; }
      }


      /// <summary>
      /// Virtual so a subclass can supply its own list type. It is called from the base
      /// constructor, so an override runs before the subclass constructor body and cannot rely on
      /// subclass fields.
      /// </summary>
      protected virtual void CreateFaultsList()
      {
         mFaultsList = new MigrationFaultsList();
      }

      /// <summary>
      /// Builds the three columns and configures the existing mFaultsList with widths of 160, 290
      /// and 100. It wires SelectedIndexChanged and AllItemsRemoved and adds the list as the first
      /// child control.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MigrationFaultsView));
         this.mColumnTime = new ColumnHeaderEx();
         this.mColumnProblem = new ColumnHeaderEx();
         this.mColumnTarget = new ColumnHeaderEx();
         this.SuspendLayout();
         // 
         // mFaultsList
         //
         mFaultsList.AllowColumnReorder = true;
         mFaultsList.AntiAliasedText = false;
         mFaultsList.ApplyMultiSelectionChanges = false;
         mFaultsList.AutoResizeVertical = false;
         mFaultsList.AutoSizeColumn = false;
         mFaultsList.AutoSizeLastCol = false;
         mFaultsList.BackColor = System.Drawing.Color.White;
         mFaultsList.BorderStyle = System.Windows.Forms.BorderStyle.None;
         mFaultsList.CacheFilteredItems = false;
         mFaultsList.CanShowHeaderContextMenu = true;
         mFaultsList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         mFaultsList.CenterDraw = true;
         mFaultsList.ChangeSelectionOnRightClick = true;
         mFaultsList.CollapseExpandColumn = null;
         mFaultsList.Columns.AddRange(new ColumnHeader[] {this.mColumnTime,
                                                            this.mColumnProblem,
                                                            this.mColumnTarget});
         mFaultsList.ColumnsEx.Add(mColumnTime);
         mFaultsList.ColumnsEx.Add(mColumnProblem);
         mFaultsList.ColumnsEx.Add(mColumnTarget);
         mFaultsList.ComboBoxAutoSuggest = false;
         mFaultsList.Content = mFaultsList;
         mFaultsList.DefaultFilterColumns = null;
         mFaultsList.DefaultImageColumn = 0;
         mFaultsList.DefaultImageColumnIndex = -1;
         mFaultsList.DefaultInlineEditColumnIndex = -1;
         mFaultsList.DefaultShowFiltering = false;
         mFaultsList.DesignProp = false;
         mFaultsList.DisplayMessage = "";
         resources.ApplyResources(mFaultsList, "mFaultsList");
         mFaultsList.DoubleBuffer = true;
         mFaultsList.DrawGrid = false;
         mFaultsList.EnableContextMenu = true;
         mFaultsList.EnableDelete = false;
         mFaultsList.EnableDrag = true;
         mFaultsList.EnableRename = true;
         mFaultsList.EnableSetRedraw = true;
         mFaultsList.EnableShowInView = false;
         mFaultsList.EnableShowInViewColor = false;
         mFaultsList.EnableSubitemSelection = false;
         mFaultsList.EndDrag = false;
         mFaultsList.EndTrack = false;
         mFaultsList.EscapeEdit = false;
         mFaultsList.Filtered = false;
         mFaultsList.FullRowSelect = true;
         mFaultsList.HasEmbeddedControls = false;
         mFaultsList.HasFilterControl = false;
         mFaultsList.HeaderColumnsWidthProp = "";
         mFaultsList.HeaderControlHeight = 17;
         mFaultsList.HeaderControlIntegral = 1;
         mFaultsList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Classic;
         mFaultsList.InitialExpandState = true;
         mFaultsList.InsertItems = false;
         mFaultsList.IntegralHeight = false;
         mFaultsList.ItemHeight = 17;
         mFaultsList.Loading = false;
         mFaultsList.MatrixView = false;
         mFaultsList.MaxLengthInlineEditing = 80;
         mFaultsList.MultiServerEnabled = false;
         mFaultsList.Name = "mFaultsList";
         mFaultsList.Owner = null;
         mFaultsList.Path = "";
         mFaultsList.PropagateCheckboxStates = true;
         mFaultsList.RawUpdatesListeners = null;
         mFaultsList.RemoveSelectionOnClick = true;
         mFaultsList.RemovingItems = false;
         mFaultsList.SavePropWhenDestroyed = false;
         mFaultsList.SavePropWhenModified = true;
         mFaultsList.Scope = VpxClientCommon.CollectionScope.Hierarchy;
         mFaultsList.ShowLines = false;
         mFaultsList.SortedColumnProp = "";
         mFaultsList.SubitemSelectionIndex = -1;
         mFaultsList.TopLevelContextMenu = true;
         mFaultsList.UseCompatibleStateImageBehavior = false;
         mFaultsList.UseHeaderFont = true;
         mFaultsList.UseInitialExpandState = true;
         mFaultsList.View = System.Windows.Forms.View.Details;
         mFaultsList.VimContext = null;
         mFaultsList.AllItemsRemoved += new EvteTo.CustomControls.AllItemsRemovedEventHandler(this.mFaultsList_AllItemsRemoved);
         mFaultsList.SelectedIndexChanged += new System.EventHandler(this.mFaultsList_SelectedIndexChanged);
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
         this.mColumnTime.CanSort = true;
         this.mColumnTime.CheckBoxImage = null;
         this.mColumnTime.CheckBoxImageCount = 5;
         this.mColumnTime.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mColumnTime.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnTime.CollapseExpandImage = null;
         this.mColumnTime.CollapseExpandImageCount = 2;
         this.mColumnTime.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnTime.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Classic;
         this.mColumnTime.ColumnImage = null;
         this.mColumnTime.ColumnImageCount = 1;
         this.mColumnTime.ColumnImageCountEx = 1;
         this.mColumnTime.ColumnImageEx = null;
         this.mColumnTime.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Heading | EvteTo.CustomControls.ColumnStyle.Text;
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
         this.mColumnTime.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnTime.LinkColor = System.Drawing.Color.Blue;
         this.mColumnTime.LinkLabel = false;
         this.mColumnTime.RadioButtonImage = null;
         this.mColumnTime.RadioButtonImageCount = 6;
         this.mColumnTime.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnTime.SortOrder = System.Windows.Forms.SortOrder.Descending;
         this.mColumnTime.TagEx = null;
         resources.ApplyResources(this.mColumnTime, "mColumnTime");
         this.mColumnTime.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.mColumnTime.TextEx = "";
         this.mColumnTime.TextWrap = false;
         this.mColumnTime.ToolTip = null;
         this.mColumnTime.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnTime.ValidateValue = false;
         this.mColumnTime.WidthEx = 160;
         // 
         // mColumnProblem
         // 
         this.mColumnProblem.AllowDuplicateText = true;
         this.mColumnProblem.AntiAliasedText = false;
         this.mColumnProblem.CanCollapseExpand = false;
         this.mColumnProblem.CanDrag = true;
         this.mColumnProblem.CanEdit = false;
         this.mColumnProblem.CanEditMultiSelect = false;
         this.mColumnProblem.CanResize = true;
         this.mColumnProblem.CanSort = true;
         this.mColumnProblem.CheckBoxImage = null;
         this.mColumnProblem.CheckBoxImageCount = 5;
         this.mColumnProblem.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mColumnProblem.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnProblem.CollapseExpandImage = null;
         this.mColumnProblem.CollapseExpandImageCount = 2;
         this.mColumnProblem.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnProblem.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Classic;
         this.mColumnProblem.ColumnImage = ((System.Drawing.Bitmap)(resources.GetObject("mColumnProblem.ColumnImage")));
         this.mColumnProblem.ColumnImageCount = 1;
         this.mColumnProblem.ColumnImageCountEx = 1;
         this.mColumnProblem.ColumnImageEx = null;
         this.mColumnProblem.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Image;
         this.mColumnProblem.Custom = false;
         this.mColumnProblem.Disabled = false;
         this.mColumnProblem.HasCheckBox = false;
         this.mColumnProblem.HasMultiLineText = false;
         this.mColumnProblem.HasRadioButton = false;
         this.mColumnProblem.HdrColumnImageCount = 1;
         this.mColumnProblem.HdrImageIndex = 0;
         this.mColumnProblem.HeaderImage = null;
         this.mColumnProblem.Hidden = false;
         this.mColumnProblem.ImageOffset = 4;
         this.mColumnProblem.IntegralHeight = false;
         this.mColumnProblem.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnProblem.LinkColor = System.Drawing.Color.Blue;
         this.mColumnProblem.LinkLabel = false;
         this.mColumnProblem.RadioButtonImage = null;
         this.mColumnProblem.RadioButtonImageCount = 6;
         this.mColumnProblem.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnProblem.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnProblem.TagEx = null;
         resources.ApplyResources(this.mColumnProblem, "mColumnProblem");
         this.mColumnProblem.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.mColumnProblem.TextEx = "";
         this.mColumnProblem.TextWrap = false;
         this.mColumnProblem.ToolTip = null;
         this.mColumnProblem.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnProblem.ValidateValue = false;
         this.mColumnProblem.WidthEx = 290;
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
         this.mColumnTarget.CanSort = true;
         this.mColumnTarget.CheckBoxImage = null;
         this.mColumnTarget.CheckBoxImageCount = 5;
         this.mColumnTarget.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mColumnTarget.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnTarget.CollapseExpandImage = null;
         this.mColumnTarget.CollapseExpandImageCount = 2;
         this.mColumnTarget.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnTarget.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Classic;
         this.mColumnTarget.ColumnImage = ((System.Drawing.Bitmap)(resources.GetObject("mColumnTarget.ColumnImage")));
         this.mColumnTarget.ColumnImageCount = 3;
         this.mColumnTarget.ColumnImageCountEx = 1;
         this.mColumnTarget.ColumnImageEx = null;
         this.mColumnTarget.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Image;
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
         this.mColumnTarget.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnTarget.LinkColor = System.Drawing.Color.Blue;
         this.mColumnTarget.LinkLabel = false;
         this.mColumnTarget.RadioButtonImage = null;
         this.mColumnTarget.RadioButtonImageCount = 6;
         this.mColumnTarget.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnTarget.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnTarget.TagEx = null;
         resources.ApplyResources(this.mColumnTarget, "mColumnTarget");
         this.mColumnTarget.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.mColumnTarget.TextEx = "";
         this.mColumnTarget.TextWrap = false;
         this.mColumnTarget.ToolTip = null;
         this.mColumnTarget.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnTarget.ValidateValue = false;
         this.mColumnTarget.WidthEx = 100;
         //
         // MigrationFaultsView
         //
         this.BackColor = System.Drawing.Color.White;
         this.Controls.Add(mFaultsList);
         this.Name = "MigrationFaultsView";
         resources.ApplyResources(this, "$this");
         this.ViewID = EvteTo.CustomControls.ViewID.VmwTasks_FaultsView;
         this.ViewType = EvteTo.CustomControls.ViewType.EmbeddedView;
         this.ResumeLayout(false);

      }

      protected virtual void CreateDetailsFaultsView()
      {
         mFaultsDetailsView = new MigrationFaultsDetailsView();
         // Uses this view's width at construction time. Docking resizes it afterwards.
         mFaultsDetailsView.Width = this.Width - 2;
         // Matches the header label to the details view's width so the label spans the whole pane.
         mFaultsDetailsView.HeaderLabel.Width = mFaultsDetailsView.Width;
         mFaultsDetailsView.Dock = DockStyle.Bottom;

         // WinForms docks later-added controls first, so adding the splitter before the details
         // view leaves the details view on the bottom edge with the splitter just above it.
         mSplitter = new Splitter();
         mSplitter.Dock = DockStyle.Bottom;
         // Keeps the details view from shrinking below its header label, so the header stays
         // reachable.
         mSplitter.MinSize = mFaultsDetailsView.HeaderLabel.Height;
         // Dragging the splitter resizes the details pane, and this handler tells the header label
         // to adjust to the new size.
         mSplitter.SplitterMoved += OnSplitterMoved;
         // Closing the header routes through the selection handler, which then leaves the details
         // pane empty.
         mFaultsDetailsView.HeaderLabel.HeaderLabelClosed += OnHeaderLabelClosed;
         this.Controls.Add(mSplitter);
         this.Controls.Add(mFaultsDetailsView);
      }

      protected void CreateDRSHelpLink()
      {
         mTroubleShootingLinkLabel = new LinkLabelEx();
         mTroubleShootingLinkLabel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
         mTroubleShootingLinkLabel.AntiAliasedText = false;
         mTroubleShootingLinkLabel.AutoSize = true;
         mTroubleShootingLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
         mTroubleShootingLinkLabel.LinkColor = Color.Blue;
         mTroubleShootingLinkLabel.Location = new Point(224, 0);
         mTroubleShootingLinkLabel.Padding = new Padding(4);
         mTroubleShootingLinkLabel.Size = new Size(84, 21);
         mTroubleShootingLinkLabel.TabIndex = 1;
         mTroubleShootingLinkLabel.TabStop = true;
         mTroubleShootingLinkLabel.Text = Localization.Resource.GetString("Cluster.Migration.MigrationFaultsView.DrsTroubleShootingLink");
         mTroubleShootingLinkLabel.LinkClicked += mTroubleShootingLinkLabel_LinkClicked;

         mHhelpLinkPanel = new FlowLayoutPanel();
         // Layout is suspended while the panel is configured and then performed once at the end.
         mHhelpLinkPanel.SuspendLayout();
         mHhelpLinkPanel.AutoSize = true;
         mHhelpLinkPanel.Dock = DockStyle.Bottom;
         mHhelpLinkPanel.Controls.Add(mTroubleShootingLinkLabel);
         // Right-to-left flow places the link at the right end of the bottom panel.
         mHhelpLinkPanel.FlowDirection = FlowDirection.RightToLeft;
         mHhelpLinkPanel.Width = this.Width - 2;
         
         mHhelpLinkPanel.TabIndex = 4;

         mHhelpLinkPanel.ResumeLayout(false);
         mHhelpLinkPanel.PerformLayout();

         this.Controls.Add(mHhelpLinkPanel);
      }

      /// <summary>
      /// Virtual, so a subclass can open a different help topic from the same link.
      /// </summary>
      protected virtual void mTroubleShootingLinkLabel_LinkClicked(System.Object sender, LinkLabelLinkClickedEventArgs e)
      {
            VmHelp.ShowHTMLHelp(DRS_HELP_FILE, DRS_HELP_PATH, "IDH_TSMAIN", DRS_HELP_CONTEXT);
      }

      protected void mFaultsList_SelectedIndexChanged(object sender, System.EventArgs e)
      {
         UpdateFaultDetailsView();

         // Repaints the list after the details pane has been rebuilt.
         mFaultsList.Refresh();
      }

      /// <summary>
      /// Precondition: at least one item is selected. Only the first selected item is read, and its
      /// ItemInfo tag must wrap a DrsFaults. Each VM gets one row carrying only its first fault,
      /// plus the entry's shared Reason.
      /// </summary>
      protected void DisplayDetails()
      {
         // Add a new item each time
         Vmomi.Cluster.DrsFaults drsFaults = (Vmomi.Cluster.DrsFaults)((ItemInfo)mFaultsList.SelectedItems[0].Tag).Tag;

         // Three VM entries give three rows, all sharing the same Reason. An entry with an empty
         // Fault array would throw at index 0.
         foreach (Vmomi.Cluster.DrsFaults.FaultsByVm faultsByVm in drsFaults.FaultsByVm_)
         {
            mFaultsDetailsView.AddItem(faultsByVm.Fault[0], faultsByVm.Vm, drsFaults.Reason);
         }
      }

      public override void ViewActivated()
      {
         base.ViewActivated();

         // Focus goes to the list before the details are rebuilt from the current selection.
         mFaultsList.Select();

         // Unlike UpdateFaultDetailsView, this path shows details for any non-empty selection and
         // does not check whether the header label is closed. With several rows selected, only the
         // first is shown.
         mFaultsDetailsView.Clear();
         if (mFaultsList.SelectedItems.Count > 0)
            DisplayDetails();
      }

      public override void AfterViewActivated()
      {
         base.AfterViewActivated();

         // Status bar slot 3 holds the list summary. OnVisibleChanged clears the same slot when
         // the view hides.
         if (Globals.TheApp != null)
            Globals.TheApp.SetStatusBarText(mFaultsList.GetListHierarchyStatusInfo(), 3);
      }


      /// <summary>
      /// The show-entries button is built only when the list can filter a hierarchy. Redraw is
      /// suppressed around it to avoid flicker, then forced once before the base runs.
      /// </summary>
      public override void OnFirstActive()
      {
         // The redraw calls take 0 and 1, turning painting off while the button is created and
         // back on afterwards.
         if (mFaultsList.CanFilterHierarchy)
         {
            FilterControl.SetRedraw(0);
            FilterControl.DoCreateShowEntriesBtn();
            FilterControl.SetRedraw(1);
            FilterControl.Invalidate(true);
            FilterControl.Update();
         }

         base.OnFirstActive();
      }

      protected override void OnVisibleChanged(System.EventArgs e)
      {
         base.OnVisibleChanged(e);
         // Only hiding clears slot 3. Showing the view again refills it through
         // AfterViewActivated.
         if (!Visible)
         {
            if (Globals.TheApp != null)
               Globals.TheApp.SetStatusBarText("", 3);
         }
      }

      public override void SetHitTestSizing(HitTestSizing hitTest)
      {
         // Hit-test sizing is handed straight to the list, which fills this view's main area.
         mFaultsList.SetHitTestSizing(hitTest);
      }

      /// <summary>
      /// An empty list is not offered for focus unless the caller asks to ignore the count.
      /// </summary>
      public override Control Selectable(Boolean ignoreCount)
      {
         // With ignoreCount false and no items, this returns null. With ignoreCount true, the list
         // is returned even when empty.
         if (ignoreCount || (mFaultsList.Items.Count > 0))
            return mFaultsList;

         return null;
      }

      protected void OnSplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
      {
         mFaultsDetailsView.HeaderLabel.ParentSizeChanged();
      }

      /// <summary>
      /// Reuses the selection path. With the header now closed, that path clears the details and
      /// repaints the list.
      /// </summary>
      protected void OnHeaderLabelClosed()
      {
         mFaultsList_SelectedIndexChanged(this, EventArgs.Empty);
      }

      protected void mFaultsList_AllItemsRemoved(object sender)
      {
         // The details pane is cleared and refilled only if exactly one item is still selected and
         // the header is open.
         UpdateFaultDetailsView();
      }

      /// <summary>
      /// Details show only for a single selection, and only while the header label is open. Any
      /// other state leaves the view empty, since it is always cleared first.
      /// </summary>
      protected void UpdateFaultDetailsView()
      {
         mFaultsDetailsView.Clear();

         // Selecting two rows, or closing the header with one row selected, leaves the pane empty
         // after the Clear above.
         if (mFaultsList.SelectedItems.Count == 1 && !mFaultsDetailsView.HeaderLabel.Closed)
            DisplayDetails();
      }
   }
}
