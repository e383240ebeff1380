// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Scheduler {
   /// <summary>
   /// Extends the ScheduledTaskSpec builder, so Name, Description, Enabled, Scheduler and Action
   /// are reachable from an info path alongside the members declared here.
   /// </summary>
   public class ScheduledTaskInfo : global::VmomiSupport.MetaTypes.Vmomi.Scheduler.ScheduledTaskSpec {
      private static System.Type MirroredType = typeof(global::Vmomi.Scheduler.ScheduledTaskInfo);
      public ScheduledTaskInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Hides the spec's static PropertyPath of the same name, so ScheduledTaskInfo.PropertyPath
      /// roots at the info type and not at the spec type.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Scheduler.ScheduledTaskInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Scheduler.ScheduledTaskInfo(MirroredType, ""); }
      }
      /// <summary>
      /// Leads back to the task builder, whose Info member leads here again; a chain can cycle
      /// task, info, task without limit, and each step lengthens the path string.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Scheduler.ScheduledTask ScheduledTask {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Scheduler.ScheduledTask(this._Provider, this._Path + this._Resolver + "scheduledTask"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity Entity {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity(this._Provider, this._Path + this._Resolver + "entity"); }
      }
      /// <summary>
      /// Typed as nullable DateTime, so a value read through this path may be absent; PrevRunTime
      /// below is typed the same way.
      /// </summary>
      public global::QuabeVia.PropertyPath NextRunTime {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "nextRunTime", typeof(System.DateTime?)); }
      }
      public global::QuabeVia.PropertyPath PrevRunTime {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "prevRunTime", typeof(System.DateTime?)); }
      }
      /// <summary>
      /// Typed with the server's TaskInfo.State enum rather than as a string.
      /// </summary>
      public global::QuabeVia.PropertyPath State {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "state", typeof(global::Vmomi.TaskInfo.State)); }
      }
      /// <summary>
      /// A ManagedObject leaf rather than a typed builder, so no further segments can be appended
      /// after taskObject.
      /// </summary>
      public global::QuabeVia.PropertyPath TaskObject {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "taskObject", typeof(global::QuabeVia.ManagedObject)); }
      }
   }
   public class ScheduledTaskInfoArray : global::VmomiSupport.PropertyContainer {
      public ScheduledTaskInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
