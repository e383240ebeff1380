// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Profile {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class CompositePolicyOption : global::Vmomi.Profile.PolicyOption {
      public static new global::Vmomi.Profile.CompositePolicyOption NewInstance() {
         return (global::Vmomi.Profile.CompositePolicyOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Profile.CompositePolicyOption));
      }
      protected global::Vmomi.Profile.PolicyOptionArray mOption;
      [global::QuabeVia.FilteredAsAttribute("option")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Profile.PolicyOptionArray Option {
         get { return this.mOption; }
         set { this.mOption = value; }
      }
   }
}
