using QuabeVia;

namespace VimSearchUI.Inventory
{
   /// <summary>
   /// Shows an object in the client's inventory.
   /// </summary>
   public interface IInventoryNavigator
   {
      void NavigateTo(ManagedObject matchedObject);
   }
}
