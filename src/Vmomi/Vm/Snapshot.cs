// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   /// <summary>
   /// Each server method packs its arguments into an object array in declaration order and hands
   /// it, with a metatype descriptor, to InvokeMethod.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class Snapshot : global::QuabeVia.ManagedObject {
      /// <summary>
      /// Callers can't create a Snapshot with new from outside the assembly or a subclass.
      /// </summary>
      protected internal Snapshot() {
      }
      /// <summary>
      /// Blocking call: the result of InvokeMethod is cast to Task. A null host or suppressPowerOn
      /// is passed through as null, which the Optional attributes allow.
      /// </summary>
      public global::Vmomi.Task Revert([global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host, [global::QuabeVia.OptionalAttribute()]bool? suppressPowerOn) {
         object[] args = new object[] {host, suppressPowerOn};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Vm.Snapshot.Revert, args);
         return (global::Vmomi.Task)rv;
      }
      /// <summary>
      /// Async overload: the handler goes to InvokeMethod, and the caller gets a MethodInvocation
      /// instead of a Task.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Revert([global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host, [global::QuabeVia.OptionalAttribute()]bool? suppressPowerOn, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {host, suppressPowerOn};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Vm.Snapshot.Revert, args);
      }
      /// <summary>
      /// removeChildren is a plain bool and always sent. Only consolidate may be null.
      /// </summary>
      public global::Vmomi.Task Remove(bool removeChildren, [global::QuabeVia.OptionalAttribute()]bool? consolidate) {
         object[] args = new object[] {removeChildren, consolidate};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Vm.Snapshot.Remove, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Remove(bool removeChildren, [global::QuabeVia.OptionalAttribute()]bool? consolidate, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {removeChildren, consolidate};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Vm.Snapshot.Remove, args);
      }
   }
   [System.Serializable]
   public class SnapshotArray : global::QuabeVia.ManagedObjectArray {
      public SnapshotArray() {
      }
      public SnapshotArray(int capacity) : base(capacity) {
      }
      public SnapshotArray(global::Vmomi.Vm.Snapshot[] c) : base(c) {
      }
      /// <summary>
      /// The collection is copied into a new array with ToArray before it reaches the base
      /// constructor.
      /// </summary>
      public SnapshotArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator SnapshotArray(global::Vmomi.Vm.Snapshot[] rhs) {
         return new SnapshotArray(rhs);
      }
      /// <summary>
      /// Read-only here: elements are changed through Append, Insert and Remove.
      /// </summary>
      public new global::Vmomi.Vm.Snapshot this[int index] {
         get { return (global::Vmomi.Vm.Snapshot)GetElement(index); }
      }
      public void Append(global::Vmomi.Vm.Snapshot item) {
         // The cast to object picks the base overload. Without it, this call would resolve to this
         // same method and recurse forever.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Vm.Snapshot val) {
         // Cast to object for the same reason as in Append.
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Vm.Snapshot item) {
         // Cast to object for the same reason as in Append.
         Remove((object)item);
      }
   }
}
