// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// Mirror of the server EventFilterSpec. Its members include three nested criterion types,
   /// ByEntity, ByTime and ByUsername, each a separate DynamicData mirror with its own root and
   /// array class, plus a set of nullable or array-typed leaves.
   /// </summary>
   public class EventFilterSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.EventFilterSpec);
      public EventFilterSpec(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.EventFilterSpec PropertyPath {
         // Each read builds a new root with MirroredType and an empty path, and chains into the
         // criteria begin here.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.EventFilterSpec(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.EventFilterSpec.ByEntity Entity {
         // Returns the nested ByEntity mirror. For example, PropertyPath.Entity.Recursion builds
         // "" + R + "entity" + R + "recursion", with R as each step's _Resolver.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.EventFilterSpec.ByEntity(this._Provider, this._Path + this._Resolver + "entity"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.EventFilterSpec.ByTime Time {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.EventFilterSpec.ByTime(this._Provider, this._Path + this._Resolver + "time"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.EventFilterSpec.ByUsername UserName {
         // Here UserName returns the ByUsername container, while Event.UserName is a string leaf.
         // The same wire name "userName" leads to different shapes in the two types.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.EventFilterSpec.ByUsername(this._Provider, this._Path + this._Resolver + "userName"); }
      }
      public global::QuabeVia.PropertyPath EventChainId {
         // EventChainId and DisableFullMessage are recorded with nullable types (int?, bool?),
         // unlike the non-nullable ints of the Event mirror.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "eventChainId", typeof(int?)); }
      }
      public global::QuabeVia.PropertyPath DisableFullMessage {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "disableFullMessage", typeof(bool?)); }
      }
      public global::QuabeVia.PropertyPath Category {
         // Category is a leaf typed as StringArray, so the whole list is one value here rather
         // than an indexable container.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "category", typeof(global::QuabeVia.StringArray)); }
      }
      public global::QuabeVia.PropertyPath Type {
         // Type follows the same pattern, with TypeArray as the leaf type.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "type", typeof(global::QuabeVia.TypeArray)); }
      }
      /// <summary>
      /// Although nested in EventFilterSpec, it derives from DynamicData and has its own
      /// MirroredType, which hides the outer one inside this class.
      /// </summary>
      public class ByEntity : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Event.EventFilterSpec.ByEntity);
         public ByEntity(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Event.EventFilterSpec.ByEntity PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.EventFilterSpec.ByEntity(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity Entity {
            // Returns a ManagedEntity mirror, so the path continues into that type's members.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity(this._Provider, this._Path + this._Resolver + "entity"); }
         }
         public global::QuabeVia.PropertyPath Recursion {
            // Recursion is typed with the server's EventFilterSpec.RecursionOption type, not with
            // a mirror class.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "recursion", typeof(global::Vmomi.Event.EventFilterSpec.RecursionOption)); }
         }
      }
      public class ByEntityArray : global::VmomiSupport.PropertyContainer {
         /// <summary>
         /// Like the other nested array classes here, it offers only Length and no indexer.
         /// </summary>
         public ByEntityArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      public class ByTime : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Event.EventFilterSpec.ByTime);
         public ByTime(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Event.EventFilterSpec.ByTime PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.EventFilterSpec.ByTime(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath BeginTime {
            // BeginTime and EndTime are both DateTime? leaves, so the recorded type allows either
            // bound to be absent.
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
         private static System.Type MirroredType = typeof(global::Vmomi.Event.EventFilterSpec.ByUsername);
         public ByUsername(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Event.EventFilterSpec.ByUsername PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.EventFilterSpec.ByUsername(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath SystemUser {
            // SystemUser is a non-nullable bool, unlike the nullable flags on EventFilterSpec
            // itself.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "systemUser", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath UserList {
            // UserList is a StringArray leaf, with the same shape as Category.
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
   public class EventFilterSpecArray : global::VmomiSupport.PropertyContainer {
      /// <summary>
      /// Only Length is available, so no EventFilterSpec element can be selected through this
      /// class.
      /// </summary>
      public EventFilterSpecArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
