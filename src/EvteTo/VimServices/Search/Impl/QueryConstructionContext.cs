/*
 * Carries the query form, the current conditional, the constraint and the optional return entity
 * set while a query is built. The copy constructor copies these four references, so a copy shares
 * the same objects.
 */
using QuabeVia;

namespace EvteTo.VimServices.Search.Impl {
   internal class QueryConstructionContext {
      public EntitySetBasedQueryForm Query;
      public ConditionalExpr Conditional;
      public ConstraintInternal Constraint;

      [Optional]
      public EntitySetDescriptor ReturnEntityProvider;

      internal QueryConstructionContext() { }
      internal QueryConstructionContext(QueryConstructionContext orig) {
         this.Query = orig.Query;
         this.Conditional = orig.Conditional;
         this.Constraint = orig.Constraint;
         this.ReturnEntityProvider = orig.ReturnEntityProvider;
      }
   }
}
