// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   /// <summary>
   /// Client-side proxy for a server managed object. Each member comes in two forms: a blocking
   /// call that casts the untyped result, and an asynchronous overload that passes the same request
   /// with a handler and returns the invocation object instead of a result.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class TaskManager : global::QuabeVia.ManagedObject {
      /// <summary>
      /// Being protected internal, instances are created only inside this assembly or by
      /// subclasses, never directly by outside callers.
      /// </summary>
      protected internal TaskManager() {
      }
      [global::QuabeVia.PropertyAccessorAttribute("recentTask")]
      public global::Vmomi.TaskArray GetRecentTask() {
         // The result arrives as object and is cast here; a null result stays null, and a value of
         // any other type throws InvalidCastException at this cast.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.TaskManager.PropertyPath.RecentTask);
         return (global::Vmomi.TaskArray)rv;
      }
      /// <summary>
      /// Uses the same property path key as the blocking getter above, so a change to that key must
      /// be made in both overloads.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("recentTask")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetRecentTask(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.TaskManager.PropertyPath.RecentTask);
      }
      public global::Vmomi.TaskHistoryCollector CreateCollector(global::Vmomi.TaskFilterSpec filter) {
         // Arguments travel positionally in this array, so their order must match the server
         // method's parameter list.
         object[] args = new object[] {filter};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.TaskManager.CreateCollector, args);
         return (global::Vmomi.TaskHistoryCollector)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CreateCollector(global::Vmomi.TaskFilterSpec filter, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {filter};
         // The handler goes beside the argument array rather than inside it, so args holds exactly
         // the same single element as in the blocking overload.
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.TaskManager.CreateCollector, args);
      }
      [global::QuabeVia.PropertyAccessorAttribute("description")]
      public global::Vmomi.TaskDescription GetDescription() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.TaskManager.PropertyPath.Description);
         return (global::Vmomi.TaskDescription)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("description")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetDescription(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.TaskManager.PropertyPath.Description);
      }
   }
   [System.Serializable]
   public class TaskManagerArray : global::QuabeVia.ManagedObjectArray {
      public TaskManagerArray() {
      }
      public TaskManagerArray(int capacity) : base(capacity) {
      }
      public TaskManagerArray(global::Vmomi.TaskManager[] c) : base(c) {
      }
      /// <summary>
      /// Enumerable.ToArray copies the collection into a fresh array before the base constructor
      /// receives it; its elements are typed only as ManagedObject, so elements of another managed
      /// type are accepted here and surface only at the indexer's cast.
      /// </summary>
      public TaskManagerArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      /// <summary>
      /// Lets a plain TaskManager[] be assigned wherever a TaskManagerArray is expected, by
      /// wrapping it in a new instance on each conversion.
      /// </summary>
      public static implicit operator TaskManagerArray(global::Vmomi.TaskManager[] rhs) {
         return new TaskManagerArray(rhs);
      }
      /// <summary>
      /// The new modifier hides the base indexer so callers get TaskManager without casting; this
      /// indexer has no setter.
      /// </summary>
      public new global::Vmomi.TaskManager this[int index] {
         get { return (global::Vmomi.TaskManager)GetElement(index); }
      }
      public void Append(global::Vmomi.TaskManager item) {
         // The cast to object makes overload resolution skip this method and reach the inherited
         // Append(object); written as Append(item), the call would bind to this method again and
         // recurse until the stack overflows.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.TaskManager val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.TaskManager item) {
         Remove((object)item);
      }
   }
}
