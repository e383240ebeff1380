// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Cluster {
   /// <summary>
   /// Mirrors Vmomi.Cluster.InitialPlacementAction as a subclass of Cluster.Action, so any
   /// inherited accessors come from that base. It adds only the target host.
   /// </summary>
   public class InitialPlacementAction : global::VmomiSupport.MetaTypes.Vmomi.Cluster.Action {
      private static System.Type MirroredType = typeof(global::Vmomi.Cluster.InitialPlacementAction);
      public InitialPlacementAction(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.InitialPlacementAction PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.InitialPlacementAction(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.HostSystem TargetHost {
         // Returns a HostSystem node rather than a leaf, so the target host's members can be
         // chained on.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.HostSystem(this._Provider, this._Path + this._Resolver + "targetHost"); }
      }
   }
   /// <summary>
   /// A list container with only a Length path.
   /// </summary>
   public class InitialPlacementActionArray : global::VmomiSupport.PropertyContainer {
      public InitialPlacementActionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
