// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.StorageDrs {
   public class ConfigSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      /// <summary>
      /// Names the spec type, not ConfigInfo; the two have the same shape, but every child here is
      /// the Spec variant.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.StorageDrs.ConfigSpec);
      public ConfigSpec(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.ConfigSpec PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.ConfigSpec(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.PodConfigSpec PodConfigSpec {
         // The wire name podConfigSpec differs from ConfigInfo's podConfig, so the same chain
         // through the two classes gives different strings. For example,
         // PropertyPath.PodConfigSpec.Rule appends _Resolver + "podConfigSpec" and then _Resolver
         // + "rule".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.PodConfigSpec(this._Provider, this._Path + this._Resolver + "podConfigSpec"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.VmConfigSpecArray VmConfigSpec {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.VmConfigSpecArray(this._Provider, this._Path + this._Resolver + "vmConfigSpec"); }
      }
   }
   /// <summary>
   /// Derives from PropertyContainer rather than DynamicData and has no GetMyType override, so it
   /// holds only what its constructor forwards to the base.
   /// </summary>
   public class ConfigSpecArray : global::VmomiSupport.PropertyContainer {
      public ConfigSpecArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
