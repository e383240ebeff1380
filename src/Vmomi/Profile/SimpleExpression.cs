// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Profile {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class SimpleExpression : global::Vmomi.Profile.Expression {
      public static new global::Vmomi.Profile.SimpleExpression NewInstance() {
         return (global::Vmomi.Profile.SimpleExpression)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Profile.SimpleExpression));
      }
      protected string mExpressionType = "";
      protected global::Vmomi.KeyAnyValueArray mParameter;
      [global::QuabeVia.FilteredAsAttribute("expressionType")]
      public string ExpressionType {
         get { return this.mExpressionType; }
         set { this.mExpressionType = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("parameter")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.KeyAnyValueArray Parameter {
         get { return this.mParameter; }
         set { this.mParameter = value; }
      }
   }
}
