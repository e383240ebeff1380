// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DasAdmissionControlPolicy : global::Vmomi.DynamicData {
      public static new global::Vmomi.Cluster.DasAdmissionControlPolicy NewInstance() {
         return (global::Vmomi.Cluster.DasAdmissionControlPolicy)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.DasAdmissionControlPolicy));
      }
   }
}
