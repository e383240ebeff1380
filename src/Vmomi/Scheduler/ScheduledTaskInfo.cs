// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Scheduler {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ScheduledTaskInfo : global::Vmomi.Scheduler.ScheduledTaskSpec {
      /// <summary>
      /// Hides the inherited ScheduledTaskSpec factory; DataObject.New creates the instance for
      /// this type, and the result is then cast.
      /// </summary>
      public static new global::Vmomi.Scheduler.ScheduledTaskInfo NewInstance() {
         return (global::Vmomi.Scheduler.ScheduledTaskInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Scheduler.ScheduledTaskInfo));
      }
      /// <summary>
      /// These fields add to the spec members inherited from ScheduledTaskSpec; of them, only the
      /// two run times carry the optional marker.
      /// </summary>
      protected global::Vmomi.Scheduler.ScheduledTask mScheduledTask;
      protected global::Vmomi.ManagedEntity mEntity;
      /// <summary>
      /// The run times are nullable, so an unset time stays apart from every real DateTime; for
      /// example, NextRunTime.HasValue is false until a value is set.
      /// </summary>
      protected System.DateTime? mNextRunTime;
      protected System.DateTime? mPrevRunTime;
      /// <summary>
      /// The state type is nested under Vmomi.TaskInfo and shared with that type, not defined here.
      /// </summary>
      protected global::Vmomi.TaskInfo.State mState;
      /// <summary>
      /// TaskObject is typed as the general ManagedObject, so callers have to cast it to a concrete
      /// type before use, and that cast throws if the object is of another type.
      /// </summary>
      protected global::QuabeVia.ManagedObject mTaskObject;
      [global::QuabeVia.FilteredAsAttribute("scheduledTask")]
      public global::Vmomi.Scheduler.ScheduledTask ScheduledTask {
         get { return this.mScheduledTask; }
         set { this.mScheduledTask = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("entity")]
      public global::Vmomi.ManagedEntity Entity {
         get { return this.mEntity; }
         set { this.mEntity = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("nextRunTime")]
      [global::QuabeVia.OptionalAttribute()]
      public System.DateTime? NextRunTime {
         get { return this.mNextRunTime; }
         set { this.mNextRunTime = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("prevRunTime")]
      [global::QuabeVia.OptionalAttribute()]
      public System.DateTime? PrevRunTime {
         get { return this.mPrevRunTime; }
         set { this.mPrevRunTime = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("state")]
      public global::Vmomi.TaskInfo.State State {
         get { return this.mState; }
         set { this.mState = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("taskObject")]
      public global::QuabeVia.ManagedObject TaskObject {
         get { return this.mTaskObject; }
         set { this.mTaskObject = value; }
      }
   }
}
