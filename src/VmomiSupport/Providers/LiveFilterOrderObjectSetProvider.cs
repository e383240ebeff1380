using QuabeVia;

namespace VmomiSupport.Providers {
   /// <summary>
   /// A filtered, ordered provider of views of the objects of type T that looks its set up again
   /// every polling interval while anyone is subscribed, and hands each result to the subscribers.
   /// </summary>
   public interface LiveFilterOrderObjectSetProvider<T> : ObjectViewSetProvider<T> {
      void SubscribeForUpdates(NotifyHandler<ObjectSetEventArgs<ObjectView<T>>> handler);

      void UnsubscribeFromUpdates(NotifyHandler<ObjectSetEventArgs<ObjectView<T>>> handler);
   }
}
