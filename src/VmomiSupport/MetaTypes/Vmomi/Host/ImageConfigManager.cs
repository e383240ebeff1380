// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Managed-object meta type that offers only two method name handles, one to query and one to
   /// update the acceptance level. It builds no property paths.
   /// </summary>
   public class ImageConfigManager : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.ImageConfigManager);
      /// <summary>
      /// Filled by the static constructor before first use, as in HealthStatusSystem. Readonly
      /// means no other code can replace the handle afterwards.
      /// </summary>
      public static readonly global::QuabeVia.MethodName QueryHostAcceptanceLevel = null;
      public static readonly global::QuabeVia.MethodName UpdateAcceptanceLevel = null;
      public ImageConfigManager(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.ImageConfigManager PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ImageConfigManager(MirroredType, ""); }
      }
      static ImageConfigManager() {
         // Bound to the mirrored ImageConfigManager type; each lookup below passes the same method
         // name string twice.
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         QueryHostAcceptanceLevel = mnp["QueryHostAcceptanceLevel", "QueryHostAcceptanceLevel"];
         UpdateAcceptanceLevel = mnp["UpdateAcceptanceLevel", "UpdateAcceptanceLevel"];
      }
   }
   public class ImageConfigManagerArray : global::VmomiSupport.PropertyContainer {
      public ImageConfigManagerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Selects by the managed object itself: QK(key) is appended to _Path with no _Resolver.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.ImageConfigManager this[global::Vmomi.Host.ImageConfigManager key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ImageConfigManager(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
