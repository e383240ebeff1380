// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Event {
   /// <summary>
   /// Client handle for a server-side collector of event history pages. Each method packs its
   /// arguments into an object array and hands it, with the matching descriptor from
   /// VmomiSupport.MetaTypes, to InvokeMethod or InvokePropertyGet on ManagedObject. Every call has
   /// a blocking form that casts the result, and an Async form that takes a return handler and
   /// gives back the pending invocation instead. The constructor is protected internal, so outside
   /// code gets an instance from a call such as EventManager.CreateCollector, and
   /// EventHistoryCollectorArray wraps lists of them.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class EventHistoryCollector : global::QuabeVia.ManagedObject {
      protected internal EventHistoryCollector() {
      }
      public void Remove() {
         // Remove takes no arguments, but an empty array is still passed, so InvokeMethod always
         // gets an argument list.
         object[] args = new object[] {};
         // The blocking form discards whatever InvokeMethod returns.
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Event.EventHistoryCollector.Remove, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Remove(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         // The Async form returns the MethodInvocation from InvokeMethod instead of a result; the
         // handler h is passed along with the call.
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Event.EventHistoryCollector.Remove, args);
      }
      public void Reset() {
         object[] args = new object[] {};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Event.EventHistoryCollector.Reset, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Reset(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Event.EventHistoryCollector.Reset, args);
      }
      public void SetLatestPageSize(int maxCount) {
         // maxCount is boxed into the array, and its position in the array must match the
         // parameter order of the SetLatestPageSize descriptor.
         object[] args = new object[] {maxCount};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Event.EventHistoryCollector.SetLatestPageSize, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation SetLatestPageSize(int maxCount, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {maxCount};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Event.EventHistoryCollector.SetLatestPageSize, args);
      }
      [global::QuabeVia.PropertyAccessorAttribute("latestPage")]
      public global::Vmomi.Event.EventArray GetLatestPage() {
         // latestPage is read as a property, not called as a method, so it goes through
         // InvokePropertyGet with a property path.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Event.EventHistoryCollector.PropertyPath.LatestPage);
         // A null result stays null through the cast; a result of any other type throws
         // InvalidCastException.
         return (global::Vmomi.Event.EventArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("latestPage")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetLatestPage(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Event.EventHistoryCollector.PropertyPath.LatestPage);
      }
      /// <summary>
      /// ReadNext and ReadPrev differ only in the descriptor passed to InvokeMethod; both box
      /// maxCount and cast the reply to EventArray.
      /// </summary>
      public global::Vmomi.Event.EventArray ReadNext(int maxCount) {
         object[] args = new object[] {maxCount};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Event.EventHistoryCollector.ReadNext, args);
         return (global::Vmomi.Event.EventArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ReadNext(int maxCount, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {maxCount};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Event.EventHistoryCollector.ReadNext, args);
      }
      public global::Vmomi.Event.EventArray ReadPrev(int maxCount) {
         object[] args = new object[] {maxCount};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Event.EventHistoryCollector.ReadPrev, args);
         return (global::Vmomi.Event.EventArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ReadPrev(int maxCount, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {maxCount};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Event.EventHistoryCollector.ReadPrev, args);
      }
   }
   [System.Serializable]
   public class EventHistoryCollectorArray : global::QuabeVia.ManagedObjectArray {
      public EventHistoryCollectorArray() {
      }
      public EventHistoryCollectorArray(int capacity) : base(capacity) {
      }
      public EventHistoryCollectorArray(global::Vmomi.Event.EventHistoryCollector[] c) : base(c) {
      }
      /// <summary>
      /// Copies any ManagedObject collection with ToArray, which throws ArgumentNullException for
      /// null. The elements are not checked here, so an element that is not a collector makes the
      /// indexer throw when that element is read.
      /// </summary>
      public EventHistoryCollectorArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator EventHistoryCollectorArray(global::Vmomi.Event.EventHistoryCollector[] rhs) {
         return new EventHistoryCollectorArray(rhs);
      }
      public new global::Vmomi.Event.EventHistoryCollector this[int index] {
         get { return (global::Vmomi.Event.EventHistoryCollector)GetElement(index); }
      }
      public void Append(global::Vmomi.Event.EventHistoryCollector item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Event.EventHistoryCollector val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Event.EventHistoryCollector item) {
         Remove((object)item);
      }
   }
}
