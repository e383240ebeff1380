// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Option {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class StringOption : global::Vmomi.Option.OptionType {
      public static new global::Vmomi.Option.StringOption NewInstance() {
         return (global::Vmomi.Option.StringOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Option.StringOption));
      }
   }
}
