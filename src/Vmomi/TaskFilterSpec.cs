// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   /// <summary>
   /// Every criterion is optional and starts null on a new instance. Each of the nested ByEntity,
   /// ByTime and ByUsername objects groups the parts of one criterion.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class TaskFilterSpec : global::Vmomi.DynamicData {
      /// <summary>
      /// The new modifier hides the inherited NewInstance, so the result is typed as TaskFilterSpec
      /// after the cast from DataObject.New.
      /// </summary>
      public static new global::Vmomi.TaskFilterSpec NewInstance() {
         return (global::Vmomi.TaskFilterSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.TaskFilterSpec));
      }
      protected global::Vmomi.TaskFilterSpec.ByEntity mEntity;
      protected global::Vmomi.TaskFilterSpec.ByTime mTime;
      protected global::Vmomi.TaskFilterSpec.ByUsername mUserName;
      /// <summary>
      /// The state filter reuses TaskInfo.StateArray, so its values are the TaskInfo.State members
      /// queued, running, success and error.
      /// </summary>
      protected global::Vmomi.TaskInfo.StateArray mState;
      /// <summary>
      /// EventChainId, Tag, ParentTaskKey and RootTaskKey are array wrappers that stay null until
      /// set. ParentTaskKey and RootTaskKey hold strings of the same kind as TaskInfo's fields of
      /// those names.
      /// </summary>
      protected global::QuabeVia.IntArray mEventChainId;
      protected global::QuabeVia.StringArray mTag;
      protected global::QuabeVia.StringArray mParentTaskKey;
      protected global::QuabeVia.StringArray mRootTaskKey;
      [global::QuabeVia.FilteredAsAttribute("entity")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.TaskFilterSpec.ByEntity Entity {
         get { return this.mEntity; }
         set { this.mEntity = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("time")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.TaskFilterSpec.ByTime Time {
         get { return this.mTime; }
         set { this.mTime = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("userName")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.TaskFilterSpec.ByUsername UserName {
         get { return this.mUserName; }
         set { this.mUserName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("state")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.TaskInfo.StateArray State {
         get { return this.mState; }
         set { this.mState = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("eventChainId")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.IntArray EventChainId {
         get { return this.mEventChainId; }
         set { this.mEventChainId = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("tag")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.StringArray Tag {
         get { return this.mTag; }
         set { this.mTag = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("parentTaskKey")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.StringArray ParentTaskKey {
         get { return this.mParentTaskKey; }
         set { this.mParentTaskKey = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("rootTaskKey")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.StringArray RootTaskKey {
         get { return this.mRootTaskKey; }
         set { this.mRootTaskKey = value; }
      }
      /// <summary>
      /// ByEntity pairs an entity with a Recursion value, and neither is marked optional. Recursion
      /// is a value type, so a new instance reads children, the enum's 0, unless it is set.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ByEntity : global::Vmomi.DynamicData {
         public static new global::Vmomi.TaskFilterSpec.ByEntity NewInstance() {
            return (global::Vmomi.TaskFilterSpec.ByEntity)global::QuabeVia.DataObject.New(typeof(global::Vmomi.TaskFilterSpec.ByEntity));
         }
         /// <summary>
         /// Entity is a reference and starts null; nothing here requires it to be set before the
         /// spec is used.
         /// </summary>
         protected global::Vmomi.ManagedEntity mEntity;
         protected global::Vmomi.TaskFilterSpec.RecursionOption mRecursion;
         [global::QuabeVia.FilteredAsAttribute("entity")]
         public global::Vmomi.ManagedEntity Entity {
            get { return this.mEntity; }
            set { this.mEntity = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("recursion")]
         public global::Vmomi.TaskFilterSpec.RecursionOption Recursion {
            get { return this.mRecursion; }
            set { this.mRecursion = value; }
         }
      }
      /// <summary>
      /// TimeType is required and isn't nullable, so it reads queuedTime on a new instance.
      /// BeginTime and EndTime are DateTime?, so either bound can be left null.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ByTime : global::Vmomi.DynamicData {
         public static new global::Vmomi.TaskFilterSpec.ByTime NewInstance() {
            return (global::Vmomi.TaskFilterSpec.ByTime)global::QuabeVia.DataObject.New(typeof(global::Vmomi.TaskFilterSpec.ByTime));
         }
         protected global::Vmomi.TaskFilterSpec.TimeOption mTimeType;
         protected System.DateTime? mBeginTime;
         protected System.DateTime? mEndTime;
         [global::QuabeVia.FilteredAsAttribute("timeType")]
         public global::Vmomi.TaskFilterSpec.TimeOption TimeType {
            get { return this.mTimeType; }
            set { this.mTimeType = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("beginTime")]
         [global::QuabeVia.OptionalAttribute()]
         public System.DateTime? BeginTime {
            get { return this.mBeginTime; }
            set { this.mBeginTime = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("endTime")]
         [global::QuabeVia.OptionalAttribute()]
         public System.DateTime? EndTime {
            get { return this.mEndTime; }
            set { this.mEndTime = value; }
         }
      }
      /// <summary>
      /// ByUsername has only one optional list. Leaving UserList null and leaving it empty are two
      /// different states of this object.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ByUsername : global::Vmomi.DynamicData {
         public static new global::Vmomi.TaskFilterSpec.ByUsername NewInstance() {
            return (global::Vmomi.TaskFilterSpec.ByUsername)global::QuabeVia.DataObject.New(typeof(global::Vmomi.TaskFilterSpec.ByUsername));
         }
         protected global::QuabeVia.StringArray mUserList;
         [global::QuabeVia.FilteredAsAttribute("userList")]
         [global::QuabeVia.OptionalAttribute()]
         public global::QuabeVia.StringArray UserList {
            get { return this.mUserList; }
            set { this.mUserList = value; }
         }
      }
      /// <summary>
      /// The members number 0, 1 and 2 in declaration order, and children, being 0, is the default.
      /// Reordering the members changes both their numbers and that default.
      /// </summary>
      public enum RecursionOption {
         children,
         all,
         self,
      }
      /// <summary>
      /// This follows the same numbering rule as RecursionOption: queuedTime is 0 and is what an
      /// unset ByTime.TimeType reads.
      /// </summary>
      public enum TimeOption {
         queuedTime,
         startedTime,
         completedTime,
      }
   }
}
