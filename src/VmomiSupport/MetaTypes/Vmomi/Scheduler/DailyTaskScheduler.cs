// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Scheduler {
   /// <summary>
   /// Builds paths into the daily scheduler; WeeklyTaskScheduler derives from this class, so the
   /// getters here also extend weekly paths.
   /// </summary>
   public class DailyTaskScheduler : global::VmomiSupport.MetaTypes.Vmomi.Scheduler.TaskScheduler {
      private static System.Type MirroredType = typeof(global::Vmomi.Scheduler.DailyTaskScheduler);
      public DailyTaskScheduler(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Roots an empty path at the daily type; a chain from here such as PropertyPath.Hour yields
      /// the resolver followed by "hour".
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Scheduler.DailyTaskScheduler PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Scheduler.DailyTaskScheduler(MirroredType, ""); }
      }
      /// <summary>
      /// Interval, Minute and Hour are leaves typed as int; the typeof argument is the value type
      /// handed to PropertyPath, and the string is the server field name that must stay lowercase.
      /// </summary>
      public global::QuabeVia.PropertyPath Interval {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "interval", typeof(int)); }
      }
      public global::QuabeVia.PropertyPath Minute {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "minute", typeof(int)); }
      }
      public global::QuabeVia.PropertyPath Hour {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "hour", typeof(int)); }
      }
   }
   /// <summary>
   /// Array form of the daily scheduler, with Length only and no indexer.
   /// </summary>
   public class DailyTaskSchedulerArray : global::VmomiSupport.PropertyContainer {
      public DailyTaskSchedulerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
