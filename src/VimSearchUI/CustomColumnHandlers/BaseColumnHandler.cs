/*
 * Provides the shared base for column handlers that draw search result cells in a ListViewEx.
 * Subclasses supply AddFormattedCell and UpdateFormattedCell, while this class gives default
 * behaviour for greying out a cell and preparing the column header. The title passed to the
 * constructor is the only state. InitColumnHeader applies that title, and IsNumeric lets the
 * header switch to right alignment.
 */
using System;
using EvteTo.CustomControls;
using ColumnStyle = EvteTo.CustomControls.ColumnStyle;
using System.Windows.Forms;
using VimSearchUI.Result;
using VpxDebug = VpxClient.VpxDebug;

namespace VimSearchUI.CustomColumnHandlers {

   internal abstract class BaseColumnHandler : IColumnHandler {

      /// <summary>
      /// A null title leaves every header text as InitColumnHeader finds it.
      /// </summary>
      private readonly String mColumnTitle;

      public abstract EvteTo.CustomControls.ObjectEx AddFormattedCell(EvteTo.CustomControls.ListViewEx listView,
                                                     ListViewItem item,
                                                     VimSearchUI.Result.SearchResultRow row,
                                                     VimSearchUI.Result.SearchResultColumn column,
                                                     int columnIndex);

      public abstract EvteTo.CustomControls.ObjectEx UpdateFormattedCell(EvteTo.CustomControls.ListViewEx listView,
                                                        ListViewItem item,
                                                        VimSearchUI.Result.SearchResultRow row,
                                                        VimSearchUI.Result.SearchResultColumn column,
                                                        int columnIndex);
      public BaseColumnHandler(String columnTitle) {
         mColumnTitle = columnTitle;
      }

      public virtual EvteTo.CustomControls.ObjectEx DisableFormattedCell(EvteTo.CustomControls.ListViewEx listView,
                                                        ListViewItem item,
                                                        VimSearchUI.Result.SearchResultRow row,
                                                        VimSearchUI.Result.SearchResultColumn column,
                                                        int columnIndex) {
         // The sub item at columnIndex maps to the ObjectEx drawn in that cell. The same object is
         // flagged and returned, so the caller holds what the list view shows.
         EvteTo.CustomControls.ObjectEx objEx = listView.GetObject(item.SubItems[columnIndex]);
         objEx.Disabled = true;
         return objEx;
      }

      public virtual void InitColumnHeader(ColumnHeaderEx columnHeader, ListViewEx listView) {
         VpxDebug.Assert(columnHeader.Tag is SearchResultColumn);
         SearchResultColumn columnResult = (SearchResultColumn)columnHeader.Tag;
         // The header changes only when a title was given and the column allows overriding, so
         // right alignment is never applied on its own.
         if (mColumnTitle != null && columnResult.HeaderCanBeOverriden) {
            // Alignment depends on the column property's value type, not on the cell values.
            // Without PropertyInfo the column stays left aligned.
            if (columnResult.PropertyInfo != null && IsNumeric(columnResult.PropertyInfo.ValueType)) {
               columnHeader.ColumnStyle = ColumnStyle.RightAligned;
            }
            columnHeader.Text = mColumnTitle;
         }
      }

      protected static bool IsNumeric(System.Type type){
         // This uses exact type equality, so Nullable<int>, enums, Char and Boolean all return
         // false.
         if (type == typeof(System.UInt16) ||
             type == typeof(System.UInt32) ||
             type == typeof(System.UInt64) ||
             type == typeof(System.Byte)   ||
             type == typeof(System.Decimal)||
             type == typeof(System.Double) ||
             type == typeof(System.Int16)  ||
             type == typeof(System.Int32)  ||
             type == typeof(System.Int64)  ||
             type == typeof(System.SByte)  ||
             type == typeof(System.Single))
         {
            return true;
         }
         return false;
      }
   }
}
