// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.VApp {
   public class PropertySpec : global::VmomiSupport.MetaTypes.Vmomi.Option.ArrayUpdateSpec {
      private static System.Type MirroredType = typeof(global::Vmomi.VApp.PropertySpec);
      public PropertySpec(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.VApp.PropertySpec PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.PropertySpec(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.VApp.PropertyInfo Info {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.PropertyInfo(this._Provider, this._Path + this._Resolver + "info"); }
      }
   }
   public class PropertySpecArray : global::VmomiSupport.PropertyContainer {
      public PropertySpecArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
