// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class FailoverLevelAdmissionControlInfo : global::Vmomi.Cluster.DasAdmissionControlInfo {
      public static new global::Vmomi.Cluster.FailoverLevelAdmissionControlInfo NewInstance() {
         return (global::Vmomi.Cluster.FailoverLevelAdmissionControlInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.FailoverLevelAdmissionControlInfo));
      }
      protected int mCurrentFailoverLevel;
      [global::QuabeVia.FilteredAsAttribute("currentFailoverLevel")]
      public int CurrentFailoverLevel {
         get { return this.mCurrentFailoverLevel; }
         set { this.mCurrentFailoverLevel = value; }
      }
   }
}
