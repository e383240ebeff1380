/*
 * Translates a tree of search constraints into an entity-set based XQuery query form, then
 * rewrites parts of that form into predicate and single-hop shapes. BuildQuery walks the tree
 * parent-first with a builder visitor. That visitor gives each constraint a
 * QueryConstructionContext whose conditional sits under its parent's, adds entity sets for
 * relationships and joins, and records each context in the per-thread _contexts map. OptimizeQuery
 * then walks the same tree children-first with an optimizer visitor, which reads those recorded
 * contexts to classify each constraint and to replace or move conditionals. The optimizer
 * therefore only has work to do after BuildQuery has run on the same thread.
 */
using System;
using System.Collections.Generic;
using System.Text;
using QuabeVia;
using QuabeVia.Utils;
using EvteTo.VimServices.Search.Impl;
using LanguageId = EvteTo.VimServices.Query.LanguageId;

namespace EvteTo.VimServices.Search
{
    internal class QueryBuilderImpl : QueryBuilder
    {
        /// <summary>
        /// Per-constraint record kept in _contexts. It holds the clause context built for the
        /// constraint and, optionally, a conditional and return-entity set that its children reuse
        /// instead of getting a fresh sub-expression.
        /// </summary>
        private class VisitContext
        {
            public QueryConstructionContext Context;
            /// <summary>
            /// Stays null unless a relational constraint points it at its relationship target's
            /// conditional; CreateContext then hands this conditional straight to the child
            /// constraints.
            /// </summary>
            public ConditionalExpr Conditional;
            /// <summary>
            /// Set together with Conditional by the relational visit and copied into the children's
            /// clauses, so join relatives get related to this set rather than to the default
            /// target.
            /// </summary>
            public EntitySetDescriptor ReturnEntityProvider;
        }

        /// <summary>
        /// Assigning the thread-static map here gives this thread an empty map and replaces any map
        /// an earlier builder on the same thread left, so contexts from a previous query are not
        /// seen by this one.
        /// </summary>
        public QueryBuilderImpl()
        {
            _contexts = new Dictionary<ConstraintInternal, VisitContext>();
            _query = new EntitySetBasedQueryForm();
        }

        // private
        private static VisitContext GetParentContext(ConstraintInternal constraint)
        {
            // Returns null for a root constraint and for a child whose parent has not been visited
            // yet; the builder relies on preorder traversal so a parent's entry exists by the time
            // its children are visited.
            VisitContext context = null;
            if (constraint.ParentConstraint != null &&
                 _contexts.ContainsKey(constraint.ParentConstraint))
            {
                context = _contexts[constraint.ParentConstraint];
            }
            return context;
        }

        // private
        private static VisitContext GetVisitContext(ConstraintInternal constraint)
        {
            // A null constraint, or one never passed to CreateContext, yields null, and the
            // callers skip their rewrite in that case.
            VisitContext context = null;
            if (constraint != null &&
                _contexts.ContainsKey(constraint))
            {
                context = _contexts[constraint];
            }
            return context;
        }

        /// <summary>
        /// Visits a node before its children; the builder needs this order because CreateContext
        /// hangs each child's conditional under the context already stored for its parent.
        /// </summary>
        private static void AcceptVisitorInPreorderTraversal(ConstraintInternal constraint, Visitor visitor)
        {
            constraint.Accept(visitor);

            // The cast requires every node, leaves included, to be a ParentConstraint; any other
            // constraint type makes this throw InvalidCastException.
            foreach (var child in ((ParentConstraint)constraint).Children)
            {
                var c = (ConstraintInternal)child;
                AcceptVisitorInPreorderTraversal(c, visitor);
            }
        }

        /// <summary>
        /// Visits all children before their node; the optimizer needs this because a composite
        /// decides its own simplification from entries its children have already written.
        /// </summary>
        private static void AcceptVisitorInPostorderTraversal(ConstraintInternal constraint, Visitor visitor)
        {
            foreach (var child in ((ParentConstraint)constraint).Children)
            {
                var c = (ConstraintInternal)child;
                AcceptVisitorInPostorderTraversal(c, visitor);
            }
            constraint.Accept(visitor);
        }

        // stores the intermediate query being built by the QueryBuilder
        public EntitySetBasedQueryForm Query
        {
            // The same instance the builder visitor fills, so callers read the finished query here
            // after BuildQuery and OptimizeQuery.
            get { return _query; }
        }

        // builds the query using a single visitor
        // can appears to be called only once for each query
        public void BuildQuery(ConstraintInternal constraint)
        {
            // Copies the root constraint's search service onto the query, then runs one builder
            // visitor over the whole tree; each visit adds to _query and _contexts rather than
            // returning a value.
            _query.SearchService = constraint.SearchService;
            var visitor = new EpressionTreeBuilderVisitor(_query);
            AcceptVisitorInPreorderTraversal(constraint, visitor);
        }

        public void OptimizeQuery(ConstraintInternal constraint)
        {
            // An empty map means BuildQuery has not run on this thread since the builder was
            // created, so there are no contexts to rewrite and the walk is skipped.
            if (_contexts.Count > 0)
            {
                var visitor = new EpressionTreeOptimizerVisitor();
                AcceptVisitorInPostorderTraversal(constraint, visitor);
            }
        }

        /// <summary>
        /// Each Visit method gets the constraint's clause through CreateContext, then fills that
        /// clause's conditional or adds sub-expressions and entity sets to the shared query.
        /// </summary>
        private class EpressionTreeBuilderVisitor : Visitor
        {
            /// <summary>
            /// The query handed in by the builder; every entity set and target relative this
            /// visitor creates is registered on it.
            /// </summary>
            private readonly EntitySetBasedQueryForm _query;

            // returns the query being built up by this visitor
            public EntitySetBasedQueryForm Query
            {
                get { return _query; }
            }

            public EpressionTreeBuilderVisitor(EntitySetBasedQueryForm query)
            {
                _query = query;
            }

            // might be called from multiple search scenarios
            public void VisitDefaultConstraint(ConstraintInternal constraint)
            {
                // Handles spec-described constraints: the spec's OptimizedXQuery template is
                // filled from resolved parameter values, and any query joins of the spec add a
                // chain of entity sets.
                var context = CreateContext(constraint);
                var conditional = context.Conditional;

                var spec = constraint.Spec;
                var queryExprs = spec.Owner.QueryExpressionDictionary;
                IDictionary<ConstraintTokenDescriptor, object> paramVals = constraint.ParamValues;
                // Parameter values that refer to query expressions are replaced by their
                // OptimizedXQuery text first, so the template and the join expressions below both
                // see resolved text.
                paramVals = Impl.Utils.ResolveQueryExpressions(paramVals, queryExprs, LanguageId.OptimizedXQuery);

                string exprGeneric = queryExprs[spec, LanguageId.OptimizedXQuery];
                string expr = Impl.Utils.Format(exprGeneric, paramVals, CommonXQueryUtils.TokenTransform);

                // Stays null when the template produced text and the spec has no joins, which
                // skips join processing; otherwise it names the conditional the join chain is
                // applied to.
                ConditionalExpr finalContext = null;
                if (string.IsNullOrEmpty(expr))
                {
                    // With no expression text the clause conditional itself anchors the joins; if
                    // the spec also has no joins, AddConditionalsForQueryJoins returns without
                    // change.
                    finalContext = conditional;
                }
                else
                {
                    ConditionalExpr exprContext;
                    if (spec.QueryJoins == null || spec.QueryJoins.Count == 0)
                    {
                        exprContext = conditional;
                    }
                    else
                    {
                        // With both text and joins, the clause conditional gets two
                        // sub-expressions, one for the join chain and one for the template text,
                        // combined under the clause's conjoiner instead of one overwriting the
                        // other.
                        finalContext = new ConditionalExpr();
                        conditional.AddSubExpr(finalContext);
                        exprContext = new ConditionalExpr();
                        conditional.AddSubExpr(exprContext);
                    }
                    exprContext.EntityType = Impl.Utils.SearchTargetType(constraint);
                    exprContext.Expr = expr;
                }

                if (finalContext != null)
                {
                    // A copy of the clause context pointed at the join sub-expression, so the join
                    // chain's source set is applied there and not to the clause's own conditional.
                    var finalQueryConstructionContext = new QueryConstructionContext(context);
                    finalQueryConstructionContext.Conditional = finalContext;
                    AddConditionalsForQueryJoins(constraint, paramVals, finalQueryConstructionContext);
                }
            }

            // might be called from multiple search scenarios
            public void VisitSimplePropertyConstraint(SimplePropertyConstraintInternal constraint)
            {
                var context = CreateContext(constraint);
                var conditional = context.Conditional;

                // Each supported operator adds sub-expressions under the clause conditional; any
                // other operator throws NotImplementedException before anything is added.
                switch (constraint.ComparisonOperator)
                {
                    case ComparisonOperator.fullText:
                        AddQueryConditionalForTextualConstraint(constraint, conditional);
                        break;

                    case ComparisonOperator.contains:
                    case ComparisonOperator.containsTight:
                        AddQueryConditionalForContainsConstraint(constraint, conditional);
                        break;

                    case ComparisonOperator.equals:
                    case ComparisonOperator.equalsExact:
                    case ComparisonOperator.notEquals:
                        AddQueryConditionalForBinaryOpConstraint(constraint, conditional);
                        break;

                    default:
                        throw new NotImplementedException("Simple property constraint case not implemented: "
                            + constraint.ComparisonOperator);
                }
            }

            // should be called only when querying on tags
            public void VisitCustomPropertyConstraint(CustomPropertyConstraintInternal constraint)
            {
                // Builds one predicate over custom property values and writes it straight onto the
                // clause conditional. For example, equals on a"b with key 5 yields
                // value[value="a""b" and  key='5'].
                var context = CreateContext(constraint);
                var conditional = context.Conditional;

                // A search target is optional, but when given it must be a ManagedEntity type,
                // otherwise NotSupportedException is thrown.
                if (constraint.SearchTarget != null &&
                    !typeof(Vmomi.ManagedEntity).IsAssignableFrom(constraint.SearchTarget))
                    throw new NotSupportedException();

                var builder = new StringBuilder();

                builder.Append("value[");
                if (constraint.ComparisonOperator == ComparisonOperator.contains)
                {
                    // For contains, the text search format receives "value" as its first argument
                    // and the keyword text as its second, the same placement used for simple
                    // property text searches.
                    var searchInfo = CommonXQueryUtils.ToTextSearchInfo(constraint.ComparativeValue);
                    builder.AppendFormat(searchInfo.ExprFormat, "value", searchInfo.KeywordText);
                }
                else if (constraint.ComparisonOperator == ComparisonOperator.equals ||
                    constraint.ComparisonOperator == ComparisonOperator.notEquals)
                {
                    // The comparison value's double quotes are doubled so it cannot end the string
                    // literal early; equals gives = and notEquals gives !=.
                    builder.AppendFormat("value{0}\"{1}\"",
                        ToBinaryOpQueryExpr(constraint.ComparisonOperator),
                        EscapeStringLiteral(constraint.ComparativeValue));
                }
                else
                    throw new NotSupportedException();

                // The key is formatted with invariant culture so its text does not depend on the
                // thread's culture; with no key the predicate matches values under any key.
                if (constraint.CustomPropertyKey != null)
                    builder.AppendFormat(" and  key='{0}'", constraint.CustomPropertyKey.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));

                builder.Append("]");

                // Expr and EntityType are overwritten rather than added as a sub-expression, so
                // this constraint owns the whole clause conditional.
                conditional.Expr = builder.ToString();
                conditional.EntityType = Impl.Utils.SearchTargetType(constraint);
            }

            // possibly always only called by ObjectRetriever.Search
            public void VisitObjectIdentityConstraint(ObjectIdentityConstraintInternal constraint)
            {
                // Matches one managed object by turning it into its search URI and comparing that
                // against the qs:id attribute.
                var context = CreateContext(constraint);
                var conditional = context.Conditional;

                // Only ManagedObject targets are handled; any other target throws
                // NotImplementedException.
                if (!(constraint.Target is ManagedObject))
                    throw new NotImplementedException("Can only handle ManagedObject target for now");

                var moRef = (ManagedObject)constraint.Target;
                var searchMoRef = Impl.Utils.GetUriFromMO(moRef);
                var predicate = string.Format("@qs:id=\"{0}\"", searchMoRef);

                conditional.Expr = predicate;
                conditional.EntityType = Impl.Utils.SearchTargetType(constraint);
            }

            // might be called from multiple search scenarios
            public void VisitRelationalConstraint(RelationalConstraintInternal constraint)
            {
                // Expresses "source related to something matching the nested constraint" as two
                // entity sets: one for the relationship target, which the nested constraint
                // filters, and one for the source, which constrains this clause.
                var context = CreateContext(constraint);
                var diag = ((SearchService2)constraint.SearchService).StartupService.VIDebug;

                // Only the first entry of TypeRelationSpec is used below, so this assertion
                // documents that multi-hop specs are not expected here.
                diag.Assert(constraint.TypeRelationSpec.Count == 1,
                    "can only handle single-hop relationships for now");
                TypeRelationDescriptorInternal relationship = constraint.TypeRelationSpec[0] as TypeRelationDescriptorInternal;
                if (relationship == null)
                {
                    diag.Assert(false, "External impl's of descriptors not yet supported");
                }

                // The target context carries the nested constraint and the source context carries
                // this constraint; both start from a copy of the clause context.
                var targetContext = new QueryConstructionContext(context);
                targetContext.Constraint = (ConstraintInternal)constraint.NestedConstraint;
                // The target set's id is the target type's alias, and the source set refers to the
                // target by that id.
                EntitySetDescriptor entitySetForTarget = EntitySetForRelationshipTarget(relationship, targetContext);

                var sourceContext = new QueryConstructionContext(context);
                sourceContext.Constraint = constraint;
                EntitySetDescriptor entitySetForSource =
                    EntitySetForRelationshipSource(relationship, entitySetForTarget.Id, sourceContext);
                // Applies the source set as the expression of the source context's conditional, so
                // this clause is satisfied by objects in the source set.
                OptimizedXQueryUtils.ApplyEntitySetAsExpr(sourceContext.Conditional, entitySetForSource);

                // Two inserts at the front leave the order target, source, then any sets already
                // listed.
                var sets = context.Query.TargetConstrainingSets;
                sets.Insert(0, entitySetForSource);
                sets.Insert(0, entitySetForTarget);

                // we can defer actually having to touch the set representing the constraint because
                // its defining conditional has been pointed at the target of the relationship
                EntitySetDescriptor relatedEntitySetForReturn = null;
                // A nested object identity constraint already names one object, so no relative for
                // return is added in that case.
                if (!(constraint.NestedConstraint is ObjectIdentityConstraint))
                {
                    // For relationship constraints, TargetRelativesForReturn
                    //  contains the mapped entities (those queried for) 
                    string targetId = Impl.Utils.DefaultTargetId;
                    // Relates the target set back to the default target id, so results can also
                    // carry the matched related entities.
                    relatedEntitySetForReturn = OptimizedXQueryUtils.RelatedEntitySetForReturn(
                        relationship, entitySetForTarget, targetId);
                    context.Query.AddTargetRelativeForReturn(relatedEntitySetForReturn);
                }

                // CreateContext stored this entry at the start of the visit. Redirecting it makes
                // the nested constraint, when visited as a child, write into the target set's
                // conditional instead of a new sub-expression.
                var tContext = GetVisitContext(constraint);
                if (tContext != null)
                {
                    tContext.Conditional = entitySetForTarget.Conditional;
                    tContext.ReturnEntityProvider = relatedEntitySetForReturn;
                }
            }

            // always only called by ObjectRetriever.Search
            // Never a sub-expression of another composite
            public void VisitCompositeConstraint(CompositeConstraintInternal constraint)
            {
                // A composite only sets the conjoiner on its clause conditional; each child then
                // gets a fresh sub-expression of that conditional from CreateContext.
                var context = CreateContext(constraint);
                var diag = ((SearchService2)constraint.SearchService).StartupService.VIDebug;
                var expr = context.Conditional;
                // The clause conditional must still be empty here because children are visited
                // after their parent.
                diag.Assert(expr.SubExprs.Length == 0, "The expr passed here shouldn't have any sub-exprs in it!");
                expr.Conjoiner = constraint.Conjoiner;
            }

            // private
            private QueryConstructionContext CreateContext(ConstraintInternal constraint)
            {
                // Decides where the constraint's conditional lives. A root-level constraint uses
                // the default target set's conditional; a child either reuses a conditional its
                // parent redirected or gets a new sub-expression of the parent's conditional.
                var restrictContext = GetParentContext(constraint);

                QueryConstructionContext clause;
                if (restrictContext == null || restrictContext.Context == null)
                {
                    // A fresh base context bound to this visitor's query, from which the clause is
                    // derived.
                    var context = new QueryConstructionContext();
                    context.Query = _query;
                    clause = new QueryConstructionContext(context);

                    // set constraint target to root node if the provider didn't (root-level constraint)
                    if (clause.Conditional == null)
                    {
                        // Root-level constraints share one default target set: the first creates
                        // it with its own search target, and later ones find it by id and reuse
                        // it.
                        var id = Impl.Utils.DefaultTargetId;

                        // there may already be a target constraining set created with the default target id
                        EntitySetDescriptor targetSet =
                            OptimizedXQueryUtils.LookupEntitySetById(context.Query.TargetConstrainingSets, id);

                        if (targetSet == null)
                        {
                            Type entityType = constraint.SearchTarget;
                            targetSet = EntitySetDescriptor.NewInstance(context.Query, id, entityType);
                            // The constraint that creates the set is recorded as its constraint.
                            targetSet.Constraint = constraint;
                            context.Query.TargetConstrainingSets.Add(targetSet);
                        }

                        clause.Conditional = targetSet.Conditional;
                    }
                }
                else
                {
                    // In the child case the clause inherits the parent's clause context and is
                    // tied to this constraint.
                    clause = new QueryConstructionContext(restrictContext.Context);
                    clause.Constraint = constraint;
                    if (restrictContext.Conditional == null)
                    {
                        // When the parent was not redirected, a new sub-expression is appended
                        // under the parent's clause conditional, so siblings are combined by the
                        // parent's conjoiner.
                        clause.Conditional = new ConditionalExpr();
                        restrictContext.Context.Conditional.AddSubExpr(clause.Conditional);
                    } else
                    {
                        // When a relational visit redirected the parent, the child writes directly
                        // into the relationship target's conditional and inherits its
                        // return-entity set.
                        clause.Conditional = restrictContext.Conditional;
                        clause.ReturnEntityProvider = restrictContext.ReturnEntityProvider;
                    }
                }

                var visitContext = new VisitContext();
                visitContext.Context = clause;
                // Stored for children visited later and for the optimizer; a second visit of the
                // same constraint replaces the earlier entry.
                _contexts[constraint] = visitContext;

                return clause;
            }

            /// <summary>
            /// Turns a spec's join list into a chain of entity sets running from the last join's
            /// target back to the source that constrains this clause. With joins J0 and J1, T is
            /// built for J1's target, then S1 as J1's source carrying J0's expression and id, then
            /// S0 as J0's source relative to S1. The sets are listed T, S1, S0, and S0 is applied
            /// to the conditional.
            /// </summary>
            private static void AddConditionalsForQueryJoins(
                ConstraintInternal constraint,
                IDictionary<ConstraintTokenDescriptor, object> paramVals,
                QueryConstructionContext context)
            {
                var specInternal = constraint.Spec;
                var joins = specInternal.QueryJoins;

                if (joins == null ||
                    joins.Count == 0)
                    return;

                QueryExpressionDictionary queryExprs = specInternal.Owner.QueryExpressionDictionary;

                // Create an entity set for each target
                var newSets = new List<EntitySetDescriptor>(joins.Count);
                // The last join defines the innermost target set, and its expression is formatted
                // with the same parameter values as the spec template.
                QueryJoin lastJoin = joins[joins.Count - 1];
                var joinContext = new QueryConstructionContext(context);
                joinContext.Constraint = constraint;
                EntitySetDescriptor entitySetForTarget = EntitySetForJoinTarget(lastJoin, paramVals, joinContext);

                // Pairs each join with the set that plays its target; the list ends up ordered
                // from first join to last for AddTargetRelativesForJoins.
                var entitySetForJoinTargets = new List<Pair<QueryJoin, EntitySetDescriptor>>(joins.Count);
                entitySetForJoinTargets.Add(new Pair<QueryJoin,EntitySetDescriptor>(lastJoin, entitySetForTarget));

                newSets.Add(entitySetForTarget);

                // Now we'll reverse-walk the joins down to the conditional in order to properly
                // relate the sets to each other, and to identify the source of this relationship
                // (from which this conditional will be defined)
                EntitySetDescriptor prevEntitySet = entitySetForTarget;

                // Each step builds the source of join i relative to the previously built set, so
                // the chain runs from target back to source.
                for (var i = joins.Count - 1; i >= 0; --i)
                {
                    lastJoin = joins[i];

                    string joinExpr = null;
                    string joinArgId = null;
                    QueryJoin xarg = null;
                    // For every join but the first, the source of join i also serves as the target
                    // of join i-1, so it takes that join's expression and id.
                    if (i > 0)
                    {
                        QueryJoin join = joins[i - 1];
                        joinExpr = Impl.Utils.Format(join.Expression, paramVals, CommonXQueryUtils.TokenTransform);
                        joinArgId = join.Id;
                        xarg = join; // relationship target
                    }

                    entitySetForTarget = OptimizedXQueryUtils.EntitySetForRelationshipSource(
                        lastJoin.Relationship,
                        joinExpr,
                        joinArgId,
                        prevEntitySet.Id,  // relationship source
                        joinContext);

                    if (xarg != null)
                    {
                        // since the target is really the source,
                        // this join's target implies the source of the previous join's cardinality
                        entitySetForTarget.IsCardinalityMultiple = xarg.Relationship.IsCardinalityMultiple;
                        // Inserted at the front so the pair list stays in join order.
                        entitySetForJoinTargets.Insert(0,
                            new Pair<QueryJoin, EntitySetDescriptor>(xarg, entitySetForTarget));
                    }

                    newSets.Add(entitySetForTarget);
                    prevEntitySet = entitySetForTarget;
                }

                // After the loop, prevEntitySet is the source of the first join, the set this
                // clause is defined by.
                bool finalSourceAlreadyExists = context.Query.TargetConstrainingSets.Contains(prevEntitySet);

                // Only when that source is not already listed are the new sets inserted at the
                // front, in order target to source, the source applied as the clause expression,
                // and the return relatives added; otherwise none of the chain is registered.
                if (!finalSourceAlreadyExists)
                {
                    context.Query.TargetConstrainingSets.InsertRange(0, newSets);
                    OptimizedXQueryUtils.ApplyEntitySetAsExpr(context.Conditional, prevEntitySet);
                    AddTargetRelativesForJoins(entitySetForJoinTargets, context);
                }
            }

            private static void AddTargetRelativesForJoins(
                ICollection<Pair<QueryJoin, EntitySetDescriptor>> entitySetsForJoinTargets,
                QueryConstructionContext context)
            {
                // An empty list means nothing to relate; this never happens when called from
                // AddConditionalsForQueryJoins, which always adds the last join's pair.
                if (entitySetsForJoinTargets.Count == 0)
                    return;

                string relativeTargetId;
                // The chain is anchored to the parent's return set when a relational constraint
                // supplied one, otherwise to the default target.
                if (context.ReturnEntityProvider != null)
                {
                    relativeTargetId = context.ReturnEntityProvider.Id;
                }
                else
                {
                    relativeTargetId = Impl.Utils.DefaultTargetId;
                }

                // Each join's set is related to the previous set's id. With pairs (J0,S1) and
                // (J1,T) and the default anchor, S1 is related to the default target through J0,
                // and T is related to S1 through J1.
                foreach (var joinAndEntitySet in entitySetsForJoinTargets)
                {
                    QueryJoin join = joinAndEntitySet.First;
                    EntitySetDescriptor entitySet = joinAndEntitySet.Second;

                    // Relatives are added to the query that owns the entity set.
                    EntitySetBasedQueryForm query = entitySet.Owner;
                    EntitySetDescriptor relatedEntitySet = OptimizedXQueryUtils.RelatedEntitySetForReturn(
                        join.Relationship, entitySet, relativeTargetId);

                    query.AddTargetRelativeForReturn(relatedEntitySet);

                    relativeTargetId = entitySet.Id;
                }
            }

            private static EntitySetDescriptor EntitySetForJoinTarget(
                QueryJoin join,
                IDictionary<ConstraintTokenDescriptor, object> paramVals,
                QueryConstructionContext context)
            {
                // The set is identified by the join's id and typed by the join's entity type; the
                // join's formatted expression becomes its conditional.
                EntitySetDescriptor entitySet = OptimizedXQueryUtils.EntitySetFor(
                    join.Id, join.EntityType, context);

                entitySet.IsCardinalityMultiple = join.Relationship.IsCardinalityMultiple;

                string expr = Impl.Utils.Format(join.Expression, paramVals, CommonXQueryUtils.TokenTransform);
                OptimizedXQueryUtils.AddConditionalExprTo(entitySet, expr);
                return entitySet;
            }

            private static void AddQueryConditionalForContainsConstraint(
                SimplePropertyConstraintInternal constraint,
                ConditionalExpr context)
            {
                // Adds one sub-expression on a single property: the property's OptimizedXQuery
                // reference fills the text search format as its first argument and the keyword as
                // its second.
                var searchService = constraint.SearchService;
                var diag = ((SearchService2)searchService).StartupService.VIDebug;
                var constraintSpace = searchService.ConstraintSpace;
                QueryExpressionDictionary queryExprs = searchService.QueryExpressionDictionary;

                diag.Assert(constraint.ComparativeValues.Length > 0, "Unexpected value for the param");
                // Only the first comparative value is used, and it must be a string; any other
                // type throws InvalidCastException here.
                string s = (string)constraint.ComparativeValues[0];
                TextSearchInfo info = CommonXQueryUtils.ToTextSearchInfo(s);

                PropertyDescriptor searchable = constraintSpace.PropertyDescriptorFor(constraint.ObjectProperty);
                // A property with no descriptor in the constraint space adds nothing, leaving the
                // clause conditional unchanged.
                if (searchable != null)
                {
                    string exprRef = queryExprs[searchable, LanguageId.OptimizedXQuery];
                    string expr = string.Format(info.ExprFormat, exprRef, info.KeywordText);
                    var conditional = new ConditionalExpr();
                    conditional.Expr = expr;
                    conditional.EntityType = Impl.Utils.SearchTargetType(constraint);
                    context.AddSubExpr(conditional);
                }
            }

            private static void AddQueryConditionalForBinaryOpConstraint(
                SimplePropertyConstraintInternal constraint,
                ConditionalExpr context)
            {
                var comparator = constraint.ComparisonOperator;
                // Null only for operators other than equals, equalsExact and notEquals, and
                // VisitSimplePropertyConstraint routes only those three here.
                string oper = ToBinaryOpQueryExpr(comparator);
                if (oper != null)
                {
                    var searchService = constraint.SearchService;
                    var diag = ((SearchService2)searchService).StartupService.VIDebug;
                    var constraintSpace = searchService.ConstraintSpace;
                    QueryExpressionDictionary queryExprs = searchService.QueryExpressionDictionary;

                    diag.Assert(constraint.ComparativeValues.Length > 0, "Unexpected value for the param");
                    object s = constraint.ComparativeValues[0];
                    string objectValue;

                    // Enum values are converted to their VMODL enum text by the startup service;
                    // any other value uses its own ToString.
                    if (s is Enum)
                    {
                        var service = ((SearchService2)searchService).StartupService;
                        objectValue = service.TypeDomainConverter.ToVmodlEnum(s);
                    }
                    else
                    {
                        objectValue = s.ToString();
                    }

                    PropertyDescriptor searchable = constraintSpace.PropertyDescriptorFor(constraint.ObjectProperty);
                    if (searchable != null)
                    {
                        string exprRef = queryExprs[searchable, LanguageId.OptimizedXQuery];
                        var conditional = new ConditionalExpr();
                        // For example, notEquals on reference name with value x"y produces
                        // name!="x""y".
                        conditional.Expr = string.Format("{0}{1}\"{2}\"", exprRef, oper, EscapeStringLiteral(objectValue));
                        conditional.EntityType = Impl.Utils.SearchTargetType(constraint);
                        context.AddSubExpr(conditional);
                    }
                }
            }

            // doubles quotes so a value stays inside its string literal
            private static string EscapeStringLiteral(string value)
            {
                // For example a"b becomes a""b, the XQuery escape for a quote inside a
                // double-quoted literal. A null value stays null, which string.Format writes as
                // nothing, giving an empty literal.
                return value == null ? null : value.Replace("\"", "\"\"");
            }

            private static string ToBinaryOpQueryExpr(ComparisonOperator comparisonOperator)
            {
                // equals and equalsExact map to the same operator, so exactness makes no
                // difference in the generated expression.
                switch (comparisonOperator)
                {
                    case ComparisonOperator.equals:
                    case ComparisonOperator.equalsExact:
                        return "=";

                    case ComparisonOperator.notEquals:
                        return "!=";

                    default:
                        return null;
                }
            }

            private static void AddQueryConditionalForTextualConstraint(
                SimplePropertyConstraintInternal constraint,
                ConditionalExpr context)
            {
                // Searches every text-searchable property of the search target at once, with one
                // sub-expression per property joined by Or.
                var searchService = constraint.SearchService;
                var diag = ((SearchService2)searchService).StartupService.VIDebug;
                var entityType = constraint.SearchTarget;
                var constraintSpace = searchService.ConstraintSpace;
                QueryExpressionDictionary queryExprs = searchService.QueryExpressionDictionary;

                diag.Assert((constraint.ComparativeValues.Length > 0) &&
                    (constraint.ComparativeValues[0] is string),
                    "Unexpected value type for the param");
                string s = (string)constraint.ComparativeValues[0];
                TextSearchInfo info = CommonXQueryUtils.ToTextSearchInfo(s);

                // Conditional must be a union of the different searchables
                var searchables = constraintSpace.TextSearchProperties(entityType);
                // Setting Or overwrites the clause conditional's previous conjoiner, so any other
                // sub-expressions already under it are also Or-combined.
                context.Conjoiner = ConstraintConjoiner.Or;

                // Descriptors sharing an OptimizedXQuery reference produce one sub-expression; for
                // example, two descriptors both mapping to name give a single test on name. With
                // no text-searchable properties the conditional is left with no sub-expressions.
                var searchablesSeen = new Set<string>(searchables.Count);

                foreach (var searchable in searchables)
                {
                    string exprRef = queryExprs[(PropertyDescriptor)searchable, LanguageId.OptimizedXQuery];
                    if (!searchablesSeen.Contains(exprRef))
                    {
                        string expr = string.Format(info.ExprFormat, exprRef, info.KeywordText);
                        var conditional = new ConditionalExpr();
                        conditional.Expr = expr;
                        conditional.EntityType = Impl.Utils.SearchTargetType(constraint);
                        context.AddSubExpr(conditional);

                        searchablesSeen.Add(exprRef);
                    }
                }
            }

            private static EntitySetDescriptor EntitySetForRelationshipTarget(
                TypeRelationDescriptorInternal relationship,
                QueryConstructionContext context)
            {
                // The target set is keyed by the alias registered for the target type.
                var constraintSpace = relationship.ConstraintSpace;
                Type targetType = relationship.RelationshipTarget;
                string targetAlias = constraintSpace.DescriptorFor(targetType).Alias;
                EntitySetDescriptor entitySet = OptimizedXQueryUtils.EntitySetFor(targetAlias, targetType, context);
                entitySet.IsCardinalityMultiple = relationship.IsCardinalityMultiple;
                return entitySet;
            }

            private static EntitySetDescriptor EntitySetForRelationshipSource(
                TypeRelationDescriptorInternal relationship,
                string prevEntitySetId,
                QueryConstructionContext context)
            {
                // No join expression or id is passed, so the source set is defined only by the
                // relationship and the target set's id.
                return OptimizedXQueryUtils.EntitySetForRelationshipSource(relationship, null, null, prevEntitySetId, context);
            }
        }

        /// <summary>
        /// Working children-first, labels each constraint in _simplificationTypeMap; at each
        /// composite it moves single-hop property tests into separate entity sets and collapses
        /// predicate children into predicate forms.
        /// </summary>
        private class EpressionTreeOptimizerVisitor : Visitor
        {
            /// <summary>
            /// PredicateExpr marks a test on the root's own type that can become a predicate;
            /// SingleHopExpr marks a property of another type reached through one relationship;
            /// None marks anything left as built.
            /// </summary>
            private enum SimplificationType
            {
                None, PredicateExpr, SingleHopExpr,
            }

            readonly Dictionary<ConstraintInternal, SimplificationType> _simplificationTypeMap =
                new Dictionary<ConstraintInternal, SimplificationType>();

            
            /// <summary>
            /// Cached on first use; every classification compares against this constraint's search
            /// target.
            /// </summary>
            Constraint _rootConstraint;
            private Constraint RootConstraint
            {
                get
                {
                    // Computed lazily from _contexts, which only BuildQuery fills.
                    if (_rootConstraint == null)
                    {
                        _rootConstraint = GetRootConstraint();
                    }
                    return _rootConstraint;
                }
            }

            public void VisitDefaultConstraint(ConstraintInternal constraint)
            {
                _simplificationTypeMap[constraint] = SimplificationType.None;
            }

            public void VisitSimplePropertyConstraint(SimplePropertyConstraintInternal constraint)
            {
                // A property whose provider type is neither the root's search target nor a base of
                // it belongs to a related type, so it is marked single-hop; a null property or one
                // the root type provides becomes a plain predicate.
                if (constraint.ObjectProperty != null && !constraint.ObjectProperty.Provider.IsAssignableFrom(RootConstraint.SearchTarget))
                {
                    _simplificationTypeMap[constraint] = SimplificationType.SingleHopExpr; 
                    return;
                }
                _simplificationTypeMap[constraint] = SimplificationType.PredicateExpr; 
            }

            public void VisitCustomPropertyConstraint(CustomPropertyConstraintInternal constraint)
            {
                // A custom property on the root's own type, or a base of it, can be a predicate;
                // otherwise it is left as built. A null search target throws here.
                if (constraint.SearchTarget.IsAssignableFrom(RootConstraint.SearchTarget))
                {
                    _simplificationTypeMap[constraint] = SimplificationType.PredicateExpr;
                    return;
                }
                _simplificationTypeMap[constraint] = SimplificationType.None;
            }

            public void VisitObjectIdentityConstraint(ObjectIdentityConstraintInternal constraint)
            {
                _simplificationTypeMap[constraint] = SimplificationType.None;
            }

            public void VisitRelationalConstraint(RelationalConstraintInternal constraint)
            {
                _simplificationTypeMap[constraint] = SimplificationType.None;
            }

            public void VisitCompositeConstraint(CompositeConstraintInternal constraint)
            {
                // Marked None first so the composite keeps an entry even when neither rewrite
                // below applies.
                _simplificationTypeMap[constraint] = SimplificationType.None;

                // Runs before counting, so single-hop children are moved out first; being marked
                // SingleHopExpr, they never count as predicates.
                OptimizeSingleHopProperties(constraint);

                // Counts the children marked PredicateExpr; a child without an entry counts as not
                // simplifiable.
                int nSimplifiableExprs = 0;
                foreach (var child in constraint.NestedConstraints)
                {
                    var c = (ConstraintInternal)child;
                    if (_simplificationTypeMap.ContainsKey(c) &&
                        _simplificationTypeMap[c] == SimplificationType.PredicateExpr)
                    {
                        ++nSimplifiableExprs;
                    }
                }

                // When all children are predicates, the composite is marked PredicateExpr and its
                // whole conditional tree is converted. A composite with no nested constraints also
                // passes, since 0 equals 0.
                if (nSimplifiableExprs == constraint.NestedConstraints.Length)
                {
                    _simplificationTypeMap[constraint] = SimplificationType.PredicateExpr;

                    var vContext = GetVisitContext(constraint);
                    if (vContext != null)
                    {
                        var context = vContext.Context;
                        var oldExpr = context.Conditional;
                        var newExpr = ToPredicateExpr(context.Conditional);
                        SubstituteOld(oldExpr, newExpr);
                    }
                }
                else if (nSimplifiableExprs > 0 && constraint.Conjoiner == ConstraintConjoiner.And)
                {
                    // Under And with some but not all predicate children, a predicated set
                    // expression replaces the conditional and receives every child's conditional,
                    // with predicate-marked ones converted; Or composites with mixed children are
                    // left unchanged.
                    var vContext = GetVisitContext(constraint);
                    if (vContext != null)
                    {
                        var context = vContext.Context;
                        var oldExpr = context.Conditional;
                        var newExpr = ToPredicatedSetExpr(oldExpr);
                        AttachChildren(constraint.NestedConstraints, newExpr);
                        SubstituteOld(oldExpr, newExpr);
                    }
                }
            }

            /// <summary>
            /// Moves each single-hop property child out of the constraint and conditional trees and
            /// re-expresses it as a single-hop entity set registered on the query with the
            /// composite's conjoiner.
            /// </summary>
            private void OptimizeSingleHopProperties(CompositeConstraintInternal constraint)
            {
                // Walks from the last child so that, if a removal shortens NestedConstraints, the
                // indices still to be visited are unaffected.
                for (var i = constraint.NestedConstraints.Length - 1; i >= 0; i--)
                {
                    var c = (ConstraintInternal)constraint.NestedConstraints[i];
                    if (_simplificationTypeMap.ContainsKey(c)
                        && _simplificationTypeMap[c] == SimplificationType.SingleHopExpr)
                    {
                        var singleHopConstraint = (SimplePropertyConstraintInternal)c;
                        var vContext = GetVisitContext(singleHopConstraint);
                        if (vContext != null)
                        {
                            var context = vContext.Context;
                            var conditionalExpr = context.Conditional;
                            EntitySetBasedQueryForm query = conditionalExpr.Owner;

                            ConstraintSpaceInternal constraintSpace = constraint.SearchService.ConstraintSpace;
                            // The relationship runs from the type providing the property to the
                            // root's search target.
                            TypeRelationDescriptorInternal relationship = constraintSpace.RelationshipDescriptorFor(
                                singleHopConstraint.ObjectProperty.Provider, RootConstraint.SearchTarget);

                            // Detached before wrapping, so the conditional leaves the main
                            // expression tree and appears only inside the single-hop set.
                            RemoveConstraint(singleHopConstraint);
                            RemoveConditional(conditionalExpr);

                            var newSingleHopExpr = ToSingleHopSetExpr(conditionalExpr);
                            newSingleHopExpr.Relationship = relationship;
                            var newEntitySet = OptimizedXQueryUtils.EntitySetForSingleHop(relationship, newSingleHopExpr, context);
                            var singleHopDescriptor = new SingleHopPropDescriptor(constraint.Conjoiner, newEntitySet);
                            query.SingleHopProperties.Add(singleHopDescriptor);
                        }
                    }
                }
            }

            /// <summary>
            /// Returns the first recorded constraint without a parent, or null when none is
            /// recorded; with several such constraints, which one is found depends on the
            /// dictionary's enumeration order.
            /// </summary>
            private static Constraint GetRootConstraint()
            {
                foreach (ConstraintInternal constraint in _contexts.Keys)
                {
                    if (constraint.ParentConstraint == null)
                    {
                        return constraint;
                    }
                }

                return null;
            }

            /// <summary>
            /// If the parent conditional has only this sub-expression, the parent is detached
            /// instead, repeating upward; an entity-set parent loses its conditional entirely. A
            /// conditional with no parent is left alone.
            /// </summary>
            private static void RemoveConditional(ConditionalExpr conditional)
            {
                var parent = conditional.Parent;
                if (parent != null)
                {
                    if (parent is ConditionalExpr)
                    {
                        var parentCondExp = (ConditionalExpr)parent;
                        if (parentCondExp.SubExprs.Length <= 1)
                        {
                            RemoveConditional(parentCondExp);
                        }
                        else
                        {
                            parentCondExp.RemoveSubExpr(conditional);
                        }
                    }
                    else
                    {
                        ((EntitySetDescriptor)parent).Conditional = null;
                    }
                }
            }

            /// <summary>
            /// Same rule for constraints: a sole child causes its parent to be detached from the
            /// grandparent instead, and the walk ends with no change once a constraint with no
            /// parent is reached.
            /// </summary>
            private static void RemoveConstraint(ConstraintInternal constraint)
            {
                var parent = constraint.ParentConstraint;
                if (parent != null)
                {
                    if (((ParentConstraint)parent).Children.Length <= 1)
                    {
                        RemoveConstraint(parent);
                    }
                    else
                    {
                        ((ParentConstraint)parent).RemoveChild(constraint);
                    }
                }
            }

            /// <summary>
            /// Under a parent conditional, the new expression is appended after the remaining
            /// sub-expressions, so its position can change; under an entity set it becomes the
            /// set's conditional. An expression with no parent is not replaced.
            /// </summary>
            private static void SubstituteOld(ConditionalExpr oldExpr, ConditionalExpr newExpr)
            {
                var parent = oldExpr.Parent;
                if (parent != null)
                {
                    if (parent is ConditionalExpr)
                    {
                        ((ConditionalExpr)parent).RemoveSubExpr(oldExpr);
                        if (newExpr != null)
                        {
                            ((ConditionalExpr)parent).AddSubExpr(newExpr);
                        }
                    }
                    else
                    {
                        ((EntitySetDescriptor)parent).Conditional = newExpr;
                    }
                }
            }

            /// <summary>
            /// Each child with a recorded context contributes its clause conditional, converted to
            /// a predicate when marked PredicateExpr and not already one; children without a
            /// context are skipped.
            /// </summary>
            private void AttachChildren(IEnumerable<Constraint> children, ConditionalExpr parentConditional )
            {
                foreach (var child in children)
                {
                    var c = (ConstraintInternal)child;
                    var vContext = GetVisitContext(c);
                    if (vContext != null)
                    {
                        var expr = vContext.Context.Conditional;
                        if (_simplificationTypeMap.ContainsKey(c) &&
                            _simplificationTypeMap[c] == SimplificationType.PredicateExpr &&
                            !(vContext.Context.Conditional is PredicateExpr))
                        {
                            expr = ToPredicateExpr(vContext.Context.Conditional);
                        }
                        parentConditional.AddSubExpr(expr);
                    }
                }
            }

            /// <summary>
            /// Copies only these four fields; sub-expressions and parent links are not copied.
            /// </summary>
            private static void InitializedFrom(ConditionalExpr newConditional, ConditionalExpr conditional)
            {
                newConditional.EntityType = conditional.EntityType;
                newConditional.Conjoiner = conditional.Conjoiner;
                newConditional.ExprDefinesDocSet = conditional.ExprDefinesDocSet;
                newConditional.Expr = conditional.Expr;
            }

            /// <summary>
            /// Deep conversion: every sub-expression below that is not already a PredicateExpr is
            /// converted recursively, while existing PredicateExprs are reused as they are.
            /// </summary>
            private static PredicateExpr ToPredicateExpr(ConditionalExpr conditional)
            {
                var expr = new PredicateExpr();
                InitializedFrom(expr, conditional);
                foreach (var child in conditional.SubExprs)
                {
                    ConditionalExpr childExpr = child;
                    if (!(childExpr is PredicateExpr))
                    {
                        childExpr = ToPredicateExpr(child);
                    }
                    expr.AddSubExpr(childExpr);
                }
                return expr;
            }

            private static SingleHopPropSetExpr ToSingleHopSetExpr(ConditionalExpr conditional)
            {
                // The wrapper copies the conditional's fields and holds the original as its only
                // sub-expression.
                var expr = new SingleHopPropSetExpr();
                InitializedFrom(expr, conditional);
                expr.AddSubExpr(conditional);
                return expr;
            }

            private static PredicatedSetExpr ToPredicatedSetExpr(ConditionalExpr conditional)
            {
                // Starts without sub-expressions; AttachChildren fills it afterwards.
                var expr = new PredicatedSetExpr();
                InitializedFrom(expr, conditional);
                return expr;
            }
        }

        // private; each thread's own, so builders on other threads do not replace it
        [ThreadStatic]
        private static Dictionary<ConstraintInternal, VisitContext> _contexts;

        // query
        private readonly EntitySetBasedQueryForm _query;
    }
}
