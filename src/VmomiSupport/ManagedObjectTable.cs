using System;
using System.Collections.Generic;
using QuabeVia;

namespace VmomiSupport {
   /// <summary>
   /// The managed objects of one service: one proxy per object, created on first use and bound
   /// to the service, so the same reference always gives the same proxy.
   /// </summary>
   public class ManagedObjectTable {
      private readonly Service mService;
      private readonly Dictionary<string, ManagedObject> mObjects = new Dictionary<string, ManagedObject>();

      internal ManagedObjectTable(Service service) {
         mService = service;
      }

      /// <summary>
      /// The object named "Type:id" by its wire type name, such as "EsxAgentManager:EsxAgentManager";
      /// null when the text has no colon or names no managed object type of the service's API.
      /// </summary>
      public ManagedObject this[string suid] {
         get {
            int colon = suid == null ? -1 : suid.IndexOf(':');
            if (colon < 0) {
               return null;
            }
            string wireType = suid.Substring(0, colon);
            Type type = mService.SoapServiceInfo.NameMap.TypeOf(wireType);
            if (type == null || !typeof(ManagedObject).IsAssignableFrom(type)) {
               return null;
            }
            return Get(type, wireType, suid.Substring(colon + 1));
         }
      }

      /// <summary>
      /// The object of the given managed object type and id; null for a null id.
      /// </summary>
      public ManagedObject this[Type type, string id] {
         get {
            if (id == null) {
               return null;
            }
            if (type == null || !typeof(ManagedObject).IsAssignableFrom(type)) {
               throw new ArgumentException("Not a managed object type: " + type, "type");
            }
            return Get(type, mService.SoapServiceInfo.NameMap.WireNameOf(type), id);
         }
      }

      public T GetObject<T>(string id) where T : ManagedObject {
         return (T)this[typeof(T), id];
      }

      internal ManagedObject Get(Type type, string wireType, string id) {
         string key = wireType + ":" + id;
         lock (mObjects) {
            ManagedObject mo;
            if (!mObjects.TryGetValue(key, out mo)) {
               mo = (ManagedObject)mService.SoapServiceInfo.Reflector.Construct(type);
               mo.Attach(mService, new ManagedObjectReference(wireType, id));
               mObjects[key] = mo;
            }
            return mo;
         }
      }
   }
}
