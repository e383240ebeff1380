using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// The list most screens are built from: a details ListView whose rows carry an ItemInfo (the
   /// caller's tag, the row style, the parent and child rows) and whose cells carry an ObjectEx
   /// (text, link, image, check box or meter) that draws them. On top of the ListView it offers:
   /// - rows in a tree (AddChildItem, SetParentItem, expand and collapse) and category rows;
   /// - sorting by a column as its ColumnHeaderEx describes (text, numbers, sizes, dates), with
   ///   child rows kept under their parent;
   /// - in-place editing of a cell in a text box or drop-down list, with events and overridables
   ///   to allow, check and refuse an edit;
   /// - check boxes that can pass their state to child and parent rows;
   /// - a row cache and a filter box that shows the rows matching its text.
   /// </summary>
   public class ListViewEx : ListView
   {
      private readonly EvteTo.CustomControls.ColumnHeaderCollection mColumnsEx = new EvteTo.CustomControls.ColumnHeaderCollection();
      private readonly ItemInfo mRootItemInfo = new ItemInfo();

      private int mSortColumn = -1;
      private SortOrder mSortOrder = SortOrder.None;
      private bool mSortingEnabled = true;

      private bool mLoading;
      private int mItemHeight = 17;
      private int mRedrawSuspended;

      private Control mEditor;
      private ListViewItem mEditItem;
      /// <summary>
      /// Column of the cell being edited in place, -1 while none is.
      /// </summary>
      protected int m_textBoxIndex = -1;
      private object mEditTag;
      private StringCollection mEditList;
      private bool mEnding;
      private string mEditLabel;
      // A click on the one selected row renames it once the double-click time has passed without
      // a second click (a double-click opens the row).
      private readonly Timer mRenameTimer = new Timer { Interval = SystemInformation.DoubleClickTime };
      private bool mClickOnSelected;

      private ListViewItem mLastSelected;
      private bool mRestoringSelection;
      private bool mInBeforeSelect;
      private ItemSelectionChangedEventArgs mItemSelectionChangedEventArgs;
      private ListViewItem mContextMenuItem;

      private readonly Dictionary<object, ListViewItem> mCache = new Dictionary<object, ListViewItem>();
      private readonly List<ListViewItem> mCacheOrder = new List<ListViewItem>();
      private List<ListViewItem> mUnfiltered;
      private FilterControl mFilterControl;
      private bool mHasFilterControl;

      public event CheckBoxStateChangedEventHandler BeforeCheckBoxStateChanged;
      public event CheckBoxStateChangedEventHandler AfterCheckBoxStateChanged;
      public event CheckBoxStateChangedEventHandler AfterHdrCheckBoxStateChanged;
      public event CheckBoxClickedEventHandler CheckBoxClicked;
      public event ListViewEditEventHandler BeginEdit;
      public event ListViewEditEventHandler EndEdit;
      public event ListViewEditEventHandler AfterEndEdit;

      /// <summary>
      /// Raised with the text of a cell of a column with ValidateValue, after ValidateValue, before
      /// the edit ends; a handler sets CancelEdit to refuse it, or Label to the text to take.
      /// </summary>
      public event ListViewEditEventHandler ValidateEditValue;

      /// <summary>
      /// The horizontal scroll bar came or went (the columns became wider or narrower than the
      /// list).
      /// </summary>
      public event HScrollBarVisibleChangedEventHandler HScrollBarVisibleChanged;
      public event BeforeInlineEditHintEventHandler BeforeInlineEditHint;
      public event BeforeInlineEditHintTypeEventHandler BeforeInlineEditHintType;
      public event EventHandler<EllipsisTextBoxEditEventArgs> EllipsisTextBoxEdit;
      public event CBSelectedChangedCommitedEventHandler CBSelectedChangedCommited;
      public event CBSelectedIndexChangedEventHandler CBSelectedIndexChanged;
      public event ListViewEventHandler AfterSelect;
      public event ListViewCancelEventHandler BeforeSelect;
      public event ItemSelectionChangedExEventHandler ItemSelectionChangedEx;
      public event TLViewClickedEventHandler BeforeExpand;
      public event TLViewClickedEventHandler BeforeCollapse;
      public event DisplayMessageEventHandler DisplayMsg;
      public event DoRefreshEventHandler DoRefreshList;
      public event FilterControlCreatedEventHandler FilterControlCreated;
      public event EventHandler FilteringCompleted;
      public event ListViewLoadingChanged LoadingChanged;
      public event ContextMenuEventHandler ShowingContextMenu;
      public event ItemRemovedEventHandler AfterItemRemoved;
      public event AllItemsRemovedEventHandler AllItemsRemoved;

      public ListViewEx()
      {
         View = View.Details;
         FullRowSelect = true;
         OwnerDraw = true;
         DoubleBuffered = true;
         HideSelection = false;
         AllowColumnReorder = true;
         DisplayMessage = string.Empty;
         SortedColumnPropInit();
         EnableContextMenu = true;
         EnableRename = true;
         EnableSetRedraw = true;
         EnableDrag = true;
         CenterDraw = true;
         DoubleBuffer = true;
         DesignProp = true;
         InitialExpandState = true;
         UseInitialExpandState = true;
         PropagateCheckboxStates = true;
         RemoveSelectionOnClick = true;
         SavePropWhenModified = true;
         UseHeaderFont = true;
         TopLevelContextMenu = true;
         ChangeSelectionOnRightClick = true;
         CanShowHeaderContextMenu = true;
         CanSelectColumn = true;
         CanSelectSubItem = true;
         EnableClipboardCopying = true;
         UseDefaultLinkColor = true;
         MaxLengthInlineEditing = 80;
         HeaderControlHeight = 17;
         HeaderControlIntegral = 1;
         SubitemSelectionIndex = -1;
         DefaultImageColumnIndex = -1;
         DefaultInlineEditColumnIndex = -1;
         HeaderColumnsWidthProp = string.Empty;
         CategoryFont = new Font("Tahoma", 8.25F, FontStyle.Bold);
         mRenameTimer.Tick += delegate { mRenameTimer.Stop(); DoRename(); };
      }

      private void SortedColumnPropInit()
      {
         mSortColumn = -1;
         mSortOrder = SortOrder.None;
      }

      #region Designer properties

      public bool AlwaysFireBeforeAfterSelectEvent { get; set; }
      public bool AntiAliasedText { get; set; }
      public bool ApplyMultiSelectionChanges { get; set; }
      public bool AutoResizeVertical { get; set; }
      public bool AutoSizeColumn { get; set; }

      /// <summary>
      /// The last column takes the width the other columns leave.
      /// </summary>
      public bool AutoSizeLastCol { get; set; }
      public bool CacheFilteredItems { get; set; }
      public bool CanSelectColumn { get; set; }
      public bool CanSelectSubItem { get; set; }
      public bool CanShowHeaderContextMenu { get; set; }

      /// <summary>
      /// Font of category rows.
      /// </summary>
      public Font CategoryFont { get; set; }
      public bool CenterDraw { get; set; }

      /// <summary>
      /// A right click on a row that is not selected selects it before the menu opens.
      /// </summary>
      public bool ChangeSelectionOnRightClick { get; set; }

      /// <summary>
      /// The list's check boxes are its own cells (CheckBoxObject, a check box column's); the base
      /// list's boxes stay off, as they would take the clicks on those cells.
      /// </summary>
      public new bool CheckBoxes { get; set; }

      /// <summary>
      /// The column that holds the expand glyphs of the row tree (the first one when null).
      /// </summary>
      public ColumnHeaderEx CollapseExpandColumn { get; set; }
      public bool ComboBoxAutoSuggest { get; set; }

      /// <summary>
      /// Columns the filter looks in when its control names none.
      /// </summary>
      public EvteTo.CustomControls.ColumnHeaderCollection DefaultFilterColumns { get; set; }
      public int DefaultImageColumn { get; set; }
      public int DefaultImageColumnIndex { get; set; }

      /// <summary>
      /// Column that Rename edits; -1 for the first column.
      /// </summary>
      public int DefaultInlineEditColumnIndex { get; set; }
      public bool DefaultShowFiltering { get; set; }
      public bool DesignProp { get; set; }

      /// <summary>
      /// The last message DoDisplayMessage showed.
      /// </summary>
      public string DisplayMessage { get; set; }
      public bool DoubleBuffer { get; set; }

      /// <summary>
      /// Draws lines between the cells.
      /// </summary>
      public bool DrawGrid { get; set; }
      public bool EnableClipboardCopying { get; set; }
      public bool EnableContextMenu { get; set; }

      /// <summary>
      /// The Delete key calls DoDelete.
      /// </summary>
      public bool EnableDelete { get; set; }
      public bool EnableDrag { get; set; }

      /// <summary>
      /// F2 and a click on a selected row start an in-place edit.
      /// </summary>
      public bool EnableRename { get; set; }

      /// <summary>
      /// Whether SetRedraw suspends drawing.
      /// </summary>
      public bool EnableSetRedraw { get; set; }
      public bool EnableShowInView { get; set; }
      public bool EnableShowInViewColor { get; set; }

      /// <summary>
      /// A click selects the cell under it (SubitemSelectionIndex, its column), which Rename edits.
      /// </summary>
      public bool EnableSubitemSelection { get; set; }
      public bool EndDrag { get; set; }
      public bool EndTrack { get; set; }

      /// <summary>
      /// Set by an edit handler to throw the typed text away: the cell keeps its old text.
      /// </summary>
      public bool EscapeEdit { get; set; }
      public bool HasEmbeddedControls { get; set; }
      public string HeaderColumnsWidthProp { get; set; }
      public int HeaderControlHeight { get; set; }
      public int HeaderControlIntegral { get; set; }
      public HeaderDrawStyle HeaderDrawStyle { get; set; }

      /// <summary>
      /// Whether a row given child rows starts expanded (with UseInitialExpandState).
      /// </summary>
      public bool InitialExpandState { get; set; }
      public bool InsertItems { get; set; }
      public bool IntegralHeight { get; set; }
      public bool MatrixView { get; set; }

      /// <summary>
      /// Longest text the in-place text box takes; 0 for no limit.
      /// </summary>
      public int MaxLengthInlineEditing { get; set; }

      /// <summary>
      /// A check box change passes on to the child rows, and the parent row shows whether all,
      /// some or none of its children are checked.
      /// </summary>
      public bool PropagateCheckboxStates { get; set; }
      public bool RemoveSelectionOnClick { get; set; }
      public bool RemovingItems { get; set; }
      public bool SavePropWhenDestroyed { get; set; }
      public bool SavePropWhenModified { get; set; }
      public int SubitemSelectionIndex { get; set; }
      public bool ShowLines { get; set; }
      public bool TopLevelContextMenu { get; set; }
      public bool UseDefaultLinkColor { get; set; }
      public bool UseHeaderFont { get; set; }
      public bool UseInitialExpandState { get; set; }

      /// <summary>
      /// Height of the rows.
      /// </summary>
      public int ItemHeight
      {
         get { return mItemHeight; }
         set
         {
            mItemHeight = value;
            ApplyItemHeight();
         }
      }

      /// <summary>
      /// One row at most can be selected.
      /// </summary>
      public bool SingleSelect
      {
         get { return !MultiSelect; }
         set { MultiSelect = !value; }
      }

      /// <summary>
      /// Set while the rows are being fetched; raises LoadingChanged.
      /// </summary>
      public bool Loading
      {
         get { return mLoading; }
         set
         {
            if (mLoading == value)
            {
               return;
            }
            mLoading = value;
            if (LoadingChanged != null)
            {
               LoadingChanged(value);
            }
            Invalidate();
         }
      }

      #endregion

      #region Columns

      /// <summary>
      /// The extended columns, kept in the order of Columns.
      /// </summary>
      public EvteTo.CustomControls.ColumnHeaderCollection ColumnsEx
      {
         get { return mColumnsEx; }
      }

      /// <summary>
      /// The ColumnHeaderEx of column col, or null.
      /// </summary>
      public ColumnHeaderEx GetColumnHeader(int col)
      {
         if (col < 0)
         {
            return null;
         }
         if (col < Columns.Count)
         {
            ColumnHeaderEx column = Columns[col] as ColumnHeaderEx;
            if (column != null)
            {
               return column;
            }
         }
         return col < mColumnsEx.Count ? mColumnsEx[col] : null;
      }

      /// <summary>
      /// The tag of column col: its header's Tag, or else the tag its cells were added with (that
      /// of the first row whose cell there has one); null when neither is set.
      /// </summary>
      public object GetColumnHeaderTag(int col)
      {
         ColumnHeaderEx column = GetColumnHeader(col);
         if (column != null && column.Tag != null)
         {
            return column.Tag;
         }
         foreach (ListViewItem item in Items)
         {
            ObjectEx obj = GetObject(item, col);
            if (obj != null && obj.Tag != null)
            {
               return obj.Tag;
            }
         }
         return null;
      }

      /// <summary>
      /// Hides column col (its width goes to 0), or shows it again.
      /// </summary>
      public void HideColumn(int col, bool hide)
      {
         ColumnHeaderEx column = GetColumnHeader(col);
         if (column != null)
         {
            column.Hidden = hide;
         }
         else if (col >= 0 && col < Columns.Count && hide)
         {
            Columns[col].Width = 0;
         }
      }

      /// <summary>
      /// Whether the user may hide or show column col.
      /// </summary>
      public void SetCanShowHide(int col, bool canShowHide)
      {
         ColumnHeaderEx column = GetColumnHeader(col);
         if (column != null)
         {
            column.CanShowHide = canShowHide;
         }
      }

      /// <summary>
      /// True for a column the user added (ColumnHeaderEx.Custom).
      /// </summary>
      public bool CustomColumn(int col)
      {
         ColumnHeaderEx column = GetColumnHeader(col);
         return column != null && column.Custom;
      }

      /// <summary>
      /// Adds a column the user asked for, standing for tag (shown by its text).
      /// </summary>
      protected virtual ColumnHeaderEx AddCustomColumn(object tag)
      {
         ColumnHeaderEx column = new ColumnHeaderEx();
         column.Custom = true;
         column.Tag = tag;
         column.Text = tag != null ? tag.ToString() : string.Empty;
         column.Width = 100;
         column.WidthEx = 100;
         mColumnsEx.Add(column);
         Columns.Add(column);
         return column;
      }

      public void RemoveColumn(ColumnHeaderEx column)
      {
         if (column == null)
         {
            return;
         }
         if (Columns.Contains(column))
         {
            Columns.Remove(column);
         }
         mColumnsEx.Remove(column);
      }

      /// <summary>
      /// Widens column so that text fits in it.
      /// </summary>
      public void StretchColumnToTextWidth(ColumnHeaderEx column, string text)
      {
         if (column == null || string.IsNullOrEmpty(text))
         {
            return;
         }
         int width = TextRenderer.MeasureText(text, Font).Width + 16;
         if (column.Width < width)
         {
            column.Width = width;
            column.WidthEx = width;
         }
      }

      /// <summary>
      /// Gives the last shown column the width the others leave.
      /// </summary>
      public void DoAutoSizeLastCol()
      {
         if (Columns.Count == 0)
         {
            return;
         }
         int last = Columns.Count - 1;
         while (last > 0 && Columns[last].Width == 0)
         {
            last--;
         }
         int used = 0;
         for (int i = 0; i < Columns.Count; i++)
         {
            if (i != last)
            {
               used += Columns[i].Width;
            }
         }
         int width = ClientSize.Width - used;
         if (width > 20)
         {
            Columns[last].Width = width;
         }
      }

      /// <summary>
      /// Once shown, the list is laid out again: a list emptied or filled while hidden (its tab not
      /// shown) has its header stacked below its rows by Mono, which paint over it. A list shown
      /// before its view was laid out at its place (a tab shown the first time) has no height yet,
      /// and Mono stacks its rows over the header again when they get one: it is laid out again then.
      /// </summary>
      protected override void OnVisibleChanged(EventArgs e)
      {
         if (Visible)
         {
            BeginUpdate();
            EndUpdate();
            mShownWithoutHeight = ClientSize.Height == 0;
         }
         base.OnVisibleChanged(e);
      }

      private bool mShownWithoutHeight;

      protected override void OnResize(EventArgs e)
      {
         base.OnResize(e);
         if (mShownWithoutHeight && ClientSize.Height > 0)
         {
            mShownWithoutHeight = false;
            BeginUpdate();
            EndUpdate();
         }
         if (AutoSizeLastCol)
         {
            DoAutoSizeLastCol();
         }
         CheckHScrollBarVisible();
      }

      private bool mHScrollBarVisible;

      /// <summary>
      /// Raises HScrollBarVisibleChanged when the columns' total width passes the list's width
      /// either way (the horizontal scroll bar comes or goes).
      /// </summary>
      private void CheckHScrollBarVisible()
      {
         int used = 0;
         foreach (ColumnHeader column in Columns)
         {
            used += column.Width;
         }
         bool visible = View == View.Details && Columns.Count > 0 && used > ClientSize.Width;
         if (visible != mHScrollBarVisible)
         {
            mHScrollBarVisible = visible;
            if (HScrollBarVisibleChanged != null)
            {
               HScrollBarVisibleChanged();
            }
         }
      }

      #endregion

      #region Rows and cells

      /// <summary>
      /// The ItemInfo of the tree root: its ChildItems are the top-level rows of the tree.
      /// </summary>
      public ItemInfo RootItemInfo
      {
         get { return mRootItemInfo; }
      }

      /// <summary>
      /// The row data of a new row of this list for the caller's object tag.
      /// </summary>
      public ItemInfo CreateItemInfo(object tag)
      {
         return new ItemInfo(tag);
      }

      private static ItemInfo GetItemInfo(ListViewItem item)
      {
         ItemInfo info = item.Tag as ItemInfo;
         if (info == null)
         {
            info = new ItemInfo(item.Tag);
            item.Tag = info;
         }
         return info;
      }

      /// <summary>
      /// Creates a row with text and image imageIndex of the first column. The row is not added
      /// to the list.
      /// </summary>
      public ListViewItem AddItem(string text, int imageIndex)
      {
         ListViewItem item = new ListViewItem(text ?? string.Empty);
         item.Tag = new ItemInfo();
         TextObject obj = CreateTextObject(0, text);
         obj.ImageIndex = imageIndex;
         AttachObject(item, 0, obj);
         return item;
      }

      public ListViewItem AddItem(string text)
      {
         return AddItem(text, -1);
      }

      public ListViewItem AddItem()
      {
         return AddItem(string.Empty, -1);
      }

      private TextObject CreateTextObject(int col, string text)
      {
         // Any text cell may be given a link (LinkData); a cell of a link column is always one.
         // A cell of a column with check boxes starts with its box unchecked.
         LinkObject obj = new LinkObject(text);
         ColumnHeaderEx column = GetColumnHeader(col);
         if (column != null && column.HasCheckBox)
         {
            obj.CheckBoxState = CheckBoxState.Unchecked;
         }
         return obj;
      }

      private void EnsureSubItems(ListViewItem item, int col)
      {
         while (item.SubItems.Count <= col)
         {
            item.SubItems.Add(new ListViewSubItemEx(item, string.Empty));
         }
      }

      private T AttachObject<T>(ListViewItem item, int col, T obj) where T : ObjectEx
      {
         EnsureSubItems(item, col);
         ListViewItem.ListViewSubItem subItem = item.SubItems[col];
         obj.Bind(this, item, col);
         subItem.Tag = obj;
         string text = obj.Text;
         if (subItem.Text != text)
         {
            subItem.Text = text;
         }
         return obj;
      }

      /// <summary>
      /// Puts a text cell in column col of item; tag is the cell's own object (editing passes it
      /// on). A text cell is a LinkObject, a link once it has link data or stands in a link column.
      /// </summary>
      public TextObject AddTextSubItem(ListViewItem item, object tag, int col)
      {
         return AddTextSubItem(item, tag, col, string.Empty);
      }

      public TextObject AddTextSubItem(ListViewItem item, object tag, int col, string text)
      {
         TextObject obj = CreateTextObject(col, text);
         obj.Tag = tag;
         return AttachObject(item, col, obj);
      }

      /// <summary>
      /// Puts a drop-down cell in column col of item: it offers the entries of list and shows
      /// entry selectedIndex (tag's text when the list is empty); tag is the cell's own object,
      /// which editing passes on (CBSelectedChangedCommited's Tag).
      /// </summary>
      public TextObject AddTextSubItem(ListViewItem item, StringCollection list, int selectedIndex, object tag, int col)
      {
         string text = tag as string;
         TextObject obj = CreateTextObject(col, null);
         obj.TextList.Clear();
         if (list != null && list.Count > 0)
         {
            foreach (string entry in list)
            {
               obj.TextList.Add(entry);
            }
            obj.MultiLineIndex = selectedIndex;
         }
         else
         {
            obj.TextList.Add(text ?? string.Empty);
         }
         obj.Tag = tag;
         return AttachObject(item, col, obj);
      }

      /// <summary>
      /// Puts a plain text cell in column col of item: it shows the text of its sub-item, which
      /// the lists set later.
      /// </summary>
      public TextObject AddSimpleTextSubItem(ListViewItem item, object tag, int col, string text)
      {
         TextObject obj = new TextObject(text);
         obj.Tag = tag;
         AttachObject(item, col, obj).MultiLineIndex = -1;
         return obj;
      }

      /// <summary>
      /// Appends a text cell after the last cell of item; returns the sub-item that holds it.
      /// </summary>
      public ListViewItem.ListViewSubItem AddSubItem(ListViewItem item, string text)
      {
         return AddSubItem(item, text, -1);
      }

      public ListViewItem.ListViewSubItem AddSubItem(ListViewItem item, string text, int imageIndex)
      {
         int col = item.SubItems.Count;
         if (col == 1 && item.SubItems[0].Tag == null && item.Text.Length == 0)
         {
            col = 0;
         }
         TextObject obj = AddTextSubItem(item, null, col, text);
         obj.ImageIndex = imageIndex;
         return item.SubItems[col];
      }

      /// <summary>
      /// Appends a text cell that sorts by sortValue.
      /// </summary>
      public TextObject AddSubItemEx(ListViewItem item, string text, IComparable sortValue)
      {
         return AddSubItemEx(item, text, sortValue, -1);
      }

      public TextObject AddSubItemEx(ListViewItem item, string text, IComparable sortValue, int imageIndex)
      {
         return AddSubItemEx(item, null, text, sortValue, item.SubItems.Count, imageIndex);
      }

      /// <summary>
      /// Puts a text cell in column col of item that sorts by sortValue.
      /// </summary>
      public TextObject AddSubItemEx(ListViewItem item, object tag, string text, IComparable sortValue, int col, int imageIndex)
      {
         TextObject obj = AddTextSubItem(item, tag, col, text);
         obj.ImageIndex = imageIndex;
         ListViewSubItemEx subItem = item.SubItems[col] as ListViewSubItemEx;
         if (subItem != null)
         {
            subItem.SortValue = sortValue;
         }
         return obj;
      }

      /// <summary>
      /// Puts a plain text cell in column col of item that sorts by the number it shows: it shows
      /// the text of its sub-item, which the lists set later.
      /// </summary>
      public TextObject AddNumericSubItem(ListViewItem item, object tag, int col, string text)
      {
         TextObject obj = AddSimpleTextSubItem(item, tag, col, text);
         ListViewSubItemEx subItem = item.SubItems[col] as ListViewSubItemEx;
         double? number = ListViewExComparer.ParseNumber(text);
         if (subItem != null && number.HasValue)
         {
            subItem.SortValue = number.Value;
         }
         return obj;
      }

      /// <summary>
      /// Puts a check box cell in column col of item; tag is the cell's own object (its text
      /// when it is a string).
      /// </summary>
      public CheckBoxObject AddCheckboxSubItem(ListViewItem item, object tag, int col, CheckBoxState state)
      {
         CheckBoxObject obj = new CheckBoxObject();
         obj.CheckBoxState = state;
         obj.Tag = tag;
         AttachObject(item, col, obj);
         item.SubItems[col].Text = tag as string ?? string.Empty;
         return obj;
      }

      /// <summary>
      /// Puts an image cell showing image imageIndex of the column in column col of item.
      /// </summary>
      public ImageObject AddImageSubItem(ListViewItem item, object tag, int col, int imageIndex)
      {
         ImageObject obj = new ImageObject();
         obj.Tag = tag;
         obj.ImageIndex = imageIndex;
         return AttachObject(item, col, obj);
      }

      /// <summary>
      /// Puts a meter cell at level in column col of item.
      /// </summary>
      public MeterObject AddMeterSubItem(ListViewItem item, object tag, int col, int level)
      {
         MeterObject obj = new MeterObject();
         obj.Tag = tag;
         obj.Level = level;
         return AttachObject(item, col, obj);
      }

      /// <summary>
      /// Puts a progress cell (a bar of its Level, else the text of TextList) in column col of
      /// item.
      /// </summary>
      public ProgressObject AddProgressSubItem(ListViewItem item, object tag, int col)
      {
         ProgressObject obj = new ProgressObject();
         obj.Tag = tag;
         obj.Add(string.Empty);
         return AttachObject(item, col, obj);
      }

      /// <summary>
      /// Makes the cell in column col of item a text cell whose object carries tag; it keeps the
      /// cell's text.
      /// </summary>
      public TextObject AddTextObject(ListViewItem item, object tag, int col)
      {
         string text = col < item.SubItems.Count ? item.SubItems[col].Text : string.Empty;
         return AddTextSubItem(item, tag, col, text);
      }

      /// <summary>
      /// Drops the object of the cell subItem, which shows its plain text again.
      /// </summary>
      public void RemoveObject(ListViewItem.ListViewSubItem subItem)
      {
         if (subItem != null)
         {
            subItem.Tag = null;
         }
      }

      /// <summary>
      /// Makes obj the object of the cell subItem.
      /// </summary>
      public void AddObject(ListViewItem.ListViewSubItem subItem, ObjectEx obj)
      {
         if (subItem == null || obj == null)
         {
            return;
         }
         obj.Owner = this;
         subItem.Tag = obj;
      }

      /// <summary>
      /// The object of the cell subItem, or null.
      /// </summary>
      public ObjectEx GetObject(ListViewItem.ListViewSubItem subItem)
      {
         return subItem != null ? subItem.Tag as ObjectEx : null;
      }

      private ObjectEx GetObject(ListViewItem item, int col)
      {
         if (item == null || col < 0 || col >= item.SubItems.Count)
         {
            return null;
         }
         ObjectEx obj = GetObject(item.SubItems[col]);
         if (obj != null && (obj.Item != item || obj.Col != col))
         {
            obj.Bind(this, item, col);
         }
         return obj;
      }

      /// <summary>
      /// Sets the text of the cell in column col of item, creating a text cell when it has none.
      /// </summary>
      public TextObject UpdateTextSubitem(ListViewItem item, int col, string text)
      {
         return UpdateTextSubitem(item, col, text, true);
      }

      public TextObject UpdateTextSubitem(ListViewItem item, int col, string text, bool invalidate)
      {
         TextObject obj = GetObject(item, col) as TextObject;
         if (obj == null)
         {
            return AddTextSubItem(item, null, col, text);
         }
         int index = obj.MultiLineIndex >= 0 && obj.MultiLineIndex < obj.TextList.Count ? obj.MultiLineIndex : 0;
         if (obj.TextList.Count == 0)
         {
            obj.TextList.Add(text ?? string.Empty);
         }
         else
         {
            obj.TextList[index] = text ?? string.Empty;
         }
         item.SubItems[col].Text = obj.TextList[index];
         if (invalidate)
         {
            obj.Invalidate();
         }
         return obj;
      }

      public TextObject UpdateSimpleTextSubitem(ListViewItem item, int col, string text)
      {
         return UpdateTextSubitem(item, col, text, true);
      }

      /// <summary>
      /// Gives the drop-down cell in column col of item the entries of list, showing entry
      /// selectedIndex.
      /// </summary>
      public TextObject ReplaceTextSubItemList(ListViewItem item, StringCollection list, int selectedIndex, int col)
      {
         TextObject obj = GetObject(item, col) as TextObject;
         if (obj == null)
         {
            return AddTextSubItem(item, list, selectedIndex, string.Empty, col);
         }
         obj.TextList.Clear();
         if (list != null)
         {
            foreach (string entry in list)
            {
               obj.TextList.Add(entry);
            }
         }
         obj.MultiLineIndex = selectedIndex;
         obj.Invalidate();
         return obj;
      }

      /// <summary>
      /// The caller's tag of item.
      /// </summary>
      public object GetItemTag(ListViewItem item)
      {
         if (item == null)
         {
            return null;
         }
         ItemInfo info = item.Tag as ItemInfo;
         return info != null ? info.Tag : item.Tag;
      }

      public void SetItemTag(ListViewItem item, object tag)
      {
         GetItemInfo(item).Tag = tag;
      }

      /// <summary>
      /// The tags of the selected rows; null when no row is selected.
      /// </summary>
      public ArrayList GetSelection()
      {
         if (SelectedItems.Count == 0)
         {
            return null;
         }
         ArrayList list = new ArrayList();
         foreach (ListViewItem item in SelectedItems)
         {
            list.Add(GetItemTag(item));
         }
         return list;
      }

      /// <summary>
      /// Selects the row whose tag equals tag, alone, and scrolls it into view.
      /// </summary>
      public ListViewItem SelectItem(object tag)
      {
         ListViewItem found = null;
         foreach (ListViewItem item in Items)
         {
            if (Equals(GetItemTag(item), tag))
            {
               found = item;
               break;
            }
         }
         if (found != null)
         {
            RemoveSelections();
            found.Selected = true;
            found.Focused = true;
            found.EnsureVisible();
         }
         return found;
      }

      public void RemoveSelections()
      {
         foreach (ListViewItem item in SelectedItems.Cast<ListViewItem>().ToList())
         {
            item.Selected = false;
         }
      }

      /// <summary>
      /// Enables or disables item: a disabled row is drawn greyed and its check box and cells do
      /// not react.
      /// </summary>
      public void EnableItem(ListViewItem item, bool enable)
      {
         GetItemInfo(item).Enabled = enable;
         foreach (ListViewItem.ListViewSubItem subItem in item.SubItems)
         {
            ObjectEx obj = GetObject(subItem);
            if (obj != null)
            {
               obj.Disabled = !enable;
            }
         }
         if (item.ListView == this)
         {
            Invalidate(item.Bounds);
         }
      }

      /// <summary>
      /// Removes item, and its child rows, from the list and the row tree; with updateCache also
      /// from the row cache.
      /// </summary>
      public void RemoveItem(ListViewItem item, bool updateCache)
      {
         if (item == null)
         {
            return;
         }
         ItemInfo info = item.Tag as ItemInfo;
         if (info != null)
         {
            foreach (ListViewItem child in info.ChildItems.ToList())
            {
               RemoveItem(child, updateCache);
            }
            if (info.ParentItem != null)
            {
               ItemInfo parentInfo = info.ParentItem.Tag as ItemInfo;
               if (parentInfo != null)
               {
                  parentInfo.ChildItems.Remove(item);
               }
               info.ParentItem = null;
            }
         }
         mRootItemInfo.ChildItems.Remove(item);
         if (item.ListView == this)
         {
            Items.Remove(item);
         }
         if (updateCache)
         {
            RemoveFromCache(item);
         }
         if (mUnfiltered != null)
         {
            mUnfiltered.Remove(item);
         }
         if (AfterItemRemoved != null)
         {
            AfterItemRemoved(this, new ItemRemovedEventArgs(item));
         }
      }

      /// <summary>
      /// Removes every row; with updateCache the row cache is emptied too.
      /// </summary>
      public virtual void RemoveItems(bool updateCache)
      {
         EndEditing(false);
         RemovingItems = true;
         try
         {
            Items.Clear();
            mRootItemInfo.ChildItems.Clear();
            mLastSelected = null;
            mUnfiltered = null;
            if (updateCache)
            {
               mCache.Clear();
               mCacheOrder.Clear();
            }
         }
         finally
         {
            RemovingItems = false;
         }
         if (AllItemsRemoved != null)
         {
            AllItemsRemoved(this);
         }
      }

      /// <summary>
      /// Bounds of the cell in column col of item.
      /// </summary>
      internal Rectangle GetSubItemBounds(ListViewItem item, int col)
      {
         if (item.ListView != this || col < 0 || col >= Columns.Count)
         {
            return Rectangle.Empty;
         }
         Rectangle row = item.GetBounds(ItemBoundsPortion.Entire);
         int x = row.X;
         foreach (int index in ColumnsInDisplayOrder())
         {
            int width = Columns[index].Width;
            if (index == col)
            {
               return new Rectangle(x, row.Y, width, row.Height);
            }
            x += width;
         }
         return Rectangle.Empty;
      }

      private IEnumerable<int> ColumnsInDisplayOrder()
      {
         return Enumerable.Range(0, Columns.Count).OrderBy(i => Columns[i].DisplayIndex);
      }

      private int ColumnAt(ListViewItem item, int x)
      {
         Rectangle row = item.GetBounds(ItemBoundsPortion.Entire);
         int left = row.X;
         foreach (int index in ColumnsInDisplayOrder())
         {
            int width = Columns[index].Width;
            if (x >= left && x < left + width)
            {
               return index;
            }
            left += width;
         }
         return -1;
      }

      #endregion

      #region Row tree and categories

      /// <summary>
      /// True for a row that only continues another row (an extra line of it).
      /// </summary>
      public bool IsExtendedItem(ListViewItem item)
      {
         ItemInfo info = item != null ? item.Tag as ItemInfo : null;
         return info != null && info.IntegralItemParent != null;
      }

      public bool IsIntegralItem(ListViewItem item)
      {
         return IsExtendedItem(item);
      }

      /// <summary>
      /// Whether the child rows of item are shown.
      /// </summary>
      public bool GetItemExpandState(ListViewItem item)
      {
         return IsExpanded(item);
      }

      /// <summary>
      /// True for a row that belongs to the row tree (top-level tree row, or a child row).
      /// </summary>
      public bool IsTreeItem(ListViewItem item)
      {
         if (item == null)
         {
            return false;
         }
         ItemInfo info = item.Tag as ItemInfo;
         if (info == null || info.Style == ItemStyle.Category)
         {
            return false;
         }
         return info.ParentItem != null || info.ChildItemCount > 0 || mRootItemInfo.ChildItems.Contains(item);
      }

      /// <summary>
      /// How many tree levels item is below a top-level row; rows under a category row count from
      /// the category.
      /// </summary>
      public int GetItemDepth(ListViewItem item)
      {
         int depth = 0;
         ItemInfo info = item != null ? item.Tag as ItemInfo : null;
         while (info != null && info.ParentItem != null)
         {
            ItemInfo parentInfo = info.ParentItem.Tag as ItemInfo;
            if (parentInfo != null && parentInfo.Style == ItemStyle.Category)
            {
               break;
            }
            depth++;
            info = parentInfo;
         }
         return depth;
      }

      /// <summary>
      /// Adds item as a top-level row of the tree, at tree position index (-1 for the end).
      /// </summary>
      public ListViewItem AddChildItem(ListViewItem item, int index)
      {
         ItemInfo info = GetItemInfo(item);
         info.ParentItem = null;
         SetInitialExpandState(item);
         List<ListViewItem> roots = mRootItemInfo.ChildItems;
         if (index < 0 || index >= roots.Count)
         {
            roots.Add(item);
            Items.Add(item);
         }
         else
         {
            ListViewItem before = roots[index];
            roots.Insert(index, item);
            int at = before.ListView == this ? Items.IndexOf(before) : Items.Count;
            Items.Insert(at, item);
         }
         return item;
      }

      /// <summary>
      /// Adds item as the last child row of parent.
      /// </summary>
      public ListViewItem AddChildItem(ListViewItem item, ListViewItem parent)
      {
         return AddChildItem(item, parent, -1);
      }

      /// <summary>
      /// Adds item as a child row of parent at child position index (-1 for the end). It is shown
      /// when parent is shown and expanded.
      /// </summary>
      public ListViewItem AddChildItem(ListViewItem item, ListViewItem parent, int index)
      {
         if (parent == null)
         {
            return AddChildItem(item, index);
         }
         ItemInfo info = GetItemInfo(item);
         ItemInfo parentInfo = GetItemInfo(parent);
         info.ParentItem = parent;
         SetInitialExpandState(item);
         if (index < 0 || index > parentInfo.ChildItems.Count)
         {
            parentInfo.ChildItems.Add(item);
         }
         else
         {
            parentInfo.ChildItems.Insert(index, item);
         }
         if (parent.ListView == this && IsExpanded(parent))
         {
            InsertShown(item);
         }
         Invalidate();
         return item;
      }

      private void SetInitialExpandState(ListViewItem item)
      {
         TextObject obj = GetObject(item, 0) as TextObject;
         if (obj != null && UseInitialExpandState)
         {
            obj.Expanded = InitialExpandState;
         }
      }

      /// <summary>
      /// Makes parent the parent row of item. With insert, item is also put into the list under
      /// parent's rows.
      /// </summary>
      public void SetParentItem(ListViewItem item, ListViewItem parent, bool insert)
      {
         ItemInfo info = GetItemInfo(item);
         if (info.ParentItem != null && info.ParentItem != parent)
         {
            ItemInfo oldParentInfo = info.ParentItem.Tag as ItemInfo;
            if (oldParentInfo != null)
            {
               oldParentInfo.ChildItems.Remove(item);
            }
         }
         info.ParentItem = parent;
         if (parent != null)
         {
            ItemInfo parentInfo = GetItemInfo(parent);
            if (!parentInfo.ChildItems.Contains(item))
            {
               parentInfo.ChildItems.Add(item);
            }
         }
         if (insert && item.ListView != this && (parent == null || (parent.ListView == this && IsExpanded(parent))))
         {
            InsertShown(item);
         }
      }

      public void SetParentItem(ListViewItem item, ListViewItem parent)
      {
         SetParentItem(item, parent, false);
      }

      public ListViewItem GetParentItem(ListViewItem item)
      {
         ItemInfo info = item != null ? item.Tag as ItemInfo : null;
         return info != null ? info.ParentItem : null;
      }

      /// <summary>
      /// Adds a category row: a heading the rows set under it (SetParentItem) are grouped below.
      /// </summary>
      public ListViewItem AddCategory(string text)
      {
         ListViewItem item = new ListViewItem(text ?? string.Empty);
         ItemInfo info = new ItemInfo();
         info.Style = ItemStyle.Category;
         item.Tag = info;
         AttachObject(item, 0, new TextObject(text));
         Items.Add(item);
         return item;
      }

      private int LastShownIndexOf(ListViewItem item)
      {
         int last = Items.IndexOf(item);
         ItemInfo info = item.Tag as ItemInfo;
         if (info != null)
         {
            foreach (ListViewItem child in info.ChildItems)
            {
               if (child.ListView == this)
               {
                  last = Math.Max(last, LastShownIndexOf(child));
               }
            }
         }
         return last;
      }

      /// <summary>
      /// Puts item into the list at its place in the tree: right after the rows of its earlier
      /// siblings, or after its parent.
      /// </summary>
      private void InsertShown(ListViewItem item)
      {
         ItemInfo info = GetItemInfo(item);
         ListViewItem parent = info.ParentItem;
         if (parent == null || parent.ListView != this)
         {
            if (item.ListView != this)
            {
               Items.Add(item);
            }
         }
         else
         {
            ItemInfo parentInfo = GetItemInfo(parent);
            int at = Items.IndexOf(parent) + 1;
            foreach (ListViewItem sibling in parentInfo.ChildItems)
            {
               if (sibling == item)
               {
                  break;
               }
               if (sibling.ListView == this)
               {
                  at = LastShownIndexOf(sibling) + 1;
               }
            }
            if (item.ListView != this)
            {
               Items.Insert(at, item);
            }
         }
         if (IsExpanded(item))
         {
            foreach (ListViewItem child in info.ChildItems)
            {
               InsertShown(child);
            }
         }
      }

      private void RemoveShownChildren(ListViewItem item)
      {
         ItemInfo info = item.Tag as ItemInfo;
         if (info == null)
         {
            return;
         }
         foreach (ListViewItem child in info.ChildItems)
         {
            RemoveShownChildren(child);
            if (child.ListView == this)
            {
               Items.Remove(child);
            }
         }
      }

      /// <summary>
      /// Whether the child rows of item are shown.
      /// </summary>
      public bool IsExpanded(ListViewItem item)
      {
         TextObject obj = GetObject(item, 0) as TextObject;
         return obj == null || obj.Expanded;
      }

      public void ExpandItem(ListViewItem item)
      {
         SetExpanded(item, true);
      }

      public void CollapseItem(ListViewItem item)
      {
         SetExpanded(item, false);
      }

      /// <summary>
      /// Collapses (collapse) or expands every row that has child rows.
      /// </summary>
      public void CollapseExpandAll(bool collapse)
      {
         BeginUpdate();
         try
         {
            foreach (ListViewItem root in Items.Cast<ListViewItem>().Where(i => GetParentItem(i) == null).ToList())
            {
               CollapseExpandTree(root, collapse);
            }
         }
         finally
         {
            EndUpdate();
         }
      }

      private void CollapseExpandTree(ListViewItem item, bool collapse)
      {
         ItemInfo info = item.Tag as ItemInfo;
         if (info == null || info.ChildItemCount == 0)
         {
            return;
         }
         if (!collapse)
         {
            SetExpanded(item, true);
         }
         foreach (ListViewItem child in info.ChildItems.ToList())
         {
            CollapseExpandTree(child, collapse);
         }
         if (collapse)
         {
            SetExpanded(item, false);
         }
      }

      private void SetExpanded(ListViewItem item, bool expand)
      {
         if (item == null)
         {
            return;
         }
         TextObject obj = GetObject(item, 0) as TextObject;
         if (obj == null)
         {
            obj = AttachObject(item, 0, new TextObject(item.Text));
         }
         TLViewCancelEventArgs e = new TLViewCancelEventArgs(item);
         TLViewClickedEventHandler handler = expand ? BeforeExpand : BeforeCollapse;
         if (handler != null)
         {
            handler(this, e);
            if (e.Cancel)
            {
               return;
            }
         }
         obj.Expanded = expand;
         if (item.ListView == this)
         {
            BeginUpdate();
            try
            {
               if (expand)
               {
                  ItemInfo info = item.Tag as ItemInfo;
                  if (info != null)
                  {
                     foreach (ListViewItem child in info.ChildItems)
                     {
                        InsertShown(child);
                     }
                  }
               }
               else
               {
                  RemoveShownChildren(item);
               }
            }
            finally
            {
               EndUpdate();
            }
            Invalidate(item.Bounds);
         }
      }

      #endregion

      #region Check boxes

      /// <summary>
      /// State of the check box of item (that of its first cell).
      /// </summary>
      public CheckBoxState GetCheckBoxState(ListViewItem item)
      {
         ObjectEx obj = GetObject(item, 0);
         TextObject text = obj as TextObject;
         if (text != null)
         {
            return text.CheckBoxState;
         }
         CheckBoxObject check = obj as CheckBoxObject;
         return check != null ? check.CheckBoxState : CheckBoxState.None;
      }

      /// <summary>
      /// Sets the check box of item to state. BeforeCheckBoxStateChanged (with the old state) can
      /// refuse it; AfterCheckBoxStateChanged follows with the new one. With propagate (and
      /// PropagateCheckboxStates) a checked or unchecked state goes to the child rows, and each
      /// parent row shows Checked, Unchecked or Mixed after its children.
      /// </summary>
      public void SetCheckBoxState(ListViewItem item, CheckBoxState state, bool propagate)
      {
         if (item == null)
         {
            return;
         }
         CheckBoxState old = GetCheckBoxState(item);
         CheckBoxStateChangedEventArgs before = new CheckBoxStateChangedEventArgs(item, old, GetObject(item, 0));
         OnBeforeCheckBoxStateChanged(this, before);
         if (before.Cancel)
         {
            return;
         }
         StoreCheckBoxState(item, state);
         if (propagate && PropagateCheckboxStates && (state == CheckBoxState.Checked || state == CheckBoxState.Unchecked))
         {
            PropagateDown(item, state);
            PropagateUp(item);
         }
         if (AfterCheckBoxStateChanged != null)
         {
            AfterCheckBoxStateChanged(this, new CheckBoxStateChangedEventArgs(item, state, GetObject(item, 0)));
         }
      }

      /// <summary>
      /// Shows or hides the check box of item: a box that appears starts unchecked, a hidden one
      /// has no state.
      /// </summary>
      public void ShowCheckBox(ListViewItem item, bool show)
      {
         if (item != null && show != (GetCheckBoxState(item) != CheckBoxState.None))
         {
            StoreCheckBoxState(item, show ? CheckBoxState.Unchecked : CheckBoxState.None);
         }
      }

      /// <summary>
      /// Sets the check box in column col of item to state: the row's own check box (column 0) as
      /// the three-argument form does, another column's cell directly.
      /// </summary>
      public void SetCheckBoxState(ListViewItem item, CheckBoxState state, bool propagate, int col)
      {
         if (col == 0)
         {
            SetCheckBoxState(item, state, propagate);
            return;
         }
         ObjectEx obj = item == null ? null : GetObject(item, col);
         if (obj is TextObject)
         {
            ((TextObject)obj).CheckBoxState = state;
         }
         else if (obj is CheckBoxObject)
         {
            ((CheckBoxObject)obj).CheckBoxState = state;
         }
         if (obj != null)
         {
            obj.Invalidate();
         }
      }

      /// <summary>
      /// Raises BeforeCheckBoxStateChanged; e.State is the state before the change.
      /// </summary>
      protected virtual void OnBeforeCheckBoxStateChanged(object sender, CheckBoxStateChangedEventArgs e)
      {
         if (BeforeCheckBoxStateChanged != null)
         {
            BeforeCheckBoxStateChanged(sender, e);
         }
      }

      private void StoreCheckBoxState(ListViewItem item, CheckBoxState state)
      {
         ObjectEx obj = GetObject(item, 0);
         if (obj == null)
         {
            obj = AttachObject(item, 0, new TextObject(item.Text));
         }
         TextObject text = obj as TextObject;
         if (text != null)
         {
            text.CheckBoxState = state;
         }
         CheckBoxObject check = obj as CheckBoxObject;
         if (check != null)
         {
            check.CheckBoxState = state;
         }
         if (item.ListView == this)
         {
            Invalidate(item.Bounds);
         }
      }

      private void PropagateDown(ListViewItem item, CheckBoxState state)
      {
         ItemInfo info = item.Tag as ItemInfo;
         if (info == null)
         {
            return;
         }
         foreach (ListViewItem child in info.ChildItems)
         {
            ItemInfo childInfo = child.Tag as ItemInfo;
            CheckBoxState childState = GetCheckBoxState(child);
            if ((childInfo != null && !childInfo.Enabled) || childState == CheckBoxState.None
                || childState == CheckBoxState.Disabled || childState == CheckBoxState.CheckedStateDisable)
            {
               continue;
            }
            StoreCheckBoxState(child, state);
            PropagateDown(child, state);
         }
      }

      private void PropagateUp(ListViewItem item)
      {
         ListViewItem parent = GetParentItem(item);
         while (parent != null)
         {
            ItemInfo parentInfo = (ItemInfo)parent.Tag;
            if (GetCheckBoxState(parent) == CheckBoxState.None)
            {
               break;
            }
            int checkedCount = 0, total = 0, mixed = 0;
            foreach (ListViewItem child in parentInfo.ChildItems)
            {
               CheckBoxState s = GetCheckBoxState(child);
               if (s == CheckBoxState.None)
               {
                  continue;
               }
               total++;
               if (s == CheckBoxState.Checked || s == CheckBoxState.CheckedStateDisable)
               {
                  checkedCount++;
               }
               else if (s == CheckBoxState.Mixed)
               {
                  mixed++;
               }
            }
            if (total == 0)
            {
               break;
            }
            CheckBoxState state = checkedCount == total ? CheckBoxState.Checked
               : (checkedCount == 0 && mixed == 0 ? CheckBoxState.Unchecked : CheckBoxState.Mixed);
            StoreCheckBoxState(parent, state);
            parent = GetParentItem(parent);
         }
      }

      /// <summary>
      /// Sets the check box in column col of every row, shown or collapsed, to state.
      /// </summary>
      public void SetCheckBoxStateAll(CheckBoxState state, int col, bool notify)
      {
         foreach (ListViewItem item in AllItems())
         {
            ObjectEx obj = GetObject(item, col);
            TextObject text = obj as TextObject;
            CheckBoxObject check = obj as CheckBoxObject;
            if (text != null && text.CheckboxVisible)
            {
               if (notify && col == 0)
               {
                  SetCheckBoxState(item, state, false);
               }
               else
               {
                  text.CheckBoxState = state;
               }
            }
            else if (check != null && check.CheckBoxState != CheckBoxState.None)
            {
               check.CheckBoxState = state;
            }
         }
         Invalidate();
      }

      /// <summary>
      /// Every row: those in the list and the collapsed child rows, parents first.
      /// </summary>
      private IEnumerable<ListViewItem> AllItems()
      {
         HashSet<ListViewItem> seen = new HashSet<ListViewItem>();
         foreach (ListViewItem item in Items.Cast<ListViewItem>().ToList())
         {
            foreach (ListViewItem x in WithChildren(item, seen))
            {
               yield return x;
            }
         }
      }

      private IEnumerable<ListViewItem> WithChildren(ListViewItem item, HashSet<ListViewItem> seen)
      {
         if (!seen.Add(item))
         {
            yield break;
         }
         yield return item;
         ItemInfo info = item.Tag as ItemInfo;
         if (info != null)
         {
            foreach (ListViewItem child in info.ChildItems.ToList())
            {
               foreach (ListViewItem x in WithChildren(child, seen))
               {
                  yield return x;
               }
            }
         }
      }

      #endregion

      #region Sorting

      /// <summary>
      /// The sort of the list as "column-order", for example "2-Descending"; empty when it is
      /// not sorted. Setting it sorts the list so.
      /// </summary>
      public string SortedColumnProp
      {
         get
         {
            return mSortColumn >= 0 && mSortOrder != SortOrder.None
               ? string.Format("{0}-{1}", mSortColumn, mSortOrder) : string.Empty;
         }
         set
         {
            if (string.IsNullOrEmpty(value))
            {
               return;
            }
            string[] parts = value.Split('-');
            int col;
            if (parts.Length != 2 || !int.TryParse(parts[0], out col))
            {
               return;
            }
            SortOrder order;
            try
            {
               order = (SortOrder)Enum.Parse(typeof(SortOrder), parts[1], true);
            }
            catch (ArgumentException)
            {
               return;
            }
            SetSortOrder(col, order);
            if (mSortingEnabled)
            {
               SortItems();
            }
         }
      }

      /// <summary>
      /// Column the list is sorted by, -1 for none.
      /// </summary>
      public int SortColumn
      {
         get { return mSortColumn; }
      }

      public SortOrder SortColumnOrder
      {
         get { return mSortOrder; }
      }

      /// <summary>
      /// Records that the list is sorted by column col in order, without sorting it.
      /// </summary>
      public void SetSortOrder(int col, SortOrder order)
      {
         for (int i = 0; i < Columns.Count; i++)
         {
            ColumnHeaderEx column = GetColumnHeader(i);
            if (column != null && i != col)
            {
               column.SortOrder = SortOrder.None;
            }
         }
         mSortColumn = col;
         mSortOrder = order;
         ColumnHeaderEx sorted = GetColumnHeader(col);
         if (sorted != null)
         {
            sorted.SortOrder = order;
         }
         Invalidate();
      }

      /// <summary>
      /// Sorts by column col as a header click does: the other way round when the list is already
      /// sorted by it, else in the column's first order. A negative col does nothing.
      /// </summary>
      public void DoSort(int col)
      {
         if (col < 0 || col >= Math.Max(Columns.Count, mColumnsEx.Count))
         {
            return;
         }
         ColumnHeaderEx column = GetColumnHeader(col);
         SortOrder order;
         if (col == mSortColumn && mSortOrder != SortOrder.None)
         {
            order = mSortOrder == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
         }
         else
         {
            order = column != null ? column.FirstSortOrder : SortOrder.Ascending;
         }
         SetSortOrder(col, order);
         SortItems();
      }

      /// <summary>
      /// Turns sorting back on. With col at 0 or above the list is sorted by that column (in the
      /// order its header shows, else its first order); with -1 it is sorted again as before.
      /// </summary>
      public void EnableSorting(int col)
      {
         mSortingEnabled = true;
         if (col >= 0)
         {
            ColumnHeaderEx column = GetColumnHeader(col);
            SortOrder order = column != null && column.SortOrder != SortOrder.None
               ? column.SortOrder : (column != null ? column.FirstSortOrder : SortOrder.Ascending);
            SetSortOrder(col, order);
         }
         SortItems();
      }

      /// <summary>
      /// Turns sorting off, so that rows added stay where they are put, and returns the comparer
      /// of the current sort.
      /// </summary>
      public IComparer DisableSorting()
      {
         mSortingEnabled = false;
         return new ListViewExComparer(this, mSortColumn, mSortOrder);
      }

      public bool SortingEnabled
      {
         get { return mSortingEnabled; }
      }

      /// <summary>
      /// Puts the rows in the order of the current sort column. Each parent row keeps its child
      /// rows right under it, sorted among themselves; category rows keep their places and the
      /// rows under each are sorted.
      /// </summary>
      public void SortItems()
      {
         if (mSortColumn < 0 || mSortOrder == SortOrder.None || Items.Count == 0)
         {
            return;
         }
         ListViewExComparer comparer = new ListViewExComparer(this, mSortColumn, mSortOrder);
         List<ListViewItem> shown = Items.Cast<ListViewItem>().ToList();
         HashSet<ListViewItem> shownSet = new HashSet<ListViewItem>(shown);

         SortTree(mRootItemInfo, comparer);
         foreach (ListViewItem item in shown)
         {
            ItemInfo info = item.Tag as ItemInfo;
            if (info != null && info.ChildItemCount > 0)
            {
               SortTree(info, comparer);
            }
         }

         List<ListViewItem> roots = shown.Where(i => { ListViewItem p = GetParentItem(i); return p == null || !shownSet.Contains(p); }).ToList();
         bool hasCategories = roots.Any(i => { ItemInfo info = i.Tag as ItemInfo; return info != null && info.Style == ItemStyle.Category; });
         if (!hasCategories)
         {
            roots = roots.OrderBy(i => i, comparer).ToList();
         }

         List<ListViewItem> ordered = new List<ListViewItem>(shown.Count);
         foreach (ListViewItem root in roots)
         {
            AppendShown(root, shownSet, ordered);
         }
         if (ordered.SequenceEqual(shown))
         {
            return;
         }
         List<ListViewItem> selected = SelectedItems.Cast<ListViewItem>().ToList();
         ListViewItem focused = FocusedItem;
         BeginUpdate();
         try
         {
            Items.Clear();
            Items.AddRange(ordered.ToArray());
            foreach (ListViewItem item in selected)
            {
               item.Selected = true;
            }
            if (focused != null && focused.ListView == this)
            {
               focused.Focused = true;
            }
         }
         finally
         {
            EndUpdate();
         }
      }

      private static void SortTree(ItemInfo info, ListViewExComparer comparer)
      {
         List<ListViewItem> sorted = info.ChildItems.OrderBy(i => i, comparer).ToList();
         info.ChildItems.Clear();
         info.ChildItems.AddRange(sorted);
      }

      private void AppendShown(ListViewItem item, HashSet<ListViewItem> shownSet, List<ListViewItem> ordered)
      {
         ordered.Add(item);
         ItemInfo info = item.Tag as ItemInfo;
         if (info == null)
         {
            return;
         }
         foreach (ListViewItem child in info.ChildItems)
         {
            if (shownSet.Contains(child) && !ordered.Contains(child))
            {
               AppendShown(child, shownSet, ordered);
            }
         }
      }

      protected override void OnColumnClick(ColumnClickEventArgs e)
      {
         base.OnColumnClick(e);
         ColumnHeaderEx column = GetColumnHeader(e.Column);
         if (column != null && column.HasCheckBox)
         {
            ToggleHeaderCheckBox(column, e.Column);
            return;
         }
         if (mSortingEnabled && (column == null || column.CanSort) && ListViewItemSorter == null)
         {
            EndEditing(true);
            DoSort(e.Column);
         }
      }

      private void ToggleHeaderCheckBox(ColumnHeaderEx column, int col)
      {
         if (column.Disabled || column.CheckBoxState == CheckBoxState.Disabled || column.CheckBoxState == CheckBoxState.CheckedStateDisable)
         {
            return;
         }
         CheckBoxState state = column.CheckBoxState == CheckBoxState.Checked ? CheckBoxState.Unchecked : CheckBoxState.Checked;
         column.CheckBoxState = state;
         SetCheckBoxStateAll(state, col, true);
         if (AfterHdrCheckBoxStateChanged != null)
         {
            AfterHdrCheckBoxStateChanged(this, new CheckBoxStateChangedEventArgs(null, state, column.TagEx));
         }
      }

      #endregion

      #region Selection

      /// <summary>
      /// The arguments of the last ItemSelectionChangedEx.
      /// </summary>
      public ItemSelectionChangedEventArgs ItemSelectionChangedEventArgs
      {
         get { return mItemSelectionChangedEventArgs; }
      }

      protected override void OnSelectedIndexChanged(EventArgs e)
      {
         // A selection that a BeforeSelect handler makes belongs to the change it is told of: it
         // raises nothing itself, and the selection the handler leaves is the one recorded.
         if (mRestoringSelection || mInBeforeSelect)
         {
            return;
         }
         ListViewItem current = SelectedItems.Count > 0 ? SelectedItems[0] : null;
         if (current != mLastSelected || AlwaysFireBeforeAfterSelectEvent)
         {
            ListViewCancelEventArgs before = new ListViewCancelEventArgs(mLastSelected, current);
            if (BeforeSelect != null)
            {
               mInBeforeSelect = true;
               try
               {
                  BeforeSelect(this, before);
               }
               finally
               {
                  mInBeforeSelect = false;
               }
            }
            if (before.Cancel)
            {
               RestoreSelection(mLastSelected);
               return;
            }
            mLastSelected = SelectedItems.Count > 0 ? SelectedItems[0] : null;
            base.OnSelectedIndexChanged(e);
            OnAfterSelectionChanged(this, new ListViewEventArgs(mLastSelected));
            return;
         }
         base.OnSelectedIndexChanged(e);
      }

      private void RestoreSelection(ListViewItem item)
      {
         mRestoringSelection = true;
         try
         {
            RemoveSelections();
            if (item != null && item.ListView == this)
            {
               item.Selected = true;
               item.Focused = true;
            }
         }
         finally
         {
            mRestoringSelection = false;
         }
      }

      /// <summary>
      /// The selection moved; raises AfterSelect.
      /// </summary>
      protected virtual void OnAfterSelectionChanged(object sender, ListViewEventArgs e)
      {
         if (AfterSelect != null)
         {
            AfterSelect(sender, e);
         }
      }

      private bool mItemSelectionEnabled = true;

      /// <summary>
      /// Whether rows may be selected; a row selected while selection is off is deselected.
      /// </summary>
      public void EnableItemSelection(bool enable)
      {
         mItemSelectionEnabled = enable;
         if (!enable)
         {
            SelectedItems.Clear();
         }
      }

      /// <summary>
      /// Whether item is a category row.
      /// </summary>
      public bool IsCategoryItem(ListViewItem item)
      {
         ItemInfo info = item != null ? item.Tag as ItemInfo : null;
         return info != null && (info.Style & ItemStyle.Category) == ItemStyle.Category;
      }

      protected override void OnItemSelectionChanged(ListViewItemSelectionChangedEventArgs e)
      {
         if (!mItemSelectionEnabled && e.IsSelected)
         {
            e.Item.Selected = false;
            return;
         }
         base.OnItemSelectionChanged(e);
         if (mRestoringSelection)
         {
            return;
         }
         mItemSelectionChangedEventArgs = new ItemSelectionChangedEventArgs(e.Item, e.IsSelected);
         if (ItemSelectionChangedEx != null)
         {
            ItemSelectionChangedEx(mItemSelectionChangedEventArgs);
         }
      }

      #endregion

      #region In-place editing

      /// <summary>
      /// The open in-place editor, or null.
      /// </summary>
      public Control EditControl
      {
         get { return mEditor; }
      }

      /// <summary>
      /// Opens the in-place editor on the cell in column col of row index.
      /// </summary>
      public void CreateTextBox(int index, int col)
      {
         if (index >= 0 && index < Items.Count)
         {
            CreateTextBox(Items[index], col);
         }
      }

      /// <summary>
      /// Opens the in-place editor on the cell in column col of item, unless BeforeInlineEditHint,
      /// OnBeginEdit or BeginEdit refuses. The editor is a drop-down list when the cell offers
      /// choices (its TextList, or the list GetEditDisplayText fills) or the column asks for one
      /// (one that takes typing where GetCBEditTextMaxLength gives the cell a length of its own),
      /// else a text box. Enter or leaving the editor commits, Escape cancels. The edit carries the
      /// cell's tag, or its column's where the cell has none.
      /// </summary>
      public void CreateTextBox(ListViewItem item, int col)
      {
         if (item == null || item.ListView != this || col < 0 || col >= Columns.Count)
         {
            return;
         }
         EndEditing(true);
         EnsureSubItems(item, col);
         ListViewItem.ListViewSubItem subItem = item.SubItems[col];
         ObjectEx obj = GetObject(item, col);
         ItemInfo info = item.Tag as ItemInfo;
         if ((obj != null && obj.Disabled) || (info != null && !info.Enabled))
         {
            return;
         }
         object tag = obj != null && obj.Tag != null ? obj.Tag : GetColumnHeaderTag(col);

         BeforeInlineEditHintEventArgs hint = new BeforeInlineEditHintEventArgs(item, subItem, col, tag);
         if (BeforeInlineEditHint != null)
         {
            BeforeInlineEditHint(this, hint);
            if (hint.Cancel)
            {
               return;
            }
         }
         mEditItem = item;
         m_textBoxIndex = col;
         mEditTag = tag;
         if (!OnBeginEdit(item, subItem, tag))
         {
            ClearEditState();
            return;
         }

         TextObject textObject = obj as TextObject;
         string text = textObject != null ? textObject.Text : subItem.Text;
         StringCollection list = new StringCollection();
         if (textObject != null && textObject.TextList.Count > 1)
         {
            foreach (string entry in textObject.TextList)
            {
               list.Add(entry);
            }
         }
         GetEditDisplayText(tag, ref text, ref list);

         ColumnHeaderEx column = GetColumnHeader(col);
         TextBoxType type = column != null ? column.TextBoxType : TextBoxType.Normal;
         if (list != null && list.Count > 0)
         {
            type = TextBoxType.ComboBox;
         }
         BeforeInlineEditHintTypeEventArgs typeArgs = new BeforeInlineEditHintTypeEventArgs(item, col, type);
         if (BeforeInlineEditHintType != null)
         {
            BeforeInlineEditHintType(this, typeArgs);
         }
         type = typeArgs.HintType;
         if (type == TextBoxType.ButtonTextBox)
         {
            // The cell is edited through the dialog its button opens, which the event starts.
            ClearEditState();
            if (EllipsisTextBoxEdit != null)
            {
               EllipsisTextBoxEdit(this, new EllipsisTextBoxEditEventArgs(item, col));
            }
            return;
         }
         mEditList = list;

         Rectangle bounds = GetSubItemBounds(item, col);
         if (type == TextBoxType.ComboBox && list != null && list.Count > 0)
         {
            ComboBox combo = new ComboBoxEx();
            int max = GetCBEditTextMaxLength(tag);
            if (max != MaxLengthInlineEditing)
            {
               combo.DropDownStyle = ComboBoxStyle.DropDown;
               combo.MaxLength = max;
            }
            else
            {
               combo.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            foreach (string entry in list)
            {
               combo.Items.Add(entry);
            }
            combo.SelectedIndex = Math.Max(0, list.IndexOf(text));
            combo.SelectionChangeCommitted += OnEditorSelectionCommitted;
            mEditor = combo;
         }
         else
         {
            TextBox box = new TextBox();
            box.BorderStyle = BorderStyle.FixedSingle;
            int max = GetEditTextMaxLength(tag);
            if (max > 0)
            {
               box.MaxLength = max;
            }
            box.Text = text;
            box.SelectAll();
            mEditor = box;
         }
         mEditor.Font = Font;
         mEditor.Bounds = bounds;
         mEditor.KeyDown += OnEditorKeyDown;
         mEditor.Leave += OnEditorLeave;
         Controls.Add(mEditor);
         mEditor.Focus();
      }

      private void ClearEditState()
      {
         mEditItem = null;
         m_textBoxIndex = -1;
         mEditTag = null;
         mEditList = null;
      }

      /// <summary>
      /// Whether the cell (subItem of item, cell tag tag) may be edited; the default asks the
      /// column (CanEdit) and raises BeginEdit.
      /// </summary>
      public virtual bool OnBeginEdit(ListViewItem item, ListViewItem.ListViewSubItem subItem, object tag)
      {
         ColumnHeaderEx column = GetColumnHeader(m_textBoxIndex);
         if (column != null && !column.CanEdit && m_textBoxIndex != DefaultInlineEditColumnIndex)
         {
            return false;
         }
         LabelEditEventArgsEx e = new LabelEditEventArgsEx(item, subItem, subItem.Text, tag);
         if (BeginEdit != null)
         {
            BeginEdit(this, e);
         }
         return !e.CancelEdit;
      }

      /// <summary>
      /// The edit of item ends with text; the default raises EndEdit. Returning false, or
      /// setting EscapeEdit, keeps the old text.
      /// </summary>
      public virtual bool OnEndEdit(ListViewItem item, string text, object tag)
      {
         ListViewItem.ListViewSubItem subItem = m_textBoxIndex >= 0 && m_textBoxIndex < item.SubItems.Count ? item.SubItems[m_textBoxIndex] : null;
         LabelEditEventArgsEx e = new LabelEditEventArgsEx(item, subItem, text, tag);
         if (EndEdit != null)
         {
            EndEdit(this, e);
         }
         mEditLabel = e.Label;
         return !e.CancelEdit;
      }

      /// <summary>
      /// Whether the edited text is a valid value of the cell with tag (text may be corrected);
      /// asked for the cells of a column with ValidateValue before the edit ends, a false keeps
      /// the old text.
      /// </summary>
      public virtual bool ValidateValue(ListViewItem item, object tag, ref string text)
      {
         return true;
      }

      /// <summary>
      /// Lets a list change the text the editor starts with, and fill list with choices for a
      /// drop-down editor. tag is the cell's tag.
      /// </summary>
      public virtual void GetEditDisplayText(object tag, ref string text, ref StringCollection list)
      {
      }

      /// <summary>
      /// Longest text the in-place text box takes for the cell with tag.
      /// </summary>
      public virtual int GetEditTextMaxLength(object tag)
      {
         return MaxLengthInlineEditing;
      }

      /// <summary>
      /// Longest text typed into the in-place drop-down of the cell with tag. The list's default,
      /// MaxLengthInlineEditing (the base's), leaves the drop-down a list to pick from; a length
      /// of the list's own lets a value be typed in (a limit's number beside "Unlimited").
      /// </summary>
      public virtual int GetCBEditTextMaxLength(object tag)
      {
         return MaxLengthInlineEditing;
      }

      /// <summary>
      /// True when another row's first cell already reads name.
      /// </summary>
      public virtual bool DuplicateText(string name, int index)
      {
         return DuplicateText(name, index, false);
      }

      public bool DuplicateText(string name, int index, bool ignoreCase)
      {
         StringComparison comparison = ignoreCase ? StringComparison.CurrentCultureIgnoreCase : StringComparison.CurrentCulture;
         for (int i = 0; i < Items.Count; i++)
         {
            if (i != index && string.Equals(Items[i].Text.Trim(), name, comparison))
            {
               return true;
            }
         }
         return false;
      }

      /// <summary>
      /// Ends the edit of the cell subItem of item with text, as if it had been typed in.
      /// </summary>
      public void DoEndEdit(ListViewItem item, ListViewItem.ListViewSubItem subItem, string text, object tag)
      {
         int col = item.SubItems.IndexOf(subItem);
         if (col < 0)
         {
            return;
         }
         CloseEditor();
         mEditItem = item;
         m_textBoxIndex = col;
         ObjectEx obj = GetObject(item, col);
         mEditTag = tag ?? (obj != null ? obj.Tag : null);
         Commit(text, -1, null);
      }

      private void OnEditorKeyDown(object sender, KeyEventArgs e)
      {
         if (e.KeyCode == Keys.Enter)
         {
            e.Handled = true;
            e.SuppressKeyPress = true;
            EndEditing(true);
         }
         else if (e.KeyCode == Keys.Escape)
         {
            e.Handled = true;
            e.SuppressKeyPress = true;
            EndEditing(false);
         }
      }

      private void OnEditorLeave(object sender, EventArgs e)
      {
         EndEditing(true);
      }

      private void OnEditorSelectionCommitted(object sender, EventArgs e)
      {
         if (CBSelectedIndexChanged != null)
         {
            CBSelectedIndexChanged(sender);
         }
         EndEditing(true);
      }

      /// <summary>
      /// Closes the in-place editor; with commit its text goes through the end-of-edit checks.
      /// </summary>
      /// <summary>
      /// Ends an in-place edit still open, keeping the text typed.
      /// </summary>
      public void FinishPendingInlineEditing()
      {
         EndEditing(true);
      }

      public void EndEditing(bool commit)
      {
         if (mEditor == null || mEnding)
         {
            return;
         }
         string text = mEditor.Text;
         ComboBox combo = mEditor as ComboBox;
         int selected = combo != null ? combo.SelectedIndex : -1;
         CloseEditor();
         if (commit && mEditItem != null)
         {
            Commit(text, selected, combo);
         }
         ClearEditState();
      }

      private void CloseEditor()
      {
         if (mEditor == null)
         {
            return;
         }
         mEnding = true;
         try
         {
            Control editor = mEditor;
            mEditor = null;
            editor.Leave -= OnEditorLeave;
            Controls.Remove(editor);
            editor.Dispose();
            Focus();
         }
         finally
         {
            mEnding = false;
         }
      }

      private void Commit(string text, int comboIndex, ComboBox combo)
      {
         ListViewItem item = mEditItem;
         int col = m_textBoxIndex;
         object tag = mEditTag;
         if (item == null || col < 0)
         {
            return;
         }
         ListViewItem.ListViewSubItem subItem = item.SubItems[col];
         string old = subItem.Text;

         if (comboIndex >= 0)
         {
            CBSelectedChangedCommitedEventArgsEx cb = new CBSelectedChangedCommitedEventArgsEx(item, subItem, text, tag);
            if (CBSelectedChangedCommited != null)
            {
               CBSelectedChangedCommited(combo, cb);
            }
            if (cb.CancelEdit)
            {
               return;
            }
         }
         ColumnHeaderEx column = GetColumnHeader(col);
         if (text == old && comboIndex < 0)
         {
            return;
         }
         if (col == 0 && column != null && !column.AllowDuplicateText && DuplicateText(text.Trim(), Items.IndexOf(item)))
         {
            return;
         }
         if (column != null && column.ValidateValue && !ValidateValue(item, tag, ref text))
         {
            Invalidate();
            return;
         }
         if (column != null && column.ValidateValue && ValidateEditValue != null)
         {
            LabelEditEventArgsEx check = new LabelEditEventArgsEx(item, subItem, text, tag);
            ValidateEditValue(this, check);
            if (check.CancelEdit)
            {
               Invalidate();
               return;
            }
            text = check.Label;
         }
         EscapeEdit = false;
         mEditLabel = text;
         bool accepted = OnEndEdit(item, text, tag);
         if (!accepted || EscapeEdit)
         {
            EscapeEdit = false;
            Invalidate();
            return;
         }
         string label = mEditLabel ?? text;
         TextObject textObject = GetObject(item, col) as TextObject;
         if (textObject != null)
         {
            int index = textObject.TextList.IndexOf(label);
            if (textObject.TextList.Count > 1 && index >= 0)
            {
               textObject.MultiLineIndex = index;
            }
            else
            {
               UpdateTextSubitem(item, col, label, false);
            }
            subItem.Text = textObject.Text;
         }
         else
         {
            subItem.Text = label;
         }
         Invalidate();
         if (AfterEndEdit != null)
         {
            AfterEndEdit(this, new LabelEditEventArgsEx(item, subItem, label, tag));
         }
      }

      /// <summary>
      /// Starts an in-place edit of the selected row (Rename): of its selected cell where sub-item
      /// selection is on, else of the default column; false when there is none to edit.
      /// </summary>
      public virtual bool DoRename()
      {
         if (!EnableRename || SelectedItems.Count == 0)
         {
            return false;
         }
         int col = EnableSubitemSelection && SubitemSelectionIndex >= 0 ? SubitemSelectionIndex
                   : DefaultInlineEditColumnIndex >= 0 ? DefaultInlineEditColumnIndex : 0;
         CreateTextBox(SelectedItems[0], col);
         return mEditor != null;
      }

      /// <summary>
      /// Deletes the selected rows' objects; the lists that can delete override it.
      /// </summary>
      public virtual bool DoDelete()
      {
         return false;
      }

      /// <summary>
      /// Refreshes the rows; raises DoRefreshList.
      /// </summary>
      public virtual void DoRefresh()
      {
         if (DoRefreshList != null)
         {
            DoRefreshList(this);
         }
      }

      /// <summary>
      /// Exports the rows; the lists that can export override it.
      /// </summary>
      public virtual void OnExportList()
      {
      }

      /// <summary>
      /// The rows to export: the texts of the shown columns, headers first, then each row;
      /// preparedCount gets the number of rows.
      /// </summary>
      public ArrayList GetExportList(ref int preparedCount)
      {
         List<int> shown = ColumnsInDisplayOrder().Where(i => Columns[i].Width > 0).ToList();
         ArrayList data = new ArrayList();
         data.Add(shown.Select(i => Columns[i].Text).ToArray());
         preparedCount = 0;
         foreach (ListViewItem item in Items)
         {
            data.Add(shown.Select(i => CellText(item, i)).ToArray());
            preparedCount++;
         }
         return data;
      }

      private string CellText(ListViewItem item, int col)
      {
         if (col >= item.SubItems.Count)
         {
            return string.Empty;
         }
         ObjectEx obj = GetObject(item.SubItems[col]);
         return obj != null ? obj.Text : item.SubItems[col].Text;
      }

      /// <summary>
      /// The number of rows the list has room for.
      /// </summary>
      public int CountVisibleRows
      {
         get
         {
            int itemHeight = Items.Count > 0 ? Math.Max(1, Items[0].Bounds.Height) : Math.Max(1, ItemHeight);
            int header = HeaderControlHeight > 0 ? HeaderControlHeight : 0;
            return Math.Max(0, (ClientSize.Height - header) / itemHeight);
         }
      }

      private static readonly QuabeVia.Utils.StringResourceRepository sDefaultMenuStrings =
         new QuabeVia.Utils.StringResourceRepository("VpxClient.vpxClientStrings", typeof(ListViewEx).Assembly);

      /// <summary>
      /// The entries every list's menu ends with: Refresh, and Copy when the list copies.
      /// </summary>
      public void AddDefaultContextMenu(ContextMenuStrip menu)
      {
         ToolStripMenuItem refresh = new ToolStripMenuItem(sDefaultMenuStrings.GetString("vpxClient.Refresh"));
         refresh.Click += delegate { DoRefresh(); };
         menu.Items.Add(refresh);
         AddClipboardContextMenu(menu, null, true, true);
      }

      /// <summary>
      /// Adds a Copy command (Ctrl+C) to menu that copies the selected rows, or all rows with
      /// copyAll, to the clipboard; after a separator when addSeparator and the menu has items.
      /// onCopy, when given, is called instead.
      /// </summary>
      public void AddClipboardContextMenu(ContextMenuStrip menu, EventHandler onCopy, bool addSeparator, bool copyAll)
      {
         if (menu == null || !EnableClipboardCopying)
         {
            return;
         }
         if (addSeparator && menu.Items.Count > 0)
         {
            menu.Items.Add(new ToolStripSeparator());
         }
         ToolStripMenuItem copy = new ToolStripMenuItem("Copy");
         copy.ShortcutKeys = Keys.Control | Keys.C;
         copy.Enabled = copyAll ? Items.Count > 0 : SelectedItems.Count > 0;
         copy.Click += onCopy ?? (EventHandler)delegate { CopyToClipboard(copyAll); };
         menu.Items.Add(copy);
      }

      /// <summary>
      /// Before the inventory's menu of the selected rows shows: the list's Copy command is added.
      /// </summary>
      public void OnBeforeShowingContextMenu(ContextMenuStrip menu)
      {
         AddClipboardContextMenu(menu, null, true, false);
      }

      /// <summary>
      /// Handles keyData for the list while a dialog routes its keys: Enter and Escape while a
      /// cell is being edited. True when the key was used.
      /// </summary>
      public bool DoProcessKey(Keys keyData)
      {
         if (mEditor == null)
         {
            return false;
         }
         Keys key = keyData & Keys.KeyCode;
         if (key == Keys.Enter)
         {
            EndEditing(true);
            return true;
         }
         if (key == Keys.Escape)
         {
            EndEditing(false);
            return true;
         }
         return false;
      }

      #endregion

      #region Messages

      /// <summary>
      /// Shows text to the user: through OnDisplayMsg, which raises DisplayMsg, or when nobody
      /// listens, OnDisplayMessage.
      /// </summary>
      public void DoDisplayMessage(string text)
      {
         DisplayMessage = text;
         OnDisplayMsg(this, new DisplayMessageEventArgs(text));
      }

      protected virtual void OnDisplayMsg(object sender, DisplayMessageEventArgs e)
      {
         if (DisplayMsg != null)
         {
            DisplayMsg(sender, e);
         }
         else
         {
            OnDisplayMessage();
         }
      }

      /// <summary>
      /// Shows DisplayMessage in a message box.
      /// </summary>
      public virtual void OnDisplayMessage()
      {
         MessageBox.Show(this, DisplayMessage, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

      #endregion

      #region Context menu and keys

      /// <summary>
      /// The context menu of the list closed: the row it was opened on is forgotten.
      /// </summary>
      public void OnContexMenuClosed(object sender, ToolStripDropDownClosedEventArgs e)
      {
         mContextMenuItem = null;
         Invalidate();
      }

      /// <summary>
      /// The row the context menu was last opened on.
      /// </summary>
      public ListViewItem ContextMenuItem
      {
         get { return mContextMenuItem; }
      }

      /// <summary>
      /// Shows the menu for item at pt (screen coordinates); lists with their own menus override it.
      /// </summary>
      public virtual void DoContextMenu(ListViewItem item, Point pt)
      {
      }

      /// <summary>
      /// Shows the menu for the empty part of the list at pt (the list's coordinates).
      /// </summary>
      public virtual void DoDefaultContextMenu(Point pt)
      {
      }

      protected override void OnMouseUp(MouseEventArgs e)
      {
         base.OnMouseUp(e);
         if (e.Button != MouseButtons.Right || !EnableContextMenu)
         {
            return;
         }
         ListViewItem item = GetItemAt(e.X, e.Y);
         if (item != null && ChangeSelectionOnRightClick && !item.Selected)
         {
            RemoveSelections();
            item.Selected = true;
            item.Focused = true;
         }
         mContextMenuItem = item;
         if (ShowingContextMenu != null)
         {
            ShowingContextMenu(this, new ContextMenuEventArgs(item, PointToScreen(e.Location)));
         }
         if (item != null)
         {
            DoContextMenu(item, PointToScreen(e.Location));
         }
         else
         {
            DoDefaultContextMenu(e.Location);
         }
      }

      protected override void OnMouseDown(MouseEventArgs e)
      {
         mRenameTimer.Stop();
         ListViewItem item = GetItemAt(e.X, e.Y);
         mClickOnSelected = e.Button == MouseButtons.Left && e.Clicks == 1 && item != null && item.Selected && SelectedItems.Count == 1;
         if (EnableSubitemSelection && item != null)
         {
            // The cell clicked (left or right) is the one Rename and F2 edit.
            SubitemSelectionIndex = ColumnAt(item, e.X);
            Invalidate();
         }
         base.OnMouseDown(e);
      }

      protected override void OnMouseClick(MouseEventArgs e)
      {
         base.OnMouseClick(e);
         if (e.Button != MouseButtons.Left)
         {
            return;
         }
         ListViewItem item = GetItemAt(e.X, e.Y);
         if (item == null)
         {
            return;
         }
         int col = ColumnAt(item, e.X);
         ObjectEx obj = GetObject(item, col);
         if (obj == null)
         {
            return;
         }
         ItemInfo info = item.Tag as ItemInfo;
         bool enabled = !obj.Disabled && (info == null || info.Enabled);
         Rectangle glyph, check, image, text;
         obj.Layout(GetSubItemBounds(item, col), out glyph, out check, out image, out text);
         if (glyph.Contains(e.Location))
         {
            SetExpanded(item, !IsExpanded(item));
            return;
         }
         if (check.Contains(e.Location))
         {
            if (enabled)
            {
               ClickCheckBox(item, obj);
            }
            return;
         }
         ImageObject imageObject = obj as ImageObject;
         if (imageObject != null && image.Contains(e.Location))
         {
            imageObject.OnImageClicked();
            return;
         }
         TextObject textObject = obj as TextObject;
         ColumnHeaderEx column = GetColumnHeader(col);
         bool isLink = textObject != null && (textObject.HasLink || textObject.LinkData != null || column != null && column.LinkLabel);
         if (isLink && enabled && text.Contains(e.Location))
         {
            // In a cell with several links, the one under the mouse is followed; a click beside
            // them follows none.
            LinkLabel.Link clickedLink = LinkAt(item, textObject, text, e.X);
            if (textObject.Links.Count > 0 && clickedLink == null)
            {
               return;
            }
            // The link's handlers read its Tag as the header of the clicked column, and that
            // header's Tag as the cell's own tag (the key it was added with); both come back after.
            object cellTag = textObject.Tag;
            object columnTag = column != null ? column.Tag : null;
            if (column != null)
            {
               column.Tag = cellTag ?? columnTag;
               textObject.Tag = column;
            }
            try
            {
               textObject.OnLinkClicked(clickedLink);
               LinkObject link = textObject as LinkObject;
               if (link != null)
               {
                  OnLinkLabelClicked(link);
               }
            }
            finally
            {
               textObject.Tag = cellTag;
               if (column != null)
               {
                  column.Tag = columnTag;
               }
            }
         }
         else if (enabled && textObject != null && textObject.TextList.Count > 1 && column != null && column.CanEdit)
         {
            // A drop-down cell opens its list on the click; its pick ends the edit.
            CreateTextBox(item, col);
            ComboBox combo = mEditor as ComboBox;
            if (combo != null)
            {
               combo.DroppedDown = true;
            }
         }
         else if (mClickOnSelected)
         {
            mRenameTimer.Start();
         }
      }

      /// <summary>
      /// The one of the cell's Links drawn at x (in the text bounds, as DrawText draws it), or null.
      /// </summary>
      private LinkLabel.Link LinkAt(ListViewItem item, TextObject textObject, Rectangle text, int x)
      {
         using (Graphics g = CreateGraphics())
         using (StringFormat sf = new StringFormat(StringFormatFlags.NoWrap))
         {
            foreach (LinkLabel.Link link in textObject.Links)
            {
               sf.SetMeasurableCharacterRanges(new[] { new CharacterRange(link.Start, link.Length) });
               RectangleF bounds = g.MeasureCharacterRanges(textObject.DisplayText, ItemFont(item, item.Tag as ItemInfo), text, sf)[0].GetBounds(g);
               if (x >= bounds.Left && x < bounds.Right)
               {
                  return link;
               }
            }
         }
         return null;
      }

      private void ClickCheckBox(ListViewItem item, ObjectEx obj)
      {
         CheckBoxObject checkObject = obj as CheckBoxObject;
         if (checkObject != null)
         {
            checkObject.OnCheckBoxClicked();
         }
         else
         {
            CheckBoxState state = GetCheckBoxState(item);
            if (state == CheckBoxState.Disabled || state == CheckBoxState.CheckedStateDisable)
            {
               return;
            }
            SetCheckBoxState(item, state == CheckBoxState.Checked ? CheckBoxState.Unchecked : CheckBoxState.Checked, true);
         }
         if (CheckBoxClicked != null)
         {
            CheckBoxClicked((object)checkObject ?? this);
         }
      }

      /// <summary>
      /// The link of a link cell was clicked; lists that follow links override it.
      /// </summary>
      protected virtual void OnLinkLabelClicked(LinkObject linkObject)
      {
      }

      protected override void OnMouseDoubleClick(MouseEventArgs e)
      {
         base.OnMouseDoubleClick(e);
         if (!EnableRename || e.Button != MouseButtons.Left)
         {
            return;
         }
         ListViewItem item = GetItemAt(e.X, e.Y);
         if (item == null)
         {
            return;
         }
         int col = ColumnAt(item, e.X);
         ColumnHeaderEx column = GetColumnHeader(col);
         if (column != null && column.CanEdit)
         {
            CreateTextBox(item, col);
         }
      }

      protected override void OnKeyDown(KeyEventArgs e)
      {
         base.OnKeyDown(e);
         // Mono's list search takes a function key's code for a letter's (F2 reads 'q', F5 't') and
         // marks the key handled; it stays the list's own key.
         if (e.Handled && (e.KeyCode < Keys.F1 || e.KeyCode > Keys.F24))
         {
            return;
         }
         ListViewItem focused = FocusedItem;
         switch (e.KeyCode)
         {
            case Keys.F2:
               e.Handled = DoRename();
               break;
            case Keys.Delete:
               if (EnableDelete)
               {
                  e.Handled = DoDelete();
               }
               break;
            case Keys.F5:
               DoRefresh();
               e.Handled = true;
               break;
            case Keys.Space:
               if (focused != null && GetCheckBoxState(focused) != CheckBoxState.None)
               {
                  ClickCheckBox(focused, GetObject(focused, 0));
                  e.Handled = true;
               }
               break;
            case Keys.Left:
            case Keys.Right:
               if (focused != null && IsTreeItem(focused) && ((ItemInfo)focused.Tag).ChildItemCount > 0)
               {
                  SetExpanded(focused, e.KeyCode == Keys.Right);
                  e.Handled = true;
               }
               break;
            case Keys.A:
               if (e.Control && MultiSelect)
               {
                  foreach (ListViewItem item in Items)
                  {
                     item.Selected = true;
                  }
                  e.Handled = true;
               }
               break;
            case Keys.C:
               if (e.Control && EnableClipboardCopying)
               {
                  CopySelectionToClipboard();
                  e.Handled = true;
               }
               break;
         }
      }

      private void CopySelectionToClipboard()
      {
         CopyToClipboard(false);
      }

      private void CopyToClipboard(bool all)
      {
         StringBuilder sb = new StringBuilder();
         foreach (ListViewItem item in all ? (IList)Items : SelectedItems)
         {
            for (int i = 0; i < item.SubItems.Count; i++)
            {
               if (i > 0)
               {
                  sb.Append('\t');
               }
               sb.Append(CellText(item, i));
            }
            sb.AppendLine();
         }
         if (sb.Length == 0)
         {
            return;
         }
         try
         {
            Clipboard.SetText(sb.ToString());
         }
         catch (ExternalException)
         {
            // The clipboard is held by another program; the copy is dropped.
         }
      }

      #endregion

      #region Header properties

      /// <summary>
      /// Saves the column widths and the sort under the key its list knows; lists that keep them
      /// override it and call SaveHeaderProp with their key.
      /// </summary>
      public virtual void SaveHeaderProp()
      {
      }

      /// <summary>
      /// Reads back what SaveHeaderProp saved; see SaveHeaderProp.
      /// </summary>
      public virtual void GetHeaderProp()
      {
      }

      /// <summary>
      /// Saves the column widths and the sort of the list as value name of registry key
      /// keyPath\subKey of the current user. Where the registry cannot be written nothing is
      /// saved.
      /// </summary>
      public void SaveHeaderProp(string keyPath, string subKey, string name)
      {
         HeaderColumnsWidthProp = string.Join(",", Columns.Cast<ColumnHeader>().Select(c =>
         {
            ColumnHeaderEx ex = c as ColumnHeaderEx;
            return (ex != null && ex.Hidden ? ex.WidthEx : c.Width).ToString(System.Globalization.CultureInfo.InvariantCulture);
         }).ToArray());
         string value = HeaderColumnsWidthProp + ";" + SortedColumnProp;
         try
         {
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(keyPath + "\\" + subKey))
            {
               if (key != null)
               {
                  key.SetValue(name, value);
               }
            }
         }
         catch (Exception e)
         {
            if (!(e is System.Security.SecurityException || e is UnauthorizedAccessException || e is System.IO.IOException))
            {
               throw;
            }
         }
      }

      /// <summary>
      /// Applies the column widths and the sort that SaveHeaderProp saved under keyPath\subKey,
      /// name. Nothing changes when none were saved.
      /// </summary>
      public void GetHeaderProp(string keyPath, string subKey, string name)
      {
         string value = null;
         try
         {
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(keyPath + "\\" + subKey))
            {
               if (key != null)
               {
                  value = key.GetValue(name) as string;
               }
            }
         }
         catch (Exception e)
         {
            if (!(e is System.Security.SecurityException || e is UnauthorizedAccessException || e is System.IO.IOException))
            {
               throw;
            }
         }
         if (string.IsNullOrEmpty(value))
         {
            return;
         }
         string[] parts = value.Split(';');
         HeaderColumnsWidthProp = parts[0];
         string[] widths = parts[0].Split(',');
         for (int i = 0; i < widths.Length && i < Columns.Count; i++)
         {
            int width;
            if (!int.TryParse(widths[i], System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out width) || width <= 0)
            {
               continue;
            }
            ColumnHeaderEx column = GetColumnHeader(i);
            if (column != null && column.Hidden)
            {
               column.WidthEx = width;
            }
            else
            {
               Columns[i].Width = width;
            }
         }
         if (parts.Length > 1 && parts[1].Length > 0)
         {
            SortedColumnProp = parts[1];
         }
      }

      protected override void OnHandleDestroyed(EventArgs e)
      {
         if (SavePropWhenDestroyed && !RecreatingHandle)
         {
            SaveHeaderProp();
         }
         base.OnHandleDestroyed(e);
      }

      protected override void OnColumnWidthChanged(ColumnWidthChangedEventArgs e)
      {
         base.OnColumnWidthChanged(e);
         CheckHScrollBarVisible();
         if (SavePropWhenModified && IsHandleCreated && !mSavingWidths)
         {
            mSavingWidths = true;
            try
            {
               SaveHeaderProp();
            }
            finally
            {
               mSavingWidths = false;
            }
         }
      }
      private bool mSavingWidths;

      #endregion

      #region Redraw

      /// <summary>
      /// Suspends (0) or resumes (1) drawing, when EnableSetRedraw is set.
      /// </summary>
      public void SetRedraw(int redraw)
      {
         if (!EnableSetRedraw)
         {
            return;
         }
         if (redraw == 0)
         {
            if (mRedrawSuspended++ == 0)
            {
               BeginUpdate();
            }
         }
         else if (mRedrawSuspended > 0)
         {
            if (--mRedrawSuspended == 0)
            {
               EndUpdate();
            }
         }
      }

      public void SetRedraw(uint redraw)
      {
         SetRedraw((int)redraw);
      }

      #endregion

      #region Row cache and filter

      /// <summary>
      /// The key a row is cached under; by default its tag.
      /// </summary>
      public virtual object GetItemID(object tag)
      {
         return tag;
      }

      private object CacheKey(ListViewItem item)
      {
         ItemInfo info = item.Tag as ItemInfo;
         if (info != null && info.ID != null)
         {
            return info.ID;
         }
         return GetItemID(GetItemTag(item)) ?? item;
      }

      /// <summary>
      /// Adds item to the row cache; it is shown when the filter lets it through.
      /// </summary>
      public void DoAddCachedItem(ListViewItem item)
      {
         object key = CacheKey(item);
         ListViewItem old;
         if (mCache.TryGetValue(key, out old))
         {
            mCacheOrder.Remove(old);
            if (old.ListView == this && old != item)
            {
               Items.Remove(old);
            }
         }
         mCache[key] = item;
         mCacheOrder.Add(item);
         if (PassesFilter(item) && item.ListView != this)
         {
            Items.Add(item);
            ItemAddedFromCache(item);
         }
      }

      /// <summary>
      /// A row of the cache was put into the list.
      /// </summary>
      protected virtual void ItemAddedFromCache(ListViewItem item)
      {
      }

      public ListViewItem GetCachedItem(object key)
      {
         ListViewItem item;
         return key != null && mCache.TryGetValue(key, out item) ? item : null;
      }

      /// <summary>
      /// The rows the filter hides (those of the row cache, or of the rows the list had when
      /// filtering began, that the list does not show).
      /// </summary>
      public IEnumerable GetCachedItems()
      {
         return (mCacheOrder.Count > 0 ? mCacheOrder : mUnfiltered ?? mCacheOrder).Where(item => item.ListView != this).ToList();
      }

      /// <summary>
      /// Shows or hides a cached row after its cells changed, as the filter decides.
      /// </summary>
      public void UpdateCachedItem(ListViewItem item)
      {
         bool passes = PassesFilter(item);
         if (passes && item.ListView != this)
         {
            Items.Add(item);
            ItemAddedFromCache(item);
         }
         else if (!passes && item.ListView == this)
         {
            Items.Remove(item);
         }
      }

      public void RemoveCachedItem(ListViewItem item)
      {
         RemoveFromCache(item);
         if (item.ListView == this)
         {
            Items.Remove(item);
         }
      }

      public void RemoveCachedItems()
      {
         foreach (ListViewItem item in mCacheOrder)
         {
            if (item.ListView == this)
            {
               Items.Remove(item);
            }
         }
         mCache.Clear();
         mCacheOrder.Clear();
      }

      private void RemoveFromCache(ListViewItem item)
      {
         if (mCacheOrder.Remove(item))
         {
            foreach (KeyValuePair<object, ListViewItem> pair in mCache.Where(p => p.Value == item).ToList())
            {
               mCache.Remove(pair.Key);
            }
         }
      }

      /// <summary>
      /// The list shows a filter box above it.
      /// </summary>
      public bool HasFilterControl
      {
         get { return mHasFilterControl; }
         set
         {
            mHasFilterControl = value;
            if (value)
            {
               CreateFilterControlIfNeeded();
            }
            else if (mFilterControl != null)
            {
               mFilterControl.Visible = false;
            }
         }
      }

      /// <summary>
      /// The filter box; it exists once HasFilterControl is set and the list has a parent.
      /// </summary>
      public FilterControl FilterControl
      {
         get { return mFilterControl; }
      }

      /// <summary>
      /// Toggles the filter box: hides a shown one (its rows unfiltered again), shows a hidden one.
      /// </summary>
      public void OnHideFilterControl()
      {
         if (mFilterControl == null)
         {
            return;
         }
         mFilterControl.Visible = !mFilterControl.Visible;
         ApplyFilter();
      }

      /// <summary>
      /// True while the filter hides rows.
      /// </summary>
      public bool Filtered
      {
         get { return mUnfiltered != null; }
         set
         {
            if (value && mUnfiltered == null)
            {
               ApplyFilter();
            }
            else if (!value && mUnfiltered != null)
            {
               // Shows the rows the list had when filtering began.
               BeginUpdate();
               try
               {
                  Items.Clear();
                  Items.AddRange(mUnfiltered.ToArray());
               }
               finally
               {
                  EndUpdate();
               }
               mUnfiltered = null;
            }
         }
      }

      protected override void OnParentChanged(EventArgs e)
      {
         base.OnParentChanged(e);
         if (mHasFilterControl)
         {
            CreateFilterControlIfNeeded();
         }
      }

      private void CreateFilterControlIfNeeded()
      {
         if (Parent == null)
         {
            return;
         }
         if (mFilterControl == null)
         {
            mFilterControl = new FilterControl(this);
            if (DefaultFilterColumns != null)
            {
               foreach (ColumnHeaderEx column in DefaultFilterColumns)
               {
                  mFilterControl.FilterColumns.Add(column);
               }
            }
            mFilterControl.FilterChanged += delegate { ApplyFilter(); };
            if (FilterControlCreated != null)
            {
               FilterControlCreated(this);
            }
         }
         if (mFilterControl.Parent != Parent)
         {
            if (Dock == DockStyle.Fill)
            {
               mFilterControl.Dock = DockStyle.Top;
            }
            else
            {
               mFilterControl.SetBounds(Left, Top, Width, mFilterControl.Height);
               mFilterControl.Anchor = (Anchor & ~AnchorStyles.Bottom) | AnchorStyles.Top;
               SetBounds(Left, Top + mFilterControl.Height, Width, Math.Max(0, Height - mFilterControl.Height));
            }
            Parent.Controls.Add(mFilterControl);
         }
         mFilterControl.Visible = true;
      }

      private string CurrentFilterText
      {
         get
         {
            if (mForcedFilter != null)
            {
               return mForcedFilter;
            }
            return mFilterControl != null && mFilterControl.Visible ? mFilterControl.FilterText : string.Empty;
         }
      }

      /// <summary>
      /// True when the filter text hides item.
      /// </summary>
      public bool IsFilteredOut(ListViewItem item)
      {
         return !PassesFilter(item);
      }

      private bool PassesFilter(ListViewItem item)
      {
         string filter = CurrentFilterText;
         if (string.IsNullOrEmpty(filter))
         {
            return true;
         }
         IEnumerable<int> columns;
         if (mFilterControl.FilterColumns.Count > 0)
         {
            columns = mFilterControl.FilterColumns.Select(c => c.Index).Where(i => i >= 0);
         }
         else
         {
            columns = Enumerable.Range(0, Columns.Count);
         }
         foreach (int col in columns)
         {
            if (col < item.SubItems.Count)
            {
               ObjectEx obj = GetObject(item.SubItems[col]);
               string text = obj != null ? obj.Text : item.SubItems[col].Text;
               if (text != null && text.IndexOf(filter, StringComparison.CurrentCultureIgnoreCase) >= 0)
               {
                  return true;
               }
            }
         }
         return false;
      }

      /// <summary>
      /// Filters the rows by text in columns (the filter box shows them).
      /// </summary>
      public void DoFilter(EvteTo.CustomControls.ColumnHeaderCollection columns, string text)
      {
         if (mFilterControl == null)
         {
            mFilterControl = new FilterControl(this);
            mFilterControl.Visible = false;
         }
         mFilterControl.FilterColumns.Clear();
         if (columns != null)
         {
            foreach (ColumnHeaderEx column in columns)
            {
               mFilterControl.FilterColumns.Add(column);
            }
         }
         mForcedFilter = text;
         try
         {
            ApplyFilter();
         }
         finally
         {
            mForcedFilter = null;
         }
      }
      private string mForcedFilter;

      /// <summary>
      /// Shows every row of the row cache again.
      /// </summary>
      public void AddAllItemsFromCache()
      {
         BeginUpdate();
         try
         {
            foreach (ListViewItem item in mCacheOrder)
            {
               if (item.ListView != this)
               {
                  Items.Add(item);
                  ItemAddedFromCache(item);
               }
            }
         }
         finally
         {
            EndUpdate();
         }
         mUnfiltered = null;
      }

      /// <summary>
      /// Shows every row again: those of the row cache, or those the list had when filtering began.
      /// </summary>
      public void DoResetItems()
      {
         Filtered = false;
         AddAllItemsFromCache();
      }

      /// <summary>
      /// Shows the rows that match the filter text, from the row cache, or from the rows the list
      /// had when filtering began.
      /// </summary>
      public void ApplyFilter()
      {
         string filter = CurrentFilterText;
         List<ListViewItem> source;
         if (mCacheOrder.Count > 0)
         {
            source = mCacheOrder;
         }
         else
         {
            if (mUnfiltered == null)
            {
               mUnfiltered = Items.Cast<ListViewItem>().ToList();
            }
            source = mUnfiltered;
         }
         List<ListViewItem> shown = source.Where(PassesFilter).ToList();
         BeginUpdate();
         try
         {
            Items.Clear();
            Items.AddRange(shown.ToArray());
         }
         finally
         {
            EndUpdate();
         }
         if (string.IsNullOrEmpty(filter))
         {
            mUnfiltered = null;
         }
         if (mSortingEnabled)
         {
            SortItems();
         }
         if (FilteringCompleted != null)
         {
            FilteringCompleted(this, EventArgs.Empty);
         }
      }

      #endregion

      #region Horizontal scroll bar

      /// <summary>
      /// Whether the columns are wider than the list, so that it shows its horizontal scroll bar.
      /// </summary>
      public bool HScrollBarVisible
      {
         get { return mHScrollBarVisible; }
      }

      /// <summary>
      /// The height the horizontal scroll bar takes; 0 while it is hidden.
      /// </summary>
      public int HScrollBarHeight
      {
         get { return HScrollBarVisible ? SystemInformation.HorizontalScrollBarHeight : 0; }
      }

      #endregion

      #region Sizing by a border

      private Win32.HitTestSizing mHitTestSizing = Win32.HitTestSizing.None;

      /// <summary>
      /// Which border of the list the mouse sizes its window by; None for none.
      /// </summary>
      public void SetHitTestSizing(Win32.HitTestSizing hitTest)
      {
         mHitTestSizing = hitTest;
      }

      protected override void WndProc(ref Message m)
      {
         base.WndProc(ref m);
         if (m.Msg == ViewEx.WM_NCHITTEST && mHitTestSizing != Win32.HitTestSizing.None && m.Result.ToInt32() == ViewEx.HTCLIENT
             && ViewEx.OnSizingBorder(PointToClient(Cursor.Position), mHitTestSizing, ClientSize))
         {
            m.Result = new IntPtr((int)mHitTestSizing);
         }
      }

      #endregion

      #region Drawing

      protected override void OnHandleCreated(EventArgs e)
      {
         base.OnHandleCreated(e);
         ApplyItemHeight();
         GetHeaderProp();
      }

      private void ApplyItemHeight()
      {
         if (mItemHeight > 0 && SmallImageList == null && IsHandleCreated && View == View.Details)
         {
            ImageList spacer = new ImageList();
            spacer.ImageSize = new Size(1, Math.Min(256, mItemHeight));
            SmallImageList = spacer;
         }
      }

      protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
      {
         base.OnDrawColumnHeader(e);
         ColumnHeaderEx column = e.Header as ColumnHeaderEx;
         e.DrawBackground();
         Rectangle bounds = e.Bounds;
         int x = bounds.X + 4;
         if (column != null && column.HasCheckBox)
         {
            Rectangle check = new Rectangle(x, bounds.Y + (bounds.Height - 13) / 2, 13, 13);
            System.Windows.Forms.ButtonState state = System.Windows.Forms.ButtonState.Flat;
            if (column.CheckBoxState == CheckBoxState.Checked)
            {
               state |= System.Windows.Forms.ButtonState.Checked;
            }
            ControlPaint.DrawCheckBox(e.Graphics, check, state);
            x += 17;
         }
         if (column != null && column.HeaderImage != null)
         {
            e.Graphics.DrawImage(column.HeaderImage, new Rectangle(x, bounds.Y + (bounds.Height - 16) / 2, 16, 16));
            x += 18;
         }
         SortOrder order = column != null ? column.SortOrder : SortOrder.None;
         int glyph = order != SortOrder.None ? 12 : 0;
         Rectangle textBounds = new Rectangle(x, bounds.Y, Math.Max(0, bounds.Right - x - glyph - 2), bounds.Height);
         TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine;
         if (e.Header.TextAlign == HorizontalAlignment.Right)
         {
            flags |= TextFormatFlags.Right;
         }
         else if (e.Header.TextAlign == HorizontalAlignment.Center)
         {
            flags |= TextFormatFlags.HorizontalCenter;
         }
         TextRenderer.DrawText(e.Graphics, e.Header.Text, e.Font ?? Font, textBounds, SystemColors.ControlText, flags);
         if (glyph > 0 && bounds.Width > glyph + 4)
         {
            int cx = bounds.Right - glyph + 2;
            int cy = bounds.Y + bounds.Height / 2;
            Point[] triangle = order == SortOrder.Ascending
               ? new[] { new Point(cx, cy + 2), new Point(cx + 8, cy + 2), new Point(cx + 4, cy - 2) }
               : new[] { new Point(cx, cy - 2), new Point(cx + 8, cy - 2), new Point(cx + 4, cy + 2) };
            e.Graphics.FillPolygon(SystemBrushes.ControlDark, triangle);
         }
      }

      protected override void OnDrawItem(DrawListViewItemEventArgs e)
      {
         base.OnDrawItem(e);
         if (View != View.Details)
         {
            e.DrawDefault = true;
         }
      }

      protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
      {
         base.OnDrawSubItem(e);
         if (e.Item == null || e.SubItem == null)
         {
            return;
         }
         DoDrawSubItem(e.Graphics, e.Item, e.Item.Bounds, e.SubItem, e.Bounds, e.ColumnIndex, 0);
      }

      /// <summary>
      /// Draws the cell subItem (column col) of item: its background, then its object through
      /// DoDrawObject, or its text.
      /// </summary>
      protected virtual void DoDrawSubItem(Graphics g, ListViewItem item, Rectangle rcItem,
                                           ListViewItem.ListViewSubItem subItem, Rectangle rcSubItem, int col, int offsetItem)
      {
         ItemInfo itemInfo = item.Tag as ItemInfo;
         bool selected = item.Selected && (FullRowSelect || col == 0);
         bool category = itemInfo != null && itemInfo.Style == ItemStyle.Category;
         Color back = selected ? (Focused ? SystemColors.Highlight : SystemColors.ControlLight)
                      : (category ? SystemColors.Control : (subItem.BackColor.IsEmpty ? BackColor : subItem.BackColor));
         using (Brush brush = new SolidBrush(back))
         {
            g.FillRectangle(brush, rcSubItem);
         }
         if (DrawGrid)
         {
            g.DrawRectangle(SystemPens.ControlLight, rcSubItem.X, rcSubItem.Y, rcSubItem.Width - 1, rcSubItem.Height - 1);
         }

         SubitemInfo subitemInfo = new SubitemInfo();
         subitemInfo.m_bounds = rcSubItem;
         subitemInfo.m_col = col;
         subitemInfo.m_column = GetColumnHeader(col);
         subitemInfo.m_selected = selected;
         subitemInfo.m_backColor = back;
         subitemInfo.m_foreColor = selected && Focused ? SystemColors.HighlightText
                                   : (item.UseItemStyleForSubItems ? item.ForeColor : subItem.ForeColor);
         if (itemInfo != null && (!itemInfo.Enabled || itemInfo.Style == ItemStyle.Disabled
             || itemInfo.Style == ItemStyle.Inaccessible))
         {
            subitemInfo.m_foreColor = SystemColors.GrayText;
         }
         subitemInfo.m_font = category && CategoryFont != null ? CategoryFont : ItemFont(item, itemInfo);
         ColumnHeader header = col < Columns.Count ? Columns[col] : null;
         if (subitemInfo.m_column != null && subitemInfo.m_column.ColumnStyle == ColumnStyle.Right)
         {
            subitemInfo.m_stringAlignment = StringAlignment.Far;
         }
         else if (header != null && header.TextAlign == HorizontalAlignment.Right)
         {
            subitemInfo.m_stringAlignment = StringAlignment.Far;
         }
         else if (header != null && header.TextAlign == HorizontalAlignment.Center)
         {
            subitemInfo.m_stringAlignment = StringAlignment.Center;
         }

         ObjectEx obj = GetObject(item, col);
         if (obj != null)
         {
            DoDrawObject(g, obj, itemInfo, subitemInfo, item);
         }
         else
         {
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine;
            if (subitemInfo.m_stringAlignment == StringAlignment.Far)
            {
               flags |= TextFormatFlags.Right;
            }
            Rectangle text = new Rectangle(rcSubItem.X + 2, rcSubItem.Y, Math.Max(0, rcSubItem.Width - 4), rcSubItem.Height);
            TextRenderer.DrawText(g, subItem.Text, subitemInfo.m_font, text, subitemInfo.m_foreColor, flags);
         }

         if (selected && EnableSubitemSelection && col == SubitemSelectionIndex)
         {
            ControlPaint.DrawFocusRectangle(g, rcSubItem);
         }
      }

      private Font ItemFont(ListViewItem item, ItemInfo itemInfo)
      {
         if (itemInfo != null)
         {
            if (itemInfo.Style == ItemStyle.Bold)
            {
               return new Font(item.Font, FontStyle.Bold);
            }
            if (itemInfo.Style == ItemStyle.Italic || itemInfo.Style == ItemStyle.Inaccessible)
            {
               return new Font(item.Font, FontStyle.Italic);
            }
         }
         return item.Font;
      }

      /// <summary>
      /// Draws the object of a cell.
      /// </summary>
      public virtual void DoDrawObject(Graphics g, ObjectEx obj, ItemInfo itemInfo, SubitemInfo subitemInfo, ListViewItem item)
      {
         obj.DoDraw(g, itemInfo, subitemInfo);
      }

      #endregion

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            EndEditing(false);
            mRenameTimer.Dispose();
            if (mFilterControl != null)
            {
               mFilterControl.Dispose();
               mFilterControl = null;
            }
         }
         base.Dispose(disposing);
      }
   }
}
