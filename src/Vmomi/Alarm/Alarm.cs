// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Alarm {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class Alarm : global::QuabeVia.ManagedObject {
      /// <summary>
      /// Protected internal, so outside code cannot create an Alarm with new. Instances come back
      /// from calls such as AlarmManager.Create.
      /// </summary>
      protected internal Alarm() {
      }
      /// <summary>
      /// Each server method comes as a pair. This form passes no handler, while the overload taking
      /// h returns a MethodInvocation, whose ReturnValue and Error are read in the way
      /// ReloadCommand reads them. Both forms build the same argument array, so they must change
      /// together.
      /// </summary>
      public void Remove() {
         object[] args = new object[] {};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Alarm.Alarm.Remove, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Remove(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Alarm.Alarm.Remove, args);
      }
      /// <summary>
      /// The spec is the only argument and goes into the object array sent with the method's
      /// descriptor.
      /// </summary>
      public void Reconfigure(global::Vmomi.Alarm.AlarmSpec spec) {
         object[] args = new object[] {spec};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Alarm.Alarm.Reconfigure, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Reconfigure(global::Vmomi.Alarm.AlarmSpec spec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {spec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Alarm.Alarm.Reconfigure, args);
      }
      [global::QuabeVia.PropertyAccessorAttribute("info")]
      public global::Vmomi.Alarm.AlarmInfo GetInfo() {
         // Reads the info property by its path and casts the result, so the value must be an
         // AlarmInfo or null.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Alarm.Alarm.PropertyPath.Info);
         return (global::Vmomi.Alarm.AlarmInfo)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("info")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetInfo(global::QuabeVia.PropertyInvocationReturnHandler h) {
         // The same property read, done asynchronously: the handler receives the
         // PropertyInvocation later.
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Alarm.Alarm.PropertyPath.Info);
      }
   }
   /// <summary>
   /// Array of managed-object references typed as Alarm. Its indexer casts each element back to
   /// Alarm.
   /// </summary>
   [System.Serializable]
   public class AlarmArray : global::QuabeVia.ManagedObjectArray {
      public AlarmArray() {
      }
      public AlarmArray(int capacity) : base(capacity) {
      }
      public AlarmArray(global::Vmomi.Alarm.Alarm[] c) : base(c) {
      }
      /// <summary>
      /// ToArray copies the collection into a ManagedObject array first, and a null collection
      /// throws ArgumentNullException there.
      /// </summary>
      public AlarmArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator AlarmArray(global::Vmomi.Alarm.Alarm[] rhs) {
         return new AlarmArray(rhs);
      }
      public new global::Vmomi.Alarm.Alarm this[int index] {
         get { return (global::Vmomi.Alarm.Alarm)GetElement(index); }
      }
      public void Append(global::Vmomi.Alarm.Alarm item) {
         // The cast picks the base overload instead of recursing into this method.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Alarm.Alarm val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Alarm.Alarm item) {
         Remove((object)item);
      }
   }
}
