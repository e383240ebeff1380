using System.Collections.Generic;
using QuabeVia.Utils;

namespace EvteTo.VimServices.Search.Impl {
   /// <summary>
   /// This ConditionalExpr subclass represents an expression comprising one or more other conditional
   /// subexpressions, combined by conjunction/disjunction.
   /// </summary>
   /// <example>For clarity, the following illustrative example reveals the scenario
   /// where the root conditional expression is an XQuery composite using only the conjunction (intersection) operator:</example>
   /// <code>//vim25:ManagedEntity[name = 'foo'] intersect //vim25:ManagedEntity[overallStatus = 'red']</code>
   /// <example>Moreover, consider for example the XQuery composite using the disjunction (service union) operator.
   /// If the query for such an expression would be against a database having one mo doc with name foo and
   /// overall status red, then this document, being the only one, would be matched for both sub-expressions
   /// in this disjunction query:</example>
   /// <code>//vim25:ManagedEntity[name = 'foo'] union //vim25:ManagedEntity[overallStatus = 'red']</code>
   internal class WhereConditionalExpr : ConditionalExpr {
      public override string Evaluate(string setExpr) {
         Set<string> expressions = new Set<string>(SubExprs.Length);
         foreach(ConditionalExpr subExpr in this.SubExprs) {
            string expr = subExpr.Evaluate(setExpr);
            // Duplicate child outputs are dropped so a condition is not repeated.
            if(!expressions.Contains(expr)) {
               expressions.Add(expr);
            }
         }
         string[] exprArray = new string[expressions.Count];
         expressions.CopyTo(exprArray, 0);

         string conjunctionOrDisjunction = " and ";
         // Anything other than Or, including null, joins with " and ", e.g. "a and b"; Or gives "a
         // or b".
         if(this.Conjoiner == ConstraintConjoiner.Or) {
            conjunctionOrDisjunction = " or ";
         }
         return string.Join(conjunctionOrDisjunction, exprArray);
      }
   }
}
