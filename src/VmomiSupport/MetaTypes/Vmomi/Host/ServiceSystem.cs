// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Besides a property path, this node names operations of the mirrored type as static MethodName
   /// values, which are the same for every instance.
   /// </summary>
   public class ServiceSystem : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.ServiceSystem);
      /// <summary>
      /// Each of these nulls is replaced in the static constructor below. Because the class
      /// declares an explicit static constructor, C# runs it before any static member is read or
      /// any instance is made, so callers never see a null.
      /// </summary>
      public static readonly global::QuabeVia.MethodName Refresh = null;
      public static readonly global::QuabeVia.MethodName Restart = null;
      public static readonly global::QuabeVia.MethodName Start = null;
      public static readonly global::QuabeVia.MethodName Stop = null;
      public static readonly global::QuabeVia.MethodName UpdatePolicy = null;
      public ServiceSystem(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.ServiceSystem PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ServiceSystem(MirroredType, ""); }
      }
      static ServiceSystem() {
         // Field initializers run before the static constructor body, so MirroredType already
         // holds the mirrored type when the provider is built. Each field then receives what the
         // provider's two-string indexer returns, here with the method name given as both
         // arguments.
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         Refresh = mnp["Refresh", "Refresh"];
         Restart = mnp["Restart", "Restart"];
         Start = mnp["Start", "Start"];
         Stop = mnp["Stop", "Stop"];
         UpdatePolicy = mnp["UpdatePolicy", "UpdatePolicy"];
      }
      /// <summary>
      /// Returns a ServiceInfo node one _Resolver step below this node's path.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.ServiceInfo ServiceInfo {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ServiceInfo(this._Provider, this._Path + this._Resolver + "serviceInfo"); }
      }
   }
   public class ServiceSystemArray : global::VmomiSupport.PropertyContainer {
      public ServiceSystemArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.ServiceSystem this[global::Vmomi.Host.ServiceSystem key] {
         // Unlike ServiceArray, which passes the element's Key, this passes the whole key object
         // to QK. A null key reaches QK unchecked.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ServiceSystem(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
