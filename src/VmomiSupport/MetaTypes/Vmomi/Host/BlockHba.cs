// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   public class BlockHba : global::VmomiSupport.MetaTypes.Vmomi.Host.HostBusAdapter {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.BlockHba);
      public BlockHba(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.BlockHba PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.BlockHba(MirroredType, ""); }
      }
   }
   public class BlockHbaArray : global::VmomiSupport.PropertyContainer {
      public BlockHbaArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.BlockHba this[global::Vmomi.Host.BlockHba key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.BlockHba(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
