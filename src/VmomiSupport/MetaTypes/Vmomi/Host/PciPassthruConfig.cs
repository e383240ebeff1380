// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Meta-type with two leaves: a string Id and a non-nullable bool PassthruEnabled.
   /// </summary>
   public class PciPassthruConfig : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.PciPassthruConfig);
      public PciPassthruConfig(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.PciPassthruConfig PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PciPassthruConfig(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Id {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "id", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath PassthruEnabled {
         // Plain bool here, against the bool? leaves elsewhere, so this path's value type admits
         // no null.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "passthruEnabled", typeof(bool)); }
      }
   }
   /// <summary>
   /// Array companion with only the "length" path and no element access.
   /// </summary>
   public class PciPassthruConfigArray : global::VmomiSupport.PropertyContainer {
      public PciPassthruConfigArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
