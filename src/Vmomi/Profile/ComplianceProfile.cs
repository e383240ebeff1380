// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Profile {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ComplianceProfile : global::Vmomi.DynamicData {
      public static new global::Vmomi.Profile.ComplianceProfile NewInstance() {
         return (global::Vmomi.Profile.ComplianceProfile)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Profile.ComplianceProfile));
      }
      protected global::Vmomi.Profile.ExpressionArray mExpression;
      [global::QuabeVia.FilteredAsAttribute("expression")]
      public global::Vmomi.Profile.ExpressionArray Expression {
         get { return this.mExpression; }
         set { this.mExpression = value; }
      }
   }
}
