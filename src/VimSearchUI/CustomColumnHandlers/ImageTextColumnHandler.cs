#region Using directives
using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VimSearchUI.Result;
using VimSearchUI.Common;
#endregion

namespace VimSearchUI.CustomColumnHandlers
{
   /// <summary>
   /// Column Handler for columns need image (size: 16x16) embedded, don't have
   /// dedicated column handler.
   /// Displays the value and with an image in column header only as a string.
   /// </summary>
   internal class ImageTextColumnHandler : DefaultColumnHandler
   {
      #region Construction
      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="columnTitle">Title of the column</param>
      public ImageTextColumnHandler(string columnTitle, Image image)
         : base(columnTitle)
      {
         mImage = image;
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
         ObjectEx objectEx = base.AddFormattedCell(listView, item, row, column, columnIndex);
         // Index 0 is the single image added to the header in InitColumnHeader, so every cell
         // shows that same image.
         objectEx.ImageIndex = 0;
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
         columnHeader.AddColumnImage(mImage);
         // The header holds exactly one image, so the cell index of 0 is the only valid one.
         columnHeader.ColumnImageCount = 1;
      }
      #endregion

      #region Private Fields
      readonly Image mImage;
      #endregion
   }
}
