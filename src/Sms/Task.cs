// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Sms {
   /// <summary>
   /// Task is a managed-object handle, and its only call here reads its info. Its constructor is
   /// protected internal, so code outside this assembly cannot build one with new unless it derives
   /// from Task.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("sms.version.version1")]
   [System.Serializable]
   public class Task : global::QuabeVia.ManagedObject {
      protected internal Task() {
      }
      /// <summary>
      /// Sends an empty argument array with the QueryInfo descriptor and casts the result to
      /// TaskInfo. A null result stays null, and a result of any other type throws
      /// InvalidCastException.
      /// </summary>
      public global::Sms.TaskInfo QueryInfo() {
         object[] args = new object[] {};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Sms.Task.QueryInfo, args);
         return (global::Sms.TaskInfo)rv;
      }
      /// <summary>
      /// Uses the same descriptor and empty arguments as the blocking overload, passes the handler
      /// h through, and returns the MethodInvocation uncast.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryInfo(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Sms.Task.QueryInfo, args);
      }
   }
   [System.Serializable]
   public class TaskArray : global::QuabeVia.ManagedObjectArray {
      public TaskArray() {
      }
      public TaskArray(int capacity) : base(capacity) {
      }
      public TaskArray(global::Sms.Task[] c) : base(c) {
      }
      public TaskArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator TaskArray(global::Sms.Task[] rhs) {
         return new TaskArray(rhs);
      }
      public new global::Sms.Task this[int index] {
         get { return (global::Sms.Task)GetElement(index); }
      }
      /// <summary>
      /// The cast to object is needed: without it, overload resolution would choose this same
      /// method again and recurse without end.
      /// </summary>
      public void Append(global::Sms.Task item) {
         Append((object)item);
      }
      public void Insert(int index, global::Sms.Task val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Sms.Task item) {
         Remove((object)item);
      }
   }
}
