// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Gives typed paths to a dynamic property's name and val members, whose value tags are the
   /// least specific in this namespace.
   /// </summary>
   public class DynamicProperty : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.DynamicProperty);
      public DynamicProperty(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.DynamicProperty PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.DynamicProperty(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Name {
         // Tagged with QuabeVia.PropertyPath itself as its value type, so the leaf's value is
         // treated as a path, not as a plain string.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(global::QuabeVia.PropertyPath)); }
      }
      public global::QuabeVia.PropertyPath Val {
         // Tagged object, so the value type says nothing about what the property holds.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "val", typeof(object)); }
      }
   }
   public class DynamicPropertyArray : global::VmomiSupport.PropertyContainer {
      public DynamicPropertyArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
