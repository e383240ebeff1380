// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   /// <summary>
   /// A Task handle holds no status fields of its own. Status is read through InvokePropertyGet
   /// with the Info descriptor, and Cancel goes through InvokeMethod.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class Task : global::QuabeVia.ManagedObject {
      /// <summary>
      /// The constructor is protected internal; outside callers get tasks back from operations such
      /// as StorageResourceManager.ConfigureStorageDrsForPod.
      /// </summary>
      protected internal Task() {
      }
      [global::QuabeVia.PropertyAccessorAttribute("info")]
      public global::Vmomi.TaskInfo GetInfo() {
         // The result is cast to TaskInfo, whose State_, Progress, Error and Result fields
         // describe the work. A null result comes back as null.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Task.PropertyPath.Info);
         return (global::Vmomi.TaskInfo)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("info")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetInfo(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Task.PropertyPath.Info);
      }
      public void Cancel() {
         // Cancel takes no parameters, so an empty array is passed rather than null. The
         // InvokeMethod result is discarded.
         object[] args = new object[] {};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Task.Cancel, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Cancel(global::QuabeVia.MethodInvocationReturnHandler h) {
         // This builds the same empty array as the blocking Cancel, but returns the invocation
         // object instead of discarding it.
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Task.Cancel, args);
      }
   }
   [System.Serializable]
   public class TaskArray : global::QuabeVia.ManagedObjectArray {
      public TaskArray() {
      }
      public TaskArray(int capacity) : base(capacity) {
      }
      public TaskArray(global::Vmomi.Task[] c) : base(c) {
      }
      /// <summary>
      /// Enumerable.ToArray takes a snapshot of c and throws ArgumentNullException if c is null.
      /// </summary>
      public TaskArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator TaskArray(global::Vmomi.Task[] rhs) {
         return new TaskArray(rhs);
      }
      public new global::Vmomi.Task this[int index] {
         // Each element is cast to Task, so an element of another managed type throws
         // InvalidCastException.
         get { return (global::Vmomi.Task)GetElement(index); }
      }
      public void Append(global::Vmomi.Task item) {
         // The object cast selects the base Append; without it this overload would call itself.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Task val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Task item) {
         Remove((object)item);
      }
   }
}
