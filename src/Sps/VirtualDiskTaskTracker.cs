// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Sps {
   /// <summary>
   /// This managed object exposes one void server operation, TrackTask, as a blocking and async
   /// pair. It takes a Task, a VM, an optional home profile, an optional VirtualDiskMarkerArray and
   /// a bool.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualDiskTaskTracker : global::QuabeVia.ManagedObject {
      /// <summary>
      /// Protected internal blocks direct construction from other assemblies except through
      /// subclasses.
      /// </summary>
      protected internal VirtualDiskTaskTracker() {
      }
      /// <summary>
      /// Task and vm are not marked optional, while homeProfile and disk are. A null for either
      /// optional argument still takes its slot in args.
      /// </summary>
      public void TrackTask(global::Vmomi.Task task, global::Vmomi.VirtualMachine vm, [global::QuabeVia.OptionalAttribute()]global::Sps.Profile.StorageProfile homeProfile, [global::QuabeVia.OptionalAttribute()]global::Sps.VirtualDiskMarkerArray disk, bool removeOnFailure) {
         // All five values go positionally in declaration order, and removeOnFailure is boxed as a
         // bool. Reordering the array would shift every later argument into the wrong slot.
         object[] args = new object[] {task, vm, homeProfile, disk, removeOnFailure};
         // The call is void, so InvokeMethod's return value is ignored.
         InvokeMethod(global::VmomiSupport.MetaTypes.Sps.VirtualDiskTaskTracker.TrackTask, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation TrackTask(global::Vmomi.Task task, global::Vmomi.VirtualMachine vm, [global::QuabeVia.OptionalAttribute()]global::Sps.Profile.StorageProfile homeProfile, [global::QuabeVia.OptionalAttribute()]global::Sps.VirtualDiskMarkerArray disk, bool removeOnFailure, global::QuabeVia.MethodInvocationReturnHandler h) {
         // The async overload builds the identical five-element array and returns the
         // MethodInvocation for h.
         object[] args = new object[] {task, vm, homeProfile, disk, removeOnFailure};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Sps.VirtualDiskTaskTracker.TrackTask, args);
      }
   }
   [System.Serializable]
   public class VirtualDiskTaskTrackerArray : global::QuabeVia.ManagedObjectArray {
      public VirtualDiskTaskTrackerArray() {
      }
      public VirtualDiskTaskTrackerArray(int capacity) : base(capacity) {
      }
      public VirtualDiskTaskTrackerArray(global::Sps.VirtualDiskTaskTracker[] c) : base(c) {
      }
      public VirtualDiskTaskTrackerArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator VirtualDiskTaskTrackerArray(global::Sps.VirtualDiskTaskTracker[] rhs) {
         return new VirtualDiskTaskTrackerArray(rhs);
      }
      public new global::Sps.VirtualDiskTaskTracker this[int index] {
         // The indexer casts each element read back to VirtualDiskTaskTracker.
         get { return (global::Sps.VirtualDiskTaskTracker)GetElement(index); }
      }
      public void Append(global::Sps.VirtualDiskTaskTracker item) {
         // The object cast targets the base Append rather than this method.
         Append((object)item);
      }
      public void Insert(int index, global::Sps.VirtualDiskTaskTracker val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Sps.VirtualDiskTaskTracker item) {
         Remove((object)item);
      }
   }
}
