// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class FailoverHostAdmissionControlPolicy : global::Vmomi.Cluster.DasAdmissionControlPolicy {
      public static new global::Vmomi.Cluster.FailoverHostAdmissionControlPolicy NewInstance() {
         return (global::Vmomi.Cluster.FailoverHostAdmissionControlPolicy)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.FailoverHostAdmissionControlPolicy));
      }
      protected global::Vmomi.HostSystemArray mFailoverHosts;
      [global::QuabeVia.FilteredAsAttribute("failoverHosts")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.HostSystemArray FailoverHosts {
         get { return this.mFailoverHosts; }
         set { this.mFailoverHosts = value; }
      }
   }
}
