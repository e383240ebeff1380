#region Using directives
using System;
using System.Windows.Forms;
using EvteTo.CustomControls;
using ColumnStyle = EvteTo.CustomControls.ColumnStyle;

using Vmomi;
using QuabeVia;

using VimSearchUI.Resources;
using VimSearchUI.Result;
using VimSearchUI.Common;
#endregion

namespace VimSearchUI.CustomColumnHandlers
{
   /// <summary>
   /// Column Handler for columns that need Meter Object. Currently for vm.
   /// </summary>
   internal class CpuMemColumnHandler : BaseColumnHandler
   {
      #region Construction
      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="columnTitle">Title of the column</param>
      /// <param name="currentValuePropPath">PropertyPath of the current value for Cpu or Memory</param>
      /// <param name="totalPropPath">PropertyPath of the total available value for Cpu or Memory</param>
      public CpuMemColumnHandler(string columnTitle, PropertyPath currentValuePropPath, PropertyPath totalPropPath)
         : base(columnTitle)
      {
         mCurrentValuePropPath = currentValuePropPath;
         mTotalPropPath = totalPropPath;
      }
      #endregion

      #region Public Interface
      /// <summary>
      /// Set the level to the percentile of the current value
      /// </summary>
      /// <param name="meterObject"> Object needs be composed of meter sub item</param>
      /// <param name="row"> resultset row that contains the actual value</param>
      private void SetLevel(MeterObject meterObject, SearchResultRow row)
      {
         // The meter always runs 0 to 100, so Level is a percentage of the total.
         meterObject.TotalRange = 100;

         // When either value is missing, Level is not set at all and keeps whatever it had before.
         if (row[mCurrentValuePropPath] != null && row[mTotalPropPath] != null)
         {
            int current = 0;
               // The value can come in as a boxed int or a nullable int; a null nullable leaves
               // current at 0.
               if (row[mCurrentValuePropPath] is int?)
               {
                  var currentNullable = (int?)row[mCurrentValuePropPath];
                  if (currentNullable.HasValue)
                  {
                     current = ((int?)row[mCurrentValuePropPath]).Value;
                  }
               }
               if (row[mCurrentValuePropPath] is int)
               {
                  current = (int)row[mCurrentValuePropPath];
               }

            // The total is cast directly, so it has to hold a boxed int.
            int total = (int)row[mTotalPropPath];
            
            // A zero total is guarded here to avoid dividing by zero, and a zero current simply
            // shows an empty meter.
            if (current != 0 && total != 0)
            {
               // Integer percentage that rounds down. For example, current 750 and total 2000
               // gives 75000 / 2000 = 37. The multiplication by 100 runs before the division, so
               // precision is kept, but a current above about 21 million would overflow int.
               meterObject.Level = (100 * current) / total;
               return;
            }
            
            //we just don't have where to get the actual value
            meterObject.Level = 0;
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
      public override ObjectEx AddFormattedCell(ListViewEx listView,
         ListViewItem item,
         SearchResultRow row,
         SearchResultColumn column,
         int columnIndex)
      {
         // The meter is created with -1, and SetLevel then fills in the actual range and level.
         MeterObject meterObject = listView.AddMeterSubItem(item, column, columnIndex, -1);

         SetLevel(meterObject, row);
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
         // Update reuses the existing sub item object; if it is not a meter, it is returned
         // unchanged.
         ObjectEx objEx = listView.GetObject(item.SubItems[columnIndex]);

         MeterObject meterObject = objEx as MeterObject;
         if (meterObject != null)
         {
            SetLevel(meterObject, row);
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
         columnHeader.ColumnImage = InternalResource.CpuMemoryColumnImage;
         columnHeader.ColumnImageCount = 2;
         columnHeader.ColumnImageCountEx = 1;
         columnHeader.ColumnImageEx = null;
         // Sorting on this column is numeric and descending.
         columnHeader.ColumnStyle = ColumnStyle.NumberDescending;
      }
      #endregion

      #region Private Fields
      /// <summary>
      /// PropertyPath for current value used to determine level
      /// </summary>
      readonly PropertyPath mCurrentValuePropPath; 


      /// <summary>
      /// PropertyPath for max value used to determine level
      /// </summary>
      readonly PropertyPath mTotalPropPath; 


      #endregion
   }
}
