// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   /// <summary>
   /// These fields describe a Task's status. The non-optional value fields always hold a value, so
   /// a new instance reads State_ queued, Cancelled false, Cancelable false, QueueTime
   /// DateTime.MinValue and EventChainId 0.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class TaskInfo : global::Vmomi.DynamicData {
      /// <summary>
      /// The new modifier hides the inherited NewInstance, so the result is returned typed as
      /// TaskInfo.
      /// </summary>
      public static new global::Vmomi.TaskInfo NewInstance() {
         return (global::Vmomi.TaskInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.TaskInfo));
      }
      /// <summary>
      /// Key and DescriptionId are the only string fields given an initial value, so on a fresh
      /// instance they don't read null, while the optional strings further down do.
      /// </summary>
      protected string mKey = "";
      protected global::Vmomi.Task mTask;
      protected global::Vmomi.LocalizableMessage mDescription;
      protected string mDescriptionId = "";
      protected global::Vmomi.ManagedEntity mEntity;
      protected string mEntityName;
      /// <summary>
      /// The trailing underscore is there because the nested enum is already named State, and a
      /// property in the same class can't share that name.
      /// </summary>
      protected global::Vmomi.TaskInfo.State mState_;
      protected bool mCancelled;
      protected bool mCancelable;
      /// <summary>
      /// Error holds a MethodFault and stays null unless one is set. Nothing here keeps it
      /// consistent with State_.
      /// </summary>
      protected global::QuabeVia.MethodFault mError;
      /// <summary>
      /// Result is typed object, so whoever reads it must cast it to the type the task's operation
      /// produces. A cast to the wrong type throws InvalidCastException.
      /// </summary>
      protected object mResult;
      /// <summary>
      /// Progress is an int?, so null means no progress was given, which is different from 0.
      /// </summary>
      protected int? mProgress;
      protected global::Vmomi.TaskReason mReason;
      /// <summary>
      /// QueueTime is a plain DateTime and reads DateTime.MinValue when unset. StartTime and
      /// CompleteTime are nullable and stay null until set.
      /// </summary>
      protected System.DateTime mQueueTime;
      protected System.DateTime? mStartTime;
      protected System.DateTime? mCompleteTime;
      /// <summary>
      /// EventChainId is a plain int, and TaskFilterSpec.EventChainId is an IntArray of the same
      /// kind of value.
      /// </summary>
      protected int mEventChainId;
      protected string mChangeTag;
      protected string mParentTaskKey;
      protected string mRootTaskKey;
      [global::QuabeVia.FilteredAsAttribute("key")]
      public string Key {
         get { return this.mKey; }
         set { this.mKey = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("task")]
      public global::Vmomi.Task Task {
         get { return this.mTask; }
         set { this.mTask = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("description")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.LocalizableMessage Description {
         get { return this.mDescription; }
         set { this.mDescription = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("descriptionId")]
      public string DescriptionId {
         get { return this.mDescriptionId; }
         set { this.mDescriptionId = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("entity")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.ManagedEntity Entity {
         get { return this.mEntity; }
         set { this.mEntity = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("entityName")]
      [global::QuabeVia.OptionalAttribute()]
      public string EntityName {
         get { return this.mEntityName; }
         set { this.mEntityName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("state")]
      public global::Vmomi.TaskInfo.State State_ {
         get { return this.mState_; }
         set { this.mState_ = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("cancelled")]
      public bool Cancelled {
         get { return this.mCancelled; }
         set { this.mCancelled = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("cancelable")]
      public bool Cancelable {
         get { return this.mCancelable; }
         set { this.mCancelable = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("error")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.MethodFault Error {
         get { return this.mError; }
         set { this.mError = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("result")]
      [global::QuabeVia.OptionalAttribute()]
      public object Result {
         get { return this.mResult; }
         set { this.mResult = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("progress")]
      [global::QuabeVia.OptionalAttribute()]
      public int? Progress {
         get { return this.mProgress; }
         set { this.mProgress = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("reason")]
      public global::Vmomi.TaskReason Reason {
         get { return this.mReason; }
         set { this.mReason = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("queueTime")]
      public System.DateTime QueueTime {
         get { return this.mQueueTime; }
         set { this.mQueueTime = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("startTime")]
      [global::QuabeVia.OptionalAttribute()]
      public System.DateTime? StartTime {
         get { return this.mStartTime; }
         set { this.mStartTime = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("completeTime")]
      [global::QuabeVia.OptionalAttribute()]
      public System.DateTime? CompleteTime {
         get { return this.mCompleteTime; }
         set { this.mCompleteTime = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("eventChainId")]
      public int EventChainId {
         get { return this.mEventChainId; }
         set { this.mEventChainId = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("changeTag")]
      [global::QuabeVia.OptionalAttribute()]
      public string ChangeTag {
         get { return this.mChangeTag; }
         set { this.mChangeTag = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("parentTaskKey")]
      [global::QuabeVia.OptionalAttribute()]
      public string ParentTaskKey {
         get { return this.mParentTaskKey; }
         set { this.mParentTaskKey = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("rootTaskKey")]
      [global::QuabeVia.OptionalAttribute()]
      public string RootTaskKey {
         get { return this.mRootTaskKey; }
         set { this.mRootTaskKey = value; }
      }
      /// <summary>
      /// The members number 0 to 3 in declaration order, so queued, being 0, is what an unset
      /// State_ reads. Reordering the members changes both the numbers and that default.
      /// </summary>
      public enum State {
         queued,
         running,
         success,
         error,
      }
      /// <summary>
      /// StateArray derives from ArrayObject rather than ManagedObjectArray, and unlike the
      /// managed-object arrays it has no ICollection constructor.
      /// </summary>
      [System.Serializable]
      public class StateArray : global::QuabeVia.ArrayObject {
         public StateArray() {
         }
         public StateArray(int capacity) : base(capacity) {
         }
         public StateArray(global::Vmomi.TaskInfo.State[] c) : base(c) {
         }
         public static implicit operator StateArray(global::Vmomi.TaskInfo.State[] rhs) {
            return new StateArray(rhs);
         }
         public new global::Vmomi.TaskInfo.State this[int index] {
            // GetElement returns object, and the cast unboxes it to State, so a null element
            // throws NullReferenceException.
            get { return (global::Vmomi.TaskInfo.State)GetElement(index); }
         }
         public void Append(global::Vmomi.TaskInfo.State item) {
            // The object cast boxes the enum and binds the call to the base Append instead of this
            // overload, which would otherwise recurse.
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.TaskInfo.State val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.TaskInfo.State item) {
            Remove((object)item);
         }
      }
   }
   /// <summary>
   /// TaskInfo is a data object, so this array derives from ArrayObject and takes only a capacity
   /// or a TaskInfo[], with no ICollection constructor.
   /// </summary>
   [System.Serializable]
   public class TaskInfoArray : global::QuabeVia.ArrayObject {
      public TaskInfoArray() {
      }
      public TaskInfoArray(int capacity) : base(capacity) {
      }
      public TaskInfoArray(global::Vmomi.TaskInfo[] c) : base(c) {
      }
      public static implicit operator TaskInfoArray(global::Vmomi.TaskInfo[] rhs) {
         return new TaskInfoArray(rhs);
      }
      public new global::Vmomi.TaskInfo this[int index] {
         // Each element is cast to TaskInfo; a null element comes back as null, and an element of
         // another type throws InvalidCastException.
         get { return (global::Vmomi.TaskInfo)GetElement(index); }
      }
      public void Append(global::Vmomi.TaskInfo item) {
         // The object cast selects the base Append; Insert and Remove below use it the same way.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.TaskInfo val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.TaskInfo item) {
         Remove((object)item);
      }
   }
}
