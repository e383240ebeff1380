// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Managed-object meta type that builds no property paths of its own. It exposes two method name
   /// handles, created once for the type and shared by all callers.
   /// </summary>
   public class HealthStatusSystem : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.HealthStatusSystem);
      /// <summary>
      /// Set to null at declaration and assigned in the static constructor. A static readonly field
      /// may be written there, and the runtime runs that constructor before any static member is
      /// read, so callers never observe the null.
      /// </summary>
      public static readonly global::QuabeVia.MethodName Refresh = null;
      public static readonly global::QuabeVia.MethodName ResetSystemHealthInfo = null;
      public HealthStatusSystem(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.HealthStatusSystem PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.HealthStatusSystem(MirroredType, ""); }
      }
      static HealthStatusSystem() {
         // The provider is bound to MirroredType, so both lookups below resolve against the
         // mirrored HealthStatusSystem type.
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         // The same string is passed for both indexer arguments.
         Refresh = mnp["Refresh", "Refresh"];
         ResetSystemHealthInfo = mnp["ResetSystemHealthInfo", "ResetSystemHealthInfo"];
      }
   }
   public class HealthStatusSystemArray : global::VmomiSupport.PropertyContainer {
      public HealthStatusSystemArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Selects one element by the managed object itself. The result of QK(key) is appended
      /// directly to _Path, with no _Resolver in between.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.HealthStatusSystem this[global::Vmomi.Host.HealthStatusSystem key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.HealthStatusSystem(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
