#region Using directives
using System.Windows.Forms;

using EvteTo.CustomControls;

using VimSearchUI.Result;
using VimSearchUI.Common;
#endregion

namespace VimSearchUI.CustomColumnHandlers
{
   /// <summary>
   /// Column Handler for columns that need formatted string.
   /// </summary>
   internal class FormattedTextColumnHandler : BaseColumnHandler
   {
      #region Construction
      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="columnTitle">Title of the column</param>
      /// <param name="formatStr">The format string to use when displaying this column</param>
      public FormattedTextColumnHandler(string columnTitle, string formatStr)
         : base(columnTitle)
      {
         mFormatStr = formatStr;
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
         // The format string must have a {0} placeholder, which receives the value already
         // formatted by Utils.FormatValue. For example, "{0} MHz" with 2400 shows "2400 MHz".
         return listView.AddTextSubItem(item, column, columnIndex, string.Format(mFormatStr, Utils.FormatValue(row[column])));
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
         return listView.UpdateTextSubitem(item, columnIndex, string.Format(mFormatStr, Utils.FormatValue(row[column])));
      }
      #endregion

      #region Private Fields
      /// <summary>
      /// The format string used for the column content.
      /// </summary>
      readonly string mFormatStr;
      #endregion
   }
}
