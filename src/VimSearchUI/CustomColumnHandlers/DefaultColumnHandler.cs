#region Using directives
using System.Windows.Forms;

using EvteTo.CustomControls;

using VimSearchUI.Result;
using VimSearchUI.Common;
#endregion

namespace VimSearchUI.CustomColumnHandlers
{
   /// <summary>
   /// Column Handler for columns there is no dedicated column handler for.
   /// Simply displays the value as a string.
   /// </summary>
   internal class DefaultColumnHandler : BaseColumnHandler
   {
      #region Construction
      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="columnTitle">Title of the column</param>
      public DefaultColumnHandler(string columnTitle)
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
         // This is the fallback for columns without a dedicated handler; any value is turned into
         // text through Utils.FormatValue.
         return listView.AddTextSubItem(item, column, columnIndex, Utils.FormatValue(row[column]));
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
         // Update rewrites only the text of the sub item already at columnIndex; nothing else
         // about the cell changes.
         return listView.UpdateTextSubitem(item, columnIndex, Utils.FormatValue(row[column]));
      }
      #endregion
   }
}
