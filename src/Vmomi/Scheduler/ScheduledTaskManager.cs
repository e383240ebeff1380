// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Scheduler {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ScheduledTaskManager : global::QuabeVia.ManagedObject {
      /// <summary>
      /// As with the other managed objects here, the constructor is protected internal, so outside
      /// code can only reach it from a derived type.
      /// </summary>
      protected internal ScheduledTaskManager() {
      }
      [global::QuabeVia.PropertyAccessorAttribute("scheduledTask")]
      public global::Vmomi.Scheduler.ScheduledTaskArray GetScheduledTask() {
         // The property value is cast to ScheduledTaskArray, whose indexer then casts each element
         // to ScheduledTask as it is read.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Scheduler.ScheduledTaskManager.PropertyPath.ScheduledTask);
         return (global::Vmomi.Scheduler.ScheduledTaskArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("scheduledTask")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetScheduledTask(global::QuabeVia.PropertyInvocationReturnHandler h) {
         // This overload uses the same property path as the blocking getter, so a change to that
         // path must be made in both.
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Scheduler.ScheduledTaskManager.PropertyPath.ScheduledTask);
      }
      /// <summary>
      /// Create types its target as ManagedEntity, whereas CreateObjectScheduledTask accepts any
      /// ManagedObject; the two call different server methods.
      /// </summary>
      public global::Vmomi.Scheduler.ScheduledTask Create(global::Vmomi.ManagedEntity obj, global::Vmomi.Scheduler.ScheduledTaskSpec spec) {
         // obj goes first and spec second; this order has to match the method metadata, and
         // swapping them still compiles because the array holds plain objects.
         object[] args = new object[] {obj, spec};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Scheduler.ScheduledTaskManager.Create, args);
         // The returned reference is cast to ScheduledTask; a null result passes the cast as null,
         // and any other type throws InvalidCastException.
         return (global::Vmomi.Scheduler.ScheduledTask)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Create(global::Vmomi.ManagedEntity obj, global::Vmomi.Scheduler.ScheduledTaskSpec spec, global::QuabeVia.MethodInvocationReturnHandler h) {
         // The callback form packs the same two arguments in the same order and returns the
         // MethodInvocation instead of the new task.
         object[] args = new object[] {obj, spec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Scheduler.ScheduledTaskManager.Create, args);
      }
      public global::Vmomi.Scheduler.ScheduledTask CreateObjectScheduledTask(global::QuabeVia.ManagedObject obj, global::Vmomi.Scheduler.ScheduledTaskSpec spec) {
         object[] args = new object[] {obj, spec};
         // This is the same cast as in Create, so a result of another type throws.
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Scheduler.ScheduledTaskManager.CreateObjectScheduledTask, args);
         return (global::Vmomi.Scheduler.ScheduledTask)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CreateObjectScheduledTask(global::QuabeVia.ManagedObject obj, global::Vmomi.Scheduler.ScheduledTaskSpec spec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {obj, spec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Scheduler.ScheduledTaskManager.CreateObjectScheduledTask, args);
      }
   }
   [System.Serializable]
   public class ScheduledTaskManagerArray : global::QuabeVia.ManagedObjectArray {
      public ScheduledTaskManagerArray() {
      }
      public ScheduledTaskManagerArray(int capacity) : base(capacity) {
      }
      public ScheduledTaskManagerArray(global::Vmomi.Scheduler.ScheduledTaskManager[] c) : base(c) {
      }
      /// <summary>
      /// Enumerable.ToArray copies the collection and throws ArgumentNullException on null;
      /// elements are not checked as task managers until the indexer casts them.
      /// </summary>
      public ScheduledTaskManagerArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator ScheduledTaskManagerArray(global::Vmomi.Scheduler.ScheduledTaskManager[] rhs) {
         return new ScheduledTaskManagerArray(rhs);
      }
      public new global::Vmomi.Scheduler.ScheduledTaskManager this[int index] {
         get { return (global::Vmomi.Scheduler.ScheduledTaskManager)GetElement(index); }
      }
      public void Append(global::Vmomi.Scheduler.ScheduledTaskManager item) {
         // The cast to object keeps the call off this overload, which would otherwise recurse.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Scheduler.ScheduledTaskManager val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Scheduler.ScheduledTaskManager item) {
         Remove((object)item);
      }
   }
}
