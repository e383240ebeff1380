#region Using directives
using System.Windows.Forms;

using EvteTo.CustomControls;

using Vmomi;

using VimSearchUI.Resources;
using VimSearchUI.Result;
#endregion

namespace VimSearchUI.CustomColumnHandlers
{
   /// <summary>
   /// Handles all managed entities status properties.
   /// </summary>
   internal class MEStatusColumnHandler : DefaultColumnHandler
   {
      #region Types
      /// <summary>
      /// Images contained in the imagelist for ManagedEntity.Status
      /// </summary>
      enum StatusImageIndex
      {
         /// <summary>
         /// Member order matches the image order in StatusColumnImage, since the values are cast
         /// straight to image indexes.
         /// </summary>
         Red,
         Yellow,
         Green,
         Gray
      }
      #endregion

      #region Construction
      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="columnTitle">Title of the column</param>
      public MEStatusColumnHandler(string columnTitle)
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
         // A null status falls back to the plain text cell of the base class rather than showing
         // an image.
         object value = row[column];
         if (value != null)
         {
            ManagedEntity.Status status = (ManagedEntity.Status)value;
            // The sub item is created with the green image and then set to the real status, which
            // leaves green as the starting value.
            ImageObject textObject = listView.AddImageSubItem(item, column, columnIndex, (int)StatusImageIndex.Green);
            textObject.ImageIndex = GetImageIndex(status);
            return textObject;
         }
         else
         {
            return base.AddFormattedCell(listView, item, row, column, columnIndex);
         }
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
         // The base call refreshes the text first; the image is then set on the same object only
         // when a status is present.
         ObjectEx textObject = base.UpdateFormattedCell(listView, item, row, column, columnIndex);
         object value = row[column];
         if (value != null)
         {
            ManagedEntity.Status status = (ManagedEntity.Status)value;
            textObject.ImageIndex = GetImageIndex(status);
         }
         return textObject;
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
         // The header strip is declared to hold 4 images, one for each StatusImageIndex value.
         columnHeader.ColumnImage = InternalResource.StatusColumnImage;
         columnHeader.ColumnImageCount = 4;
         columnHeader.ColumnImageCountEx = 1;
         columnHeader.ColumnImageEx = null;
      }
      #endregion

      #region Helpers
      /// <summary>
      /// Maps the enum value to the imageindex
      /// </summary>
      static int GetImageIndex(ManagedEntity.Status status)
      {
         switch (status)
         {
            case ManagedEntity.Status.red:
               return (int)StatusImageIndex.Red;
            case ManagedEntity.Status.yellow:
               return (int)StatusImageIndex.Yellow;
            case ManagedEntity.Status.green:
               return (int)StatusImageIndex.Green;
            case ManagedEntity.Status.gray:
               return (int)StatusImageIndex.Gray;
            default:
               // Status values not listed here show as green.
               return (int)StatusImageIndex.Green;
         }
      }
      #endregion
   }
}
