// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Cluster {
   public class HostGroup : global::VmomiSupport.MetaTypes.Vmomi.Cluster.GroupInfo {
      private static System.Type MirroredType = typeof(global::Vmomi.Cluster.HostGroup);
      public HostGroup(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.HostGroup PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.HostGroup(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.HostSystemArray Host {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.HostSystemArray(this._Provider, this._Path + this._Resolver + "host"); }
      }
   }
   public class HostGroupArray : global::VmomiSupport.PropertyContainer {
      public HostGroupArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
