#region Using directives
using System.Windows.Forms;

using EvteTo.CustomControls;
using ColumnStyle = EvteTo.CustomControls.ColumnStyle;

using VimSearchUI.Result;
using VimSearchUI.Common;
#endregion

namespace VimSearchUI.CustomColumnHandlers
{
   /// <summary>
   /// Handles a file size property.
   /// </summary>
   internal class StorageSizeColumnHandler : BaseColumnHandler
   {
      #region Construction
      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="columnTitle">Title of the column</param>
      public StorageSizeColumnHandler(string columnTitle)
         : base(columnTitle)
      {
         // nothing to do
      }
      #endregion

      #region Public Interface
      /// <summary>
      /// Adds a formatted ObjectEx to represent the cell. The object must have 1 sub item being added.
      /// </summary>
      /// <param name="listView">The list view</param>
      /// <param name="item">The list view item</param>
      /// <param name="row">The result row</param>
      /// <param name="column">The column</param>
      /// <param name="columnIndex">The columnIndex</param>
      /// <returns>Subitems</returns>
      public override ObjectEx AddFormattedCell(ListViewEx listView, 
         ListViewItem item, 
         SearchResultRow row, 
         SearchResultColumn column,  
         int columnIndex)
      {
         string sizeStr = GetValue(row, column);
         return listView.AddTextSubItem(item, column, columnIndex, sizeStr);
      }

      /// <summary>
      /// Updates a formatted ObjectEx to represent the new cell value
      /// </summary>
      /// <param name="listView">The list view</param>
      /// <param name="item">The list view item</param>
      /// <param name="row">The result row</param>
      /// <param name="column">The column</param>
      /// <param name="columnIndex">The columnIndex</param>
      /// <returns>Pre-Initialized</returns>
      public override ObjectEx UpdateFormattedCell(ListViewEx listView, 
         ListViewItem item, 
         SearchResultRow row, 
         SearchResultColumn column, 
         int columnIndex)
      {
         string sizeStr = GetValue(row, column);
         return listView.UpdateTextSubitem(item, columnIndex, sizeStr);
      }

      /// <summary>
      /// Inits a ColumnHeader.
      /// Must be overridden by derived classes, since each type of column 
      /// needs different specializations
      /// </summary>
      /// <param name="columnHeader">The ColumnHeader to init</param>
      /// <param name="listView">The list view</param>
      public override void InitColumnHeader(ColumnHeaderEx columnHeader, ListViewEx listView)
      {
         base.InitColumnHeader(columnHeader, listView);
         // Sorting on this column is by integer value rather than by the displayed text.
         columnHeader.ColumnStyle = ColumnStyle.Integers;
      }
      #endregion

      #region Private Methods
      static string GetValue(SearchResultRow row, SearchResultColumn column)
      {
         string sizeStr = string.Empty;
         object value = row[column];
         if (value != null)
         {
            // A non-null value must be a boxed long; any other type fails this cast.
            long size = (long)value;
            // Sizes use base 1024 with 2 decimals and a "B" unit, so 1536 bytes scales by 1024 to
            // about 1.5 in the next unit up.
            sizeStr = EvteTo.CustomControls.Format.Storage(size, 2, null, null, "B", 1024);
         }
         return sizeStr;
      }
      #endregion
   }
}
