// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   /// <summary>
   /// The collector pages through TaskInfo records. GetLatestPage reads a property, while ReadNext
   /// and ReadPrev are methods that take a count. All three return TaskInfoArray, and Remove takes
   /// no arguments.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class TaskHistoryCollector : global::QuabeVia.ManagedObject {
      /// <summary>
      /// The constructor is protected internal, so a collector can't be created with new from
      /// outside this assembly.
      /// </summary>
      protected internal TaskHistoryCollector() {
      }
      /// <summary>
      /// This parameterless Remove is a call on the collector itself, which is different from
      /// TaskHistoryCollectorArray.Remove(item), which only drops an entry from a local array. The
      /// InvokeMethod result is discarded.
      /// </summary>
      public void Remove() {
         object[] args = new object[] {};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.TaskHistoryCollector.Remove, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Remove(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.TaskHistoryCollector.Remove, args);
      }
      [global::QuabeVia.PropertyAccessorAttribute("latestPage")]
      public global::Vmomi.TaskInfoArray GetLatestPage() {
         // The result is cast to TaskInfoArray, so a null result comes back as null rather than as
         // an empty array.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.TaskHistoryCollector.PropertyPath.LatestPage);
         return (global::Vmomi.TaskInfoArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("latestPage")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetLatestPage(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.TaskHistoryCollector.PropertyPath.LatestPage);
      }
      /// <summary>
      /// maxCount is boxed into a one-element args array. Nothing here bounds it, so zero or a
      /// negative count is passed on exactly as given.
      /// </summary>
      public global::Vmomi.TaskInfoArray ReadNext(int maxCount) {
         object[] args = new object[] {maxCount};
         // The cast is to TaskInfoArray, the same type GetLatestPage returns, so both ways of
         // reading yield the same wrapper.
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.TaskHistoryCollector.ReadNext, args);
         return (global::Vmomi.TaskInfoArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ReadNext(int maxCount, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {maxCount};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.TaskHistoryCollector.ReadNext, args);
      }
      /// <summary>
      /// This has the same shape as ReadNext with its own descriptor. Swapping the two descriptors
      /// would reverse the direction of reading without any compile error.
      /// </summary>
      public global::Vmomi.TaskInfoArray ReadPrev(int maxCount) {
         object[] args = new object[] {maxCount};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.TaskHistoryCollector.ReadPrev, args);
         return (global::Vmomi.TaskInfoArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ReadPrev(int maxCount, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {maxCount};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.TaskHistoryCollector.ReadPrev, args);
      }
   }
   [System.Serializable]
   public class TaskHistoryCollectorArray : global::QuabeVia.ManagedObjectArray {
      public TaskHistoryCollectorArray() {
      }
      public TaskHistoryCollectorArray(int capacity) : base(capacity) {
      }
      public TaskHistoryCollectorArray(global::Vmomi.TaskHistoryCollector[] c) : base(c) {
      }
      /// <summary>
      /// Enumerable.ToArray copies c, and a null c throws ArgumentNullException.
      /// </summary>
      public TaskHistoryCollectorArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator TaskHistoryCollectorArray(global::Vmomi.TaskHistoryCollector[] rhs) {
         return new TaskHistoryCollectorArray(rhs);
      }
      public new global::Vmomi.TaskHistoryCollector this[int index] {
         get { return (global::Vmomi.TaskHistoryCollector)GetElement(index); }
      }
      public void Append(global::Vmomi.TaskHistoryCollector item) {
         // The object cast selects the base Append rather than this typed overload, preventing
         // endless recursion.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.TaskHistoryCollector val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.TaskHistoryCollector item) {
         Remove((object)item);
      }
   }
}
