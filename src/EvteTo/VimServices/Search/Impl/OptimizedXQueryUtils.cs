/*
 * Turns a query spec into one XQuery text: the constraint is normalized, a query builder reduces
 * it to an entity-set-based form, and that form is rendered as set definitions, single-hop
 * definitions, a for clause, return-relative set definitions, an optional where clause and a
 * return clause. Function definitions and then the namespace declarations are put in front of that
 * body. The public helpers are called while the form is built, through QueryConstructionContext,
 * to create or reuse entity set descriptors and to merge their conditional expressions. Rendering
 * the return clause adds return-relative sets to the query, so it has to run before those sets are
 * read.
 */
using System.Collections.Generic;
using EvteTo.VimServices.Query;
using QuabeVia;
using QuabeVia.Utils;
using EvteTo.VimServices.Search;
using VIUtils = QuabeVia.Utils;
namespace EvteTo.VimServices.Search.Impl {
   internal class OptimizedXQueryUtils {
      /// <summary>
      /// Joined with newlines and put first in the final text, ahead of any function definitions,
      /// because XQuery prolog declarations must come before the query body.
      /// </summary>
      private static readonly string[] NamespaceDeclarations = new string[] {
         "declare option xhive:fts-analyzer-class 'com.evteto.vim.query.server.store.impl.CaseInsensitiveWhitespaceAnalyzer';",
         "declare namespace qs=\"urn:evteto:queryservice\";",
         "declare default element namespace \"urn:vim25\";",
         "declare namespace vim25=\"urn:vim25\";",
         "declare namespace xlink=\"http://www.w3.org/1999/xlink\";"
      };
      private const string ReturnClauseFormat = "return <item qs:id=\"{{${0}/@qs:id}}\">{1}{2}</item>";
      internal static string ToQuery(QuerySpecInternal querySpec,
                                     ResponseSpec resultsSpec) {
         ConstraintInternal cons = querySpec.Constraint;
         // The constraint is normalized in place, so the builder and the return-property code
         // below all see the normalized form.
         Utils.NormalizeConstraint(cons);
         EntitySetBasedQueryForm query = BuildUpQuery(cons);
         string setDefnsClause = ToSetDefnsClause(query);
         string singleHopDefnsClause = ToSingleHopDefnsClause(query);
         string iteratorClause = ToIterationClause(query, resultsSpec.MaxResultsCount);
         // This must run before the next block: AddPropertiesToProviderMap registers sets on
         // query.TargetRelativesForReturn, and ToUniqueSetDefnClauses reads them.
         string returnClause = ToReturnClause(query, cons, resultsSpec.PropertiesToRetrieve);
         string prefix = "";
         string[] uniqueSetDefnClauses = EntitySetDescriptor.ToUniqueSetDefnClauses(query.TargetRelativesForReturn, prefix);
         string uniqueSetDefnsClause = string.Empty;
         // Extra clauses are joined with a newline and two-space indent, then given a leading
         // indent and trailing newline; with none the section stays an empty string.
         if (uniqueSetDefnClauses.Length > 0) {
            uniqueSetDefnsClause = string.Join("\n  ", uniqueSetDefnClauses);
            uniqueSetDefnsClause = string.Format("  {0}\n", uniqueSetDefnsClause);
         }
         string whereClause = string.Empty;
         ConditionalExpr whereCondition = query.WhereClause;
         if (whereCondition != null) {
            // An evaluation that yields null or empty produces no where clause at all, rather than
            // an empty "where".
            string whereConditionalStr = whereCondition.Evaluate(string.Empty);
            if (!string.IsNullOrEmpty(whereConditionalStr)) {
               whereClause = string.Format("  where {0}\n", whereConditionalStr);
            }
         }
         // Body order: constraining set definitions, single-hop set definitions, for clause,
         // return-relative definitions, where clause, then the indented return clause. The two
         // optional parts carry their own trailing newline.
         string searchQuery = string.Format("{0}\n{1}\n{2}\n{3}\n{4}  {5}", setDefnsClause, singleHopDefnsClause, iteratorClause, uniqueSetDefnsClause, whereClause, returnClause);
         // Function definitions are chosen by looking at the finished body text, so this check has
         // to follow assembly of the body and comes before the namespace declarations are added.
         string funcDefns = CommonXQueryUtils.FunctionDefinitionsIfApplicable(cons.SearchService.ConstraintSpace, searchQuery);
         if (! string.IsNullOrEmpty(funcDefns)) {
            searchQuery = string.Format("{0}\n{1}", funcDefns, searchQuery);
         }
         string nsDecls = string.Join("\n", NamespaceDeclarations);
         if (!string.IsNullOrEmpty(nsDecls)) {
            searchQuery = string.Format("{0}\n{1}", nsDecls, searchQuery);
         }
         return searchQuery;
      }
      /// <summary>
      /// Descriptors are rendered with an empty suffix, so single-hop sets are referred to as $id,
      /// which is what GetSingleHopPropIds emits. Constraining sets from ToSetDefnsClause use the
      /// "Set" suffix instead.
      /// </summary>
      private static string ToSingleHopDefnsClause(EntitySetBasedQueryForm query) {
         EntitySetDescriptor[] setDescriptors = new EntitySetDescriptor[query.SingleHopProperties.Count];
         int i = 0;
         foreach (SingleHopPropDescriptor p in query.SingleHopProperties) {
            setDescriptors[i++] = p.EntitySetDescriptor;
         }
         string[] setDescriptorStrings = EntitySetDescriptor.ToSetDefnClauses(setDescriptors, string.Empty);
         return string.Join("\n", setDescriptorStrings);
      }
      /// <summary>
      /// The id is the source type's alias followed by the target alias with a capitalized first
      /// letter. For example, a source alias vm and a target alias host give vmHost.
      /// </summary>
      private static string ToSingleHopPropId(TypeRelationDescriptorInternal relationship) {
         ConstraintSpaceInternal constraintSpace = relationship.ConstraintSpace;
         string constrainingEntitySetId = constraintSpace.DescriptorFor(relationship.RelationshipSource).Alias;
         string targetEntitySetId = FormatRelatedEntitySetId(relationship.RelationshipTarget, constrainingEntitySetId, constraintSpace);
         return targetEntitySetId;
      }
      /// <summary>
      /// The iteration starts from $&lt;target&gt;Set. The conjoiner of the first single-hop
      /// property decides how every single-hop set is combined with it, and any other conjoiner
      /// value leaves the source unchanged.
      /// </summary>
      private static string ToIterationClause(EntitySetBasedQueryForm query, int maxResults) {
         string targetIterationSource = string.Format("${0}Set", Utils.DefaultTargetId);
         if (query.SingleHopProperties.Count > 0) {
            switch (query.SingleHopProperties[0].Conjoiner) {
               case ConstraintConjoiner.And:
                  string[] singleHopPropIds = GetSingleHopPropIds(query);
                  string[] argsToIntersect = new string[singleHopPropIds.Length + 1];
                  argsToIntersect[0] = targetIterationSource;
                  System.Array.Copy(singleHopPropIds, 0, argsToIntersect, 1, singleHopPropIds.Length);
                  // For single-hop ids a and b this gives "( $tSet )intersect( $a )intersect( $b
                  // )", keeping only nodes that are in every set.
                  targetIterationSource = string.Format("( {0} )", string.Join(" )intersect( ", argsToIntersect) );
                  break;
               case ConstraintConjoiner.Or:
                  // For single-hop ids a and b this gives "distinct-nodes( ( $tSet, $a, $b ))": a
                  // union with duplicate nodes removed.
                  targetIterationSource = string.Format("distinct-nodes( ( {0} ))", string.Join(", ", new string[] { targetIterationSource, string.Join(", ", GetSingleHopPropIds(query)) }));
                  break;
            }
         }
         // The position filter is added only when maxResults is between 1 and int.MaxValue - 1.
         // XQuery positions start at 1, so for 10 the predicate "= (0 to 10)" keeps items 1
         // through 10.
         string targetIterationClause = string.Format("for ${0} in {1}{2}",
                                                      Utils.DefaultTargetId,
                                                      targetIterationSource,
                                                      maxResults != int.MaxValue && maxResults > 0 ?
                                                            string.Format("[fn:position() = (0 to {0})]", maxResults) : "");
         return targetIterationClause;
      }
      /// <summary>
      /// The $id references come out in SingleHopProperties order, matching the definitions written
      /// by ToSingleHopDefnsClause.
      /// </summary>
      private static string[] GetSingleHopPropIds(EntitySetBasedQueryForm query) {
         string[] singleHopPropDefinitions = new string[query.SingleHopProperties.Count];
         int i = 0;
         foreach (SingleHopPropDescriptor singleHopPropDesc in query.SingleHopProperties) {
            singleHopPropDefinitions[i++] = string.Format("${0}", singleHopPropDesc.EntitySetDescriptor.Id);
         }
         return singleHopPropDefinitions;
      }
      /// <summary>
      /// BuildQuery and OptimizeQuery run on the same builder and the same constraint, and Query is
      /// read only after both have run.
      /// </summary>
      private static EntitySetBasedQueryForm BuildUpQuery(ConstraintInternal constraint) {
         QueryBuilder builder = new QueryBuilderImpl();
         builder.BuildQuery(constraint);
         builder.OptimizeQuery(constraint);
         return builder.Query;
      }
      /// <summary>
      /// The "Set" suffix given here is what ApplyEntitySetAsExpr and the iteration source refer to
      /// as $idSet.
      /// </summary>
      private static string ToSetDefnsClause(EntitySetBasedQueryForm query) {
         List<EntitySetDescriptor> constrainingSets = query.TargetConstrainingSets;
         string[] setClauses = EntitySetDescriptor.ToSetDefnClauses(constrainingSets.ToArray(), "Set");
         return string.Join("\n", setClauses);
      }
      /// <summary>
      /// Points the condition at the set's $idSet variable and marks the expression as one that
      /// defines a document set, not as a filter.
      /// </summary>
      public static void ApplyEntitySetAsExpr(ConditionalExpr condition, EntitySetDescriptor entitySet) {
         string expr = string.Format("${0}Set", entitySet.Id);
         condition.Expr = expr;
         condition.ExprDefinesDocSet = true;
      }
      /// <summary>
      /// Starts from a copy of the constraining set and marks it to be written as singular. For a
      /// single-valued relationship the copy's conditional is dropped. Its expression is the
      /// relationship's optimized XQuery with the target id replaced by prevEntityDefId.
      /// </summary>
      public static EntitySetDescriptor RelatedEntitySetForReturn(TypeRelationDescriptorInternal relationship,
                                                                  EntitySetDescriptor constrainingEntitySet,
                                                                  string prevEntityDefId) {
         QueryExpressionDictionary exprDictionary = relationship.ConstraintSpace.Owner.QueryExpressionDictionary;
         EntitySetDescriptor entitySet = new EntitySetDescriptor(constrainingEntitySet);
         entitySet.WriteExprAsSingular = true;
         if (! relationship.IsCardinalityMultiple) {
            entitySet.Conditional = null;
         }
         string defnForEntitySet = exprDictionary[relationship, LanguageId.OptimizedXQuery];
         defnForEntitySet = CommonXQueryUtils.ReplaceTargetIdWith(defnForEntitySet, prevEntityDefId);
         entitySet.Expr = defnForEntitySet;
         return entitySet;
      }
      /// <summary>
      /// Builds the set on the source side of a relationship by following the inverse relationship
      /// from the previous set's "&lt;prev&gt;Set" name. When no id is given, one is derived from
      /// the previous id and the source alias. The result may be an existing set that EntitySetFor
      /// reused, and constrainingExpr is merged into its conditional.
      /// </summary>
      public static EntitySetDescriptor EntitySetForRelationshipSource(TypeRelationDescriptorInternal relationship,
                                                                       string constrainingExpr,
                                                                       string entitySetId,
                                                                       string prevEntitySetId,
                                                                       QueryConstructionContext context) {
         ConstraintSpaceInternal constraintSpace = relationship.ConstraintSpace;
         QueryExpressionDictionary exprDictionary = constraintSpace.Owner.QueryExpressionDictionary;
         System.Type targetType = relationship.RelationshipSource;
         if (string.IsNullOrEmpty(entitySetId)) {
            entitySetId = FormatRelatedEntitySetId(targetType, prevEntitySetId, constraintSpace);
         }
         TypeRelationDescriptorInternal inverseRelationship = relationship.InverseRelationship;
         string defnForEntitySet = exprDictionary[inverseRelationship, LanguageId.OptimizedXQuery];
         string prevEntitySetIterationSource = string.Format("{0}Set", prevEntitySetId);
         defnForEntitySet = CommonXQueryUtils.ReplaceTargetIdWith(defnForEntitySet, prevEntitySetIterationSource);
         EntitySetDescriptor resultEntitySet = EntitySetFor(entitySetId, targetType, defnForEntitySet, context);
         AddConditionalExprTo(resultEntitySet, constrainingExpr);
         return resultEntitySet;
      }
      /// <summary>
      /// The id comes from the relationship's source and target aliases. The set expression is
      /// setDefnExpr evaluated with a null argument, and EntitySetFor may return an existing
      /// matching set.
      /// </summary>
      public static EntitySetDescriptor EntitySetForSingleHop(TypeRelationDescriptorInternal relationship,
                                                              ConditionalExpr setDefnExpr,
                                                              QueryConstructionContext context) {
         string targetEntitySetId = ToSingleHopPropId(relationship);
         EntitySetDescriptor resultEntitySet = EntitySetFor(targetEntitySetId,
                                                            relationship.RelationshipTarget,
                                                            setDefnExpr.Evaluate(null),
                                                            context);
         return resultEntitySet;
      }
      private static string FormatRelatedEntitySetId(System.Type targetType,
                                                     string prevEntitySetId,
                                                     ConstraintSpaceInternal constraintSpace) {
         string targetAlias = constraintSpace.DescriptorFor(targetType).Alias;
         string targetAliasCapped = VIUtils.StringOps.CapFirstChar(targetAlias);
         string targetEntitySetId = string.Format("{0}{1}", prevEntitySetId, targetAliasCapped);
         return targetEntitySetId;
      }
      /// <summary>
      /// A null expression changes nothing. An existing but unset conditional is filled in place.
      /// With no conditional, a new one is attached. Otherwise the existing conditional becomes a
      /// composite and the new expression is added as one more sub-expression.
      /// </summary>
      public static void AddConditionalExprTo(EntitySetDescriptor entitySet,
                                              string conditionalExpr) {
         if (conditionalExpr == null) {
            return;
         }
         ConditionalExpr condition = entitySet.Conditional;
         if (condition != null && ConditionalExpr.IsUnset(condition)) {
            condition.Expr = conditionalExpr;
            return;
         }
         condition = new ConditionalExpr();
         condition.Expr = conditionalExpr;
         if (entitySet.Conditional == null) {
            entitySet.Conditional = condition;
            return;
         }
         TurnConditionalIntoComposite(entitySet);
         entitySet.Conditional.AddSubExpr(condition);
      }
      /// <summary>
      /// A conditional that already has sub-expressions stays as it is. A set, non-composite
      /// conditional has its content moved into a clone that becomes its first sub-expression, so
      /// the original object stays in place as the container. An unset conditional becomes an empty
      /// container.
      /// </summary>
      private static void TurnConditionalIntoComposite(EntitySetDescriptor entitySet) {
         ConditionalExpr condition = entitySet.Conditional;
         if (condition.SubExprs.Length > 0) {
            return;
         }
         if (! ConditionalExpr.IsUnset(condition)) {
            ConditionalExpr clone = ConditionalExpr.Clone(condition);
            condition.Clear();
            condition.AddSubExpr(clone);
         }
      }
      /// <summary>
      /// Probes the ids candidate, candidate1, candidate2 and so on against TargetConstrainingSets.
      /// A matching set is reused only if it applies to the current constraint; otherwise the next
      /// suffix is tried. For example, if host exists but does not apply and host1 is free, a new
      /// set host1 is created. A newly created descriptor is not added to that list here.
      /// </summary>
      public static EntitySetDescriptor EntitySetFor(string entitySetIdCandidate, System.Type entityType,
                                                     string setDefExpr,
                                                     QueryConstructionContext context) {
         EntitySetDescriptor entitySet;
         List<EntitySetDescriptor> conditionals = context.Query.TargetConstrainingSets;
         string entitySetId = entitySetIdCandidate;
         int i = 1;
         while ((entitySet = LookupEntitySetById(conditionals, entitySetId)) != null) {
            if (ExistingEntitySetApplies(entitySet, context.Constraint, setDefExpr)) {
               // A reused set becomes composite, and its conjoiner is taken from the parent of the
               // constraint being processed.
               CompositeConstraintInternal parent = (CompositeConstraintInternal) context.Constraint.ParentConstraint;
               TurnConditionalIntoComposite(entitySet);
               entitySet.Conditional.Conjoiner = parent.Conjoiner;
               return entitySet;
            }
            entitySetId = string.Format("{0}{1}", entitySetIdCandidate, i++);
         }
         entitySet = EntitySetDescriptor.NewInstance(entitySetId, entityType);
         entitySet.Owner = context.Query;
         entitySet.Constraint = context.Constraint;
         if (!string.IsNullOrEmpty(setDefExpr)) {
            entitySet.Expr = setDefExpr;
         }
         return entitySet;
      }
      /// <summary>
      /// A set is reused only for a conjoined twin of its own constraint, and only when the new
      /// definition is empty or exactly equal to the existing expression.
      /// </summary>
      private static bool ExistingEntitySetApplies(EntitySetDescriptor existingSet,
                                                   ConstraintInternal constraintBeingProcessed,
                                                   string newSetDefExpr) {
         if (!Utils.AreConjoinedTwins(existingSet.Constraint, constraintBeingProcessed)) {
            return false;
         }
         return string.IsNullOrEmpty(newSetDefExpr) || (existingSet.Expr == newSetDefExpr);
      }
      /// <summary>
      /// With a null definition, any twin set that has the candidate id applies.
      /// </summary>
      public static EntitySetDescriptor EntitySetFor(string entitySetIdCandidate, System.Type entityType,
                                                     QueryConstructionContext context) {
         return EntitySetFor(entitySetIdCandidate, entityType, null, context);
      }
      /// <summary>
      /// Linear scan with string equality. It returns the first descriptor whose Id matches, or
      /// null when there is none.
      /// </summary>
      public static EntitySetDescriptor LookupEntitySetById(List<EntitySetDescriptor> conditionals,
                                                            string entitySetId) {
         foreach (EntitySetDescriptor conditional in conditionals) {
            if (conditional.Id == entitySetId) {
               return conditional;
            }
         }
         return null;
      }
      /// <summary>
      /// Uses the target of the last entry in TypeRelationSpec, so the spec must have at least one
      /// entry.
      /// </summary>
      private static string TargetProviderIdFor(RelationalConstraintInternal constraint) {
         ConstraintSpaceInternal constraintSpace = constraint.SearchService.ConstraintSpace;
         TypeRelationDescriptor leafLevelSpec = constraint.TypeRelationSpec[constraint.TypeRelationSpec.Count-1];
         string targetProviderId = constraintSpace.DescriptorFor(leafLevelSpec.RelationshipTarget).Alias;
         return targetProviderId;
      }
      /// <summary>
      /// Default return properties go into the provider map first and expressly requested ones
      /// after them. The entity id element comes after the property list inside the item.
      /// </summary>
      private static string ToReturnClause(EntitySetBasedQueryForm query,
                                           ConstraintInternal constraint,
                                           IEnumerable<PropertyPath> expresslyRequestedProps) {
         Dictionary<PropertyProviderInfo, List<PropertyDescriptorInternal>> propsByProvider =
               new Dictionary<PropertyProviderInfo,List<PropertyDescriptorInternal>>();
         AddDefaultReturnProps(constraint, propsByProvider);
         AddPropertiesToProviderMap(query, constraint,
                                          expresslyRequestedProps, propsByProvider);
         ConstraintDescriptorInternal constraintSpec = constraint.Spec;
         string propertyListExpr = ToPropertyListQueryFragment(propsByProvider, constraintSpec);
         // The doubled braces produce an embedded expression; for a target id of t the element
         // content is {data($t/@qs:id)}.
         string entityIdExpr = string.Format("<entityId>{{data(${0}/@qs:id)}}</entityId> ", Utils.DefaultTargetId);
         string returnClause = string.Format(ReturnClauseFormat, Utils.DefaultTargetId, propertyListExpr, entityIdExpr);
         return returnClause;
      }
      /// <summary>
      /// For a composite, only direct nested constraints that are ConstraintInternal add defaults.
      /// Nesting is not followed further, and the composite's own spec defaults are not used.
      /// </summary>
      private static void AddDefaultReturnProps(ConstraintInternal constraint,
                                            Dictionary<PropertyProviderInfo, List<PropertyDescriptorInternal>> propsByProvider) {
         if (constraint is CompositeConstraintInternal) {
            CompositeConstraint composite = (CompositeConstraint) constraint;
            foreach (Constraint nestedConstraint in composite.NestedConstraints) {
               if (nestedConstraint is ConstraintInternal) {
                  AddDefaultReturnPropsForLeafConstraint((ConstraintInternal) nestedConstraint, propsByProvider);
               }
            }
            return;
         }
         AddDefaultReturnPropsForLeafConstraint(constraint, propsByProvider);
      }
      /// <summary>
      /// For a relational constraint, defaults whose provider is the default target are credited to
      /// the alias of the relationship's final target. A list is created the first time a provider
      /// key is seen.
      /// </summary>
      private static void AddDefaultReturnPropsForLeafConstraint(ConstraintInternal constraint,
                                                                 Dictionary<PropertyProviderInfo, List<PropertyDescriptorInternal>> propsByProvider) {
         ConstraintDescriptorInternal constraintSpec = constraint.Spec;
         string relationshipTargetAlias = null;
         if (constraint is RelationalConstraintInternal) {
            RelationalConstraintInternal relational = (RelationalConstraintInternal) constraint;
            relationshipTargetAlias = TargetProviderIdFor(relational);
         }
         foreach (ReturnPropertySpecInternal prop in constraintSpec.DefaultReturnProperties) {
            PropertyProviderInfo providerInfo = new PropertyProviderInfo();
            if (relationshipTargetAlias != null &&
                prop.ProviderId == Utils.DefaultTargetId) {
               providerInfo.Id = relationshipTargetAlias;
            } else {
               providerInfo.Id = prop.ProviderId;
            }
            providerInfo.PropertyDescriptor = prop.PropertyDescriptor;
            if (! propsByProvider.ContainsKey(providerInfo)) {
               propsByProvider[providerInfo] = new List<PropertyDescriptorInternal>(1);
            }
            propsByProvider[providerInfo].Add(prop.PropertyDescriptor);
         }
      }
      /// <summary>
      /// Each requested property is credited to the search target by default. If its provider type
      /// is not assignable from the search target and a relationship to that type exists, it is
      /// credited to the relationship target's alias instead. In that case a singular
      /// return-relative set built from the relationship expression is added to the query. Without
      /// such a relationship, the default target id is kept.
      /// </summary>
      private static void AddPropertiesToProviderMap(EntitySetBasedQueryForm query,
                                                     ConstraintInternal constraint,
                                                     IEnumerable<PropertyPath> propPaths,
                                                     Dictionary<PropertyProviderInfo, List<PropertyDescriptorInternal>> propsByProvider) {
         ConstraintDescriptorInternal constraintSpec = constraint.Spec;
         ConstraintSpaceInternal constraintSpace = constraintSpec.Owner.ConstraintSpace;
         QueryExpressionDictionary exprDictionary = constraintSpec.Owner.QueryExpressionDictionary;

         foreach (PropertyPath expresslyRequestedProp in propPaths) {
            PropertyDescriptorInternal prop = constraintSpace.PropertyDescriptorFor(expresslyRequestedProp);
            PropertyProviderInfo providerInfo = new PropertyProviderInfo();
            providerInfo.Id = Utils.DefaultTargetId;
            if (! expresslyRequestedProp.Provider.IsAssignableFrom(constraint.SearchTarget)) {
               TypeRelationDescriptorInternal relation = constraintSpace.RelationshipDescriptorFor(constraint.SearchTarget, prop.ProviderType);
               if (relation != null) {
                  providerInfo.Id = constraintSpace.DescriptorFor(relation.RelationshipTarget).Alias;
                  EntitySetDescriptor entitySet = EntitySetDescriptor.NewInstance(query, providerInfo.Id, relation.RelationshipTarget);
                  entitySet.Expr = exprDictionary[relation, LanguageId.OptimizedXQuery];
                  entitySet.IsCardinalityMultiple = relation.Relationship.IsCardinalityMultiple;
                  entitySet.WriteExprAsSingular = true;
                  query.AddTargetRelativeForReturn(entitySet);
               }
            }
            providerInfo.PropertyDescriptor = prop;
            if (! propsByProvider.ContainsKey(providerInfo)) {
               propsByProvider[providerInfo] = new List<PropertyDescriptorInternal>(1);
            }
            propsByProvider[providerInfo].Add(prop);
         }
      }
      private static string ToPropertyListQueryFragment(Dictionary<PropertyProviderInfo, List<PropertyDescriptorInternal>> propsByProvider,
                                                        ConstraintDescriptorInternal descriptor) {
         QueryExpressionDictionary exprDictionary = descriptor.Owner.QueryExpressionDictionary;
         Set<string> alreadySeenPropExprs = new Set<string>();
         string propertyListExpr = string.Empty;
         foreach (PropertyProviderInfo providerInfo in propsByProvider.Keys) {
            List<PropertyDescriptorInternal> propDescriptors = propsByProvider[providerInfo];
            if (propDescriptors.Count == 0) {
               continue;
            }
            string tagName = CommonXQueryUtils.PropertyGroupTagNameFor(providerInfo, descriptor);
            string moRef = null;
            System.Type providerType = providerInfo.PropertyDescriptor.ProviderType;
            if (typeof(QuabeVia.ManagedObject).IsAssignableFrom(providerType)) {
               moRef = string.Format("{{data(${0}/@qs:id)}}", providerInfo.Id);
            }
            string openTag = CommonXQueryUtils.PropertyGroupTagFor(tagName, moRef);
            propertyListExpr += openTag;
            foreach (PropertyDescriptorInternal prop in propDescriptors) {
               string fqDef = exprDictionary[prop, LanguageId.OptimizedXQuery];
               // The self-relation placeholder is rewritten to the provider variable. Expressions
               // that do not mention the provider id are qualified with it, and ones that already
               // mention it are used as they are.
               if (fqDef.IndexOf(Utils.SelfRelationDescriptor.Id, System.StringComparison.Ordinal) != -1) {
                  fqDef = fqDef.Replace(Utils.SelfRelationDescriptor.Id, "$" + providerInfo.Id);
               } else if (! fqDef.Contains(providerInfo.Id)) {
                  fqDef = CommonXQueryUtils.ToQualifiedXPath(providerInfo.Id, fqDef);
               }
               if (alreadySeenPropExprs.Contains(fqDef)) {
                  continue;
               }
               // Properties marked as complex serialization are embedded as the node expression
               // itself. All others are wrapped in an element named after the property, with only
               // their data() value inside.
               if (prop.MiscAttributes.ContainsKey("serializationType") && prop.MiscAttributes["serializationType"] == "complex") {
                  propertyListExpr += string.Format(" {{{0}}} ", fqDef);
               } else {
                  string propName = prop.Name;
                  propertyListExpr += string.Format("<{0}>{{data({1})}}</{0}>  ", propName, fqDef);
               }
               alreadySeenPropExprs.Add(fqDef);
            }
            propertyListExpr += CommonXQueryUtils.NodeEndTag(tagName);
         }
         return propertyListExpr;
      }
   }
}
