// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Scheduler {
   /// <summary>
   /// Inherits from DailyTaskScheduler, so a weekly path reaches Interval, Minute and Hour in
   /// addition to the seven day flags below.
   /// </summary>
   public class WeeklyTaskScheduler : global::VmomiSupport.MetaTypes.Vmomi.Scheduler.DailyTaskScheduler {
      /// <summary>
      /// This private field is separate from DailyTaskScheduler's private field of the same name;
      /// the GetMyType override returns this one, so the weekly type is reported wherever GetMyType
      /// is called on a weekly builder.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Scheduler.WeeklyTaskScheduler);
      public WeeklyTaskScheduler(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Hides the base's static PropertyPath; DailyTaskScheduler.PropertyPath would root the path
      /// at the daily type instead.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Scheduler.WeeklyTaskScheduler PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Scheduler.WeeklyTaskScheduler(MirroredType, ""); }
      }
      /// <summary>
      /// Each day is a bool leaf; the seven getters differ only in the segment, which must match
      /// the lowercase server field name.
      /// </summary>
      public global::QuabeVia.PropertyPath Sunday {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "sunday", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath Monday {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "monday", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath Tuesday {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "tuesday", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath Wednesday {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "wednesday", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath Thursday {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "thursday", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath Friday {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "friday", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath Saturday {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "saturday", typeof(bool)); }
      }
   }
   /// <summary>
   /// Array form of the weekly scheduler, with Length only.
   /// </summary>
   public class WeeklyTaskSchedulerArray : global::VmomiSupport.PropertyContainer {
      public WeeklyTaskSchedulerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
