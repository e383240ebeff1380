// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class FailoverLevelAdmissionControlPolicy : global::Vmomi.Cluster.DasAdmissionControlPolicy {
      public static new global::Vmomi.Cluster.FailoverLevelAdmissionControlPolicy NewInstance() {
         return (global::Vmomi.Cluster.FailoverLevelAdmissionControlPolicy)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.FailoverLevelAdmissionControlPolicy));
      }
      protected int mFailoverLevel;
      [global::QuabeVia.FilteredAsAttribute("failoverLevel")]
      public int FailoverLevel {
         get { return this.mFailoverLevel; }
         set { this.mFailoverLevel = value; }
      }
   }
}
