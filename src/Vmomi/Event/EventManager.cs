// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Event {
   /// <summary>
   /// Client handle for the server's event manager. It reads the event description, creates history
   /// collectors from a filter spec, logs user messages against an entity, posts events, queries
   /// the last events and fetches the argument descriptions for an event type id. Each operation
   /// boxes its parameters into an object array in declared order and passes them, with a
   /// descriptor from VmomiSupport.MetaTypes, to InvokeMethod, casting the reply for blocking
   /// calls. Async overloads take a return handler and return the pending invocation instead.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class EventManager : global::QuabeVia.ManagedObject {
      protected internal EventManager() {
      }
      [global::QuabeVia.PropertyAccessorAttribute("description")]
      public global::Vmomi.Event.EventDescription GetDescription() {
         // description is a property, so it is read with InvokePropertyGet rather than invoked,
         // and the reply is cast to EventDescription.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Event.EventManager.PropertyPath.Description);
         return (global::Vmomi.Event.EventDescription)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("description")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetDescription(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Event.EventManager.PropertyPath.Description);
      }
      /// <summary>
      /// This is the shown way to obtain an EventHistoryCollector, whose constructor is not public.
      /// The filter goes as the only argument, and a reply that is not a collector throws
      /// InvalidCastException.
      /// </summary>
      public global::Vmomi.Event.EventHistoryCollector CreateCollector(global::Vmomi.Event.EventFilterSpec filter) {
         object[] args = new object[] {filter};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Event.EventManager.CreateCollector, args);
         return (global::Vmomi.Event.EventHistoryCollector)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CreateCollector(global::Vmomi.Event.EventFilterSpec filter, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {filter};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Event.EventManager.CreateCollector, args);
      }
      public void LogUserEvent(global::Vmomi.ManagedEntity entity, string msg) {
         // entity comes first and msg second; the order in the array must match the LogUserEvent
         // descriptor.
         object[] args = new object[] {entity, msg};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Event.EventManager.LogUserEvent, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation LogUserEvent(global::Vmomi.ManagedEntity entity, string msg, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {entity, msg};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Event.EventManager.LogUserEvent, args);
      }
      /// <summary>
      /// taskInfo is tagged Optional and may be passed as null; it still takes the second slot, so
      /// eventToPost always stays first.
      /// </summary>
      public void PostEvent(global::Vmomi.Event.Event eventToPost, [global::QuabeVia.OptionalAttribute()]global::Vmomi.TaskInfo taskInfo) {
         object[] args = new object[] {eventToPost, taskInfo};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Event.EventManager.PostEvent, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation PostEvent(global::Vmomi.Event.Event eventToPost, [global::QuabeVia.OptionalAttribute()]global::Vmomi.TaskInfo taskInfo, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {eventToPost, taskInfo};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Event.EventManager.PostEvent, args);
      }
      /// <summary>
      /// Returns an EventArray, so the results can be read through its typed indexer just like
      /// collector pages.
      /// </summary>
      public global::Vmomi.Event.EventArray QueryLastEvent(global::Vmomi.Event.LastEventFilterSpec filter) {
         object[] args = new object[] {filter};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Event.EventManager.QueryLastEvent, args);
         return (global::Vmomi.Event.EventArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryLastEvent(global::Vmomi.Event.LastEventFilterSpec filter, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {filter};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Event.EventManager.QueryLastEvent, args);
      }
      /// <summary>
      /// The reply is cast to the nested EventDescription.EventArgDescArray; eventTypeId is a plain
      /// string, like EventEx.EventTypeId.
      /// </summary>
      public global::Vmomi.Event.EventDescription.EventArgDescArray RetrieveArgumentDescription(string eventTypeId) {
         object[] args = new object[] {eventTypeId};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Event.EventManager.RetrieveArgumentDescription, args);
         return (global::Vmomi.Event.EventDescription.EventArgDescArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation RetrieveArgumentDescription(string eventTypeId, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {eventTypeId};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Event.EventManager.RetrieveArgumentDescription, args);
      }
   }
   [System.Serializable]
   public class EventManagerArray : global::QuabeVia.ManagedObjectArray {
      public EventManagerArray() {
      }
      public EventManagerArray(int capacity) : base(capacity) {
      }
      public EventManagerArray(global::Vmomi.Event.EventManager[] c) : base(c) {
      }
      /// <summary>
      /// This works like the collector array: ToArray copies the collection and throws on null, and
      /// element types are checked only by the indexer's cast.
      /// </summary>
      public EventManagerArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator EventManagerArray(global::Vmomi.Event.EventManager[] rhs) {
         return new EventManagerArray(rhs);
      }
      public new global::Vmomi.Event.EventManager this[int index] {
         get { return (global::Vmomi.Event.EventManager)GetElement(index); }
      }
      public void Append(global::Vmomi.Event.EventManager item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Event.EventManager val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Event.EventManager item) {
         Remove((object)item);
      }
   }
}
