#region Using directives
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using EvteTo.CustomControls;

using VimSearchUI.Formatting;
using VimSearchUI.Resources;
using VimSearchUI.Result;
#endregion

namespace VimSearchUI.CustomColumnHandlers
{
   /// <summary>
   /// Base class for name columns. 
   /// All columns representing a name should inherit from this class.
   /// Handles formatting the name.
   /// For instance, it could be a vm.name or a host.name
   /// </summary> 
   internal abstract class NameColumnHandler : BaseColumnHandler
   {
      #region Construction
      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="columnTitle">Title of the column</param>
      /// <param name="cellFormatter">The formatter for the result rows for this column</param>
      protected NameColumnHandler(
         string columnTitle,
         IResultCellFormatter cellFormatter)
         : base(columnTitle)
      {
         mCellFormatter = cellFormatter;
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
         // Formatting is delegated to the formatter chosen by the derived class, so the same
         // handler serves VM and host names; the formatter supplies both the text and the image
         // index.
         ResultCell cell = mCellFormatter.FormatCell(row, column);
         ObjectEx textObject = listView.AddTextSubItem(item, column, columnIndex, cell.Text);
         // The image index refers to the column header images registered in InitColumnHeader, so
         // it has to stay in step with the formatter's PossibleImages order.
         textObject.ImageIndex = cell.ImageIndex;
         return textObject;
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
         // Formatting is run again on each update, so a rename or a change of icon shows without
         // the sub item being rebuilt.
         ResultCell cell = mCellFormatter.FormatCell(row, column);
         ObjectEx textObject = listView.UpdateTextSubitem(item, columnIndex, cell.Text); 
         textObject.ImageIndex = cell.ImageIndex;
         return textObject;
      }

      /// <summary>
      /// Disable a cell.
      /// </summary>
      /// <param name="listView">The list view</param>
      /// <param name="item">The list view item</param>
      /// <param name="row">The result row</param>
      /// <param name="column">The column</param>
      /// <param name="columnIndex">The columnIndex</param>
      /// <returns>ObjectEx representing disabled cell</returns>
      public override ObjectEx DisableFormattedCell(ListViewEx listView,
         ListViewItem item,
         SearchResultRow row,
         SearchResultColumn column,
         int columnIndex)
      {
         // The base call runs first so that its disabled state is in place before the text is
         // rewritten here.
         ObjectEx objectEx = base.DisableFormattedCell(listView, item, row, column, columnIndex);
         ResultCell cell = mCellFormatter.FormatCell(row, column);
         StringBuilder builder = new StringBuilder(cell.Text);
         // An empty name is left empty rather than showing only the deleted marker.
         if (builder.Length > 0)
         {
            // The deleted marker is appended after a space, so "web01" shows as "web01 " followed
            // by the DeletedEntity text.
            builder.AppendFormat(" {0}", InternalResource.DeletedEntity);
            listView.UpdateTextSubitem(item, columnIndex, builder.ToString());
         }
         return objectEx;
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
         // Images are added in the formatter's own order, because the cell image indexes count
         // from the first image added here.
         IList<System.Drawing.Image> images = mCellFormatter.PossibleImages;
         foreach(System.Drawing.Image image in images)
         {
            columnHeader.AddColumnImage(image);
         }
         // The image count has to match the number of images added, or the header would index past
         // the list.
         columnHeader.ColumnImageCount = images.Count;
      }
      #endregion

      #region Private Fields
      /// <summary>
      /// Used to format the cells for this column
      /// </summary>
      readonly IResultCellFormatter mCellFormatter;
      #endregion
   }
}
