// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Wraps TaskFilterSpec paths. Three getters return nested criteria wrappers (entity, time, user
   /// name), and the other five return array-typed leaves, so each leaf names a list of accepted
   /// values.
   /// </summary>
   public class TaskFilterSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.TaskFilterSpec);
      public TaskFilterSpec(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.TaskFilterSpec PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.TaskFilterSpec(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.TaskFilterSpec.ByEntity Entity {
         // ByEntity also has an Entity member. As a result,
         // TaskFilterSpec.PropertyPath.Entity.Entity builds "" + R + "entity" + R + "entity": the
         // first part is the criteria object and the second is the ManagedEntity inside it.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.TaskFilterSpec.ByEntity(this._Provider, this._Path + this._Resolver + "entity"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.TaskFilterSpec.ByTime Time {
         // This continues into ByTime under "time", where the time type and both bounds are
         // reached.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.TaskFilterSpec.ByTime(this._Provider, this._Path + this._Resolver + "time"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.TaskFilterSpec.ByUsername UserName {
         // The property is spelled UserName and maps to the server field "userName", returning the
         // ByUsername wrapper.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.TaskFilterSpec.ByUsername(this._Provider, this._Path + this._Resolver + "userName"); }
      }
      public global::QuabeVia.PropertyPath State {
         // The leaf is typed TaskInfo.StateArray, a list of states. TaskInfo.State_ is a single
         // State, so the filter names a set of states to match.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "state", typeof(global::Vmomi.TaskInfo.StateArray)); }
      }
      public global::QuabeVia.PropertyPath EventChainId {
         // This is an IntArray leaf, while TaskInfo.EventChainId is a single int.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "eventChainId", typeof(global::QuabeVia.IntArray)); }
      }
      public global::QuabeVia.PropertyPath Tag {
         // Tag, ParentTaskKey and RootTaskKey are all StringArray leaves. The two key fields here
         // are lists, while TaskInfo holds them as single strings.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "tag", typeof(global::QuabeVia.StringArray)); }
      }
      public global::QuabeVia.PropertyPath ParentTaskKey {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "parentTaskKey", typeof(global::QuabeVia.StringArray)); }
      }
      public global::QuabeVia.PropertyPath RootTaskKey {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "rootTaskKey", typeof(global::QuabeVia.StringArray)); }
      }
      public class ByEntity : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// This field hides the outer MirroredType inside ByEntity, so GetMyType here reports the
         /// nested server type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.TaskFilterSpec.ByEntity);
         public ByEntity(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.TaskFilterSpec.ByEntity PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.TaskFilterSpec.ByEntity(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity Entity {
            // This returns a ManagedEntity wrapper rather than a leaf, so the entity's own members
            // can be reached from here.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity(this._Provider, this._Path + this._Resolver + "entity"); }
         }
         public global::QuabeVia.PropertyPath Recursion {
            // The leaf type is the server's RecursionOption, not a string.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "recursion", typeof(global::Vmomi.TaskFilterSpec.RecursionOption)); }
         }
      }
      /// <summary>
      /// ByEntityArray exposes only Length. The ByTimeArray and ByUsernameArray classes below
      /// follow the same pattern.
      /// </summary>
      public class ByEntityArray : global::VmomiSupport.PropertyContainer {
         public ByEntityArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      public class ByTime : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.TaskFilterSpec.ByTime);
         public ByTime(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.TaskFilterSpec.ByTime PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.TaskFilterSpec.ByTime(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath TimeType {
            // The leaf type is the server's TimeOption.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "timeType", typeof(global::Vmomi.TaskFilterSpec.TimeOption)); }
         }
         public global::QuabeVia.PropertyPath BeginTime {
            // BeginTime and EndTime are both declared DateTime?, so either bound may be null.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "beginTime", typeof(System.DateTime?)); }
         }
         public global::QuabeVia.PropertyPath EndTime {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "endTime", typeof(System.DateTime?)); }
         }
      }
      public class ByTimeArray : global::VmomiSupport.PropertyContainer {
         public ByTimeArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      public class ByUsername : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// This field hides the outer MirroredType inside ByUsername.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.TaskFilterSpec.ByUsername);
         public ByUsername(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.TaskFilterSpec.ByUsername PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.TaskFilterSpec.ByUsername(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath UserList {
            // UserList is a StringArray leaf under "userList".
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "userList", typeof(global::QuabeVia.StringArray)); }
         }
      }
      public class ByUsernameArray : global::VmomiSupport.PropertyContainer {
         public ByUsernameArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// TaskFilterSpecArray has no indexer, so only its Length path can be built.
   /// </summary>
   public class TaskFilterSpecArray : global::VmomiSupport.PropertyContainer {
      public TaskFilterSpecArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
