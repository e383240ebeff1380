// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ForceMountedInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Host.ForceMountedInfo NewInstance() {
         return (global::Vmomi.Host.ForceMountedInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.ForceMountedInfo));
      }
   }
}
