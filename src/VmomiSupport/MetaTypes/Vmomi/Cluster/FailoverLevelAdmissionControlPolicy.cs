// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Cluster {
   /// <summary>
   /// Mirrors Vmomi.Cluster.FailoverLevelAdmissionControlPolicy, a DasAdmissionControlPolicy
   /// subclass. It pairs with FailoverLevelAdmissionControlInfo, whose current level has the same
   /// non-nullable int type.
   /// </summary>
   public class FailoverLevelAdmissionControlPolicy : global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasAdmissionControlPolicy {
      private static System.Type MirroredType = typeof(global::Vmomi.Cluster.FailoverLevelAdmissionControlPolicy);
      public FailoverLevelAdmissionControlPolicy(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.FailoverLevelAdmissionControlPolicy PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.FailoverLevelAdmissionControlPolicy(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath FailoverLevel {
         // A non-nullable int leaf. Nothing here limits its range, since only the path is built.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "failoverLevel", typeof(int)); }
      }
   }
   /// <summary>
   /// Only Length is exposed; there is no indexer.
   /// </summary>
   public class FailoverLevelAdmissionControlPolicyArray : global::VmomiSupport.PropertyContainer {
      public FailoverLevelAdmissionControlPolicyArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
