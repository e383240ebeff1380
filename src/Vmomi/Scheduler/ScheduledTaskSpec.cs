// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Scheduler {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ScheduledTaskSpec : global::Vmomi.DynamicData {
      /// <summary>
      /// Hides the inherited factory with 'new', so calling it through this class yields a
      /// ScheduledTaskSpec. It asks DataObject.New for this exact type and casts the result back,
      /// so a factory that returned any other type would throw InvalidCastException here.
      /// </summary>
      public static new global::Vmomi.Scheduler.ScheduledTaskSpec NewInstance() {
         return (global::Vmomi.Scheduler.ScheduledTaskSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Scheduler.ScheduledTaskSpec));
      }
      /// <summary>
      /// Name and Description start as empty strings, so a fresh spec reads as empty rather than
      /// null until a setter stores null.
      /// </summary>
      protected string mName = "";
      protected string mDescription = "";
      /// <summary>
      /// Enabled defaults to false, while Scheduler and Action start null until assigned.
      /// </summary>
      protected bool mEnabled;
      protected global::Vmomi.Scheduler.TaskScheduler mScheduler;
      protected global::Vmomi.Action.Action mAction;
      /// <summary>
      /// Each property only reads or writes its protected field, with no checks, and the FilteredAs
      /// string pairs it with a camel-case name.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("name")]
      public string Name {
         get { return this.mName; }
         set { this.mName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("description")]
      public string Description {
         get { return this.mDescription; }
         set { this.mDescription = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("enabled")]
      public bool Enabled {
         get { return this.mEnabled; }
         set { this.mEnabled = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("scheduler")]
      public global::Vmomi.Scheduler.TaskScheduler Scheduler {
         get { return this.mScheduler; }
         set { this.mScheduler = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("action")]
      public global::Vmomi.Action.Action Action {
         get { return this.mAction; }
         set { this.mAction = value; }
      }
   }
}
