// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VmfsDatastoreSpec : global::Vmomi.DynamicData {
      public static new global::Vmomi.Host.VmfsDatastoreSpec NewInstance() {
         return (global::Vmomi.Host.VmfsDatastoreSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.VmfsDatastoreSpec));
      }
   }
}
