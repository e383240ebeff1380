// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Mirrors the data under VirtualNicManager.Info. Its single member opens the array of per-type
   /// network configurations, each a VirtualNicManager.NetConfig.
   /// </summary>
   public class VirtualNicManagerInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.VirtualNicManagerInfo);
      public VirtualNicManagerInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualNicManagerInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualNicManagerInfo(MirroredType, ""); }
      }
      /// <summary>
      /// Shares its name with the NetConfig type nested in VirtualNicManager, but lives in a
      /// different class, so there is no clash. It returns the array wrapper, which offers only
      /// Length.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualNicManager.NetConfigArray NetConfig {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualNicManager.NetConfigArray(this._Provider, this._Path + this._Resolver + "netConfig"); }
      }
   }
   /// <summary>
   /// Array wrapper for this info type; it offers only the length path.
   /// </summary>
   public class VirtualNicManagerInfoArray : global::VmomiSupport.PropertyContainer {
      public VirtualNicManagerInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
