/*
 * Collects the parts of an entity-set based query: the where clause, the entity sets to return,
 * single-hop property descriptors and the sets that constrain the target. Return sets are
 * deduplicated by expression string. A repeated expression is therefore computed once, and later
 * sets refer to the first one's variable.
 */
using System.Collections.Generic;
using QuabeVia;

namespace EvteTo.VimServices.Search.Impl
{
   internal class EntitySetBasedQueryForm
   {
      public SearchServiceInternal SearchService;

      private WhereConditionalExpr _whereConstraint;

      public EntitySetDescriptor[] TargetRelativesForReturn
      {
         // Returns a new array on each call; sets are added only through
         // AddTargetRelativeForReturn.
         get { return _targetRelativesForReturn.ToArray(); }
      }

      public WhereConditionalExpr WhereClause
      {
         get { return _whereConstraint; }
         internal set { _whereConstraint = value; }
      }

      public IList<SingleHopPropDescriptor> SingleHopProperties
      {
         // Returns the live list, so callers add to it directly.
         get { return _singleHopProperties; }
      }

      /// <summary>
      /// The first set for an expression string is recorded. A later set with the same string loses
      /// its Expr and gets a conditional on the first set's variable, for example "$s1" for id s1.
      /// Every set, duplicate or not, is appended to the return list.
      /// </summary>
      internal void AddTargetRelativeForReturn(EntitySetDescriptor entitySetDefn)
      {
         string exprValue = entitySetDefn.ToExprString();
         if (!_returnTargetRelativesByExpr.ContainsKey(exprValue))
         {
            _returnTargetRelativesByExpr[exprValue] = entitySetDefn;
         }
         else
         {
            EntitySetDescriptor entitySetDefn2 = _returnTargetRelativesByExpr[exprValue];
            ConditionalExpr cond = new ConditionalExpr();

            //
            // We would get
            //
            // let $a := if (exists ($b)) then ($b) else ($c)
            //
            string value1 = string.Format("${0}", entitySetDefn2.Id);
            cond.Expr = value1;
            cond.ExprDefinesDocSet = true;

            entitySetDefn.Conditional = cond;
            entitySetDefn.Expr = null;
         }

         _targetRelativesForReturn.Add(entitySetDefn);
      }

      private readonly List<EntitySetDescriptor> _targetRelativesForReturn =
         new List<EntitySetDescriptor>(4);

      private readonly Dictionary<string, EntitySetDescriptor> _returnTargetRelativesByExpr =
         new Dictionary<string, EntitySetDescriptor>(4);
      private readonly List<SingleHopPropDescriptor> _singleHopProperties =
         new List<SingleHopPropDescriptor>(1);

      public List<EntitySetDescriptor> TargetConstrainingSets = new List<EntitySetDescriptor>(4);
   }

   internal class SingleHopPropDescriptor : QueryElement
   {
      private readonly ConstraintConjoiner _conjoiner;
      private readonly EntitySetDescriptor _entitySetDefn;

      public ConstraintConjoiner Conjoiner
      {
         get { return _conjoiner; }
      }

      public EntitySetDescriptor EntitySetDescriptor
      {
         get { return _entitySetDefn; }
      }

      public SingleHopPropDescriptor(ConstraintConjoiner conjoiner, EntitySetDescriptor entitySetDefn)
      {
         _conjoiner = conjoiner;
         _entitySetDefn = entitySetDefn;
      }

      /// <summary>
      /// Writes through to the wrapped EntitySetDescriptor, so every holder of that descriptor sees
      /// the change.
      /// </summary>
      public System.Type EntityType
      {
         get { return _entitySetDefn.EntityType; }
         set { _entitySetDefn.EntityType = value; }
      }

      public EntitySetBasedQueryForm Owner
      {
         get { return _entitySetDefn.Owner; }
      }
   }
}
