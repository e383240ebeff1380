// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Scheduler {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ScheduledTask : global::QuabeVia.ManagedObject {
      /// <summary>
      /// The constructor is protected internal, so outside this assembly only derived types can
      /// call it.
      /// </summary>
      protected internal ScheduledTask() {
      }
      [global::QuabeVia.PropertyAccessorAttribute("info")]
      public global::Vmomi.Scheduler.ScheduledTaskInfo GetInfo() {
         // Fetches the info property by its metadata path; the value comes back as
         // ScheduledTaskInfo, which also carries every ScheduledTaskSpec member because it derives
         // from that type.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Scheduler.ScheduledTask.PropertyPath.Info);
         return (global::Vmomi.Scheduler.ScheduledTaskInfo)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("info")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetInfo(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Scheduler.ScheduledTask.PropertyPath.Info);
      }
      /// <summary>
      /// Remove, Run and Reconfigure return void here, so whatever InvokeMethod returns is
      /// discarded.
      /// </summary>
      public void Remove() {
         // An empty args array is passed, not null, because the method takes no arguments.
         object[] args = new object[] {};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Scheduler.ScheduledTask.Remove, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Remove(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Scheduler.ScheduledTask.Remove, args);
      }
      /// <summary>
      /// ScheduledTaskInfo derives from ScheduledTaskSpec, so an info object fetched with GetInfo
      /// can be passed here as the spec.
      /// </summary>
      public void Reconfigure(global::Vmomi.Scheduler.ScheduledTaskSpec spec) {
         object[] args = new object[] {spec};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Scheduler.ScheduledTask.Reconfigure, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Reconfigure(global::Vmomi.Scheduler.ScheduledTaskSpec spec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {spec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Scheduler.ScheduledTask.Reconfigure, args);
      }
      public void Run() {
         object[] args = new object[] {};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Scheduler.ScheduledTask.Run, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Run(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Scheduler.ScheduledTask.Run, args);
      }
   }
   [System.Serializable]
   public class ScheduledTaskArray : global::QuabeVia.ManagedObjectArray {
      public ScheduledTaskArray() {
      }
      public ScheduledTaskArray(int capacity) : base(capacity) {
      }
      public ScheduledTaskArray(global::Vmomi.Scheduler.ScheduledTask[] c) : base(c) {
      }
      /// <summary>
      /// The collection is copied with Enumerable.ToArray, which throws ArgumentNullException for a
      /// null c; other managed types are accepted here and only fail when the indexer casts them.
      /// </summary>
      public ScheduledTaskArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator ScheduledTaskArray(global::Vmomi.Scheduler.ScheduledTask[] rhs) {
         return new ScheduledTaskArray(rhs);
      }
      public new global::Vmomi.Scheduler.ScheduledTask this[int index] {
         get { return (global::Vmomi.Scheduler.ScheduledTask)GetElement(index); }
      }
      public void Append(global::Vmomi.Scheduler.ScheduledTask item) {
         // The object cast picks the base Append; without it this call would resolve to itself and
         // overflow the stack. This array's Remove(item) is unrelated to ScheduledTask.Remove(),
         // which makes a server call.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Scheduler.ScheduledTask val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Scheduler.ScheduledTask item) {
         Remove((object)item);
      }
   }
}
