// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.StorageDrs {
   /// <summary>
   /// Builds typed property paths for the StorageDrs VmConfigSpec server type; it inherits the path
   /// members of ArrayUpdateSpec and adds Info.
   /// </summary>
   public class VmConfigSpec : global::VmomiSupport.MetaTypes.Vmomi.Option.ArrayUpdateSpec {
      private static System.Type MirroredType = typeof(global::Vmomi.StorageDrs.VmConfigSpec);
      public VmConfigSpec(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Returns this class's own MirroredType, so a node built here reports the VmConfigSpec
      /// server type and not the type its base class mirrors.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Root node: the mirrored type as provider and an empty path, which the member getters then
      /// extend.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.VmConfigSpec PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.VmConfigSpec(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.VmConfigInfo Info {
         // From the root the path is "" + _Resolver + "info"; the provider passes on unchanged,
         // and chaining further members appends more segments.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.VmConfigInfo(this._Provider, this._Path + this._Resolver + "info"); }
      }
   }
   public class VmConfigSpecArray : global::VmomiSupport.PropertyContainer {
      public VmConfigSpecArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// The array node offers only length, with no value type given.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
