// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class FirewallInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Host.FirewallInfo NewInstance() {
         return (global::Vmomi.Host.FirewallInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.FirewallInfo));
      }
      protected global::Vmomi.Host.RulesetArray mRuleset;
      [global::QuabeVia.FilteredAsAttribute("ruleset")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.RulesetArray Ruleset {
         get { return this.mRuleset; }
         set { this.mRuleset = value; }
      }
   }
}
