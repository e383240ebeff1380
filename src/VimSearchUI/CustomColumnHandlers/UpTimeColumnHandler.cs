#region Using directives
using System;
using System.Windows.Forms;

using EvteTo.CustomControls;

using VimSearchUI.Result;
using VimSearchUI.Common;
#endregion


namespace VimSearchUI.CustomColumnHandlers
{
   /// <summary>
   /// Handles querystat.uptime for a oh row
   /// with display of an image and text.
   /// </summary>
   internal class UpTimeColumnHandler : BaseColumnHandler
   {
      #region Construction
      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="columnTitle">Title of the column</param>
      public UpTimeColumnHandler(string columnTitle)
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
         string uptimeString = GetFormattedTime(row, column);
         return listView.AddTextSubItem(item, column, columnIndex, uptimeString);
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
         string uptimeString = GetFormattedTime(row, column);
         return listView.UpdateTextSubitem(item, columnIndex, uptimeString);
      }
      #endregion

      #region Private Methods
      static string GetFormattedTime(SearchResultRow row, SearchResultColumn column)
      {
         string uptimeString = string.Empty;
         DateTime? asOfTime = null;
         object propertyValue = row[column];
         // The value may arrive as DateTime or DateTime?; any other type, or null, leaves the cell
         // empty.
         if (propertyValue is DateTime)
         {
            asOfTime = (DateTime)propertyValue;
         }
         if (propertyValue is DateTime?)
         {
            asOfTime = (DateTime?)propertyValue;
         }
         if (asOfTime != null)
         {
            // Both times are converted to UTC so that local offsets cancel out of the difference.
            asOfTime = ((DateTime)asOfTime).ToUniversalTime();
            TimeSpan deltaTime = DateTime.Now.ToUniversalTime() - (DateTime)asOfTime;
            // The elapsed time is passed as whole seconds, with the fraction dropped. For example,
            // a start 90.7 seconds ago passes 90. A start time in the future gives a negative
            // count.
            uptimeString = EvteTo.CustomControls.Format.Time((int)deltaTime.TotalSeconds);
         }
         return uptimeString;
      }

      #endregion
   }
}
