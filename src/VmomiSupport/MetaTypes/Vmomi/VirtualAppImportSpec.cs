// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Derives from ImportSpec. Its getters lead to a name, a nested vApp spec, a resource pool spec
   /// and child specs.
   /// </summary>
   public class VirtualAppImportSpec : global::VmomiSupport.MetaTypes.Vmomi.ImportSpec {
      private static System.Type MirroredType = typeof(global::Vmomi.VirtualAppImportSpec);
      public VirtualAppImportSpec(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.VirtualAppImportSpec PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VirtualAppImportSpec(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Name {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
      }
      /// <summary>
      /// Returns the full VAppConfigSpec metadata object, so paths can continue.
      /// PropertyPath.VAppConfigSpec.Annotation becomes "", resolver, "vAppConfigSpec", resolver,
      /// "annotation".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.VApp.VAppConfigSpec VAppConfigSpec {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.VAppConfigSpec(this._Provider, this._Path + this._Resolver + "vAppConfigSpec"); }
      }
      /// <summary>
      /// Reuses ResourceConfigSpec, the same class behind VirtualMachine.ResourceConfig.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.ResourceConfigSpec ResourcePoolSpec {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ResourceConfigSpec(this._Provider, this._Path + this._Resolver + "resourcePoolSpec"); }
      }
      /// <summary>
      /// Typed as the base ImportSpecArray, so child elements are described only through
      /// ImportSpec's members, whatever their actual kind.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.ImportSpecArray Child {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ImportSpecArray(this._Provider, this._Path + this._Resolver + "child"); }
      }
   }
   /// <summary>
   /// Has no indexer, so only the length is reachable.
   /// </summary>
   public class VirtualAppImportSpecArray : global::VmomiSupport.PropertyContainer {
      public VirtualAppImportSpecArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
