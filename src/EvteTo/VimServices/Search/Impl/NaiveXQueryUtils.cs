/*
 * Builds one XQuery query string from a constraint tree and a response spec. ToQuery assembles
 * three parts in order. First come "for" clauses, gathered recursively from composite, relational
 * and leaf constraints into a shared set that drops duplicates. Next is a "where" conditional,
 * built by a parallel recursion. Last is a "return" element that lists default and requested
 * properties grouped by provider. Pieces are linked by plain text replacement of "$" plus the
 * default target alias with the alias of a hop or join, so every registered expression is written
 * against that default variable.
 */
using System;
using System.Collections.Generic;

using EvteTo.VimServices.Query;

using VI = Vmomi;
using R = Vmomi;

using QuabeVia;
using VU = QuabeVia.Utils;


namespace EvteTo.VimServices.Search.Impl  {
    internal class NaiveXQueryUtils {

        private static string ReturnClauseFormat = "return <item type=\"{{data(${0}/@type)}}\" id=\"{{data(${0}/@id)}}\" sourceId=\"{{data(${0}/@sourceId)}}\">{1}{2}</item>";

        #region Query string generation 

        /// <summary>
        /// Each cast to ConstraintInternal throws if the constraint is another implementation. The
        /// function definitions are chosen by passing the finished query text to CommonXQueryUtils,
        /// so they are computed after the clauses and then placed in front of them.
        /// </summary>
        internal static string ToQuery( QuerySpecInternal querySpec , ResponseSpec resultsSpec ) {

            Constraint          constraint              = querySpec . Constraint ;
            ConstraintDescriptorInternal constraintSpec = (ConstraintDescriptorInternal) constraint.Spec ;

            string              iterationClause         = ToIterationClause( ( ConstraintInternal ) constraint  ) ;

            string              whereClause             = ToWhereClause( ( ConstraintInternal ) constraint  ) ;
            
            string              returnClause            = ToReturnClause( (ConstraintInternal) constraint, resultsSpec.PropertiesToRetrieve ) ;

            // Joins the clauses with single spaces into a "for ... where ... return ..."
            // expression.
            string              query                   = string.Format( "{0} {1} {2}",  iterationClause, whereClause, returnClause ) ;
            string              functionDefinitions     = CommonXQueryUtils.FunctionDefinitionsIfApplicable(((ConstraintInternal) constraint).SearchService.ConstraintSpace, query);
            query = string.Format( "{0} {1}", functionDefinitions, query ) ;
            return query ;
        }

        //------------------  Iteration statement --------------------//
        
        // Example: If there were two constraints c1 and c1 requested identifiers X and Y respectively, then following would be the iteration clause 
        //  the result :
        //  ------------
        //  for $X in //VirtualMachine
        //  for $Y in //VirtualMachine
        //  where -<Conditional for constraint c1> or -<Conditional for constraint c2>
        private static string ToIterationClause( ConstraintInternal constraint)  {
            // The set keeps identical "for" bindings from several nested constraints to a single
            // copy. The capacity of 1 is only an initial size.
            VU.Set<string> clauses = new VU.Set<string>( 1 ); // At least one iteration clause is expected 

            AddIterationClausesFor( constraint, clauses ) ;

            // Each clause already ends with a newline from the format used in the two-string
            // ToIterationClause. Parameter tokens are then resolved once over the joined text, for
            // the NaiveXQuery language.
            string returnValue =  string.Join( "  ", clauses.ToArray() );
            returnValue = Utils.ResolveParamTokens( returnValue, constraint, LanguageId.NaiveXQuery, CommonXQueryUtils.TokenTransform ) ;

            return returnValue ;
        }

        //the parameter clauses is an output parameter.  
        //the return value is the delta between the clauses present in the set before and after processing this constraint
        private static List<string> AddIterationClausesFor( ConstraintInternal constraint, VU.Set<string> clauses )  {   // Recursive algorithm to traverse nested constraint objects to extract iteration clauses 
            // The cast to SearchService2 throws if the search service is another type.
            VU.Diagnostics debug = ((SearchService2)constraint.SearchService).StartupService.VIDebug ;

            // Nested constraint 
            if ( constraint is CompositeConstraintInternal)   {
                // Every child is visited with the same shared set, so a clause an earlier child
                // added is skipped for later children. The returned list holds only the clauses
                // this subtree newly added, in visiting order.
                CompositeConstraintInternal compositeConstraint = (CompositeConstraintInternal)constraint ;

                List<string> newTypeAliases = new List<string>(2);

                foreach ( Constraint iConstraint in compositeConstraint.NestedConstraints) {
                    ConstraintInternal xConstraint = iConstraint as ConstraintInternal ;
                    debug.Assert( xConstraint != null, "External impl's of Constraint not yet supported" );
                    List<string> newAliasesForConstraint = AddIterationClausesFor( xConstraint, clauses ) ;
                    newTypeAliases.AddRange(newAliasesForConstraint);
                }

                return newTypeAliases; // Return because we only get iteration clauses for nested constraint 
            }

            // Leaf constraint 
            if ( constraint is RelationalConstraintInternal)  {
                // The cast is what selects the RelationalConstraintInternal overload. With the
                // static type ConstraintInternal, overload resolution would pick this same method
                // and recurse without end.
                return AddIterationClausesFor( ( RelationalConstraintInternal ) constraint, clauses ) ;
            }

            return AddIterationClausesForLeafConstraint( constraint, clauses ) ;
        }
    
        /// <summary>
        /// Works in three stages: leaf clauses for the constraint's own type, one clause per
        /// type-relation hop, then the nested constraint's clauses rebased onto the last hop's
        /// alias. For hops to aliases A then B, the first hop's expression is left unchanged
        /// because the join variable is still the default. The second hop's expression has its
        /// default variable replaced by $A. The nested clauses are then rebased onto $B.
        /// </summary>
        private static List<string> AddIterationClausesFor( RelationalConstraintInternal constraint, VU.Set<string> clauses ) {
            ConstraintSpaceInternal constraintSpace = constraint.SearchService.ConstraintSpace ;
            QueryExpressionDictionary queryExpressionDictionary = constraint.SearchService.QueryExpressionDictionary ;

            List<string> newTypeAliases = new List<string>(2);

            {
                // Add iteration clause corresponding to the direct Constraint Type 
                newTypeAliases.AddRange( AddIterationClausesForLeafConstraint( constraint, clauses ) ) ;
            }
            // Starts at the default target alias; each hop moves the chain forward, so
            // a later hop's expression binds to the previous hop's variable.
            string docIdJoiningWith = Utils.DefaultTargetId ;
            {
                // Add the iteration clause for the target provider 
                foreach ( TypeRelationDescriptor pRelDescriptor in ((RelationalConstraint)constraint).TypeRelationSpec) {
                    // The hop variable is named after the alias of the descriptor for the
                    // relationship target, and it is bound to the relation's registered
                    // expression.
                    string typeAlias = constraintSpace.DescriptorFor(pRelDescriptor.RelationshipTarget).Alias;
                    string target = queryExpressionDictionary[pRelDescriptor, LanguageId.NaiveXQuery];
                    target = target.Replace( "$"+ Utils.DefaultTargetId, "$" + docIdJoiningWith );

                    string cIter = ToIterationClause(typeAlias, target);
                    // Only clauses not already in the shared set are added and reported, but the
                    // alias chain advances either way.
                    if (!clauses.Contains(cIter)) {
                        clauses.Add(cIter);
                        newTypeAliases.Add(cIter);
                    }
                    // The alias advances on every hop, whether or not its clause is new.
                    docIdJoiningWith = typeAlias;
                }
            }
            {
                VU.Diagnostics debug = ((SearchService2)constraint.SearchService).StartupService.VIDebug ;
                debug.Assert( constraint.NestedConstraint is ConstraintInternal, "External impl's of Constraint not yet supported" );
                ConstraintInternal cSearchConstraint = ( ConstraintInternal ) constraint.NestedConstraint ;
                // The nested constraint is collected into a fresh set instead of the shared one,
                // so all of its clauses come back in order before rebasing. Duplicates are checked
                // against the shared set only after the alias rewrite.
                VU.Set<string> newSetClauses = new VU.Set<string>();
                List<string> aliasesForNestedConstraint = AddIterationClausesFor( cSearchConstraint, newSetClauses ) ;

                //There will always be at least one iteration clause for the embedded constraint, even if 
                //the TypeRelationSpec list is empty.  The first clause, though, is the same as the unadjusted 
                //embedded constraint, and so need not be appended.

                for (int i = 1; i < aliasesForNestedConstraint.Count; i++) {
                    string originalClause = aliasesForNestedConstraint[i];
                    // Example: a nested leaf with one join Q returns "for $<default> in ..." and
                    // then "for $Q in <expr on $<default>>". With last hop alias B, the second
                    // clause becomes "for $Q in <expr on $B>". With no hops the replacement
                    // changes nothing.
                    string newClause = originalClause.Replace("$" + Utils.DefaultTargetId, "$" + docIdJoiningWith);
                    if (!clauses.Contains(newClause)) {
                        clauses.Add(newClause);
                        newTypeAliases.Add(newClause);
                    }
                }
            }

            return newTypeAliases;
        }

        /// <summary>
        /// First binds the default target variable to documents of the search target type. Then
        /// adds one clause per query join, each chained from the previous join's variable. Only
        /// clauses newly added to the shared set are returned, in order.
        /// </summary>
        private static List<string> AddIterationClausesForLeafConstraint( ConstraintInternal constraint, VU.Set<string> clauses ) {

            ConstraintDescriptorInternal descriptor = constraint.Spec ;

            //create an ordered list of clauses that we'll use to return a delta applied to the set that was passed in
            List<string> newClauses = new List<string>(1);

            Type searchTarget = constraint.SearchTarget ;
            string docIdJoiningWith = Utils.DefaultTargetId ;
            {
                QueryExpressionDictionary queryExpressionDictionary = constraint.SearchService.QueryExpressionDictionary ;
                string newClause = ToIterationClause( docIdJoiningWith , searchTarget , queryExpressionDictionary ) ;
                if (!clauses.Contains(newClause)) {
                    clauses.Add(newClause);
                    newClauses.Add(newClause);
                }
            }

            VU.ReadOnlyList<QueryJoin> queryJoins = descriptor.QueryJoins ;
            // With no joins, only the base clause for the search target is produced.
            if ( queryJoins == null ) 
                return newClauses ;

            foreach ( QueryJoin queryJoin in queryJoins ) {
                // The out argument reassigns docIdJoiningWith to this join's Id, so the next
                // join's expression is rewritten to reference it. With joins J1 then J2, J1's
                // expression starts from the default variable and J2's starts from $J1.
                string newClause = ToIterationClause(queryJoin, docIdJoiningWith, out docIdJoiningWith);
                if (!clauses.Contains(newClause)) {
                    clauses.Add(newClause);
                    newClauses.Add(newClause);
                }
            }

            return newClauses;
        }

        /// <summary>
        /// When the dictionary has an expression for the join's relationship, that expression is
        /// rewritten to start from the previous variable. Otherwise the clause falls back to all
        /// documents of the join's entity type, and that fallback does not reference the previous
        /// variable.
        /// </summary>
        private static string ToIterationClause( QueryJoin queryJoin, string docIdJoiningWith , out string docIdJoined ) {
            docIdJoined = queryJoin.Id ;
            ConstraintDescriptorInternal descriptor = queryJoin.ConstraintDescriptor ;
            QueryExpressionDictionary queryExpressionDictionary = descriptor.Owner.QueryExpressionDictionary ;
            TypeRelationDescriptorInternal typeRelationSpec = queryJoin.Relationship ;
            string jointTargetIter = queryExpressionDictionary[ typeRelationSpec , LanguageId.NaiveXQuery ] ;
            if (!string.IsNullOrEmpty(jointTargetIter)) {
                jointTargetIter = jointTargetIter.Replace( "$" + Utils.DefaultTargetId, "$" + docIdJoiningWith );
                return ToIterationClause(docIdJoined, jointTargetIter);
            }

            return ToIterationClause( docIdJoined, queryJoin.EntityType, queryExpressionDictionary );
        }

        /// <summary>
        /// The type-matching expression is looked up through the dictionary of the search service
        /// reached from exprDictionary, not through exprDictionary itself.
        /// </summary>
        private static string ToIterationClause(
            string                      iteratorId                  ,
            Type                        constraintDefiningType      ,
            QueryExpressionDictionary   exprDictionary              )
        {
            SearchServiceInternal searchService = exprDictionary.SearchService;

            string typeMatchingDocs = CommonXQueryUtils.TypeMatchingDocsExpr(constraintDefiningType, searchService.QueryExpressionDictionary);
            return ( ToIterationClause( iteratorId, typeMatchingDocs ) ) ;
        }

        private static string ToIterationClause(
            string iteratorId,
            string scopeDefinition )
        {
            // Produces "for $<id> in <scope>" followed by a newline, so joined clauses end up on
            // separate lines.
            return ( string.Format( "for ${0} in {1}\n", iteratorId, scopeDefinition ) ) ;
        }

        //------------------  Where clause --------------------//

        // NOTE: This should not get called for Nested constraints 
        //  the resulting XQuery is something like :
        //
        //    where <where clause for constraint 1> or <where clause for constraint2>
        //
        private static string ToWhereClause (ConstraintInternal constraint )  {
            // The whole constraint tree becomes a single conditional after "where".
            string conditional = ToXQueryConditional(constraint);
            string returnValue = string.Format("where {0}", conditional ) ;  // Generate the "where" clause

            return ( returnValue ) ;
        }
    
        /// <summary>
        /// The casts select the typed overloads; without them this method would call itself.
        /// </summary>
        private static string ToXQueryConditional( ConstraintInternal constraint ) {
            VU.Diagnostics debug = ((SearchService2)constraint.SearchService).StartupService.VIDebug ;

            if ( constraint is CompositeConstraintInternal ) {
                return ToXQueryConditional( ( CompositeConstraintInternal ) constraint ) ;
            }

            if ( constraint is RelationalConstraintInternal ) {
                return ToXQueryConditional( ( RelationalConstraintInternal ) constraint ) ;
            }

            return QueryConditionalForLeafConstraint( constraint ) ;
        }

        /// <summary>
        /// Each child conditional is parenthesised and the results are joined by the conjoiner.
        /// Children a and b with And give "(a) and (b)". With no children the result is "()".
        /// </summary>
        private static string ToXQueryConditional( CompositeConstraintInternal constraint ) {
            VU.Diagnostics debug = ((SearchService2)constraint.SearchService).StartupService.VIDebug ;

            string[] propQueryBlocks = new string[constraint.NestedConstraints.Length];
            int i = 0;
            foreach ( Constraint iSearchConstraint in constraint.NestedConstraints ) {
                debug.Assert( iSearchConstraint is ConstraintInternal, "External impl's of Constraint not yet supported" );
                propQueryBlocks[i++] = ToXQueryConditional( ( ConstraintInternal ) iSearchConstraint ) ;
            }

            string sep = ") " + ToXQuery( constraint.Conjoiner ) + " (" ;
            string conditional = "(" + string.Join(sep, propQueryBlocks) + ")";
            return conditional ;
        }
    
        /// <summary>
        /// The nested conditional is built against the default variable and then rebased onto the
        /// last hop's alias, so its tests apply to the related object that the hop clauses bind.
        /// With no hops it is returned unchanged.
        /// </summary>
        private static string ToXQueryConditional( RelationalConstraintInternal constraint ) {
            string nested = ToXQueryConditional( ( ConstraintInternal ) constraint.NestedConstraint ) ;

            if (((RelationalConstraint)constraint).TypeRelationSpec.Count == 0) 
                return nested ;
            
            string TargetProviderId = TargetProviderIdFor( constraint ) ;
            string conditional = nested.Replace( "$"+ Utils.DefaultTargetId , "$" + TargetProviderId );
            return conditional ;
        }

        /// <summary>
        /// Uses the last hop because the iteration clauses chain the hops in order, and the last
        /// alias is the variable holding the related objects.
        /// </summary>
        private static string TargetProviderIdFor( RelationalConstraintInternal constraint ) {
            ConstraintSpaceInternal constraintSpace = constraint.SearchService.ConstraintSpace ;
            if ( constraint.TypeRelationSpec.Count == 0 )
                return Utils.DefaultTargetId ;
            TypeRelationDescriptor pRelDescriptor = constraint.TypeRelationSpec[constraint.TypeRelationSpec.Count-1];
            string typeAlias = constraintSpace.DescriptorFor(pRelDescriptor.RelationshipTarget).Alias;
            return typeAlias ;
        }

        /// <summary>
        /// Simple property and object identity constraints are checked first. Any other leaf uses
        /// its descriptor's registered clause, after its parameter values are turned into query
        /// expressions and substituted through Utils.Format with the shared token transform.
        /// </summary>
        private static string QueryConditionalForLeafConstraint( ConstraintInternal constraint ) {
            if ( constraint is SimplePropertyConstraintInternal ) 
            return ToQueryConditional( ( SimplePropertyConstraintInternal ) constraint ) ;
            
            if ( constraint is ObjectIdentityConstraintInternal ) 
                return ToQueryConditional( ( ObjectIdentityConstraintInternal ) constraint ) ;

            ConstraintDescriptorInternal descriptor = ((ConstraintDescriptorInternal) constraint.Spec) ;
            QueryExpressionDictionary queryExprDictionary = descriptor.Owner.QueryExpressionDictionary ;

            // Obtain query expressions for types Used as parameters to this constraint instance and hydrate parameter values 
            IDictionary<ConstraintTokenDescriptor ,object> paramValues = constraint.ParamValues;
            paramValues = Utils.ResolveQueryExpressions( paramValues, queryExprDictionary, LanguageId.NaiveXQuery);

            // Handle a regular constraint clause
            string constraintClauseExpr     =  queryExprDictionary[ descriptor as ConstraintDescriptor, LanguageId.NaiveXQuery ];
            string query                    = Utils.Format(constraintClauseExpr, paramValues, CommonXQueryUtils.TokenTransform);
            return query;
        }

        /// <summary>
        /// Matches the default variable on three attributes: the target's Id, its ServerUuid as
        /// sourceId, and the type string registered for the target's runtime type. A target that is
        /// not a ManagedObject throws NotImplementedException.
        /// </summary>
        private static string ToQueryConditional( ObjectIdentityConstraintInternal constraint ) {
            if ( ! ( constraint.Target is ManagedObject ) ) 
                throw new NotImplementedException( "Can only handle ManagedObject target for now" ) ;

            ManagedObject targetId = ( ManagedObject ) constraint.Target ;
            string idField = Utils.DefaultTargetId ;
            QueryExpressionDictionary queryExprDictionary = constraint.Spec.Owner.QueryExpressionDictionary ;
            string constraintObjType = queryExprDictionary[ targetId . GetType () , LanguageId.NaiveXQuery ] ;
            // Handle a regular constraint clause
            string query = string.Format( @"${0}/@id=""{1}"" and ${0}/@sourceId=""{2}"" and ${0}/@type=""{3}""" , 
                                            idField, targetId.Id, targetId.ServerUuid, constraintObjType ) ;
            return query ;
        }

        //-----------------------------------------------------------------------//

        private static string ToQueryConditional( SimplePropertyConstraintInternal constraint ) {

            // fullText goes to the text search path and equals or notEquals map to a binary
            // operator; every other operator throws.
            if ( constraint.ComparisonOperator == ComparisonOperator.fullText ) {
                return ToQueryConditionalForTextualConstraint( constraint ) ;
            }

            string binOpQueryExpr = ToBinaryOpQueryExpr( constraint.ComparisonOperator ) ;
            if ( binOpQueryExpr != null ) {
                return ToQueryConditionalForBinaryOpConstraint( constraint, binOpQueryExpr ) ;
            }

            throw new NotImplementedException( "Simple property constraint case not implemented" );
        }

        /// <summary>
        /// Only the first comparative value is used. Enum values go through the service's
        /// TypeDomainConverter, and other values go through ToString. The value is always written
        /// as a quoted string literal. Returns null when the constraint space has no descriptor for
        /// the property.
        /// </summary>
        private static string ToQueryConditionalForBinaryOpConstraint( SimplePropertyConstraintInternal constraint, string binaryOp ) {
            SearchServiceInternal searchService = constraint.SearchService ;
            VU.Diagnostics debug = ((SearchService2)searchService).StartupService.VIDebug ;
            Type searchTarget = constraint.SearchTarget ;
            ConstraintSpaceInternal constraintSpace = searchService.ConstraintSpace ;
            QueryExpressionDictionary queryExpressionDictionary = searchService.QueryExpressionDictionary ;

            string docIdJoiningWith = Utils.DefaultTargetId ;

            debug.Assert((constraint.ComparativeValues.Length > 0), "Unexpected value for the param"); 
            object value = constraint.ComparativeValues[0] ;
            string valueStr ;
            if (value is System.Enum) {
                VmomiSupport.Service rawService = ((SearchService2)searchService).StartupService;
                valueStr = rawService.TypeDomainConverter.ToVmodlEnum(value );
            } else {
                valueStr = value.ToString() ;
            }

            // Doubling a double quote is how XQuery escapes it inside a double-quoted literal, so
            // a"b becomes a""b.
            if ( valueStr != null )
                valueStr = valueStr.Replace( "\"", "\"\"" ) ;

            PropertyDescriptor propertyDescriptor = constraintSpace.PropertyDescriptorFor( constraint.ObjectProperty ) ;

            if ( propertyDescriptor == null ) 
                return null ;

            string objPropQueryExpr = queryExpressionDictionary[ propertyDescriptor, LanguageId.NaiveXQuery ] ;
            // In the verbatim string, "" is one quote character. With default alias X, path p,
            // operator = and value 5, the result is $X/p="5".
            string query = string.Format( @"${0}/{1}{2}""{3}""" , docIdJoiningWith, objPropQueryExpr , binaryOp, valueStr ) ;
            return query ;
        }

        /// <summary>
        /// Only equals and notEquals map to an operator; null tells the caller to fail with
        /// NotImplementedException.
        /// </summary>
        private static string ToBinaryOpQueryExpr( ComparisonOperator comparisonOperator ) {

            switch ( comparisonOperator ) {
                case ComparisonOperator.equals:
                    return "=" ;

                case ComparisonOperator.notEquals:
                    return "!=" ;
            }

            return null ;
        }

        /// <summary>
        /// Builds one fragment for each text-search property of the search target by filling
        /// searchInfo.ExprFormat, with {0} as the property path and {1} as the keyword text, then
        /// joins the fragments with "or". If there are no such properties the result is an empty
        /// string.
        /// </summary>
        private static string ToQueryConditionalForTextualConstraint( SimplePropertyConstraintInternal constraint ) {
            SearchServiceInternal searchService = constraint.SearchService ;
            VU.Diagnostics debug = ((SearchService2)searchService).StartupService.VIDebug ;
            Type searchTarget = constraint.SearchTarget ;
            ConstraintSpaceInternal constraintSpace = searchService.ConstraintSpace ;
            QueryExpressionDictionary queryExpressionDictionary = searchService.QueryExpressionDictionary ;

            string docIdJoiningWith = Utils.DefaultTargetId ;

            debug.Assert( ( constraint.ComparativeValues.Length>0 && constraint.ComparativeValues[0] is string), 
                "Unexpected value type for the param"); 

            string text = ( string ) constraint.ComparativeValues [ 0 ] ;
            TextSearchInfo searchInfo = CommonXQueryUtils.ToTextSearchInfo( text ) ;

            VU.ReadOnlyList<PropertyDescriptorInternal> textSearchPropertyDescriptors 
                = constraintSpace . TextSearchProperties ( searchTarget ) ;

            List<string> fragments = new List<string>( textSearchPropertyDescriptors.Count ) ;
            // Duplicates are detected on the bare path before formatting, so two descriptors that
            // map to the same XPath produce one test.
            VU.Set<string> alreadyFound = new VU.Set<string>( textSearchPropertyDescriptors.Count ) ;
            
            foreach ( PropertyDescriptorInternal pDesc in textSearchPropertyDescriptors ) {
                string propertyXPath = queryExpressionDictionary[ pDesc, LanguageId.NaiveXQuery ] ;
                string fragment = string.Format ( "${0}/{1}" , docIdJoiningWith, propertyXPath );
                if ( ! alreadyFound.Contains( fragment ) ) {
                    string completeFragment = string.Format( searchInfo.ExprFormat, fragment, searchInfo.KeywordText ) ;
                    fragments.Add( completeFragment ) ;
                    alreadyFound.Add( fragment ) ;
                }
            }
            
            string xqueryFragment = string.Join( " or ", fragments.ToArray() ) ;
            return xqueryFragment ;
        }

        /// <summary>
        /// Maps And and Or to their XQuery keywords; any other value gives null.
        /// </summary>
        private static string ToXQuery( ConstraintConjoiner conjoiner ) {
            switch ( conjoiner ) {
                case ConstraintConjoiner.And :
                    return "and" ;
                case ConstraintConjoiner.Or :
                    return "or";
            }

            return null ;
        }

        //------------------  Return clause --------------------//

        private static string ToReturnClause( ConstraintInternal constraint, IList<QuabeVia.PropertyPath> expresslyRequestedProps ) { 
            // Default properties are entered first and requested properties second. Both go into
            // one map keyed by provider and descriptor. That map is rendered into grouped
            // elements, and the groups are wrapped in the item element together with an entityId
            // field.
            ConstraintDescriptorInternal constraintDescriptor = constraint.Spec ;
            ConstraintSpaceInternal constraintSpace = constraintDescriptor.Owner.ConstraintSpace ;

            // Default properties should come first!
            Dictionary<PropertyProviderInfo, List<PropertyDescriptor>> propsByProvider 
                = new Dictionary<PropertyProviderInfo, List<PropertyDescriptor>> () ;
            AddDefaultReturnProps( constraint, propsByProvider);

            // Additional properties next
            AddPropertiesToProviderMap( 
                propPaths       : expresslyRequestedProps,
                propsByProvider : propsByProvider,
                constraintSpace : constraintSpace );

            string returnStatementFragment = ToPropertyListQueryFragment( propsByProvider , constraintDescriptor );

            // The doubled braces produce {data($X/@id)} for default alias X.
            string returnIdField = string.Format("<entityId>{{data(${0}/@id)}}</entityId> ", Utils.DefaultTargetId) ;
            string returnPropsWithId = string.Format(ReturnClauseFormat, Utils.DefaultTargetId, returnStatementFragment, returnIdField);

            return returnPropsWithId ;
        }

        /// <summary>
        /// For a composite constraint, each direct child goes straight to the leaf method without
        /// further recursion, and children that are not ConstraintInternal are skipped.
        /// </summary>
        private static void AddDefaultReturnProps( ConstraintInternal constraint, Dictionary<PropertyProviderInfo, List<PropertyDescriptor>> propsByProvider ) {

            if ( constraint is CompositeConstraintInternal ) {
                CompositeConstraint composite = (CompositeConstraint)constraint;
                foreach (Constraint child in composite.NestedConstraints) {
                    if (child is ConstraintInternal) {
                        AddDefaultReturnPropsForLeafConstraint((ConstraintInternal)child, propsByProvider);
                    }
                }
                return ;
            }

            AddDefaultReturnPropsForLeafConstraint( constraint as ConstraintInternal, propsByProvider ) ;
        }

        /// <summary>
        /// For a relational constraint, default properties whose provider is the default target are
        /// redirected to the last hop's alias, so they are read from the related object. Every
        /// other property keeps its own provider id.
        /// </summary>
        private static void AddDefaultReturnPropsForLeafConstraint( ConstraintInternal constraint, Dictionary<PropertyProviderInfo, List<PropertyDescriptor>> propsByProvider ) {
            ConstraintDescriptorInternal constraintDescriptor = constraint.Spec ;
            ConstraintSpaceInternal constraintSpace = constraintDescriptor.Owner.ConstraintSpace ;

            string relationProviderId = null ;
            if ( constraint is RelationalConstraintInternal ) {
                RelationalConstraintInternal relationalConstraint = ( RelationalConstraintInternal ) constraint ;
                relationProviderId = TargetProviderIdFor( relationalConstraint ) ;
            }
            
            foreach ( ReturnPropertySpecInternal proxyReturnProp in constraintDescriptor.DefaultReturnProperties ) {
                // PropertyProviderInfo is a struct, which is why its fields can be set on an
                // unassigned local. Both fields must be set before it is used as a key.
                PropertyProviderInfo typeId ;
                typeId.Id = null;

                if (relationProviderId != null && proxyReturnProp.ProviderId == Utils.DefaultTargetId) {
                    typeId.Id = relationProviderId;
                } else {
                    typeId.Id  = proxyReturnProp.ProviderId ;
                }
                typeId.PropertyDescriptor = proxyReturnProp.PropertyDescriptor ;
                // A list is created the first time a provider-and-descriptor key is seen.
                if (!propsByProvider.ContainsKey(typeId)) 
                    propsByProvider[typeId] = new List<PropertyDescriptor>(1);

                propsByProvider[typeId].Add(proxyReturnProp.PropertyDescriptor);
            }
        }

        /// <summary>
        /// Every requested property is attributed to the default target variable. Because the key
        /// includes the descriptor, each distinct property gets its own entry. The struct local is
        /// reused across iterations, but each dictionary insert stores a copy of it, so earlier
        /// keys are not changed.
        /// </summary>
        private static void AddPropertiesToProviderMap( IList<QuabeVia.PropertyPath> propPaths, 
            Dictionary<PropertyProviderInfo, List<PropertyDescriptor>> propsByProvider, 
            ConstraintSpaceInternal constraintSpace) {
            
            PropertyProviderInfo typeId;
            typeId.Id = Utils.DefaultTargetId;
            foreach( PropertyPath prop in propPaths ) {
                // Get the property descriptor
                PropertyDescriptor descriptor = constraintSpace.PropertyDescriptorFor(prop);
                typeId.PropertyDescriptor = descriptor;
                if (!propsByProvider.ContainsKey(typeId))
                    propsByProvider[typeId] = new List<PropertyDescriptor>(1);
                propsByProvider[typeId].Add(descriptor);
            }
        }

        /// <summary>
        /// For each key with a non-empty list, this opens a group tag, writes one element per
        /// property, and closes the tag. A property is skipped when its qualified XPath was already
        /// written anywhere in the return clause. A group whose properties were all written earlier
        /// still emits its open and close tags.
        /// </summary>
        private static string ToPropertyListQueryFragment( Dictionary<PropertyProviderInfo, List<PropertyDescriptor>> propsByProvider, ConstraintDescriptorInternal descriptor ) {

            QueryExpressionDictionary queryExprDictionary = descriptor.Owner.QueryExpressionDictionary ;
            VU.Set<string> alreadyFound = new VU.Set<string>();

            string xQueryFragment = string.Empty ;
            foreach ( PropertyProviderInfo id in propsByProvider.Keys ) {
                List<PropertyDescriptor> properties = propsByProvider[id];
                if ( properties.Count == 0 ) 
                    continue ;

                string tagName = CommonXQueryUtils.PropertyGroupTagNameFor( id, descriptor ) ;
                
                string propGroupAttrVal = null ;
                Type t = id.PropertyDescriptor.ProviderType ;
                if ( typeof (ManagedObject).IsAssignableFrom(t) ) {
                    // Providers that are managed objects get the provider variable's id as a group
                    // attribute; for id.Id X this is {data($X/@id)}.
                    propGroupAttrVal = string.Format("{{data(${0}/@id)}}", id.Id ) ;
                }

                xQueryFragment += CommonXQueryUtils.PropertyGroupTagFor( tagName, propGroupAttrVal );
                foreach ( PropertyDescriptor property in properties ) {
                    string singleQueryFragment = queryExprDictionary[property, LanguageId.NaiveXQuery];
                    singleQueryFragment = CommonXQueryUtils.ToQualifiedXPath( id.Id, singleQueryFragment ) ;
                    if ( !alreadyFound.Contains( singleQueryFragment ) ) {
                        string propertyTagName = property.Name ;
                        // Property name n with qualified path $X/p gives <n>{data($X/p)}</n>.
                        xQueryFragment += string.Format("<{0}>{{data({1})}}</{0}>  " , propertyTagName, singleQueryFragment ) ;
                        alreadyFound.Add( singleQueryFragment ) ;
                    }
                }
                xQueryFragment += CommonXQueryUtils.NodeEndTag( tagName ) ;
            }

            return xQueryFragment ;
        }
    }
    #endregion
}
