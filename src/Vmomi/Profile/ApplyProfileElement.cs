// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Profile {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ApplyProfileElement : global::Vmomi.Profile.ApplyProfile {
      public static new global::Vmomi.Profile.ApplyProfileElement NewInstance() {
         return (global::Vmomi.Profile.ApplyProfileElement)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Profile.ApplyProfileElement));
      }
   }
}
