// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Fault {
   public class NoActiveHostInCluster : global::VmomiSupport.MetaTypes.Vmomi.Fault.InvalidState {
      private static System.Type MirroredType = typeof(global::Vmomi.Fault.NoActiveHostInCluster);
      public NoActiveHostInCluster(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Fault.NoActiveHostInCluster PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Fault.NoActiveHostInCluster(MirroredType, ""); }
      }
   }
   public class NoActiveHostInClusterArray : global::VmomiSupport.PropertyContainer {
      public NoActiveHostInClusterArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
