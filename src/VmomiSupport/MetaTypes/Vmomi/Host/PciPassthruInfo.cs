// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Meta-type for passthrough state. Besides Id, it has a string DependentDevice and three
   /// non-nullable bool leaves.
   /// </summary>
   public class PciPassthruInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.PciPassthruInfo);
      public PciPassthruInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.PciPassthruInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PciPassthruInfo(MirroredType, ""); }
      }
      /// <summary>
      /// Id and PassthruEnabled use the same segment names as in PciPassthruConfig, so paths built
      /// from either type end in identical strings.
      /// </summary>
      public global::QuabeVia.PropertyPath Id {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "id", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath DependentDevice {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "dependentDevice", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath PassthruEnabled {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "passthruEnabled", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath PassthruCapable {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "passthruCapable", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath PassthruActive {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "passthruActive", typeof(bool)); }
      }
   }
   /// <summary>
   /// Array companion. It is the type that PciPassthruSystem.PciPassthruInfo returns, and Length is
   /// its only path.
   /// </summary>
   public class PciPassthruInfoArray : global::VmomiSupport.PropertyContainer {
      public PciPassthruInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
