// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Profile.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class HostApplyProfile : global::Vmomi.Profile.ApplyProfile {
      public static new global::Vmomi.Profile.Host.HostApplyProfile NewInstance() {
         return (global::Vmomi.Profile.Host.HostApplyProfile)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Profile.Host.HostApplyProfile));
      }
   }
}
