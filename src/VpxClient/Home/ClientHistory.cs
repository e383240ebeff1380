namespace VpxClient.Home
{
   /// <summary>
   /// The client's one back/forward history, over the home page's views and the inventory's
   /// objects alike; the navigation bar, the home page and the inventory add to it, and the
   /// history toolbar moves through it.
   /// </summary>
   public static class ClientHistory
   {
      private static InventoryHistory sHistory;

      /// <summary>
      /// Made on first use; its entries go to the main view's views and to its inventory.
      /// </summary>
      public static InventoryHistory TheHistory
      {
         get
         {
            if (sHistory == null)
            {
               sHistory = new InventoryHistory(null);
            }
            return sHistory;
         }
      }
   }
}
