// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Same shape as TaskReasonAlarm: a TaskReason subtype whose getters extend _Path with _Resolver
   /// and a segment name.
   /// </summary>
   public class TaskReasonSchedule : global::VmomiSupport.MetaTypes.Vmomi.TaskReason {
      private static System.Type MirroredType = typeof(global::Vmomi.TaskReasonSchedule);
      public TaskReasonSchedule(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.TaskReasonSchedule PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.TaskReasonSchedule(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Name {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
      }
      /// <summary>
      /// Crosses into the Scheduler namespace. From the static root, the returned builder's path is
      /// "" + _Resolver + "scheduledTask".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Scheduler.ScheduledTask ScheduledTask {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Scheduler.ScheduledTask(this._Provider, this._Path + this._Resolver + "scheduledTask"); }
      }
   }
   /// <summary>
   /// Length is the only member, and its PropertyPath gets no value type argument, unlike Name.
   /// </summary>
   public class TaskReasonScheduleArray : global::VmomiSupport.PropertyContainer {
      public TaskReasonScheduleArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
