/*
 * Shows the image libraries from a context's data as a list with name, server and port columns,
 * and offers commands on each library through context menus. LibrariesView hosts one LibraryList,
 * answers selection queries by asking it, and passes its LibraryStateUpdated event on to its own
 * subscribers. Setting VimContext on the list takes an ImageLibraryManager and a
 * List<LibraryNodeInfo> out of the context Data and rebuilds the rows from that list. Each row's
 * text and style depend on the node's connection state and service URL. The right-click menu
 * depends on that same state and on privileges, and its Connect command pings the library and, on
 * success, raises LibraryStateUpdated.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using VpxClientCommon;
using VpxClient.ImageLibrary.Permissions;
using EvteTo.Vim.Ui.Framework;

namespace VpxClient.ImageLibrary
{

    /// <summary>
    /// Summary description for LibrariesView.
    /// </summary>
    public class LibrariesView : ViewData
    {
        /// <summary>
        /// Raised with the same library and state that mLibraryList reports; this view adds no
        /// filtering or translation of its own.
        /// </summary>
        public event LibraryStateUpdatedHandler LibraryStateUpdated;

        /// <summary>
        /// Returns null unless exactly one library row is selected.
        /// </summary>
        public LibraryNodeInfo GetSelectedLibraryCachedInfo()
        {
            // The view keeps no selection state of its own, so the answer always reflects the
            // list's current rows.
            LibraryNodeInfo info = this.mLibraryList.GetSelectedLibraryCachedInfo();
            return info;
        }


        #region Windows Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The only child control; InitializeComponent creates it and adds it to Controls, and the
        /// constructor subscribes to it.
        /// </summary>
        private VpxClient.ImageLibrary.LibraryList mLibraryList;
        private EvteTo.CustomControls.ColumnHeaderEx mColName;
        private EvteTo.CustomControls.ColumnHeaderEx mColPort;
        private EvteTo.CustomControls.ColumnHeaderEx mColServer;

        ///<summary>
        ///LibrariesView
        ///</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LibrariesView));
            this.mLibraryList = new VpxClient.ImageLibrary.LibraryList();
            this.mColName = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mColServer = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mColPort = new EvteTo.CustomControls.ColumnHeaderEx();
            this.SuspendLayout();
            // 
            // mLibraryList
            // 
            this.mLibraryList.AntiAliasedText = false;
            this.mLibraryList.ApplyMultiSelectionChanges = false;
            this.mLibraryList.AutoResizeVertical = false;
            this.mLibraryList.AutoSizeColumn = false;
            this.mLibraryList.AutoSizeLastCol = false;
            this.mLibraryList.BackColor = System.Drawing.Color.White;
            this.mLibraryList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mLibraryList.CacheFilteredItems = false;
            this.mLibraryList.CanShowHeaderContextMenu = true;
            this.mLibraryList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mLibraryList.CenterDraw = true;
            this.mLibraryList.ChangeSelectionOnRightClick = true;
            this.mLibraryList.CollapseExpandColumn = null;
            this.mLibraryList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mColName,
            this.mColServer,
            this.mColPort});
            this.mLibraryList.ColumnsEx.Add(this.mColName);
            this.mLibraryList.ColumnsEx.Add(this.mColServer);
            this.mLibraryList.ColumnsEx.Add(this.mColPort);
            this.mLibraryList.ComboBoxAutoSuggest = false;
            this.mLibraryList.Content = this.mLibraryList;
            this.mLibraryList.DefaultFilterColumns = null;
            this.mLibraryList.DefaultImageColumn = 0;
            this.mLibraryList.DefaultImageColumnIndex = -1;
            this.mLibraryList.DefaultInlineEditColumnIndex = -1;
            this.mLibraryList.DefaultShowFiltering = false;
            this.mLibraryList.DesignProp = true;
            this.mLibraryList.DisplayMessage = "";
            resources.ApplyResources(this.mLibraryList, "mLibraryList");
            this.mLibraryList.DoubleBuffer = true;
            this.mLibraryList.DrawGrid = false;
            this.mLibraryList.EnableContextMenu = true;
            this.mLibraryList.EnableDelete = false;
            this.mLibraryList.EnableDrag = true;
            this.mLibraryList.EnableRename = true;
            this.mLibraryList.EnableSetRedraw = true;
            this.mLibraryList.EnableShowInView = false;
            this.mLibraryList.EnableShowInViewColor = false;
            this.mLibraryList.EnableSubitemSelection = false;
            this.mLibraryList.EndDrag = false;
            this.mLibraryList.EndTrack = false;
            this.mLibraryList.EscapeEdit = false;
            this.mLibraryList.Filtered = false;
            this.mLibraryList.FullRowSelect = true;
            this.mLibraryList.HasEmbeddedControls = false;
            this.mLibraryList.HasFilterControl = false;
            this.mLibraryList.HeaderColumnsWidthProp = "";
            this.mLibraryList.HeaderControlHeight = 17;
            this.mLibraryList.HeaderControlIntegral = 1;
            this.mLibraryList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.System;
            this.mLibraryList.InitialExpandState = true;
            this.mLibraryList.InsertItems = false;
            this.mLibraryList.IntegralHeight = false;
            this.mLibraryList.ItemHeight = 17;
            this.mLibraryList.Loading = false;
            this.mLibraryList.MatrixView = false;
            this.mLibraryList.MaxLengthInlineEditing = 80;
            this.mLibraryList.MultiSelect = false;
            this.mLibraryList.MultiServerEnabled = false;
            this.mLibraryList.Name = "mLibraryList";
            this.mLibraryList.Owner = null;
            this.mLibraryList.Path = "";
            this.mLibraryList.PropagateCheckboxStates = true;
            this.mLibraryList.RawUpdatesListeners = null;
            this.mLibraryList.RemoveSelectionOnClick = true;
            this.mLibraryList.RemovingItems = false;
            this.mLibraryList.SavePropWhenDestroyed = false;
            this.mLibraryList.SavePropWhenModified = true;
            this.mLibraryList.ShowLines = false;
            this.mLibraryList.SortedColumnProp = "";
            this.mLibraryList.SubitemSelectionIndex = -1;
            this.mLibraryList.TopLevelContextMenu = true;
            this.mLibraryList.UseCompatibleStateImageBehavior = false;
            this.mLibraryList.UseHeaderFont = true;
            this.mLibraryList.UseInitialExpandState = true;
            this.mLibraryList.View = System.Windows.Forms.View.Details;
            this.mLibraryList.VimContext = null;
            // 
            // mColName
            // 
            this.mColName.AllowDuplicateText = true;
            this.mColName.AntiAliasedText = false;
            this.mColName.CanCollapseExpand = false;
            this.mColName.CanDrag = true;
            this.mColName.CanEdit = false;
            this.mColName.CanEditMultiSelect = false;
            this.mColName.CanResize = true;
            this.mColName.CanSort = true;
            this.mColName.CheckBoxImage = null;
            this.mColName.CheckBoxImageCount = 5;
            this.mColName.CheckBoxState = EvteTo.CustomControls.CheckBoxState.CheckBoxUnchecked;
            this.mColName.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mColName.CollapseExpandImage = null;
            this.mColName.CollapseExpandImageCount = 2;
            this.mColName.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mColName.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.System;
            this.mColName.ColumnImage = null;
            this.mColName.ColumnImageCount = 1;
            this.mColName.ColumnImageCountEx = 1;
            this.mColName.ColumnImageEx = null;
            this.mColName.ColumnStyle = EvteTo.CustomControls.ColumnStyle.TextBox;
            this.mColName.Custom = false;
            this.mColName.Disabled = false;
            this.mColName.HasCheckBox = false;
            this.mColName.HasMultiLineText = false;
            this.mColName.HasRadioButton = false;
            this.mColName.HdrColumnImageCount = 1;
            this.mColName.HdrImageIndex = 0;
            this.mColName.HeaderImage = null;
            this.mColName.Hidden = false;
            this.mColName.ImageOffset = 4;
            this.mColName.IntegralHeight = false;
            this.mColName.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.mColName.LinkColor = System.Drawing.Color.Blue;
            this.mColName.LinkLabel = false;
            this.mColName.RadioButtonImage = null;
            this.mColName.RadioButtonImageCount = 4;
            this.mColName.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mColName.SortOrder = System.Windows.Forms.SortOrder.None;
            this.mColName.TagEx = null;
            resources.ApplyResources(this.mColName, "mColName");
            this.mColName.TextBoxType = EvteTo.CustomControls.TextBoxType.Standard;
            this.mColName.TextEx = "";
            this.mColName.TextWrap = false;
            this.mColName.ToolTip = null;
            this.mColName.TransparentColor = System.Drawing.Color.Empty;
            this.mColName.ValidateValue = false;
            this.mColName.WidthEx = 200;
            // 
            // mColServer
            // 
            this.mColServer.AllowDuplicateText = true;
            this.mColServer.AntiAliasedText = false;
            this.mColServer.CanCollapseExpand = false;
            this.mColServer.CanDrag = true;
            this.mColServer.CanEdit = false;
            this.mColServer.CanEditMultiSelect = false;
            this.mColServer.CanResize = true;
            this.mColServer.CanSort = true;
            this.mColServer.CheckBoxImage = null;
            this.mColServer.CheckBoxImageCount = 5;
            this.mColServer.CheckBoxState = EvteTo.CustomControls.CheckBoxState.CheckBoxUnchecked;
            this.mColServer.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mColServer.CollapseExpandImage = null;
            this.mColServer.CollapseExpandImageCount = 2;
            this.mColServer.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mColServer.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.System;
            this.mColServer.ColumnImage = null;
            this.mColServer.ColumnImageCount = 1;
            this.mColServer.ColumnImageCountEx = 1;
            this.mColServer.ColumnImageEx = null;
            this.mColServer.ColumnStyle = EvteTo.CustomControls.ColumnStyle.TextBox;
            this.mColServer.Custom = false;
            this.mColServer.Disabled = false;
            this.mColServer.HasCheckBox = false;
            this.mColServer.HasMultiLineText = false;
            this.mColServer.HasRadioButton = false;
            this.mColServer.HdrColumnImageCount = 1;
            this.mColServer.HdrImageIndex = 0;
            this.mColServer.HeaderImage = null;
            this.mColServer.Hidden = false;
            this.mColServer.ImageOffset = 4;
            this.mColServer.IntegralHeight = false;
            this.mColServer.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.mColServer.LinkColor = System.Drawing.Color.Blue;
            this.mColServer.LinkLabel = false;
            this.mColServer.RadioButtonImage = null;
            this.mColServer.RadioButtonImageCount = 4;
            this.mColServer.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mColServer.SortOrder = System.Windows.Forms.SortOrder.None;
            this.mColServer.TagEx = null;
            resources.ApplyResources(this.mColServer, "mColServer");
            this.mColServer.TextBoxType = EvteTo.CustomControls.TextBoxType.Standard;
            this.mColServer.TextEx = "";
            this.mColServer.TextWrap = false;
            this.mColServer.ToolTip = null;
            this.mColServer.TransparentColor = System.Drawing.Color.Empty;
            this.mColServer.ValidateValue = false;
            this.mColServer.WidthEx = 200;
            // 
            // mColPort
            // 
            this.mColPort.AllowDuplicateText = true;
            this.mColPort.AntiAliasedText = false;
            this.mColPort.CanCollapseExpand = false;
            this.mColPort.CanDrag = true;
            this.mColPort.CanEdit = false;
            this.mColPort.CanEditMultiSelect = false;
            this.mColPort.CanResize = true;
            this.mColPort.CanSort = true;
            this.mColPort.CheckBoxImage = null;
            this.mColPort.CheckBoxImageCount = 5;
            this.mColPort.CheckBoxState = EvteTo.CustomControls.CheckBoxState.CheckBoxUnchecked;
            this.mColPort.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mColPort.CollapseExpandImage = null;
            this.mColPort.CollapseExpandImageCount = 2;
            this.mColPort.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mColPort.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.System;
            this.mColPort.ColumnImage = null;
            this.mColPort.ColumnImageCount = 1;
            this.mColPort.ColumnImageCountEx = 1;
            this.mColPort.ColumnImageEx = null;
            this.mColPort.ColumnStyle = EvteTo.CustomControls.ColumnStyle.TextBox;
            this.mColPort.Custom = false;
            this.mColPort.Disabled = false;
            this.mColPort.HasCheckBox = false;
            this.mColPort.HasMultiLineText = false;
            this.mColPort.HasRadioButton = false;
            this.mColPort.HdrColumnImageCount = 1;
            this.mColPort.HdrImageIndex = 0;
            this.mColPort.HeaderImage = null;
            this.mColPort.Hidden = false;
            this.mColPort.ImageOffset = 4;
            this.mColPort.IntegralHeight = false;
            this.mColPort.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.mColPort.LinkColor = System.Drawing.Color.Blue;
            this.mColPort.LinkLabel = false;
            this.mColPort.RadioButtonImage = null;
            this.mColPort.RadioButtonImageCount = 4;
            this.mColPort.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mColPort.SortOrder = System.Windows.Forms.SortOrder.None;
            this.mColPort.TagEx = null;
            resources.ApplyResources(this.mColPort, "mColPort");
            this.mColPort.TextBoxType = EvteTo.CustomControls.TextBoxType.Standard;
            this.mColPort.TextEx = "";
            this.mColPort.TextWrap = false;
            this.mColPort.ToolTip = null;
            this.mColPort.TransparentColor = System.Drawing.Color.Empty;
            this.mColPort.ValidateValue = false;
            this.mColPort.WidthEx = 400;
            // 
            // $this
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.mLibraryList);
            resources.ApplyResources(this, "$this");
            this.Name = "LibrariesView";
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Separate from the local resources variable in InitializeComponent, though both read the
        /// resources of the LibrariesView type.
        /// </summary>
        private ComponentResourceManager resources = new ComponentResourceManager(typeof(LibrariesView));

        /// <summary>
        /// InitializeComponent must run first, because mLibraryList and the column headers are
        /// created there and would still be null for the subscription and width settings below.
        /// </summary>
        public LibrariesView()
        {
            InitializeComponent();
            // Relays the list's state changes to listeners of this view, so a successful reconnect
            // can update the cached property data.
            this.mLibraryList.LibraryStateUpdated += new LibraryStateUpdatedHandler(mLibraryList_LibraryStateUpdated);

            // These widths are applied after InitializeComponent, so they replace the designer
            // values, for example 400 becomes 100 for the port column.
            mColName.Width = 200;
            // Adds the library image to the name column; LibraryList.AddSubItems points every name
            // cell at image index 0, which relies on this being the column's first image.
            mColName.AddColumnImage(Resource.GetImage("imageLibrary/library"));

            mColServer.Width = 200;

            mColPort.Width = 100;
        }

        /// <summary>
        /// Use a custom view data spec, don't include VM/Host-specific data.
        /// </summary>
        public override DynamicPropertySpec VimContextSpec
        {
            get
            {
                // Returns a fresh empty spec on every read, so no VM or host properties are
                // requested for this view.
                return new DynamicPropertySpecImpl();
            }
        }

        /// <summary>
        /// Handler for mLibraryList.LibraryStateUpdated, wired in the constructor; it forwards the
        /// arguments unchanged.
        /// </summary>
        private void mLibraryList_LibraryStateUpdated(ViLibrary library, LibraryConnectionState state)
        {
            // With no subscribers the change is dropped.
            if (LibraryStateUpdated != null)
            {
                LibraryStateUpdated(library, state);
            }
        }

        /// <summary>
        /// Disposes the designer container created in InitializeComponent, then lets the base class
        /// finish disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }

    /// <summary>
    /// Fills its rows from the cached LibraryNodeInfo list found in the context Data. The
    /// VimContext setter replaces the cache and calls RefreshLibraryList, which calls AddItems, and
    /// AddSubItems fills each row's columns. Menu clicks act on the single selected row at the time
    /// of the click.
    /// </summary>
    public class LibraryList : ListViewData
    {
        /// <summary>
        /// Menu item ids used by OnMenuItemClicked. ADD_LIBRARY_MENUITEM_ID is only used on the
        /// empty-area menu, which has its own handler.
        /// </summary>
        private const int ADD_LIBRARY_MENUITEM_ID = 0;
        private const int CONFIG_LIBRARY_MENUITEM_ID = 1;
        /// <summary>
        /// Each constant becomes a menu item's Id, and OnMenuItemClicked switches on it; each value
        /// must stay distinct.
        /// </summary>
        private const int UPLOAD_MENUITEM_ID = 2;
        private const int REMOVE_LIBRARY_MENUITEM_ID = 3;
        private const int CONNECT_LIBRARY_MENUITEM_ID = 4;

        /// <summary>
        /// Taken from the context Data in the VimContext setter, and reset to null each time a new
        /// non-null context with a service is set.
        /// </summary>
        private Vmomi.ImageLibraryManager mImageLibraryManager;
        /// <summary>
        /// The same List instance that sits in the context Data, not a copy, so items another
        /// holder adds to or removes from it show up at the next refresh.
        /// </summary>
        private List<LibraryNodeInfo> mCachedLibraryInfo;

        /// <summary>
        /// event that LibraryView will listen to so that it can update the cached
        /// property data 
        /// </summary>
        public event LibraryStateUpdatedHandler LibraryStateUpdated;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Menu captions are read from the resources of the LibraryView type, not LibraryList or
        /// LibrariesView, so the keys used in the menus must exist there.
        /// </summary>
        private ComponentResourceManager resources = new ComponentResourceManager(typeof(LibraryView));

        public LibraryList()
        {
            InitializeComponent();
            // Single selection is required, because GetSelectedLibraryCachedInfo returns null when
            // more than one row is selected.
            MultiSelect = false;
        }

        /// <summary>
        /// Public way to rebuild the rows from the current cache without setting a new context.
        /// </summary>
        public void RefreshLibraryList()
        {
            AddItems();
        }

        /// <summary>
        /// Rebuilds every row from mCachedLibraryInfo. Rows are added in list order, one per
        /// LibraryNodeInfo, duplicates included.
        /// </summary>
        public override void AddItems()
        {

            ((EvteTo.CustomControls.ListViewEx)this).RemoveItems(true);

            // Clear the list before the empty check, so a null or empty cache leaves it empty
            // rather than showing the previous rows.
            if ((this.mCachedLibraryInfo == null) || (this.mCachedLibraryInfo.Count ==0))
                return;           

            // Add cached library nodes.
            foreach (LibraryNodeInfo info in this.mCachedLibraryInfo)
            {
                // The second argument is null because each row's data comes entirely from the
                // LibraryNodeInfo.
                AddItem(info, null);
            }
        }

        /// <summary>
        /// Fills one row. Returns true after adding three subitems. The row's tag must hold a
        /// LibraryNodeInfo with a library, or the later dereferences of info.Library fail.
        /// </summary>
        public override bool AddSubItems(System.Windows.Forms.ListViewItem item, object obj)
        {
            LibraryNodeInfo info = this.GetItemTag(item) as LibraryNodeInfo;
            VpxDebug.Assert(info != null && info.Library != null);

            EvteTo.CustomControls.ItemInfo itemInfo = (item.Tag as EvteTo.CustomControls.ItemInfo);
            // Every row is bold and small whatever its connection state.
            itemInfo.Style = EvteTo.CustomControls.ItemStyle.Bold | EvteTo.CustomControls.ItemStyle.Small;

            // Set in both branches below; only connected libraries show their bare name.
            string displayName = null;

            ViLibrary library = info.Library;
            // Only Connected counts as reachable. Any other state, Unknown included, takes the
            // else branch.
            if (info.ConnectionState == LibraryConnectionState.Connected)
            {
                item.ForeColor = System.Drawing.SystemColors.ControlText;

                displayName = library.Name;
            }
            else
            {
                // Libraries that are not connected are drawn in italic grey and get a
                // not-responding suffix on their name.
                Font italicFont = new System.Drawing.Font(base.Font, FontStyle.Italic);
                item.Font = italicFont;
                item.ForeColor = System.Drawing.SystemColors.GrayText;

                displayName = library.Name + Resource.GetString("vpxClient.ImageLibrary.LibraryNotResponding");
            }

            // The name subitem.
            EvteTo.CustomControls.TextObject textObject = AddTextSubItem(item, "Name", 0, displayName);
            // Index 0 is the library image added to the name column in the LibrariesView
            // constructor.
            textObject.ImageIndex = 0;

            // new Uri throws if ServiceUrl is null or not an absolute URI, so one bad node stops
            // the row from being filled. Port falls back to the scheme's default when the URL
            // gives none, for example 443 for https, so the Port column is never blank.
            Uri uri = new Uri(library.ServiceUrl);
            // The server name subitem.
            AddSimpleTextSubItem(item, "Server", 1, uri.Host);
            // The port subitem.
            AddSimpleTextSubItem(item, "Port", 2, uri.Port.ToString());

            return true;
        }
        /// <summary>
        /// Use a custom view data spec, don't include VM/Host-specific data.
        /// </summary>
        public override DynamicPropertySpec VimContextSpec
        {
            get
            {
                return new DynamicPropertySpecImpl();
            }
        }
        /// <summary>
        /// The setter drives the whole list. It picks up the manager and cache from the context
        /// Data and then rebuilds the rows.
        /// </summary>
        public override EvteTo.Vim.Ui.Framework.VimContext VimContext
        {
            get
            {
                return base.VimContext;
            }
            set
            {
                // A null context, or one without a service, is ignored and the current manager,
                // cache and rows stay as they are.
                if (value == null || value.Service == null)
                {
                    return;
                }

                // Reset both before scanning so nothing from the previous context survives. If the
                // new Data holds neither kind of value, the list ends up empty.
                this.mImageLibraryManager = null;
                this.mCachedLibraryInfo = null;
                // Stored before Data is scanned, so base.VimContext and the menu checks see the
                // new context once the rows are rebuilt.
                this.mVimContext = value;
                if (mVimContext.Data != null)
                {
                    // When several values share a type, the last one in the enumeration order of
                    // Values wins.
                    foreach (object data in mVimContext.Data.Values)
                    {
                        // The is checks match on runtime type, so other values in Data are
                        // skipped. A subclass of List<LibraryNodeInfo> would also match the second
                        // check.
                        if (data is Vmomi.ImageLibraryManager)
                        {
                            this.mImageLibraryManager = data as Vmomi.ImageLibraryManager;
                        }
                        else if (data is System.Collections.Generic.List<LibraryNodeInfo>)
                        {
                            this.mCachedLibraryInfo = data as System.Collections.Generic.List<LibraryNodeInfo>;
                        }
                    }
                }
                // Rebuild only after the cache field has been replaced, because AddItems reads
                // mCachedLibraryInfo.
                this.RefreshLibraryList();
            }
        }

        /// <summary>
        /// The same method the view and every command path call, so all of them act on one row.
        /// Item objects other than LibraryNodeInfo come back as null because the cast uses as.
        /// </summary>
        public LibraryNodeInfo GetSelectedLibraryCachedInfo()
        {
            LibraryNodeInfo info = null;
            ArrayList selectedItems = base.GetSelection();
            // Only a single selection yields info. No selection, several selected, or an item
            // whose object is not a LibraryNodeInfo all return null.
            if (selectedItems != null && selectedItems.Count == 1)
            {
                info = selectedItems[0] as LibraryNodeInfo;
            }
            return info;
        }

        /// <summary>
        /// Builds a new menu with a single Add Library item on every call, whatever row lies under
        /// pt.
        /// </summary>
        public override void DoDefaultContextMenu(System.Drawing.Point pt)
        {
            EvteTo.CustomControls.ContextMenuStripEx cm = new EvteTo.CustomControls.ContextMenuStripEx();

            EventHandler handler = new EventHandler(OnDefaultMenuItemClicked);

            //"&Add Library"
            EvteTo.CustomControls.ToolStripMenuItemEx cmAdd =
                new EvteTo.CustomControls.ToolStripMenuItemEx(resources.GetString("mTreeView.ContexMenuItems.AddLibrary"),
                                    null,
                                    handler,
                                    ADD_LIBRARY_MENUITEM_ID);

            // Disabled first, so a missing context, service or inventory leaves the item visible
            // but unusable.
            cmAdd.Enabled = false;
            // Add needs a service with an inventory. Otherwise the item is shown but disabled.
            if (this.VimContext != null && this.VimContext.Service != null
                && this.VimContext.Service.Inventory != null)
            {
                cmAdd.Enabled = true;
            }
            cm.Items.AddRange(new EvteTo.CustomControls.ToolStripMenuItemEx[] { cmAdd });
            // Shown at pt, as given by the caller, unlike the row menu, which uses the cursor
            // position.
            cm.Show(this, pt);
        }

        /// <summary>
        /// Shows nothing when the selection does not resolve to a single LibraryNodeInfo, for
        /// example when the click lands while nothing is selected.
        /// </summary>
        public override void DoContextMenu(System.Windows.Forms.ListViewItem item, System.Drawing.Point pt)
        {
            // Uses the selection rather than the item argument. With ChangeSelectionOnRightClick
            // set on the view, the right-clicked row is the selected one.
            LibraryNodeInfo info = GetSelectedLibraryCachedInfo();
            if (info != null)
            {
                ViLibrary library = info.Library;

                EvteTo.CustomControls.ContextMenuStripEx cm = new EvteTo.CustomControls.ContextMenuStripEx();

                EventHandler handler = new EventHandler(OnMenuItemClicked);

                EvteTo.CustomControls.ToolStripMenuItemEx cmRemove =
                    new EvteTo.CustomControls.ToolStripMenuItemEx(resources.GetString("mTreeView.ContexMenuItems.Remove"),
                                                                null,
                                                                handler,
                                                                REMOVE_LIBRARY_MENUITEM_ID);

                // Remove, like Add, is enabled only when the context has a service with an
                // inventory.
                cmRemove.Enabled = false;
                if (this.VimContext != null && this.VimContext.Service != null
                    && this.VimContext.Service.Inventory != null)
                {
                    cmRemove.Enabled = true;
                }

                // A connected library offers Configure, Upload and Remove. Any other state,
                // including Unknown, offers Connect and Remove instead.
                if (info.ConnectionState == LibraryConnectionState.Connected)
                {
                    EvteTo.CustomControls.ToolStripMenuItemEx cmConfig =
                        new EvteTo.CustomControls.ToolStripMenuItemEx(resources.GetString("mTreeView.ContexMenuItems.ConfigureLibrary"),
                                                                    null,
                                                                    handler,
                                                                    CONFIG_LIBRARY_MENUITEM_ID);

                    EvteTo.CustomControls.ToolStripMenuItemEx cmUpload =
                        new EvteTo.CustomControls.ToolStripMenuItemEx(resources.GetString("mTreeView.ContexMenuItems.Upload"),
                                                                    null,
                                                                    handler,
                                                                    UPLOAD_MENUITEM_ID);

                    // Disabled first, so a null library or a failed privilege check leaves the
                    // item visible but disabled.
                    cmConfig.Enabled = false;
                    cmUpload.Enabled = false;
                    // Each item has its own privilege check. Configure needs "priv-REP_MGMT" and
                    // Upload needs "priv-WRITE", so either can be enabled without the other.
                    if (library != null && Permissions.PermissionManager.CheckPrivilege(library, "priv-REP_MGMT"))
                    {
                        cmConfig.Enabled = true;
                    }
                    if (library != null && Permissions.PermissionManager.CheckPrivilege(library, "priv-WRITE"))
                    {
                        cmUpload.Enabled = true;
                    }

                    // The order of the array sets the order in which the items appear on the menu.
                    cm.Items.AddRange(new EvteTo.CustomControls.ToolStripMenuItemEx[] { cmConfig, cmUpload, cmRemove });
                }
                else
                {
                    EvteTo.CustomControls.ToolStripMenuItemEx cmConnect =
                        new EvteTo.CustomControls.ToolStripMenuItemEx(resources.GetString("mTreeView.ContexMenuItems.Connect"),
                                                                    null,
                                                                    handler,
                                                                    CONNECT_LIBRARY_MENUITEM_ID);

                    cm.Items.AddRange(new EvteTo.CustomControls.ToolStripMenuItemEx[] { cmConnect, cmRemove });
                }

                // Clipboard entries are appended after the library commands, so they appear below
                // them.
                AddClipboardContextMenu(cm, null, true, false);
                // The menu opens at the current cursor position, not at pt.
                cm.Show(this, this.PointToClient(System.Windows.Forms.Cursor.Position));
            }
        }

        /// <summary>
        /// Service is read without a null check. The only item that uses this handler is enabled
        /// only when the service and its inventory existed when the menu opened.
        /// </summary>
        private void OnDefaultMenuItemClicked(System.Object sender, System.EventArgs e)
        {
            // Always adds a library. Sender is not inspected because the empty-area menu has a
            // single item.
            Common.UiCommands.ImageLibrary.AddLibrary(base.VimContext.Service);
        }

        /// <summary>
        /// Reads the selection again when an item is clicked rather than keeping the one from menu
        /// opening, so the command acts on whatever single row is selected at that moment.
        /// </summary>
        private void OnMenuItemClicked(System.Object sender, System.EventArgs e)
        {
            // The cast throws for any other sender type; only the ToolStripMenuItemEx items built
            // in DoContextMenu are wired to this handler.
            EvteTo.CustomControls.ToolStripMenuItemEx cm = (EvteTo.CustomControls.ToolStripMenuItemEx)sender;

            LibraryNodeInfo parentInfo = this.GetSelectedLibraryCachedInfo();
            VpxDebug.Assert(parentInfo != null && parentInfo.Library != null, "Valid LibraryNodeInfo object is expected");
            // Dereferences parentInfo even when the assertion above fails, so a click with no
            // single selection throws here.
            ViLibrary library = parentInfo.Library;

            // Ids are compared with the constants above. Any other id falls through the switch and
            // does nothing.
            switch (cm.Id)
            {
                case CONFIG_LIBRARY_MENUITEM_ID:
                    VpxDebug.Assert(library != null, "Missing library info");
                    Common.UiCommands.ImageLibrary.ConfigureLibraryStorage(library);
                    break;

                case UPLOAD_MENUITEM_ID:
                    VpxDebug.Assert(library != null, "Missing library info");
                    // The upload runs against the library's own Service, not the list's context
                    // service.
                    Common.UiCommands.ImageLibrary.UploadMedia(library.Service, library);
                    break;

                case REMOVE_LIBRARY_MENUITEM_ID:
                    {
                        // Remove runs in either connection state, since both menu variants include
                        // it.
                        Common.UiCommands.ImageLibrary.RemoveLibrary(library);
                        break;
                    }

                case CONNECT_LIBRARY_MENUITEM_ID:
                    // Gets the whole node rather than just the library, so ConnectLibrary has what
                    // it needs to ping and report.
                    this.ConnectLibrary(parentInfo);
                    break;
            }
        }

        /// <summary>
        /// Pings the library and reports the result. State stays Unknown unless the ping succeeds,
        /// and the Unknown value is never reported.
        /// </summary>
        private void ConnectLibrary(LibraryNodeInfo info)
        {
            ViLibrary library = info.Library;
            // A new client is built for each attempt, so no connection state is kept between
            // clicks.
            ImageLibraryClient libraryClient = new ImageLibraryClient(library);
            bool success = libraryClient.PingLibrary();
            // Only a successful ping raises LibraryStateUpdated, with Connected. A failed ping
            // shows an error and raises no event, so the cached state is left unchanged.
            LibraryConnectionState state = LibraryConnectionState.Unknown;
            if (success)
            {
                state = LibraryConnectionState.Connected;
                // With no subscribers, the success is dropped and the row keeps its old look,
                // because this method neither changes info nor refreshes the list.
                if (this.LibraryStateUpdated != null)
                {
                    this.LibraryStateUpdated(library, state);
                }
            }
            else
            {
                VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("vpxClient.ImageLibrary.Exceptions.ILNotAccessibleException"));
            }
        }

        /// <summary>
        /// Disposes the container that this class's InitializeComponent creates, then calls the
        /// base implementation.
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
        /// Only creates the components container. Columns and other settings come from the hosting
        /// LibrariesView's designer code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }

}
