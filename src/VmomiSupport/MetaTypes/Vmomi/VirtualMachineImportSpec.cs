// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Builds property paths for an import spec: each getter returns a new object whose path is this
   /// path, then `_Resolver`, then the server member name. Chained getters therefore spell out
   /// nested paths.
   /// </summary>
   public class VirtualMachineImportSpec : global::VmomiSupport.MetaTypes.Vmomi.ImportSpec {
      /// <summary>
      /// Server type that this path class stands for. `GetMyType` returns it.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.VirtualMachineImportSpec);
      public VirtualMachineImportSpec(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Entry point of a path chain. It is built with the mirrored type and an empty path, so the
      /// first member read adds only `_Resolver` and its own name, for example "" + `_Resolver` +
      /// "configSpec".
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.VirtualMachineImportSpec PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VirtualMachineImportSpec(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.ConfigSpec ConfigSpec {
         // Returns a `ConfigSpec` path object rather than a leaf, so config members can be chained
         // onto "configSpec".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.ConfigSpec(this._Provider, this._Path + this._Resolver + "configSpec"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.ResourcePool ResPoolEntity {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ResourcePool(this._Provider, this._Path + this._Resolver + "resPoolEntity"); }
      }
   }
   /// <summary>
   /// The array form offers only `Length`. Unlike the checker arrays, it has no indexer.
   /// </summary>
   public class VirtualMachineImportSpecArray : global::VmomiSupport.PropertyContainer {
      public VirtualMachineImportSpecArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
