// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class FailoverResourcesAdmissionControlPolicy : global::Vmomi.Cluster.DasAdmissionControlPolicy {
      public static new global::Vmomi.Cluster.FailoverResourcesAdmissionControlPolicy NewInstance() {
         return (global::Vmomi.Cluster.FailoverResourcesAdmissionControlPolicy)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.FailoverResourcesAdmissionControlPolicy));
      }
      protected int mCpuFailoverResourcesPercent;
      protected int mMemoryFailoverResourcesPercent;
      [global::QuabeVia.FilteredAsAttribute("cpuFailoverResourcesPercent")]
      public int CpuFailoverResourcesPercent {
         get { return this.mCpuFailoverResourcesPercent; }
         set { this.mCpuFailoverResourcesPercent = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("memoryFailoverResourcesPercent")]
      public int MemoryFailoverResourcesPercent {
         get { return this.mMemoryFailoverResourcesPercent; }
         set { this.mMemoryFailoverResourcesPercent = value; }
      }
   }
}
