// Plain stand-in for the map renderer (the graphics library's map of inventory entities, which no
// part holds): the members the callers use, holding the entities they put on the map, drawing
// nothing beyond an empty control.
namespace VpxClientGraphics.Maps {
   using System.Collections.Generic;
   using System.Collections.ObjectModel;

   using QuabeVia;

   /// <summary>
   /// A map of inventory entities: the entities put on it, each once, in the order given.
   /// </summary>
   public class InventoryMapView : MapView {
      private readonly List<ManagedObject> mEntities = new List<ManagedObject>();

      public ReadOnlyCollection<ManagedObject> Entities {
         get { return mEntities.AsReadOnly(); }
      }

      public void AddEntity(ManagedObject entity) {
         if (entity != null && !mEntities.Contains(entity)) {
            mEntities.Add(entity);
         }
      }

      public void RemoveEntity(ManagedObject entity) {
         mEntities.Remove(entity);
      }

      public void ClearEntities() {
         mEntities.Clear();
      }
   }
}
