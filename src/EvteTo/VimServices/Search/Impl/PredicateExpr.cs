/*
 * Renders a predicate as one boolean condition. A leaf with no children returns its Expr text.
 * Otherwise each child is evaluated against the same set expression, and the results are joined
 * with " and " or " or " according to Conjoiner and then parenthesized. For example, children "a =
 * 1" and "b = 2" under Or give "(a = 1 or b = 2)".
 */
namespace EvteTo.VimServices.Search.Impl {
   /// <summary>
   /// Instaces of this ConditionalExpr represent predicate expressions of the form [x = y].
   /// </summary>
   internal class PredicateExpr : ConditionalExpr {
      public override string Evaluate(string setExpr) {
         if(this.SubExprs.Length == 0 && !string.IsNullOrEmpty(this.Expr)) {
            return Expr;
         }

         string[] conditions = new string[this.SubExprs.Length];
         int i = 0;
         foreach(ConditionalExpr subExpr in this.SubExprs) {
            conditions[i++] = subExpr.Evaluate(setExpr);
         }
         string conjunctionOrDisjunction = string.Empty;
         switch(this.Conjoiner) {
            case ConstraintConjoiner.And:
               conjunctionOrDisjunction = " and ";
               break;
            case ConstraintConjoiner.Or:
               conjunctionOrDisjunction = " or ";
               break;
            default:
               break;
         }
         string result = string.Join(conjunctionOrDisjunction, conditions);
         return string.Format("({0})", result);
      }
   }
}
