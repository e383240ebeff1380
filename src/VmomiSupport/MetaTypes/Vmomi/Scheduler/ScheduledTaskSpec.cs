// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Scheduler {
   /// <summary>
   /// Builds paths into a scheduled task spec; ScheduledTaskInfo inherits every member here, so a
   /// change to this class changes info paths too.
   /// </summary>
   public class ScheduledTaskSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Scheduler.ScheduledTaskSpec);
      public ScheduledTaskSpec(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Scheduler.ScheduledTaskSpec PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Scheduler.ScheduledTaskSpec(MirroredType, ""); }
      }
      /// <summary>
      /// Name and Description are string leaves and Enabled is a bool leaf; the type passed to
      /// PropertyPath is the only difference among these getters.
      /// </summary>
      public global::QuabeVia.PropertyPath Name {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Description {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "description", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Enabled {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "enabled", typeof(bool)); }
      }
      /// <summary>
      /// Returns the base TaskScheduler builder rather than the daily or weekly one, so by its
      /// declared type members such as Hour or Sunday are not reachable from here.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Scheduler.TaskScheduler Scheduler {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Scheduler.TaskScheduler(this._Provider, this._Path + this._Resolver + "scheduler"); }
      }
      /// <summary>
      /// Fully qualified because the class and its namespace are both named Action.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Action.Action Action {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Action.Action(this._Provider, this._Path + this._Resolver + "action"); }
      }
   }
   /// <summary>
   /// Array form of the spec, with Length only and no indexer.
   /// </summary>
   public class ScheduledTaskSpecArray : global::VmomiSupport.PropertyContainer {
      public ScheduledTaskSpecArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
