// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Meta type for customization spec info. All five members are leaf paths, each tagged with the
   /// value type the field holds.
   /// </summary>
   public class CustomizationSpecInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.CustomizationSpecInfo);
      public CustomizationSpecInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.CustomizationSpecInfo PropertyPath {
         // Starts a chain. For example, PropertyPath.Name yields the path "" + _Resolver + "name"
         // with value type string.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.CustomizationSpecInfo(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Name {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Description {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "description", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Type {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "type", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath ChangeVersion {
         // The change version is recorded as a string, not as a number.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "changeVersion", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath LastUpdateTime {
         // A nullable DateTime is recorded, so the value type can also express an absent time.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "lastUpdateTime", typeof(System.DateTime?)); }
      }
   }
   /// <summary>
   /// Has no indexer, so paths through it reach only the length, never a single element.
   /// </summary>
   public class CustomizationSpecInfoArray : global::VmomiSupport.PropertyContainer {
      public CustomizationSpecInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         // Passes no value type, unlike the member paths above.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
