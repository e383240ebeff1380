// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Meta-type for Vmomi.Host.PciPassthruSystem with the NetworkSystem layout: a PropertyContainer
   /// base, MethodName handles filled by a static constructor, and one property path getter.
   /// </summary>
   public class PciPassthruSystem : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.PciPassthruSystem);
      /// <summary>
      /// Null only until the static constructor runs. C# runs that constructor before any static
      /// member is first read, so other code reading Refresh sees the value set below.
      /// </summary>
      public static readonly global::QuabeVia.MethodName Refresh = null;
      public static readonly global::QuabeVia.MethodName UpdatePassthruConfig = null;
      public PciPassthruSystem(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.PciPassthruSystem PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PciPassthruSystem(MirroredType, ""); }
      }
      /// <summary>
      /// Creates the provider for MirroredType and fills both handles, each looked up with its own
      /// name passed twice.
      /// </summary>
      static PciPassthruSystem() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         Refresh = mnp["Refresh", "Refresh"];
         UpdatePassthruConfig = mnp["UpdatePassthruConfig", "UpdatePassthruConfig"];
      }
      /// <summary>
      /// Returns the array companion, which exposes only Length. From here a path can reach
      /// "pciPassthruInfo", then _Resolver, then "length", but no single element.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.PciPassthruInfoArray PciPassthruInfo {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PciPassthruInfoArray(this._Provider, this._Path + this._Resolver + "pciPassthruInfo"); }
      }
   }
   public class PciPassthruSystemArray : global::VmomiSupport.PropertyContainer {
      public PciPassthruSystemArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Keyed indexer like NetworkSystemArray's: QK(key) is appended without _Resolver.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.PciPassthruSystem this[global::Vmomi.Host.PciPassthruSystem key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PciPassthruSystem(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
