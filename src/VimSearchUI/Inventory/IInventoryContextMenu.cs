using System.Collections.Generic;
using System.Drawing;
using VimSearchUI.Result;

namespace VimSearchUI.Inventory
{
   /// <summary>
   /// The inventory's context menu for the selected result rows.
   /// </summary>
   public interface IInventoryContextMenu
   {
      void Show(Point location, IList<SearchResultRow> selectedRows);
   }
}
