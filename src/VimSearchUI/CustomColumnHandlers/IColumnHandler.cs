using System.Windows.Forms;
using EvteTo.CustomControls;
using VimSearchUI.Result;

namespace VimSearchUI.CustomColumnHandlers
{
   /// <summary>
   /// Shows the cells of one result column in the result list: adds a row's cell, updates it when
   /// the row's value changes, greys it out when the row's object is deleted, and sets up the
   /// column's header.
   /// </summary>
   internal interface IColumnHandler
   {
      ObjectEx AddFormattedCell(ListViewEx listView, ListViewItem item, SearchResultRow row, SearchResultColumn column, int columnIndex);

      ObjectEx UpdateFormattedCell(ListViewEx listView, ListViewItem item, SearchResultRow row, SearchResultColumn column, int columnIndex);

      ObjectEx DisableFormattedCell(ListViewEx listView, ListViewItem item, SearchResultRow row, SearchResultColumn column, int columnIndex);

      void InitColumnHeader(ColumnHeaderEx columnHeader, ListViewEx listView);
   }
}
