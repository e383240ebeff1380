// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Scheduler {
   /// <summary>
   /// Adds seven weekday flags on top of whatever DailyTaskScheduler already holds; no other member
   /// is added or overridden here.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class WeeklyTaskScheduler : global::Vmomi.Scheduler.DailyTaskScheduler {
      /// <summary>
      /// Requests this exact type from DataObject.New and casts it back. The 'new' modifier hides
      /// the inherited factory, so calling NewInstance through this class name yields a
      /// WeeklyTaskScheduler and not its base type.
      /// </summary>
      public static new global::Vmomi.Scheduler.WeeklyTaskScheduler NewInstance() {
         return (global::Vmomi.Scheduler.WeeklyTaskScheduler)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Scheduler.WeeklyTaskScheduler));
      }
      /// <summary>
      /// All seven flags default to false, so a new instance has no day selected. The setters do no
      /// cross-checks, so any combination of days, including none at all, can be stored.
      /// </summary>
      protected bool mSunday;
      protected bool mMonday;
      protected bool mTuesday;
      protected bool mWednesday;
      protected bool mThursday;
      protected bool mFriday;
      protected bool mSaturday;
      /// <summary>
      /// Each day property reads and writes only its own field, and its FilteredAs name is the
      /// lower-case day name.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("sunday")]
      public bool Sunday {
         get { return this.mSunday; }
         set { this.mSunday = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("monday")]
      public bool Monday {
         get { return this.mMonday; }
         set { this.mMonday = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("tuesday")]
      public bool Tuesday {
         get { return this.mTuesday; }
         set { this.mTuesday = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("wednesday")]
      public bool Wednesday {
         get { return this.mWednesday; }
         set { this.mWednesday = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("thursday")]
      public bool Thursday {
         get { return this.mThursday; }
         set { this.mThursday = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("friday")]
      public bool Friday {
         get { return this.mFriday; }
         set { this.mFriday = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("saturday")]
      public bool Saturday {
         get { return this.mSaturday; }
         set { this.mSaturday = value; }
      }
   }
}
