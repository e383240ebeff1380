// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Cluster {
   /// <summary>
   /// Builds paths for the Cluster RuleInfo data type. VmHostRuleInfo derives from this class, so
   /// Key, Name, Enabled, UserCreated and Mandatory also build paths beneath that type's instances.
   /// </summary>
   public class RuleInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      /// <summary>
      /// This field is private, so a subclass cannot reuse it. VmHostRuleInfo declares its own copy
      /// and overrides GetMyType to return it.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Cluster.RuleInfo);
      public RuleInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.RuleInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.RuleInfo(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Key {
         // The value type is int?, whereas Recommendation.Key is a string. RuleInfoArray selects
         // elements by this value through QK.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(int?)); }
      }
      public global::QuabeVia.PropertyPath Name {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Enabled {
         // Enabled, UserCreated and Mandatory are all declared as bool?, not bool.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "enabled", typeof(bool?)); }
      }
      public global::QuabeVia.PropertyPath UserCreated {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "userCreated", typeof(bool?)); }
      }
      public global::QuabeVia.PropertyPath Mandatory {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "mandatory", typeof(bool?)); }
      }
   }
   public class RuleInfoArray : global::VmomiSupport.PropertyContainer {
      public RuleInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.RuleInfo this[global::Vmomi.Cluster.RuleInfo key] {
         // The key's Key is appended straight after the array path with no separator. Passing a
         // null key throws NullReferenceException.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.RuleInfo(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         // Length is an untyped leaf, matching the other array wrappers.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
