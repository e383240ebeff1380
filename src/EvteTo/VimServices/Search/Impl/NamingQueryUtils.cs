/*
 * Turns an internal query spec into a URL-style query string of the form
 * segment/segment/root?propSet=list. The constraint tree is walked recursively, and each leaf's
 * conditional is filed into a ConditionalsCollection keyed by type alias. Each alias then becomes
 * one segment, alias;conditions, and the search target's segment always comes last. Leaf text
 * comes from query-expression dictionaries looked up for LanguageId.Url. The requested properties
 * become an optional propSet return clause after a question mark.
 */
using System;
using System.Collections.Generic;
using QuabeVia;
using QuabeVia.Utils;
using EvteTo.VimServices.Query;

namespace EvteTo.VimServices.Search.Impl
{
    internal class NamingQueryUtils
    {
        /// <summary>
        /// Joins the two clauses. For example, constraint clause A;x=1/R;y=2 and return clause
        /// propSet=p,q give A;x=1/R;y=2?propSet=p,q, while an empty return clause leaves the
        /// constraint clause alone.
        /// </summary>
        internal static string ToQuery(QuerySpecInternal querySpec, ResponseSpec resultsSpec)
        {
            ConstraintInternal constraint = querySpec.Constraint;
            ConstraintDescriptorInternal intf = constraint.Spec;

            String constraintClause = ToConstraintClause(constraint);
            String returnClause = ToReturnClause(constraint, resultsSpec.PropertiesToRetrieve);
            if (!String.IsNullOrEmpty(returnClause))
                return String.Format("{0}?{1}", constraintClause, returnClause);
            else
                return constraintClause;
        }

        #region Build query constraint expression
        /// <summary>
        /// Flattens the whole constraint tree into per-alias units. It then emits every non-root
        /// unit first and the search target's unit last, joined by slashes.
        /// </summary>
        private static String ToConstraintClause(ConstraintInternal constraint)
        {
            ConditionalsCollection constraints = new ConditionalsCollection(4);
            ConstructQueryConditionals(constraint, constraints);

            List<String> strBuilder = new List<String>();
            Type searchTarget = constraint.Spec.SearchTarget;
            ConstraintSpaceInternal constraintSpace = constraint.SearchService.ConstraintSpace;
            // The root alias comes from the descriptor of the spec's search target, not from any
            // leaf, so the last segment is present even when no leaf targets that type.
            String rootTypeAlias = constraintSpace.DescriptorFor(searchTarget).Alias;
            TypeSpecificConditionalsUnit rootTypeConstraints = null;
            // The root unit is taken out of the collection so the loop below does not emit it, and
            // it can be placed at the end.
            if (constraints.ContainsKey(rootTypeAlias)) 
            {
                rootTypeConstraints = constraints[rootTypeAlias];
                constraints.Remove(rootTypeAlias);
            }

            foreach (TypeSpecificConditionalsUnit typeConstraints in constraints.ConditionalUnits)
            {
                String constraintExpr = ToConstraintClause(typeConstraints);
                strBuilder.Add(constraintExpr);
            }

            // Without root conditionals the last segment is the bare alias; for example, one unit
            // A;x=1 and no root conditions give A;x=1/R.
            String typeExpr = (rootTypeConstraints != null) ? ToConstraintClause(rootTypeConstraints) : rootTypeAlias;
            strBuilder.Add(typeExpr);
            return String.Join(@"/", strBuilder.ToArray());
        }

        /// <summary>
        /// Renders one unit as its alias, a semicolon, then its conditionals joined by the unit's
        /// conjoiner. Alias vm with name=a and state=b gives vm;name=a;state=b under And, or
        /// vm;name=a,state=b under Or.
        /// </summary>
        private static String ToConstraintClause(TypeSpecificConditionalsUnit conditionalsUnit)
        {
            String conjoinerStr = ToQueryExpression(conditionalsUnit.Conjoiner);
            String conditionals = String.Join(conjoinerStr, conditionalsUnit.Conditionals.ToArray());
            String constraintExpr = String.Format("{0};{1}", conditionalsUnit.TypeAlias, conditionals);
            return constraintExpr;
        }
        #endregion

        #region Build query conditionals
        /// <summary>
        /// Dispatches on the runtime type: composite and relational constraints recurse into their
        /// children, and anything else is treated as a leaf. The composite check runs first, so a
        /// constraint that is both takes the composite path.
        /// </summary>
        private static void ConstructQueryConditionals(ConstraintInternal constraint, ConditionalsCollection workspace)
        {
            Diagnostics debug = ((SearchService2)constraint.SearchService).StartupService.VIDebug;
            if (constraint is CompositeConstraintInternal)
            {
                ConstructQueryConditionals((CompositeConstraintInternal)constraint, workspace);
                return;
            }

            if (constraint is RelationalConstraintInternal)
            {
                ConstructQueryConditionals((RelationalConstraintInternal)constraint, workspace);
                return;
            }

            ConstructQueryConditionalForLeafConstraint(constraint, workspace);
        }

        /// <summary>
        /// Adds one leaf's conditional to the workspace unit for its type alias, creating the unit
        /// on first use. Leaves from anywhere in the tree that share an alias therefore end up in
        /// the same segment.
        /// </summary>
        private static void ConstructQueryConditionalForLeafConstraint(
            ConstraintInternal constraint, ConditionalsCollection workspace)
        {
            String qCond = ToQueryConditionalForLeafConstraint(constraint);
            String typeAlias;
            // The leaf string has the form alias;expression, as built by the helpers below; the
            // leading part comes back through typeAlias and qCond keeps the remainder.
            qCond = StringOps.RemoveFirstWord(qCond, ";", out typeAlias);

            TypeSpecificConditionalsUnit unit;
            if (workspace.ContainsKey(typeAlias))
            {
                unit = workspace[typeAlias];
            }
            else
            {
                unit = new TypeSpecificConditionalsUnit();
                unit.TypeAlias = typeAlias;
                workspace[typeAlias] = unit;
            }
            unit.Conditionals.Add(qCond);
        }

        /// <summary>
        /// Simple-property and object-identity leaves have their own builders; every other leaf
        /// kind is rendered from the URL template registered for its constraint descriptor.
        /// </summary>
        private static String ToQueryConditionalForLeafConstraint(ConstraintInternal constraint)
        {
            if (constraint is SimplePropertyConstraintInternal)
                return ToQueryConditional((SimplePropertyConstraintInternal)constraint);
            if (constraint is ObjectIdentityConstraintInternal)
                return ToQueryConditional((ObjectIdentityConstraintInternal)constraint);

            ConstraintDescriptorInternal spec = constraint.Spec;
            QueryExpressionDictionary qexDict = spec.Owner.QueryExpressionDictionary;
            IDictionary<ConstraintTokenDescriptor, Object> paramValues = constraint.ParamValues;
            // Parameter values are first resolved against the same dictionary for the URL
            // language, then substituted into the descriptor's URL template by Utils.Format.
            paramValues = Utils.ResolveQueryExpressions(paramValues, qexDict, LanguageId.Url);

            string qexpr = qexDict[spec, LanguageId.Url];
            string queryConstraint = Utils.Format(qexpr, paramValues);
            return queryConstraint;
        }

        /// <summary>
        /// Matches a single managed object by id, producing typeExpr;entityId=id, where typeExpr is
        /// the URL expression registered for the object's runtime type; expression T and id 42 give
        /// T;entityId=42.
        /// </summary>
        private static String ToQueryConditional(ObjectIdentityConstraintInternal constraint)
        {
            // A target that is not a ManagedObject throws NotImplementedException instead of
            // producing a conditional.
            if (!(((ObjectIdentityConstraint)constraint).Target is ManagedObject))
                throw new NotImplementedException("Can only handle ManagedObject target for now");

            SearchServiceInternal searchService = ((ConstraintInternal)constraint).SearchService;
            QueryExpressionDictionary qexDictionary = searchService.QueryExpressionDictionary;
            ManagedObject mobject = (ManagedObject)((ObjectIdentityConstraint)constraint).Target;
            string propConstraint = String.Format("entityId={0}", mobject.Id);
            string owningTypeExpr = qexDictionary[mobject.GetType(), LanguageId.Url];
            string constraintExpr = String.Format("{0};{1}", owningTypeExpr, propConstraint);
            return constraintExpr;
        }

        /// <summary>
        /// Flattens a composite: every nested constraint is added to the same workspace, so
        /// grouping in the output comes only from type aliases, not from how constraints are
        /// nested.
        /// </summary>
        private static void ConstructQueryConditionals(CompositeConstraintInternal constraint, ConditionalsCollection workspace)
        {
            Diagnostics debug = ((SearchService2)((ConstraintInternal)constraint).SearchService).StartupService.VIDebug;
            ICollection<Constraint> nestedConstraints = ((CompositeConstraint)constraint).NestedConstraints;
            foreach (Constraint c in nestedConstraints)
            {
                // Nested constraints must be internal implementations, because the recursion casts
                // each one to ConstraintInternal.
                debug.Assert(c is ConstraintInternal, "External impl's of Constraint not yet supported");
                ConstructQueryConditionals((ConstraintInternal)c, workspace);
            }
        }

        /// <summary>
        /// A relational constraint adds no text of its own; only its nested constraint is walked,
        /// and those leaves land under their own aliases as separate slash-joined segments. The
        /// assertion allows at most one relation hop.
        /// </summary>
        private static void ConstructQueryConditionals(RelationalConstraintInternal constraint, ConditionalsCollection workspace)
        {
            Diagnostics debug = ((SearchService2)((ConstraintInternal)constraint).SearchService).StartupService.VIDebug;
            debug.Assert(((RelationalConstraint)constraint).TypeRelationSpec.Count <= 1, "can't handle multi-hop relationships");

            ConstructQueryConditionals((ConstraintInternal)((RelationalConstraint)constraint).NestedConstraint, workspace);
        }

        private static String ToQueryConditional(SimplePropertyConstraintInternal constraint)
        {
            // fullText maps to a wildcard text search, and equals/notEquals map to binary operators. Any other
            // operator throws.
            if (((SimplePropertyConstraint)constraint).ComparisonOperator == ComparisonOperator.fullText)
                return ToQueryConditionalForTextualConstraint(constraint);
            // ToBinaryOpQueryExpr returns null for any operator other than equals and notEquals,
            // which sends control to the throw below.
            String queryBinaryOp = ToBinaryOpQueryExpr(((SimplePropertyConstraint)constraint).ComparisonOperator);
            if (queryBinaryOp != null)
                return ToQueryConditionalForBinaryOpConstraint(constraint, queryBinaryOp);
            throw new NotImplementedException("Simple property constraint case not implemented");
        }

        /// <summary>
        /// Builds a wildcard text match over every text-searchable property of the search target.
        /// The terms are OR-joined and prefixed with the target type's URL name.
        /// </summary>
        private static String ToQueryConditionalForTextualConstraint(SimplePropertyConstraintInternal constraint)
        {
            SearchServiceInternal searchService = ((ConstraintInternal)constraint).SearchService;
            Diagnostics debug = ((SearchService2)searchService).StartupService.VIDebug;
            Type searchTarget = ((SimplePropertyConstraint)constraint).SearchTarget;
            ConstraintSpaceInternal constraintSpace = searchService.ConstraintSpace;
            QueryExpressionDictionary qexDictionary = searchService.QueryExpressionDictionary;
            debug.Assert(((SimplePropertyConstraint)constraint).ComparativeValues.Length > 0 && 
                 ((SimplePropertyConstraint)constraint).ComparativeValues[0] is String,
                 "Unexpected value type for the param");
            // Only the first comparative value is used, and it must be a string; it is escaped
            // before splitting. If escaping leaves it unchanged, "  foo bar " gives tokens foo and
            // bar and the value *foo*,*bar*, while blank input leaves no tokens and the value **.
            String rawCriteria = (String)((SimplePropertyConstraint)constraint).ComparativeValues[0];
            rawCriteria = Utils.EscapeVimEntityNameSpecialChars(rawCriteria);
            // split the raw criteria by space chars
            String[] criteriaTokens = rawCriteria.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // Notation of the query string to search for chars starting or ending with given string
            String value = String.Format("*{0}*", String.Join("*,*", criteriaTokens));
            ReadOnlyList<PropertyDescriptorInternal> properties = constraintSpace.TextSearchProperties(searchTarget);
            List<string> propertyConstraintExpressions = new List<string>(properties.Count);
            // Records the URL property names already emitted, so two descriptors that map to one
            // name produce a single term; descriptors with no URL name are skipped.
            Set<string> propExpressionIndex = new Set<string>(properties.Count);
            foreach (PropertyDescriptorInternal property in properties)
            {
                string propName = qexDictionary[property, LanguageId.Url];
                if (propName == null || propExpressionIndex.Contains(propName))
                    continue;
                string propExpr = String.Format("{0}={1}", propName, value);
                propertyConstraintExpressions.Add(propExpr);
                propExpressionIndex.Add(propName);
            }
            // Terms are joined with the Or separator, a comma, which is also the character between
            // wildcard tokens inside each value; properties name and desc give
            // name=*foo*,*bar*,desc=*foo*,*bar*.
            string propJunction = String.Join(ToQueryExpression(ConstraintConjoiner.Or),
                                              propertyConstraintExpressions.ToArray());
            string typeName = qexDictionary[searchTarget, LanguageId.Url];
            string constraintExpr = String.Format("{0};{1}", typeName, propJunction);
            return constraintExpr;
        }

        /// <summary>
        /// Produces type;property, operator, value for an equals or notEquals leaf, such as T;p!=v,
        /// using only the first comparative value.
        /// </summary>
        private static string ToQueryConditionalForBinaryOpConstraint(
                               SimplePropertyConstraintInternal constraint, string binaryOp)
        {
            SearchServiceInternal searchService = ((ConstraintInternal)constraint).SearchService;
            Diagnostics debug = ((SearchService2)searchService).StartupService.VIDebug;
            Type searchTarget = ((SimplePropertyConstraint)constraint).SearchTarget;
            ConstraintSpaceInternal constraintSpace = searchService.ConstraintSpace;
            QueryExpressionDictionary qexDictionary = searchService.QueryExpressionDictionary;
            debug.Assert(((SimplePropertyConstraint)constraint).ComparativeValues.Length > 0, "Unexpected value for the param");
            Object comparativeValue = ((SimplePropertyConstraint)constraint).ComparativeValues[0];
            string valueExpr;
            // Enum values are converted through the startup service's TypeDomainConverter; every
            // other value is rendered with ToString.
            if (comparativeValue is Enum)
            {
                VmomiSupport.Service resourceServer = ((SearchService2)searchService).StartupService;
                valueExpr = resourceServer.TypeDomainConverter.ToVmodlEnum(comparativeValue);
            }
            else
            {
                valueExpr = comparativeValue.ToString();
            }
            PropertyDescriptor propDescriptor =
                constraintSpace.PropertyDescriptorFor(((SimplePropertyConstraint)constraint).ObjectProperty);
            // When the constraint space has no descriptor for the object property, the method
            // returns null instead of a conditional.
            if (propDescriptor == null)
                return null;
            string queryProperty = qexDictionary[propDescriptor, LanguageId.Url];
            string constraintExpr = String.Format("{0}{1}{2}", queryProperty, binaryOp, valueExpr);
            string typeName = qexDictionary[searchTarget, LanguageId.Url];
            string queryConstraint = String.Format("{0};{1}", typeName, constraintExpr);
            return queryConstraint;
        }

        private static String ToBinaryOpQueryExpr(ComparisonOperator comparisonOperator)
        {
            switch (comparisonOperator)
            {
                case ComparisonOperator.equals:
                    return "=";
                case ComparisonOperator.notEquals: 
                    return "!=";
            }
            return null;
        }

        /// <summary>
        /// And renders as a semicolon, the same separator that follows the alias, and Or as a
        /// comma; any other conjoiner gives null.
        /// </summary>
        private static String ToQueryExpression(ConstraintConjoiner conjoiner)
        {
            switch (conjoiner)
            {
                case ConstraintConjoiner.And:
                    return ";";
                case ConstraintConjoiner.Or:
                    return ",";
            }
            return null;
        }
        #endregion

        #region Build return Clause
        /// <summary>
        /// Returns propSet=list, or an empty string when no requested property has a URL name; in
        /// that case ToQuery adds no question mark.
        /// </summary>
        private static string ToReturnClause(
            ConstraintInternal constraint, IList<PropertyPath> expresslyRequestedProps)
        {
            ConstraintDescriptorInternal spec = constraint.Spec;
            string propListQExpr = ToPropertyListQueryExpr(expresslyRequestedProps, spec);
            if (String.IsNullOrEmpty(propListQExpr))
                return String.Empty;
            return String.Format("propSet={0}", propListQExpr);
        }

        /// <summary>
        /// Translates each requested property path to its URL name, skips names that are null or
        /// empty, and joins the distinct names with commas. An empty path list gives an empty
        /// string.
        /// </summary>
        private static string ToPropertyListQueryExpr(
            IList<PropertyPath> propPaths, ConstraintDescriptorInternal descriptor)
        {
            SearchServiceInternal searchService = descriptor.Owner;
            ConstraintSpaceInternal constraintSpace = searchService.ConstraintSpace;
            QueryExpressionDictionary qexDictionary = searchService.QueryExpressionDictionary;

            // Because this is a set, a property requested twice, or two paths mapping to one name,
            // appear once in the list.
            Set<string> propertyList = new Set<string>();
            foreach (PropertyPath propPath in propPaths)
            {
                PropertyDescriptor pDescriptor = constraintSpace.PropertyDescriptorFor(propPath);
                string qexProp = qexDictionary[pDescriptor, LanguageId.Url];
                if (!String.IsNullOrEmpty(qexProp))
                    propertyList.Add(qexProp);
            }
            string propertyListExpr = String.Join(",", propertyList.ToArray());
            return propertyListExpr;
        }
        #endregion
    }
}
