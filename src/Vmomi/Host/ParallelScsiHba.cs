// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ParallelScsiHba : global::Vmomi.Host.HostBusAdapter {
      public static new global::Vmomi.Host.ParallelScsiHba NewInstance() {
         return (global::Vmomi.Host.ParallelScsiHba)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.ParallelScsiHba));
      }
   }
}
