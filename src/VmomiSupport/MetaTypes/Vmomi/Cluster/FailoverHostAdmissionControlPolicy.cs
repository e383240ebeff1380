// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Cluster {
   /// <summary>
   /// Mirrors Vmomi.Cluster.FailoverHostAdmissionControlPolicy as a subclass of
   /// DasAdmissionControlPolicy, adding just the failover host list.
   /// </summary>
   public class FailoverHostAdmissionControlPolicy : global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasAdmissionControlPolicy {
      private static System.Type MirroredType = typeof(global::Vmomi.Cluster.FailoverHostAdmissionControlPolicy);
      public FailoverHostAdmissionControlPolicy(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.FailoverHostAdmissionControlPolicy PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.FailoverHostAdmissionControlPolicy(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.HostSystemArray FailoverHosts {
         // Returns a HostSystemArray container rather than a leaf, so the list's own members hang
         // off this path.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.HostSystemArray(this._Provider, this._Path + this._Resolver + "failoverHosts"); }
      }
   }
   /// <summary>
   /// A list container exposing only Length.
   /// </summary>
   public class FailoverHostAdmissionControlPolicyArray : global::VmomiSupport.PropertyContainer {
      public FailoverHostAdmissionControlPolicyArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
