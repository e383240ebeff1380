// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Profile {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class CompositePolicyOptionMetadata : global::Vmomi.Profile.PolicyOptionMetadata {
      public static new global::Vmomi.Profile.CompositePolicyOptionMetadata NewInstance() {
         return (global::Vmomi.Profile.CompositePolicyOptionMetadata)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Profile.CompositePolicyOptionMetadata));
      }
   }
}
