// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Fault {
   /// <summary>
   /// Adds two string leaves, Type and Name, to the fault base's paths. It also reports its own
   /// mirrored type through GetMyType, and supplies an array wrapper that only offers a length
   /// leaf.
   /// </summary>
   public class ResourceInUse : global::VmomiSupport.MetaTypes.Vmomi.Fault.VimFault {
      private static System.Type MirroredType = typeof(global::Vmomi.Fault.ResourceInUse);
      public ResourceInUse(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Fault.ResourceInUse PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Fault.ResourceInUse(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Type {
         // The leaf is named Type, and it is distinct from System.Type used in the constructor
         // signature, which is written fully qualified.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "type", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Name {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
      }
   }
   public class ResourceInUseArray : global::VmomiSupport.PropertyContainer {
      public ResourceInUseArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
