/*
 * Lets callers name and navigate to objects, optionally with a key. It also exposes the current
 * InventoryStyles view and signals when it changes.
 */
using System;

namespace EvteTo.VIClient.Plugins2
{
   public interface Inventory
   {
      String GetName( ManagedObjectReference obj );
      void NavigateTo( ManagedObjectReference obj );
      void NavigateTo( ManagedObjectReference obj, String key );

      // UI-decided: Inventory styles.
      InventoryStyles ViewStyle{ get; }
      event EventHandler ViewStyleChanged;
   }

   // UI-decided: Inventory styles.
   public enum InventoryStyles { All, Physical, Virtual, Storage, Networking }
}
