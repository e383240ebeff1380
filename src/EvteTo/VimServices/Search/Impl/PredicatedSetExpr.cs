/*
 * Builds one node-set expression followed by a single predicate block. PredicateExpr children
 * supply conditions and all other children supply node-set expressions, each evaluated against the
 * same set expression. The sets are intersected and the conditions are joined with " and " inside
 * brackets. For example, sets A and B with predicates p and q give "(A) intersect (B)[p and q]",
 * while a single set A with p gives "A[p]".
 */
using System;
using System.Collections.Generic;

namespace EvteTo.VimServices.Search.Impl {
   /// <summary>
   /// This conditional expression subtype represents an expression (union) containing sub nodes of type
   /// UNPredicatedExpr and PredicateExpr. See the documentation for ConditionalExpr for background.
   /// </summary>
   internal class PredicatedSetExpr : ConditionalExpr {
      public override string Evaluate(string setExpr) {
         List<string> unpredicatedExprs = new List<string>(SubExprs.Length);
         List<string> predicates = new List<string>(SubExprs.Length);
         foreach(ConditionalExpr subExpr in this.SubExprs) {
            if(subExpr is PredicateExpr) {
               predicates.Add(subExpr.Evaluate(setExpr));
            }
            else {
               // instanceof UNPredicatedExpr
               unpredicatedExprs.Add(subExpr.Evaluate(setExpr));
            }
         }

         string result = null;
         {
            // Only an And conjoiner is accepted; Or, or no conjoiner at all, throws.
            if(this.Conjoiner != ConstraintConjoiner.And || !this.Conjoiner.HasValue) {
               throw new NotSupportedException("Optimization are not supported for conditional expression with conjoiner:Or");
            }
            result = string.Join(") intersect (", unpredicatedExprs.ToArray());
            if(unpredicatedExprs.Count > 1) {
               result = string.Format("({0})", result);
            }
            string predicatesExpr = string.Join(" and ", predicates.ToArray());
            predicatesExpr = string.Format("[{0}]", predicatesExpr);
            return string.Format("{0}{1}", result, predicatesExpr);
         }
      }
   }
}
