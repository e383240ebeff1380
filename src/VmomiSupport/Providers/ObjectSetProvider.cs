using System;

namespace VmomiSupport.Providers {
   /// <summary>
   /// Makes the object set providers.
   /// </summary>
   public static class ObjectSetProvider {
      public static class Factory {
         /// <summary>
         /// A live provider of the objects of the given type below container, looked up through
         /// the search of the service's group every pollingIntervalMs milliseconds. With
         /// pollOnFirstSubscribe the first subscriber gets a result at once, else after one
         /// interval.
         /// </summary>
         public static LiveFilterOrderObjectSetProvider<T> NewLiveFilterOrderObjectSetProvider<T>(
            Service service, bool pollOnFirstSubscribe, Vmomi.ManagedEntity container, Type type,
            int pollingIntervalMs) where T : Vmomi.ManagedEntity {
            MultiServiceGroup2 group = service.MultiServiceGroup;
            EvteTo.VimServices.SearchService search = group != null ? group.SearchServiceFor(service) : null;
            if (search == null) {
               throw new InvalidOperationException("The service has no search service");
            }
            return new EvteTo.VimServices.Search.LiveFilterOrderObjectSetProviderImpl<T>(
               search, container, type, pollOnFirstSubscribe, pollingIntervalMs);
         }
      }
   }
}
