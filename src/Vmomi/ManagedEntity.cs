// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   /// <summary>
   /// Base managed entity exposing server properties through paired accessors. Each synchronous
   /// GetX reads one property path through InvokePropertyGet and casts the boxed result. The
   /// overload taking a PropertyInvocationReturnHandler passes the same path with the handler and
   /// returns the invocation object uncast.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ManagedEntity : global::QuabeVia.ManagedObject {
      /// <summary>
      /// Exposes the MetaTypes path object statically, so a path can be named as
      /// ManagedEntity.PropertyPath.Name without an instance. Subclasses such as Network declare
      /// their own static of the same name returning their own path type.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity PropertyPath {
         get { return global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity.PropertyPath; }
      }
      /// <summary>
      /// Being protected internal, this constructor can be called only from this assembly or from
      /// derived types.
      /// </summary>
      protected internal ManagedEntity() {
      }
      [global::QuabeVia.PropertyAccessorAttribute("name")]
      public string GetName() {
         // string is a reference type, so a null result comes back as null rather than throwing.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity.PropertyPath.Name);
         return (string)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("name")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetName(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity.PropertyPath.Name);
      }
      [global::QuabeVia.PropertyAccessorAttribute("parent")]
      public global::Vmomi.ManagedEntity GetParent() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity.PropertyPath.Parent);
         // The parent is typed as ManagedEntity, so an instance of any subclass, Network included,
         // passes this cast.
         return (global::Vmomi.ManagedEntity)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("parent")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetParent(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity.PropertyPath.Parent);
      }
      [global::QuabeVia.PropertyAccessorAttribute("overallStatus")]
      public global::Vmomi.ManagedEntity.Status GetOverallStatus() {
         // Unlike the reference-typed getters, this cast unboxes into the Status enum, so a null
         // result throws NullReferenceException instead of returning null.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity.PropertyPath.OverallStatus);
         return (global::Vmomi.ManagedEntity.Status)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("overallStatus")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetOverallStatus(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity.PropertyPath.OverallStatus);
      }
      [global::QuabeVia.PropertyAccessorAttribute("customValue")]
      public global::Vmomi.CustomFieldsManager.ValueArray GetCustomValue() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity.PropertyPath.CustomValue);
         return (global::Vmomi.CustomFieldsManager.ValueArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("customValue")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetCustomValue(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity.PropertyPath.CustomValue);
      }
      /// <summary>
      /// Configuration issues are typed as an Event array; like the other array getters, a null
      /// result passes through the cast as null.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("configIssue")]
      public global::Vmomi.Event.EventArray GetConfigIssue() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity.PropertyPath.ConfigIssue);
         return (global::Vmomi.Event.EventArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("configIssue")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetConfigIssue(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity.PropertyPath.ConfigIssue);
      }
      /// <summary>
      /// The declared and triggered alarm getters share the AlarmStateArray type but read different
      /// path members. Swapping the two constants would still compile and would silently return the
      /// other list.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("declaredAlarmState")]
      public global::Vmomi.Alarm.AlarmStateArray GetDeclaredAlarmState() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity.PropertyPath.DeclaredAlarmState);
         return (global::Vmomi.Alarm.AlarmStateArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("declaredAlarmState")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetDeclaredAlarmState(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity.PropertyPath.DeclaredAlarmState);
      }
      [global::QuabeVia.PropertyAccessorAttribute("triggeredAlarmState")]
      public global::Vmomi.Alarm.AlarmStateArray GetTriggeredAlarmState() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity.PropertyPath.TriggeredAlarmState);
         return (global::Vmomi.Alarm.AlarmStateArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("triggeredAlarmState")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetTriggeredAlarmState(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity.PropertyPath.TriggeredAlarmState);
      }
      [global::QuabeVia.PropertyAccessorAttribute("alarmActionsEnabled")]
      public bool? GetAlarmActionsEnabled() {
         // Unboxing to bool? accepts both a boxed bool and null, so an absent value reads as null
         // rather than false.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity.PropertyPath.AlarmActionsEnabled);
         return (bool?)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("alarmActionsEnabled")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetAlarmActionsEnabled(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity.PropertyPath.AlarmActionsEnabled);
      }
      [global::QuabeVia.PropertyAccessorAttribute("permission")]
      public global::Vmomi.AuthorizationManager.PermissionArray GetPermission() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity.PropertyPath.Permission);
         return (global::Vmomi.AuthorizationManager.PermissionArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("permission")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetPermission(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity.PropertyPath.Permission);
      }
      [global::QuabeVia.PropertyAccessorAttribute("effectiveRole")]
      public global::QuabeVia.IntArray GetEffectiveRole() {
         // Roles come back as a QuabeVia.IntArray, and null stays null.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity.PropertyPath.EffectiveRole);
         return (global::QuabeVia.IntArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("effectiveRole")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetEffectiveRole(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity.PropertyPath.EffectiveRole);
      }
      public global::Vmomi.Task Destroy() {
         // Destroy takes no parameters, so an empty argument array is passed. The result of
         // InvokeMethod is cast to Task, and any other type would throw InvalidCastException.
         object[] args = new object[] {};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity.Destroy, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Destroy(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         // The async form builds the same empty array, puts the handler first in the InvokeMethod
         // call, and returns the MethodInvocation without a cast.
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity.Destroy, args);
      }
      public global::Vmomi.Task Rename(string newName) {
         // Arguments are positional, and newName is the only element. No check is made here, so a
         // null name goes into the array as null.
         object[] args = new object[] {newName};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity.Rename, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Rename(string newName, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {newName};
         // Uses the same one-element array as the synchronous Rename, with the handler passed
         // ahead of the method descriptor.
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity.Rename, args);
      }
      [global::QuabeVia.PropertyAccessorAttribute("disabledMethod")]
      public global::QuabeVia.MethodNameArray GetDisabledMethod() {
         // Disabled methods arrive as a MethodNameArray, and a null result stays null.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity.PropertyPath.DisabledMethod);
         return (global::QuabeVia.MethodNameArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("disabledMethod")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetDisabledMethod(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity.PropertyPath.DisabledMethod);
      }
      [global::QuabeVia.PropertyAccessorAttribute("recentTask")]
      public global::Vmomi.TaskArray GetRecentTask() {
         // Recent tasks are typed as TaskArray, whose elements are the same Task type that Destroy
         // and Rename return.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity.PropertyPath.RecentTask);
         return (global::Vmomi.TaskArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("recentTask")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetRecentTask(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity.PropertyPath.RecentTask);
      }
      /// <summary>
      /// The members take implicit values in declaration order, gray 0, green 1, yellow 2, red 3
      /// and blue 4. Reordering or inserting a member changes those numbers for any code that
      /// stores or compares them.
      /// </summary>
      public enum Status {
         gray,
         green,
         yellow,
         red,
         blue,
      }
   }
   [System.Serializable]
   public class ManagedEntityArray : global::QuabeVia.ManagedObjectArray {
      public ManagedEntityArray() {
      }
      public ManagedEntityArray(int capacity) : base(capacity) {
      }
      public ManagedEntityArray(global::Vmomi.ManagedEntity[] c) : base(c) {
      }
      /// <summary>
      /// ToArray copies the collection into a ManagedObject[] without checking that each element is
      /// a ManagedEntity. A wrong element surfaces only as InvalidCastException when read through
      /// the typed indexer.
      /// </summary>
      public ManagedEntityArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      /// <summary>
      /// An implicit conversion lets a ManagedEntity[] stand in for this type. For example, an
      /// array holding two Network objects becomes a two-element ManagedEntityArray, since Network
      /// derives from ManagedEntity.
      /// </summary>
      public static implicit operator ManagedEntityArray(global::Vmomi.ManagedEntity[] rhs) {
         return new ManagedEntityArray(rhs);
      }
      public new global::Vmomi.ManagedEntity this[int index] {
         get { return (global::Vmomi.ManagedEntity)GetElement(index); }
      }
      public void Append(global::Vmomi.ManagedEntity item) {
         // The object cast selects the base Append; calling Append(item) uncast would pick this
         // method again and recurse. Insert and Remove rely on the same cast.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.ManagedEntity val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.ManagedEntity item) {
         Remove((object)item);
      }
   }
}
