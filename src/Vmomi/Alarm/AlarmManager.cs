// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Alarm {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class AlarmManager : global::QuabeVia.ManagedObject {
      /// <summary>
      /// Protected internal constructor, so outside code obtains an AlarmManager elsewhere instead
      /// of creating one.
      /// </summary>
      protected internal AlarmManager() {
      }
      /// <summary>
      /// Reads the description property by its path. The synchronous form casts the value to
      /// AlarmDescription, and the asynchronous form hands a PropertyInvocation to the handler.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("description")]
      public global::Vmomi.Alarm.AlarmDescription GetDescription() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmManager.PropertyPath.Description);
         return (global::Vmomi.Alarm.AlarmDescription)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("description")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetDescription(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmManager.PropertyPath.Description);
      }
      /// <summary>
      /// Sends the entity, then the spec, and casts the reply to Alarm, so the new alarm comes back
      /// as a managed-object reference. The asynchronous form leaves the result in the invocation's
      /// ReturnValue instead.
      /// </summary>
      public global::Vmomi.Alarm.Alarm Create(global::Vmomi.ManagedEntity entity, global::Vmomi.Alarm.AlarmSpec spec) {
         object[] args = new object[] {entity, spec};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmManager.Create, args);
         return (global::Vmomi.Alarm.Alarm)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Create(global::Vmomi.ManagedEntity entity, global::Vmomi.Alarm.AlarmSpec spec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {entity, spec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmManager.Create, args);
      }
      public bool GetAlarmActionsEnabled(global::Vmomi.ManagedEntity entity) {
         object[] args = new object[] {entity};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmManager.GetAlarmActionsEnabled, args);
         // Unboxing requires the reply to be a boxed bool. A null reply throws here rather than
         // reading as false.
         return (bool)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation GetAlarmActionsEnabled(global::Vmomi.ManagedEntity entity, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {entity};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmManager.GetAlarmActionsEnabled, args);
      }
      public void SetAlarmActionsEnabled(global::Vmomi.ManagedEntity entity, bool enabled) {
         // The flag is boxed into the argument array after the entity, and the asynchronous
         // overload below builds the same array.
         object[] args = new object[] {entity, enabled};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmManager.SetAlarmActionsEnabled, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation SetAlarmActionsEnabled(global::Vmomi.ManagedEntity entity, bool enabled, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {entity, enabled};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmManager.SetAlarmActionsEnabled, args);
      }
      /// <summary>
      /// The alarm comes first and the entity second, matching the parameter order. Because args is
      /// object[], swapping them would not be caught by the compiler.
      /// </summary>
      public void AcknowledgeAlarm(global::Vmomi.Alarm.Alarm alarm, global::Vmomi.ManagedEntity entity) {
         object[] args = new object[] {alarm, entity};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmManager.AcknowledgeAlarm, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation AcknowledgeAlarm(global::Vmomi.Alarm.Alarm alarm, global::Vmomi.ManagedEntity entity, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {alarm, entity};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmManager.AcknowledgeAlarm, args);
      }
      /// <summary>
      /// The status uses the nested ManagedEntity.Status type and is boxed like the other
      /// arguments.
      /// </summary>
      public void SetAlarmStatus(global::Vmomi.Alarm.Alarm alarm, global::Vmomi.ManagedEntity entity, global::Vmomi.ManagedEntity.Status status) {
         object[] args = new object[] {alarm, entity, status};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmManager.SetAlarmStatus, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation SetAlarmStatus(global::Vmomi.Alarm.Alarm alarm, global::Vmomi.ManagedEntity entity, global::Vmomi.ManagedEntity.Status status, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {alarm, entity, status};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmManager.SetAlarmStatus, args);
      }
   }
   /// <summary>
   /// Array wrapper whose indexer casts each element to AlarmManager; plain arrays convert to it
   /// implicitly.
   /// </summary>
   [System.Serializable]
   public class AlarmManagerArray : global::QuabeVia.ManagedObjectArray {
      public AlarmManagerArray() {
      }
      public AlarmManagerArray(int capacity) : base(capacity) {
      }
      public AlarmManagerArray(global::Vmomi.Alarm.AlarmManager[] c) : base(c) {
      }
      /// <summary>
      /// ToArray copies the collection before the base constructor sees it, and a null collection
      /// throws ArgumentNullException.
      /// </summary>
      public AlarmManagerArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator AlarmManagerArray(global::Vmomi.Alarm.AlarmManager[] rhs) {
         return new AlarmManagerArray(rhs);
      }
      public new global::Vmomi.Alarm.AlarmManager this[int index] {
         get { return (global::Vmomi.Alarm.AlarmManager)GetElement(index); }
      }
      public void Append(global::Vmomi.Alarm.AlarmManager item) {
         // The cast to object routes the call to the base Append rather than back into this
         // overload.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Alarm.AlarmManager val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Alarm.AlarmManager item) {
         Remove((object)item);
      }
   }
}
