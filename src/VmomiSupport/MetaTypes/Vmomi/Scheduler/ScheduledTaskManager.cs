// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Scheduler {
   /// <summary>
   /// Builds paths into the scheduled task manager; the static constructor resolves the method
   /// names Create and CreateObjectScheduledTask, and ScheduledTask leads into an array builder
   /// rather than a single task.
   /// </summary>
   public class ScheduledTaskManager : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.Scheduler.ScheduledTaskManager);
      /// <summary>
      /// Null until the static constructor assigns it, which happens before any member of this
      /// class is first used.
      /// </summary>
      public static readonly global::QuabeVia.MethodName Create = null;
      public static readonly global::QuabeVia.MethodName CreateObjectScheduledTask = null;
      public ScheduledTaskManager(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Scheduler.ScheduledTaskManager PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Scheduler.ScheduledTaskManager(MirroredType, ""); }
      }
      static ScheduledTaskManager() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         Create = mnp["Create", "Create"];
         CreateObjectScheduledTask = mnp["CreateObjectScheduledTask", "CreateObjectScheduledTask"];
      }
      /// <summary>
      /// Because this returns ScheduledTaskArray, a caller can index and continue:
      /// ScheduledTaskManager.PropertyPath.ScheduledTask[t].Info.Name joins, in order, the
      /// resolver, "scheduledTask", QK(t), the resolver, "info", the resolver and "name".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Scheduler.ScheduledTaskArray ScheduledTask {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Scheduler.ScheduledTaskArray(this._Provider, this._Path + this._Resolver + "scheduledTask"); }
      }
   }
   public class ScheduledTaskManagerArray : global::VmomiSupport.PropertyContainer {
      public ScheduledTaskManagerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Appends QK(key) directly, with no resolver, and returns a single manager builder.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Scheduler.ScheduledTaskManager this[global::Vmomi.Scheduler.ScheduledTaskManager key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Scheduler.ScheduledTaskManager(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
