// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Cluster {
   public class HostPowerAction : global::VmomiSupport.MetaTypes.Vmomi.Cluster.Action {
      private static System.Type MirroredType = typeof(global::Vmomi.Cluster.HostPowerAction);
      public HostPowerAction(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.HostPowerAction PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.HostPowerAction(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath OperationType_ {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "operationType", typeof(string)); }
      }
   }
   public class HostPowerActionArray : global::VmomiSupport.PropertyContainer {
      public HostPowerActionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
