using EvteTo.SearchControls.Configuration;

namespace VimSearchUI.Inventory
{
   /// <summary>
   /// What the client gives the search screens to act on the inventory: a context menu for the
   /// results of a type, and a way to show an object in the inventory.
   /// </summary>
   public interface IInventoryFactory
   {
      IInventoryContextMenu CreateContextMenu(SearchableType matchedType);

      IInventoryNavigator CreateNavigator();
   }
}
