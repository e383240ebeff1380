// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Customization {
   /// <summary>
   /// Path builder for AdapterMapping; its only member leads into the IPSettings builder, which
   /// holds all the leaves.
   /// </summary>
   public class AdapterMapping : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Customization.AdapterMapping);
      public AdapterMapping(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.AdapterMapping PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.AdapterMapping(MirroredType, ""); }
      }
      /// <summary>
      /// Traced through: PropertyPath.Adapter.SubnetMask yields "" + _Resolver + "adapter" +
      /// _Resolver + "subnetMask", recorded as a string by IPSettings.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.IPSettings Adapter {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.IPSettings(this._Provider, this._Path + this._Resolver + "adapter"); }
      }
   }
   /// <summary>
   /// This offers only Length, so no path reaches a single mapping or its Adapter.
   /// </summary>
   public class AdapterMappingArray : global::VmomiSupport.PropertyContainer {
      public AdapterMappingArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
