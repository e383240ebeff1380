// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Derives from TaskReason rather than directly from PropertyContainer, so the members
   /// TaskReason has are reachable here alongside AlarmName and Entity.
   /// </summary>
   public class TaskReasonAlarm : global::VmomiSupport.MetaTypes.Vmomi.TaskReason {
      /// <summary>
      /// Each class keeps its own private copy of this field. GetMyType returns this class's copy,
      /// so paths from TaskReasonAlarm report the TaskReasonAlarm type.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.TaskReasonAlarm);
      public TaskReasonAlarm(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.TaskReasonAlarm PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.TaskReasonAlarm(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath AlarmName {
         // The typeof(string) argument records the value type of this leaf. Entity instead returns
         // a ManagedEntity builder, so a path can continue into its members.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "alarmName", typeof(string)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity Entity {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity(this._Provider, this._Path + this._Resolver + "entity"); }
      }
   }
   /// <summary>
   /// Has no indexer, so elements can't be addressed by key; only the array's length path is
   /// offered.
   /// </summary>
   public class TaskReasonAlarmArray : global::VmomiSupport.PropertyContainer {
      public TaskReasonAlarmArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
