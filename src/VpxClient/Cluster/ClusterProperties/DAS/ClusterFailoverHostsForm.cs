/*
 * A modal dialog for choosing failover hosts by moving them between two lists: available hosts on
 * the left and chosen failover hosts on the right. The constructor fills the failover list from
 * the given dictionary first, then fills the available list from all hosts. Add and Remove move
 * the selected rows across by building a new row from each old row's tag and text, then recheck
 * whether OK may be enabled. Selecting in one list turns off the other list's move button. After
 * OK, the caller reads FailoverHosts, which is rebuilt from the right-hand list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vmomi;
using EvteTo.CustomControls;
using VpxClient.Cluster.ClusterProperties.DAS;
using VpxClient.Common.Localization;
using VpxClientCommon.Util;

namespace VpxClient.Cluster.ClusterProperties.DAS
{
   public class ClusterFailoverHostsForm : Form
   {
      #region Fields
      /// <summary>
      /// Failover hosts as passed in, each mapped to its display name. It is read only while
      /// filling the lists, so moves in the dialog never change it.
      /// </summary>
      private Dictionary<HostSystem, string> mFailoverHosts;
      /// <summary>
      /// All hosts as passed in, mapped to display names. It is used only to fill the available
      /// list.
      /// </summary>
      private Dictionary<HostSystem, string> mAllHosts;
      /// <summary>
      /// Component container created in InitializeComponent and disposed in Dispose.
      /// </summary>
      private IContainer components;
      private Button mRemoveButton;
      private Button mAddButton;
      private ListViewEx mFailoverHostsList;
      private ListViewEx mAllHostsList;
      private ColumnHeaderEx mLeftColumnNameHeaderEx;
      private ColumnHeaderEx mRightColumnNameHeaderEx;
      private Button mButtonOk;
      private Button mButtonCancel;
      private Button mButtonHelp;
      private Label mLabelAvailableHosts;
      private Label mLabelFailoverHosts;
      #endregion

      #region Properties
      /// <summary>
      /// Built fresh from the failover list on every read, so it reflects moves made in the dialog
      /// rather than the dictionary passed in.
      /// </summary>
      public Dictionary<HostSystem, string> FailoverHosts
      {
         get
         {
            var failoverHosts = new Dictionary<HostSystem, string>();
            // The cast assumes every row was added by AddEntityToList with a HostSystem behind it.
            foreach (ListViewItem item in mFailoverHostsList.Items)
            {
               // Dictionary.Add throws if the same host appears twice in the list.
               failoverHosts.Add((HostSystem) mFailoverHostsList.GetItemTag(item), item.Text);
            }

            return failoverHosts;
         }
      }
      #endregion

      #region Constructors
      public ClusterFailoverHostsForm(Dictionary<HostSystem, string> allHosts, Dictionary<HostSystem, string> failoverHosts)
      {
         InitializeComponent();
         // Both column headers get the same host icon as their single column image.
         mLeftColumnNameHeaderEx.AddColumnImage(Resource.GetImage("icons/host"));
         mLeftColumnNameHeaderEx.ColumnImageCount = 1;

         mRightColumnNameHeaderEx.AddColumnImage(Resource.GetImage("icons/host"));
         mRightColumnNameHeaderEx.ColumnImageCount = 1;

         // Both fields must be set before populating, because PopulateAllHostsList reads
         // mFailoverHosts to exclude failover hosts.
         mAllHosts = allHosts;
         mFailoverHosts = failoverHosts;

         PopulateFailoverHostsList();
         PopulateAllHostsList();
      }
      #endregion

      #region Private Methods
      /// <summary>
      /// One row is added per failover host, and then the list's selection and double-click
      /// handlers are hooked up.
      /// </summary>
      private void PopulateFailoverHostsList()
      {
         // A null dictionary leaves the list empty.
         if (mFailoverHosts == null)
         {
            return;
         }

         mFailoverHostsList.BeginUpdate();
         foreach (var host in mFailoverHosts.Keys)
         {
            AddEntityToList(host, mFailoverHosts[host], mFailoverHostsList);
         }

         mFailoverHostsList.EndUpdate();

         mFailoverHostsList.SelectedIndexChanged += OnFailoverHostsListSelectedIndexChanged;
         mFailoverHostsList.DoubleClick += OnFailoverHostsListDoubleClicked;
      }

      private void PopulateAllHostsList()
      {
         if (mAllHosts == null)
         {
            return;
         }

         mAllHostsList.BeginUpdate();
         foreach (var host in mAllHosts.Keys)
         {
            // A host already in the failover set is left out here, so each host appears in only
            // one of the two lists.
            if (mFailoverHosts == null || !mFailoverHosts.ContainsKey(host))
            {
               AddEntityToList(host, mAllHosts[host], mAllHostsList);
            }
         }

         mAllHostsList.EndUpdate();

         mAllHostsList.SelectedIndexChanged += OnAllHostsListSelectedIndexChanged;
         mAllHostsList.DoubleClick += OnAllHostsListDoubleClicked;
      }

      /// <summary>
      /// Builds a row showing the name with image index 0, and tags it with an ItemInfo holding the
      /// host. This tag is what FailoverHosts and the move handlers read back.
      /// </summary>
      private void AddEntityToList(HostSystem host, string hostName, ListViewEx list)
      {
         // Entries with a null host or an empty name are skipped, so they show in neither list and
         // never reach FailoverHosts.
         if (host == null || list == null || string.IsNullOrEmpty(hostName))
         {
            return;
         }

         // If AddItem returns null, nothing is added to the list.
         var listItem = list.AddItem(hostName, 0);
         if (listItem != null)
         {
            listItem.Tag = CreateItemInfo(host);
            AddListViewItem(listItem, list);
         }
      }

      /// <summary>
      /// Puts a built row into the list in two steps, Items.Add followed by DoAddCachedItem.
      /// </summary>
      private void AddListViewItem(ListViewItem listItem, ListViewEx list)
      {
         if (listItem == null || list == null)
         {
            return;
         }

         list.Items.Add(listItem);
         list.DoAddCachedItem(listItem);
      }

      /// <summary>
      /// Wraps any object in an ItemInfo. For a managed entity, the entity's Guid becomes the ID.
      /// </summary>
      private ItemInfo CreateItemInfo(object tag)
      {
         var itemInfo = new ItemInfo();
         itemInfo.Tag = tag;
         // Only managed entities get an ID; any other tag leaves ID at its default.
         if (tag is ManagedEntity)
         {
            itemInfo.ID = ((ManagedEntity) tag).Guid;
         }

         return itemInfo;
      }

      /// <summary>
      /// Runs after every Add or Remove, so OK tracks the current size of the failover list.
      /// </summary>
      private void AlterOkButton()
      {
         // OK requires at least one failover host; an empty failover list disables it.
         mButtonOk.Enabled = mFailoverHostsList.Items.Count > 0;
      }

      private void OnAllHostsListFilterControlCreated(Object sender)
      {
         // The filter box stays visible and filters on the single name column.
         mAllHostsList.FilterControl.CanHide = false;
         mAllHostsList.FilterControl.FilterColumns.Add(mLeftColumnNameHeaderEx);
      }

      private void OnFailoverHostsListFilterControlCreated(Object sender)
      {
         mFailoverHostsList.FilterControl.CanHide = false;
         mFailoverHostsList.FilterControl.FilterColumns.Add(mRightColumnNameHeaderEx);
      }

      private void OnFailoverHostsListSelectedIndexChanged(object sender, EventArgs e)
      {
         // Remove is enabled when a failover row is selected, or when the list holds more than one
         // row even with nothing selected. For example, two rows and no selection gives Remove
         // enabled. Add is always turned off here.
         mRemoveButton.Enabled = (mFailoverHostsList.SelectedItems.Count > 0) || (mFailoverHostsList.Items.Count > 1);
         mAddButton.Enabled = false;
      }

      /// <summary>
      /// A double-click moves the selected failover rows back to the available list.
      /// </summary>
      private void OnFailoverHostsListDoubleClicked(object sender, EventArgs e)
      {
         // Refresh the button state before moving the selection.
         OnFailoverHostsListSelectedIndexChanged(sender, e);
         OnRemoveButtonClick(sender, e);
      }

      private void OnAllHostsListSelectedIndexChanged(object sender, EventArgs e)
      {
         // Add is enabled only while an available row is selected. Remove is turned off because
         // the focus is on the other list.
         mAddButton.Enabled = mAllHostsList.SelectedItems.Count > 0;
         mRemoveButton.Enabled = false;
      }

      private void OnAllHostsListDoubleClicked(object sender, EventArgs e)
      {
         OnAllHostsListSelectedIndexChanged(sender, e);
         OnAddButtonClick(sender, e);
      }

      /// <summary>
      /// Each selected available row is removed from the left list, and a new row is built in the
      /// failover list from the old row's tag and text.
      /// </summary>
      private void OnAddButtonClick(object sender, EventArgs e)
      {
         foreach (ListViewItem listItem in mAllHostsList.SelectedItems)
         {
            // A new row carries the host and name across (a clone's cells stay the old row's).
            mAllHostsList.RemoveItem(listItem, true);
            // The host is read from the row just removed, which still carries its tag.
            AddEntityToList((HostSystem) mAllHostsList.GetItemTag(listItem), listItem.Text, mFailoverHostsList);
         }
         // Moved items arrive unselected, so a later Remove acts only on what the user picks next.
         mFailoverHostsList.SelectedItems.Clear();
         AlterOkButton();
      }

      /// <summary>
      /// This mirrors OnAddButtonClick: selected failover rows go back to the available list.
      /// </summary>
      private void OnRemoveButtonClick(object sender, EventArgs e)
      {
         foreach (ListViewItem listItem in mFailoverHostsList.SelectedItems)
         {
            mFailoverHostsList.RemoveItem(listItem, true);
            AddEntityToList((HostSystem) mFailoverHostsList.GetItemTag(listItem), listItem.Text, mAllHostsList);
         }
         mAllHostsList.SelectedItems.Clear();
         AlterOkButton();
      }

      private void OnButtonCancelClick(object sender, EventArgs e)
      {
         // Setting DialogResult before Close lets the caller of ShowDialog read which button ended
         // the dialog.
         DialogResult = DialogResult.Cancel;
         Close();
      }

      private void OnButtonOkClick(object sender, EventArgs e)
      {
         DialogResult = DialogResult.OK;
         Close();
      }

      /// <summary>
      /// Opens the help topic for this dialog by its ID.
      /// </summary>
      private void OnButtonHelpClick(object sender, EventArgs e)
      {
         VmHelp.ShowHTMLHelp("IDH_SPEC_FAILOVER_HOSTS");
      }
      #endregion

      #region Designer
      /// <summary>
      /// Releases the component container built in InitializeComponent before the base form's own
      /// disposal.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Builds the layout, and takes texts and positions from the form's resources. It wires the
      /// click, selection, double-click and filter-created handlers. The failover list allows
      /// dragging, but the available list does not.
      /// </summary>
      private void InitializeComponent()
      {
         components = new Container();
         var resources = new ComponentResourceManager(typeof(ClusterFailoverHostsForm));
         mRemoveButton = new Button();
         mAddButton = new Button();
         mFailoverHostsList = new ListViewEx();
         mRightColumnNameHeaderEx = new ColumnHeaderEx();
         mAllHostsList = new ListViewEx();
         mLeftColumnNameHeaderEx = new ColumnHeaderEx();
         mButtonOk = new Button();
         mButtonCancel = new Button();
         mButtonHelp = new Button();
         mLabelAvailableHosts = new Label();
         mLabelFailoverHosts = new Label();
         SuspendLayout();
         //
         // mRemoveButton
         //
         resources.ApplyResources(mRemoveButton, "mRemoveButton");
         mRemoveButton.Name = "mRemoveButton";
         mRemoveButton.UseVisualStyleBackColor = true;
         mRemoveButton.Click += new EventHandler(OnRemoveButtonClick);
         //
         // mAddButton
         //
         resources.ApplyResources(mAddButton, "mAddButton");
         mAddButton.Name = "mAddButton";
         mAddButton.UseVisualStyleBackColor = true;
         mAddButton.Click += new EventHandler(OnAddButtonClick);
         //
         // mFailoverHostsList
         //
         mFailoverHostsList.AllowColumnReorder = true;
         mFailoverHostsList.AlwaysFireBeforeAfterSelectEvent = false;
         resources.ApplyResources(mFailoverHostsList, "mFailoverHostsList");
         mFailoverHostsList.AntiAliasedText = false;
         mFailoverHostsList.ApplyMultiSelectionChanges = false;
         mFailoverHostsList.AutoResizeVertical = false;
         mFailoverHostsList.AutoSizeColumn = false;
         mFailoverHostsList.AutoSizeLastCol = false;
         mFailoverHostsList.CacheFilteredItems = true;
         mFailoverHostsList.CanSelectColumn = false;
         mFailoverHostsList.CanSelectSubItem = false;
         mFailoverHostsList.CanShowHeaderContextMenu = false;
         mFailoverHostsList.CategoryFont = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
         mFailoverHostsList.CenterDraw = true;
         mFailoverHostsList.ChangeSelectionOnRightClick = true;
         mFailoverHostsList.CollapseExpandColumn = null;
         mFailoverHostsList.Columns.AddRange(new ColumnHeader[] { mRightColumnNameHeaderEx });
         mFailoverHostsList.ColumnsEx.Add(mRightColumnNameHeaderEx);
         mFailoverHostsList.ComboBoxAutoSuggest = false;
         mFailoverHostsList.DefaultFilterColumns = null;
         mFailoverHostsList.DefaultImageColumn = 0;
         mFailoverHostsList.DefaultImageColumnIndex = -1;
         mFailoverHostsList.DefaultInlineEditColumnIndex = -1;
         mFailoverHostsList.DefaultShowFiltering = true;
         mFailoverHostsList.DesignProp = true;
         mFailoverHostsList.DisplayMessage = "";
         mFailoverHostsList.DoubleBuffer = true;
         mFailoverHostsList.DrawGrid = false;
         mFailoverHostsList.EnableClipboardCopying = true;
         mFailoverHostsList.EnableContextMenu = false;
         mFailoverHostsList.EnableDelete = false;
         mFailoverHostsList.EnableDrag = true;
         mFailoverHostsList.EnableRename = false;
         mFailoverHostsList.EnableSetRedraw = true;
         mFailoverHostsList.EnableShowInView = false;
         mFailoverHostsList.EnableShowInViewColor = false;
         mFailoverHostsList.EnableSubitemSelection = false;
         mFailoverHostsList.EndDrag = false;
         mFailoverHostsList.EndTrack = true;
         mFailoverHostsList.EscapeEdit = false;
         mFailoverHostsList.FullRowSelect = true;
         mFailoverHostsList.HasEmbeddedControls = false;
         mFailoverHostsList.HasFilterControl = true;
         mFailoverHostsList.HeaderColumnsWidthProp = "";
         mFailoverHostsList.HeaderControlHeight = 47;
         mFailoverHostsList.HeaderControlIntegral = 1;
         mFailoverHostsList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         mFailoverHostsList.InitialExpandState = true;
         mFailoverHostsList.InsertItems = false;
         mFailoverHostsList.IntegralHeight = false;
         mFailoverHostsList.ItemHeight = 17;
         mFailoverHostsList.Loading = false;
         mFailoverHostsList.MatrixView = false;
         mFailoverHostsList.MaxLengthInlineEditing = 80;
         mFailoverHostsList.Name = "mFailoverHostsList";
         mFailoverHostsList.PropagateCheckboxStates = true;
         mFailoverHostsList.RemoveSelectionOnClick = true;
         mFailoverHostsList.RemovingItems = false;
         mFailoverHostsList.SavePropWhenDestroyed = false;
         mFailoverHostsList.SavePropWhenModified = true;
         mFailoverHostsList.ShowLines = false;
         mFailoverHostsList.SortedColumnProp = "";
         mFailoverHostsList.SubitemSelectionIndex = -1;
         mFailoverHostsList.TopLevelContextMenu = true;
         mFailoverHostsList.UseCompatibleStateImageBehavior = false;
         mFailoverHostsList.UseDefaultLinkColor = true;
         mFailoverHostsList.UseHeaderFont = true;
         mFailoverHostsList.UseInitialExpandState = true;
         mFailoverHostsList.View = View.Details;
         mFailoverHostsList.FilterControlCreated += new FilterControlCreatedEventHandler(OnFailoverHostsListFilterControlCreated);
         mFailoverHostsList.SelectedIndexChanged += new EventHandler(OnFailoverHostsListSelectedIndexChanged);
         mFailoverHostsList.DoubleClick += new EventHandler(OnFailoverHostsListDoubleClicked);
         //
         // mRightColumnNameHeaderEx
         //
         mRightColumnNameHeaderEx.AllowDuplicateText = true;
         mRightColumnNameHeaderEx.AntiAliasedText = false;
         mRightColumnNameHeaderEx.CanCollapseExpand = false;
         mRightColumnNameHeaderEx.CanDisposeFont = true;
         mRightColumnNameHeaderEx.CanDrag = true;
         mRightColumnNameHeaderEx.CanEdit = false;
         mRightColumnNameHeaderEx.CanEditMultiSelect = false;
         mRightColumnNameHeaderEx.CanResize = true;
         mRightColumnNameHeaderEx.CanShowHide = true;
         mRightColumnNameHeaderEx.CanSort = true;
         mRightColumnNameHeaderEx.CheckBoxImage = null;
         mRightColumnNameHeaderEx.CheckBoxImageCount = 5;
         mRightColumnNameHeaderEx.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         mRightColumnNameHeaderEx.CheckBoxTransparentColor = Color.Empty;
         mRightColumnNameHeaderEx.CollapseExpandImage = null;
         mRightColumnNameHeaderEx.CollapseExpandImageCount = 2;
         mRightColumnNameHeaderEx.CollapseExpandTransparentColor = Color.Empty;
         mRightColumnNameHeaderEx.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         mRightColumnNameHeaderEx.ColumnImage = null;
         mRightColumnNameHeaderEx.ColumnImageCount = 1;
         mRightColumnNameHeaderEx.ColumnImageCountEx = 1;
         mRightColumnNameHeaderEx.ColumnImageEx = null;
         mRightColumnNameHeaderEx.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         mRightColumnNameHeaderEx.Custom = false;
         mRightColumnNameHeaderEx.Disabled = false;
         mRightColumnNameHeaderEx.HasCheckBox = false;
         mRightColumnNameHeaderEx.HasMultiLineText = false;
         mRightColumnNameHeaderEx.HasRadioButton = false;
         mRightColumnNameHeaderEx.HdrColumnImageCount = 1;
         mRightColumnNameHeaderEx.HdrImageIndex = 0;
         mRightColumnNameHeaderEx.HeaderImage = null;
         mRightColumnNameHeaderEx.Hidden = false;
         mRightColumnNameHeaderEx.ImageOffset = 4;
         mRightColumnNameHeaderEx.IntegralHeight = false;
         mRightColumnNameHeaderEx.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         mRightColumnNameHeaderEx.LinkColor = Color.Blue;
         mRightColumnNameHeaderEx.LinkLabel = false;
         mRightColumnNameHeaderEx.RadioButtonImage = null;
         mRightColumnNameHeaderEx.RadioButtonImageCount = 6;
         mRightColumnNameHeaderEx.RadioButtonTransparentColor = Color.Empty;
         mRightColumnNameHeaderEx.Selected = false;
         mRightColumnNameHeaderEx.SortOrder = System.Windows.Forms.SortOrder.None;
         mRightColumnNameHeaderEx.TagEx = null;
         resources.ApplyResources(mRightColumnNameHeaderEx, "mRightColumnNameHeaderEx");
         mRightColumnNameHeaderEx.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         mRightColumnNameHeaderEx.TextEx = "";
         mRightColumnNameHeaderEx.TextWrap = false;
         mRightColumnNameHeaderEx.ToolTip = null;
         mRightColumnNameHeaderEx.TransparentColor = Color.Empty;
         mRightColumnNameHeaderEx.ValidateValue = false;
         mRightColumnNameHeaderEx.WidthEx = 230;
         //
         // mAllHostsList
         //
         mAllHostsList.AllowColumnReorder = true;
         mAllHostsList.AlwaysFireBeforeAfterSelectEvent = false;
         resources.ApplyResources(mAllHostsList, "mAllHostsList");
         mAllHostsList.AntiAliasedText = false;
         mAllHostsList.ApplyMultiSelectionChanges = false;
         mAllHostsList.AutoResizeVertical = false;
         mAllHostsList.AutoSizeColumn = false;
         mAllHostsList.AutoSizeLastCol = false;
         mAllHostsList.BackColor = SystemColors.Window;
         mAllHostsList.CacheFilteredItems = true;
         mAllHostsList.CanSelectColumn = false;
         mAllHostsList.CanSelectSubItem = false;
         mAllHostsList.CanShowHeaderContextMenu = false;
         mAllHostsList.CategoryFont = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
         mAllHostsList.CenterDraw = true;
         mAllHostsList.ChangeSelectionOnRightClick = true;
         mAllHostsList.CollapseExpandColumn = null;
         mAllHostsList.Columns.AddRange(new ColumnHeader[] { mLeftColumnNameHeaderEx });
         mAllHostsList.ColumnsEx.Add(mLeftColumnNameHeaderEx);
         mAllHostsList.ComboBoxAutoSuggest = false;
         mAllHostsList.DefaultFilterColumns = null;
         mAllHostsList.DefaultImageColumn = 0;
         mAllHostsList.DefaultImageColumnIndex = -1;
         mAllHostsList.DefaultInlineEditColumnIndex = -1;
         mAllHostsList.DefaultShowFiltering = true;
         mAllHostsList.DesignProp = true;
         mAllHostsList.DisplayMessage = "";
         mAllHostsList.DoubleBuffer = true;
         mAllHostsList.DrawGrid = false;
         mAllHostsList.EnableClipboardCopying = true;
         mAllHostsList.EnableContextMenu = false;
         mAllHostsList.EnableDelete = false;
         mAllHostsList.EnableDrag = false;
         mAllHostsList.EnableRename = false;
         mAllHostsList.EnableSetRedraw = true;
         mAllHostsList.EnableShowInView = false;
         mAllHostsList.EnableShowInViewColor = false;
         mAllHostsList.EnableSubitemSelection = false;
         mAllHostsList.EndDrag = false;
         mAllHostsList.EndTrack = true;
         mAllHostsList.EscapeEdit = false;
         mAllHostsList.FullRowSelect = true;
         mAllHostsList.HasEmbeddedControls = false;
         mAllHostsList.HasFilterControl = true;
         mAllHostsList.HeaderColumnsWidthProp = "";
         mAllHostsList.HeaderControlHeight = 47;
         mAllHostsList.HeaderControlIntegral = 1;
         mAllHostsList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         mAllHostsList.InitialExpandState = true;
         mAllHostsList.InsertItems = false;
         mAllHostsList.IntegralHeight = false;
         mAllHostsList.ItemHeight = 17;
         mAllHostsList.Loading = false;
         mAllHostsList.MatrixView = false;
         mAllHostsList.MaxLengthInlineEditing = 80;
         mAllHostsList.Name = "mAllHostsList";
         mAllHostsList.PropagateCheckboxStates = true;
         mAllHostsList.RemoveSelectionOnClick = true;
         mAllHostsList.RemovingItems = false;
         mAllHostsList.SavePropWhenDestroyed = false;
         mAllHostsList.SavePropWhenModified = true;
         mAllHostsList.ShowLines = false;
         mAllHostsList.SortedColumnProp = "";
         mAllHostsList.SubitemSelectionIndex = -1;
         mAllHostsList.TopLevelContextMenu = true;
         mAllHostsList.UseCompatibleStateImageBehavior = false;
         mAllHostsList.UseDefaultLinkColor = true;
         mAllHostsList.UseHeaderFont = true;
         mAllHostsList.UseInitialExpandState = true;
         mAllHostsList.View = View.Details;
         mAllHostsList.FilterControlCreated += new FilterControlCreatedEventHandler(OnAllHostsListFilterControlCreated);
         mAllHostsList.SelectedIndexChanged += new EventHandler(OnAllHostsListSelectedIndexChanged);
         mAllHostsList.DoubleClick += new EventHandler(OnAllHostsListDoubleClicked);
         //
         // mLeftColumnNameHeaderEx
         //
         mLeftColumnNameHeaderEx.AllowDuplicateText = true;
         mLeftColumnNameHeaderEx.AntiAliasedText = false;
         mLeftColumnNameHeaderEx.CanCollapseExpand = false;
         mLeftColumnNameHeaderEx.CanDisposeFont = true;
         mLeftColumnNameHeaderEx.CanDrag = true;
         mLeftColumnNameHeaderEx.CanEdit = false;
         mLeftColumnNameHeaderEx.CanEditMultiSelect = false;
         mLeftColumnNameHeaderEx.CanResize = true;
         mLeftColumnNameHeaderEx.CanShowHide = true;
         mLeftColumnNameHeaderEx.CanSort = true;
         mLeftColumnNameHeaderEx.CheckBoxImage = null;
         mLeftColumnNameHeaderEx.CheckBoxImageCount = 5;
         mLeftColumnNameHeaderEx.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         mLeftColumnNameHeaderEx.CheckBoxTransparentColor = Color.Empty;
         mLeftColumnNameHeaderEx.CollapseExpandImage = null;
         mLeftColumnNameHeaderEx.CollapseExpandImageCount = 2;
         mLeftColumnNameHeaderEx.CollapseExpandTransparentColor = Color.Empty;
         mLeftColumnNameHeaderEx.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         mLeftColumnNameHeaderEx.ColumnImage = null;
         mLeftColumnNameHeaderEx.ColumnImageCount = 1;
         mLeftColumnNameHeaderEx.ColumnImageCountEx = 1;
         mLeftColumnNameHeaderEx.ColumnImageEx = null;
         mLeftColumnNameHeaderEx.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         mLeftColumnNameHeaderEx.Custom = false;
         mLeftColumnNameHeaderEx.Disabled = false;
         mLeftColumnNameHeaderEx.HasCheckBox = false;
         mLeftColumnNameHeaderEx.HasMultiLineText = false;
         mLeftColumnNameHeaderEx.HasRadioButton = false;
         mLeftColumnNameHeaderEx.HdrColumnImageCount = 1;
         mLeftColumnNameHeaderEx.HdrImageIndex = 0;
         mLeftColumnNameHeaderEx.HeaderImage = null;
         mLeftColumnNameHeaderEx.Hidden = false;
         mLeftColumnNameHeaderEx.ImageOffset = 4;
         mLeftColumnNameHeaderEx.IntegralHeight = false;
         mLeftColumnNameHeaderEx.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         mLeftColumnNameHeaderEx.LinkColor = Color.Blue;
         mLeftColumnNameHeaderEx.LinkLabel = false;
         mLeftColumnNameHeaderEx.RadioButtonImage = null;
         mLeftColumnNameHeaderEx.RadioButtonImageCount = 6;
         mLeftColumnNameHeaderEx.RadioButtonTransparentColor = Color.Empty;
         mLeftColumnNameHeaderEx.Selected = false;
         mLeftColumnNameHeaderEx.SortOrder = System.Windows.Forms.SortOrder.None;
         mLeftColumnNameHeaderEx.TagEx = null;
         resources.ApplyResources(mLeftColumnNameHeaderEx, "mLeftColumnNameHeaderEx");
         mLeftColumnNameHeaderEx.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         mLeftColumnNameHeaderEx.TextEx = "";
         mLeftColumnNameHeaderEx.TextWrap = false;
         mLeftColumnNameHeaderEx.ToolTip = null;
         mLeftColumnNameHeaderEx.TransparentColor = Color.Empty;
         mLeftColumnNameHeaderEx.ValidateValue = false;
         mLeftColumnNameHeaderEx.WidthEx = 230;
         //
         // mButtonOk
         //
         resources.ApplyResources(mButtonOk, "mButtonOk");
         mButtonOk.Name = "mButtonOk";
         mButtonOk.Click += new EventHandler(OnButtonOkClick);
         //
         // mButtonCancel
         //
         resources.ApplyResources(mButtonCancel, "mButtonCancel");
         mButtonCancel.Name = "mButtonCancel";
         mButtonCancel.Click += new EventHandler(OnButtonCancelClick);
         //
         // mButtonHelp
         //
         resources.ApplyResources(mButtonHelp, "mButtonHelp");
         mButtonHelp.Name = "mButtonHelp";
         mButtonHelp.Click += new EventHandler(OnButtonHelpClick);
         //
         // mLabelAvailableHosts
         //
         resources.ApplyResources(mLabelAvailableHosts, "mLabelAvailableHosts");
         mLabelAvailableHosts.Name = "mLabelAvailableHosts";
         //
         // mLabelFailoverHosts
         //
         resources.ApplyResources(mLabelFailoverHosts, "mLabelFailoverHosts");
         mLabelFailoverHosts.Name = "mLabelFailoverHosts";
         //
         // ClusterFailoverHostsForm
         //
         resources.ApplyResources(this, "$this");
         AutoScaleMode = AutoScaleMode.Font;
         Controls.Add(mLabelFailoverHosts);
         Controls.Add(mLabelAvailableHosts);
         Controls.Add(mButtonOk);
         Controls.Add(mButtonCancel);
         Controls.Add(mButtonHelp);
         Controls.Add(mRemoveButton);
         Controls.Add(mAddButton);
         Controls.Add(mFailoverHostsList);
         Controls.Add(mAllHostsList);
         FormBorderStyle = FormBorderStyle.FixedSingle;
         MaximizeBox = false;
         MinimizeBox = false;
         Name = "ClusterFailoverHostsForm";
         ResumeLayout(false);
         PerformLayout();
      }
      #endregion
   }
}
