#region Using directives
using System;
using System.Windows.Forms;
using EvteTo.CustomControls;
using ColumnStyle = EvteTo.CustomControls.ColumnStyle;

using Vmomi;

using VimSearchUI.Common;
using VimSearchUI.Resources;
using VimSearchUI.Result;
#endregion

namespace VimSearchUI.CustomColumnHandlers
{
   /// <summary>
   /// Column Handler for columns that need Meter Object. Currently for host.
   /// </summary>
   internal class HostCpuMemColumnHandler : BaseColumnHandler
   {
      #region Construction
      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="columnTitle">Title of the column</param>
      public HostCpuMemColumnHandler(string columnTitle)
         : base(columnTitle)
      {
         // nothing to do
      }
      #endregion

      #region Public Interface
      private static void SetLevel(MeterObject meterObject, SearchResultColumn column, SearchResultRow row)
      {
         // -1 marks "no value", and in that case the meter is left as it is.
         int value = -1;
         object propertyValue = row[column];
         if (propertyValue is int)
         {
            value = (int)propertyValue;
         }
         if (propertyValue is int?)
         {
            var propertyValueNullable = (int?)propertyValue;
            if (propertyValueNullable.HasValue)
            {
               value = ((int?)propertyValue).Value;
            }
         }

         if (value != -1)
         {
            // Level and TotalRange are both set to the value, so any value shows as a full meter,
            // and the number itself sorts the column.
            meterObject.Level = value;
            meterObject.TotalRange = value;
         }
      }

      /// <summary>
      /// Adds a formatted ObjectEx to represent the cell. The object must have 1 sub item being added.
      /// </summary>
      /// <param name="listView">The list view</param>
      /// <param name="item">The list view item</param>
      /// <param name="row">The result row</param>
      /// <param name="column">The column</param>
      /// <param name="columnIndex">The columnIndex</param>
      /// <returns>Subitems</returns>
      public override ObjectEx AddFormattedCell(
         ListViewEx listView,
         ListViewItem item,
         SearchResultRow row,
         SearchResultColumn column,
         int columnIndex)
      {
         // The meter starts at -1, and SetLevel replaces that only when the row has an int value.
         MeterObject meterObject = listView.AddMeterSubItem(item, column, columnIndex, -1);
         SetLevel(meterObject, column, row);
         return meterObject;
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
         // The sub item already in place is reused; non-meter objects are returned without being
         // touched.
         ObjectEx objEx = listView.GetObject(item.SubItems[columnIndex]);

         MeterObject meterObject = objEx as MeterObject;
         if (meterObject != null)
         {
            SetLevel(meterObject, column, row);
         }
         return objEx;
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
         columnHeader.ColumnImage = InternalResource.MemCpuUsageColumnImage;
         columnHeader.ColumnImageCount = 2;
         columnHeader.ColumnImageCountEx = 1;
         columnHeader.ColumnImageEx = null;
         columnHeader.ColumnStyle = ColumnStyle.NumberDescending;
      }
      #endregion
   }
}
