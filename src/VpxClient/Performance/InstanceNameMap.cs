using System;
using QuabeVia;
using Vmomi;

namespace VpxClient.Performance
{
   /// <summary>
   /// The names the performance charts show for the instances of an entity's counters: the empty
   /// instance is the entity itself (its inventory name), an instance that is an object of the
   /// entity's connection (a datastore, a child machine) is that object's name, and any other
   /// instance (a device, a path) is shown as the server names it.
   /// </summary>
   public class InstanceNameMap
   {
      public delegate void InstanceNameMapUpdatedHandler(object sender);

      private ManagedObject mEntity;

      /// <summary>
      /// The names changed; the charts ask for them again.
      /// </summary>
      public event InstanceNameMapUpdatedHandler OnInstanceNameMapUpdated;

      public InstanceNameMap(ManagedObject entity)
      {
         mEntity = entity;
      }

      /// <summary>
      /// The name of the instance of metric (a metric of counter).
      /// </summary>
      public string GetInstanceName(PerformanceManager.CounterInfo counter, PerformanceManager.MetricId metric)
      {
         string instance = metric != null ? metric.Instance : null;
         if (mEntity == null || mEntity.Service == null || mEntity.Service.Inventory == null)
         {
            return instance ?? string.Empty;
         }
         if (string.IsNullOrEmpty(instance))
         {
            return mEntity.Service.Inventory.GetName(mEntity);
         }
         ManagedObject obj = null;
         try
         {
            obj = mEntity.Service.ManagedObjects[instance];
         }
         catch (Exception)
         {
            obj = null;
         }
         if (obj != null && mEntity.Service.Inventory.Contains(obj))
         {
            return mEntity.Service.Inventory.GetName(obj);
         }
         return instance;
      }

      /// <summary>
      /// The charts are done with the names: the map lets go of its entity and listeners.
      /// </summary>
      public void Destroy()
      {
         mEntity = null;
         OnInstanceNameMapUpdated = null;
      }
   }
}
