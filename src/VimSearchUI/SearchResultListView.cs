/*
 * Shows the rows and columns of one result table in an owner-drawn list view and keeps the display
 * in step with each row. Every item's Tag is an ItemInfo holding its SearchResultRow, and every
 * header's Tag is its SearchResultColumn. A column handler, chosen by the table's target type and
 * the column's property path, formats, updates and disables each cell. Row events trigger cell
 * updates and repaints, and cells whose property was matched get the search text highlighted
 * behind their drawn text. Column widths and any requested sort wait until the window handle
 * exists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using VimSearchUI.CustomColumnHandlers;
using VimSearchUI.Result;
using VimSearchUI.Views;
using SortedList = VimSearchUI.Views.SortedList;
using VimSearchUI.Common;
using EvteTo.CustomControls;
using ColumnStyle = EvteTo.CustomControls.ColumnStyle;
using EvteTo.CustomControls.Util;
using EvteTo.SearchControls.Configuration;
using EvteTo.SearchControls.Results;
using EvteTo.SearchControls.Views;
using EvteTo.VimServices.Search;
using VpxDebug = VpxClient.VpxDebug;
using VpxClientCommon.Util;

namespace VimSearchUI
{
   public class SearchResultListView : ListViewEx, ResultList, EditableList, SortedList, IControlView, IFlatView
   {
      public delegate void LinkLabelClickedHandler(object sender, LinkObject linkObject);

      /// <summary>
      /// Custom accessors keep the handlers in mLinkLabelClicked, which OnLinkLabelClicked invokes
      /// after the base handling. Synchronized locks on this instance while a handler is added or
      /// removed.
      /// </summary>
      public event LinkLabelClickedHandler LinkLabelClicked
      {
          [MethodImpl(MethodImplOptions.Synchronized)]
          add
          {
              this.mLinkLabelClicked = (SearchResultListView.LinkLabelClickedHandler)
                  System.Delegate.Combine(this.mLinkLabelClicked, value);
          }
          [MethodImpl(MethodImplOptions.Synchronized)]
          remove
          {
              this.mLinkLabelClicked = (SearchResultListView.LinkLabelClickedHandler)
                  System.Delegate.Remove(this.mLinkLabelClicked, value);
          }
      }
      /// <summary>
      /// TEXT_OFFSET shifts the highlight layout 4 pixels right of the cell's text rectangle. The
      /// other three sizes bound the widths set by AdjustColumnsWidth.
      /// </summary>
      const int TEXT_OFFSET = 4;
      const int MAX_COLUMN_SIZE = 250;
      const int MIN_COLUMN_SIZE = 150;
      const int COLUMN_IMAGE_OFFSET = 50;
      LinkLabelClickedHandler mLinkLabelClicked;
      readonly SearchResultTable mTable;
      bool mAdjustColumnsFlag;
      bool mMustBeSorted;

      public SearchResultListView(SearchResultTable table)
      {
         mTable = table;
      }

      /// <summary>
      /// Returns the display position, not the collection index, of the header whose column has the
      /// same PropertyInfo as orderBy. It returns -1 when orderBy is null or no header matches.
      /// </summary>
      int FindColumnIndex(SearchResultColumn orderBy)
      {
         if (orderBy != null)
         {
            foreach (ColumnHeaderEx x in ColumnsEx)
            {
               if (x.Tag != null && x.Tag is SearchResultColumn && ((SearchResultColumn)x.Tag).PropertyInfo == orderBy.PropertyInfo)
               {
                  return x.DisplayIndex;
               }
            }
         }
         return -1;
      }
      /// <summary>
      /// Finds each case-insensitive occurrence of searchText, then measures and fills its bounds
      /// using the cell's layout and alignment. Each search restarts one character after the last
      /// hit, so overlapping hits count: "aa" in "aaa" is found at 0 and 1. The loop ends when
      /// IndexOf returns -1.
      /// </summary>
      static void HighlightFoundText(Graphics g, Font font, StringAlignment alignment, RectangleF layoutText, string actualText, string searchText)
      {
         int fromIndex = -1;
         while (fromIndex < actualText.Length)
         {
            fromIndex = actualText.IndexOf(searchText, fromIndex + 1, StringComparison.InvariantCultureIgnoreCase);
            
            if (fromIndex > -1)
            {
               CharacterRange[] ranges = { new CharacterRange(fromIndex, searchText.Length) };
               var sf = (StringFormat)StringFormat.GenericTypographic.Clone();
               sf.Alignment = alignment;
               sf.SetMeasurableCharacterRanges(ranges);

               Region[] regions = g.MeasureCharacterRanges(actualText, font, layoutText, sf);

               if (regions.Length > 0)
               {
                  RectangleF rect = regions[0].GetBounds(g);
                  g.FillRectangle(Brushes.LightSteelBlue, rect);
               }
            }
            else
            {
               break;
            }
         }
      }

      /// <summary>
      /// Returns true only for a cell tagged with CellInfo whose column's property is among the
      /// row's MatchedProperties. Cells without that tag are never highlighted.
      /// </summary>
      private static bool IsMathced(ObjectEx objectEx)
      {
         if (objectEx.Tag is CellInfo)
         {
            CellInfo info = ((CellInfo)objectEx.Tag);
            foreach (PropertyDescriptor p in info.Row.MatchedProperties)
            {
               if (p == info.Column.PropertyInfo)
               {
                  return true;
               }
            }
         }

         return false;
      }
      /// <summary>
      /// Returns a one-element array holding the criteria's search text, and DoDrawObject
      /// highlights each entry.
      /// </summary>
      string[] GetSearchTexts()
      {
         return new List<string>(new[] { mTable.SimpleSearchCriteria.SearchText } ).ToArray();
      }
      /// <summary>
      /// PopulateRow attaches one of these to each cell so that drawing can find the cell's row and
      /// column.
      /// </summary>
      private class CellInfo
      {
         readonly SearchResultRow mRow;
         readonly SearchResultColumn mColumn;
         public SearchResultRow Row
         {
            get { return mRow; }
         }
         public SearchResultColumn Column
         {
            get { return mColumn; }
         }
         public CellInfo(SearchResultRow row, SearchResultColumn column)
         {
            mRow = row;
            mColumn = column;
         }
      }
      /// <summary>
      /// Items carry the row two levels down, inside an ItemInfo, and the casts throw if either Tag
      /// has another type.
      /// </summary>
      static SearchResultRow GetSearchResultRow(ListViewItem item)
      {
         VpxDebug.Assert(item.Tag != null);
         VpxDebug.Assert(item.Tag is ItemInfo);

         ItemInfo info = (ItemInfo)item.Tag;

         VpxDebug.Assert(info.Tag != null);
         VpxDebug.Assert(info.Tag is SearchResultRow);

         return (SearchResultRow)info.Tag;
      }
      /// <summary>
      /// Builds the cells for each visible column in header order. Each cell is tagged with a
      /// CellInfo that IsMathced reads when drawing.
      /// </summary>
      void PopulateRow(ListViewItem item, SearchResultRow resultRow)
      {
         ForeachColumn(delegate (SearchResultColumn searchResultColumn, int columnIndex)
         {
            if (!searchResultColumn.Hidden)
            {
               IColumnHandler handler = ColumnHandlersMap.GetColumnHandler(resultRow.Table.TargetType, searchResultColumn.PropertyInfo.PathSpec);

               ObjectEx cell = handler.AddFormattedCell(this, item, resultRow, searchResultColumn, columnIndex);
               cell.Tag = new CellInfo(resultRow, searchResultColumn);
            }
         });
      }
      /// <summary>
      /// Unlike PopulateRow, this refreshes only the columns marked Updatable when a value changes.
      /// </summary>
      void UpdateRow(ListViewItem item, SearchResultRow resultRow)
      {
         ForeachColumn(delegate (SearchResultColumn searchResultColumn, int columnIndex)
         {
            if (!searchResultColumn.Hidden && searchResultColumn.Updatable)
            {
               IColumnHandler handler = ColumnHandlersMap.GetColumnHandler(resultRow.Table.TargetType, searchResultColumn.PropertyInfo.PathSpec);

               handler.UpdateFormattedCell(this, item, resultRow, searchResultColumn, columnIndex);
            }
         });
      }
      void DisableRow(ListViewItem item, SearchResultRow resultRow)
      {
         ForeachColumn(delegate (SearchResultColumn searchResultColumn, int columnIndex)
         {
            if (!searchResultColumn.Hidden)
            {
               IColumnHandler handler = ColumnHandlersMap.GetColumnHandler(resultRow.Table.TargetType, searchResultColumn.PropertyInfo.PathSpec);

               handler.DisableFormattedCell(this, item, resultRow, searchResultColumn, columnIndex);
            }
         });
      }
      delegate void ColumnCommand(SearchResultColumn column, int columnIndex);
      /// <summary>
      /// Passes each header's position and its SearchResultColumn. It counts Columns but reads
      /// ColumnsEx, so both lists must keep the same length and order, as AddColumn and ClearAll
      /// ensure.
      /// </summary>
      void ForeachColumn(ColumnCommand customAction)
      {
         for (int i = 0; i < Columns.Count; i++)
         {
            VpxDebug.Assert(ColumnsEx[i].Tag is SearchResultColumn);
            SearchResultColumn searchResultColumn = (SearchResultColumn)ColumnsEx[i].Tag;

            if (customAction != null)
            {
               customAction(searchResultColumn, i);
            }
         }
      }
      /// <summary>
      /// Returns the position of the first column flagged IsKeyColumn, or -1 when there is none, in
      /// which case CreateTextBox does nothing.
      /// </summary>
      public int GetKeyColumnIndex()
      {
         for (int i = 0; i < Columns.Count; i++)
         {
            VpxDebug.Assert(ColumnsEx[i].Tag is SearchResultColumn);
            SearchResultColumn searchResultColumn = (SearchResultColumn)ColumnsEx[i].Tag;

            if (searchResultColumn.IsKeyColumn)
            {
               return i;
            }
         }
         return -1;
      }
      protected override void OnLinkLabelClicked(LinkObject linkObject)
      {
         base.OnLinkLabelClicked(linkObject);

         if (mLinkLabelClicked != null)
         {
            mLinkLabelClicked(this, linkObject);
         }
      }
      /// <summary>
      /// Base drawing runs first. For a matched cell the highlights are then filled over it, so a
      /// cell "web-VM-01" with search text "vm" gets one rectangle over "VM", and the cell is drawn
      /// again on top.
      /// </summary>
      public override void DoDrawObject(Graphics g, ObjectEx obj, ItemInfo itemInfo, SubitemInfo subitemInfo, ListViewItem item)
      {
         base.DoDrawObject(g, obj, itemInfo, subitemInfo, item);

         ListViewItem.ListViewSubItem subitem = item.SubItems[obj.Col];

         if (IsMathced(obj))
         {
            String[] searchTexts = GetSearchTexts();

            string text = subitem.Text;
            Rectangle textRect = obj.GetTextRectangle();
            // The layout rectangle starts TEXT_OFFSET pixels right of the text rectangle but keeps
            // its full width.
            RectangleF layoutText = new RectangleF(textRect.X + TEXT_OFFSET, textRect.Y, textRect.Width, textRect.Height);

            foreach (string searchText in searchTexts)
            {
               HighlightFoundText(g, subitem.Font, subitemInfo.m_stringAlignment, layoutText, StringA.ReplaceCRLF(text, " "), searchText);
            }

            // Draw Text after the highlighting so it's not overdraw. 
            obj.DoDraw(g, itemInfo, subitemInfo);
         }
      }
      /// <summary>
      /// Inline editing is allowed only when the row's matched object reports CanRename.
      /// </summary>
      public override bool OnBeginEdit(ListViewItem item, ListViewItem.ListViewSubItem subItem, object tag)
      {
         SearchResultRow resultRow = GetSearchResultRow(item);

         return resultRow.MatchedObject.CanRename;
      }
      protected override void OnDisplayMsg(object sender, DisplayMessageEventArgs e)
      {
         Dialogs.ShowError(e.Text);
      }
      /// <summary>
      /// Widths are set once the handle exists. A sort requested before then is run now with index
      /// -1.
      /// </summary>
      protected override void OnHandleCreated(EventArgs e)
      {
         base.OnHandleCreated(e);

         AdjustColumnsWidth();

         if (mMustBeSorted)
         {
            mMustBeSorted = false;
            EnableSorting(-1);
         }
      }

      #region ResultList
      public SearchResultTable Table
      {
         get { return mTable; }
      }
      public int Count
      {
         get { return Items.Count; }
      }
      /// <summary>
      /// The item's Tag wraps the row, and both handlers read the row back from that Tag and then
      /// repaint only this item's bounds. A value change refreshes the Updatable cells, and a
      /// deletion disables every visible cell.
      /// </summary>
      public void AddRow(SearchResultRow resultRow)
      {
         ListViewItem item = new ListViewItem();
         item.Tag = new ItemInfo(resultRow);

         PopulateRow(item, resultRow);

         resultRow.ValueChanged += delegate (object sender, ValueChangeEventArgs args)
         {
            SearchResultRow updatedRow = GetSearchResultRow(item);
            UpdateRow(item, updatedRow);
            this.Invalidate(item.GetBounds(ItemBoundsPortion.Entire));
         };

         resultRow.Deleted += delegate
         {
            SearchResultRow updatedRow = GetSearchResultRow(item);
            DisableRow(item, updatedRow);
            this.Invalidate(item.GetBounds(ItemBoundsPortion.Entire));
         };

         Items.Add(item);
      }
      public void AddColumn(SearchResultColumn resultColumn)
      {
         // Every header gets the same plain-text defaults, 140 pixels wide and editable only for
         // the key column. InitColumnHeader runs after them, so the column handler's settings take
         // precedence.
         ColumnHeaderEx header = new ColumnHeaderEx();
         header.Tag = resultColumn;
         header.Text = resultColumn.ColumnName;

         header.Name = resultColumn.ColumnName;
         header.CheckBoxImageCount = 0;
         header.RadioButtonImageCount = 0;
         header.ColumnStyle = ColumnStyle.Text;
         header.Custom = false;
         header.Disabled = false;
         header.HasCheckBox = false;
         header.HasMultiLineText = false;
         header.HasRadioButton = false;
         header.Hidden = resultColumn.Hidden;
         header.Width = 140;
         header.WidthEx = 140;
         header.IntegralHeight = false;
         header.SortOrder = SortOrder.None;
         header.TextBoxType = TextBoxType.None;
         header.TextAlign = HorizontalAlignment.Left;
         header.AllowDuplicateText = true;
         header.CheckBoxImage = null;
         header.CollapseExpandImage = null;
         header.ColumnImage = null;
         header.ColumnImageEx = null;
         header.HeaderImage = null;
         header.RadioButtonImage = null;
         header.CanEdit = resultColumn.IsKeyColumn;

         ColumnHandlersMap.GetColumnHandler(Table.TargetType, resultColumn.PropertyInfo.PathSpec).InitColumnHeader(header, this);

         // The header is added to both lists in the same order, so the positions that
         // ForeachColumn passes match.
         ColumnsEx.Add(header);
         Columns.Add(header);
      }
      /// <summary>
      /// Runs once until ClearAll resets the flag. Each column is fitted to its content, widened by
      /// 50, then kept within 150 to 250: a fitted width of 60 gives 150, 120 gives 170, and 300
      /// gives 250.
      /// </summary>
      public void AdjustColumnsWidth()
      {
         if (!mAdjustColumnsFlag)
         {
            mAdjustColumnsFlag = true;

            foreach (ColumnHeaderEx x in ColumnsEx)
            {
               x.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);

               int width = x.Width + COLUMN_IMAGE_OFFSET;

               x.WidthEx = x.Width = Math.Min(width, MAX_COLUMN_SIZE);
               x.WidthEx = x.Width = Math.Max(x.Width, MIN_COLUMN_SIZE);
            }
         }
      }
      /// <summary>
      /// A negative index does nothing. Null means the table's SortedBy column, located by
      /// FindColumnIndex, which passes -1 to DoSort when no header matches.
      /// </summary>
      public void SortBy(int? columnIndex)
      {
         if ((columnIndex ?? 0) < 0)
         {
            return;
         }

         int newSortColumn = columnIndex.HasValue ? columnIndex.Value : FindColumnIndex(Table.SortedBy);

         DoSort(newSortColumn);
      }
      #endregion

      #region EditableList
      public IList<SearchResultRow> SelectedRows
      {
         get
         {
            List<SearchResultRow> list = new List<SearchResultRow>();
            foreach (ListViewItem item in SelectedItems)
            {
               SearchResultRow resultRow = GetSearchResultRow(item);
               if (resultRow != null)
               {
                  list.Add(resultRow);
               }
            }
            return list;
         }
      }
      /// <summary>
      /// Returns the first selected position, or -1 when nothing is selected.
      /// </summary>
      public int SelectedIndex
      {
         get
         {
            if (SelectedIndices.Count > 0)
            {
               return SelectedIndices[0];
            }

            return -1;
         }
      }
      public void CreateTextBox(int selectedIndex)
      {
         int keyColumnIndex = GetKeyColumnIndex();

         if (keyColumnIndex >= 0)
         {
            CreateTextBox(selectedIndex, keyColumnIndex);
         }
      }
      #endregion

      /// <summary>
      /// Resetting the flag lets the next AdjustColumnsWidth size the new columns.
      /// </summary>
      public void ClearAll()
      {
         RemoveItems(false); //clean up highlighted item, the tooltips information

         Items.Clear();
         Columns.Clear();
         ColumnsEx.Clear();

         mAdjustColumnsFlag = false;
      }

      #region SortedList
      /// <summary>
      /// Before the handle exists, the request is only remembered, and OnHandleCreated later sorts
      /// with -1 rather than this index. After that, the request goes straight to the base
      /// EnableSorting.
      /// </summary>
      void SortedList.EnableSorting(int index)
      {
         if (!IsHandleCreated)
         {
            mMustBeSorted = true;
            return;
         }

         this.EnableSorting(index);
      }
      #endregion
      /// <summary>
      /// Only BorderStyle None reads as flat. Setting false always picks Fixed3D, so a FixedSingle
      /// border reads as not flat.
      /// </summary>
      public bool Flat
      {
         get
         {
            return this.BorderStyle == BorderStyle.None;
         }
         set
         {
            if (value)
            {
               this.BorderStyle = BorderStyle.None;
            }
            else
            {
               this.BorderStyle = BorderStyle.Fixed3D;
            }
         }
      }
      #region ResultList
      /// <summary>
      /// The explicit interface members from here on pass straight through to the base control.
      /// </summary>
      string ResultList.SortedColumnProp
      {
         get
         {
            return base.SortedColumnProp;
         }
      }
      void ResultList.BeginUpdate()
      {
         base.BeginUpdate();
      }
      void ResultList.EndUpdate()
      {
         base.EndUpdate();
      }
      #endregion
      #region EditableList
      int EditableList.DefaultInlineEditColumnIndex
      {
         get
         {
            return DefaultInlineEditColumnIndex;
         }
         set
         {
            DefaultInlineEditColumnIndex = value;
         }
      }
      void EditableList.DoDisplayMessage(string e)
      {
         DoDisplayMessage(e);
      }
      bool EditableList.EscapeEdit
      {
         get
         {
            return base.EscapeEdit;
         }
         set
         {
            base.EscapeEdit = value;
         }
      }
      #endregion
      #region SortedList
      IComparer SortedList.DisableSorting()
      {
         return base.DisableSorting();
      }
      #endregion
      #region IControlView
      void IControlView.SuspendLayout()
      {
         base.SuspendLayout();
      }
      void IControlView.ResumeLayout()
      {
         base.ResumeLayout();
      }

      Size IControlView.Size
      {
         get
         {
            return base.Size;
         }
         set
         {
            base.Size = value;
         }
      }
      bool IControlView.Visible
      {
         get
         {
            return base.Visible;
         }
         set
         {
            base.Visible = value;
         }
      }
      Point IControlView.Location
      {
         get
         {
            return base.Location;
         }
         set
         {
            base.Location = value;
         }
      }
      int IControlView.Width
      {
         get
         {
            return base.Width;
         }
         set
         {
            base.Width = value;
         }
      }

      int IControlView.Height
      {
         get
         {
            return base.Height;
         }
         set
         {
            base.Height = value;
         }
      }
      #endregion
   }
}
