// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Carries only the mirrored type, four method names and a root path. It declares no property
   /// getters, so its paths end at the root.
   /// </summary>
   public class IpPoolManager : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.IpPoolManager);
      /// <summary>
      /// Null until the static constructor runs, after which it holds the provider's result for
      /// "QueryIpPools".
      /// </summary>
      public static readonly global::QuabeVia.MethodName QueryIpPools = null;
      public static readonly global::QuabeVia.MethodName CreateIpPool = null;
      public static readonly global::QuabeVia.MethodName UpdateIpPool = null;
      public static readonly global::QuabeVia.MethodName DestroyIpPool = null;
      public IpPoolManager(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.IpPoolManager PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.IpPoolManager(MirroredType, ""); }
      }
      /// <summary>
      /// Runs once before first use and must set all four readonly statics. Each lookup passes the
      /// same text for both index arguments.
      /// </summary>
      static IpPoolManager() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         QueryIpPools = mnp["QueryIpPools", "QueryIpPools"];
         CreateIpPool = mnp["CreateIpPool", "CreateIpPool"];
         UpdateIpPool = mnp["UpdateIpPool", "UpdateIpPool"];
         DestroyIpPool = mnp["DestroyIpPool", "DestroyIpPool"];
      }
   }
   /// <summary>
   /// A top-level array with a key indexer and Length.
   /// </summary>
   public class IpPoolManagerArray : global::VmomiSupport.PropertyContainer {
      public IpPoolManagerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.IpPoolManager this[global::Vmomi.IpPoolManager key] {
         // Appends QK's result for the manager object directly to _Path, with no _Resolver between
         // them.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.IpPoolManager(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
