/*
 * Provides static helpers for a search service: they turn query-source constraint definitions into
 * constraint, token and return-property descriptors, normalize constraint trees, fill parameter
 * tokens into query text, and run queries into pages of results. Descriptor building starts in
 * NewConstraintDescriptors, which fills a shared QueryExpressionDictionary with per-language
 * expressions and literals. ResolveQueryExpressions later reads those entries back when
 * ResolveParamTokens formats a query. Execution picks a language in GetQueryMethod, builds
 * matching text in CreateQuery, and then either pages the whole result set in NewResults or hands
 * a listener to a streaming proxy in NewStreamResults. Managed objects travel as colon-separated
 * urns built by GetUriFromMO and parsed by GetMOFromUri, and a static serial counter tags each
 * executed query in the trace log.
 */
using System;
using System.Collections.Generic;
using QuabeVia;
using QuabeVia.Utils;
using VmomiSupport;

namespace EvteTo.VimServices.Search.Impl
{
    using Query = EvteTo.VimServices.Query;

    internal class Utils
    {
        /// <summary>
        /// Serial number shown in trace messages; NewResults and NewStreamResults each read it and
        /// then increment it once per executed query, so the first query is logged as #1.
        /// </summary>
        private static int sNextSearchSerialNumber = 1;

        /// <summary>
        /// Provider id that stands for the search target itself rather than for a query join;
        /// LookupTypeByProviderId maps it straight to the search target type, and
        /// ToDefaultReturnSpecs gives it to every keyword-search return property.
        /// </summary>
        internal static string DefaultTargetId = "target";

        /// <summary>
        /// Relation descriptor with the id "[self]", created once by the static constructor and
        /// shared by every caller.
        /// </summary>
        internal static TypeRelationDescriptorInternal SelfRelationDescriptor;

        /// <summary>
        /// Language used when the "queryFormat" user option is absent or not recognised;
        /// GetQueryMethod substitutes it for the Generic result of UserSpecifiedQueryMethod.
        /// </summary>
        static private Query::LanguageId QueryMethod = Query::LanguageId.OptimizedXQuery;

        static Utils()
        {
            SelfRelationDescriptor = new TypeRelationDescriptorImpl{ Id = "[self]" };
        }

        /// <summary>
        /// Percent-escapes the three characters '%', '/' and '\' so that they can sit inside an
        /// entity name; UnescapeVimEntityNameSpecialChars reverses it.
        /// </summary>
        internal static string EscapeVimEntityNameSpecialChars(string text)
        {
            // Percent is escaped first so that the '%' in the %2f and %5c added by the next two
            // lines is not escaped a second time. Example: "a/b%c" becomes "a/b%25c" and then
            // "a%2fb%25c".
            text = text.Replace("%", "%25");
            text = text.Replace("/", "%2f");
            text = text.Replace("\\", "%5c");

            return text;
        }

        internal static string UnescapeVimEntityNameSpecialChars(string text)
        {
            // Slash and backslash are decoded in either hex case before %25, and that order makes
            // escaped text round-trip: "%252f" has no "%2f" substring, so the first four lines
            // leave it alone, and only the last line turns it into "%2f". With %25 decoded first,
            // the later lines would go on to turn that "%2f" into "/".
            text = text.Replace("%2f", "/");
            text = text.Replace("%2F", "/");
            text = text.Replace("%5c", "\\");
            text = text.Replace("%5C", "\\");
            text = text.Replace("%25", "%");

            return text;
        }

        internal static string StripExcessWhitespace(string text)
        {
            // Trims both ends and collapses each run of whitespace, tabs and newlines included,
            // into one space: "  a \t\n b  " gives "a b". A null text throws on Trim.
            return System.Text.RegularExpressions.Regex.Replace(text.Trim(), "[\\s]+", " ");
        }

        /// <summary>
        /// Entry point for normalization: composites are rewritten in place by the private
        /// overload, relational constraints are looked through to their nested constraint, and any
        /// other kind, or null, is left untouched because both type tests fail.
        /// </summary>
        internal static void NormalizeConstraint(ConstraintInternal constraint)
        {
            if (constraint is CompositeConstraintInternal)
            {
                NormalizeConstraint((CompositeConstraintInternal)constraint);
            }
            else if (constraint is RelationalConstraintInternal)
            {
                Constraint nested = ((RelationalConstraintInternal)constraint).NestedConstraint;
                // The nested constraint must be a ConstraintInternal for the cast to succeed; a
                // null nested constraint passes the cast and the recursive call then does nothing
                // with it.
                NormalizeConstraint((ConstraintInternal)nested);
            }
        }

        /// <summary>
        /// Joins the items' ToString results with " , " between them. A null collection gives null,
        /// an empty one gives "", and a null item adds nothing but still gets its separator.
        /// </summary>
        internal static string ToString(System.Collections.IEnumerable collection)
        {
            if (collection == null) return null;

            System.Text.StringBuilder buf = new System.Text.StringBuilder(256);

            int count = 0;

            foreach (object item in collection)
            {
                if (item != null)
                {
                    buf.Append(item.ToString());
                }

                // The separator is added after every item, including null ones, and the trailing
                // one is cut afterwards. Example: [1, null, 3] builds "1 ,  , 3 , " and returns "1
                // ,  , 3".
                buf.Append(" , ");
                count++;
            }

            if (count > 0)
            {
                // Removes the last three characters, exactly the trailing " , ", and runs only
                // when at least one item was written, so the empty buffer is never shortened.
                buf.Remove(buf.Length - 3, 3);
            }

            return buf.ToString();
        }

        /// <summary>
        /// Chooses the narrower of the constraint's own search target and its descriptor's search
        /// target, with null treated as object.
        /// </summary>
        internal static System.Type SearchTargetType(ConstraintInternal constraint)
        {
            System.Type declaredTarget = constraint.SearchTarget ?? typeof(object);
            System.Type specTarget = constraint.Spec.SearchTarget ?? typeof(object);

            // If the declared type is a base of the spec type, the more specific spec type wins.
            // Example: declared null (so object) and spec T returns T. If the spec type is
            // unrelated to or broader than the declared type, the declared type is kept.
            if (declaredTarget.IsAssignableFrom(specTarget))
            {
                return specTarget;
            }
            else
            {
                return declaredTarget;
            }
        }

        /// <summary>
        /// Merges relational subconstraints that follow the same single-hop relation into one
        /// relational constraint over a composite of their nested constraints. Example: an AND of
        /// [rel(R,a), simple s, rel(R,b)] becomes [s, rel(R, AND(a,b))]. Nested composites are
        /// normalized first, depth-first.
        /// </summary>
        private static void NormalizeConstraint(CompositeConstraintInternal constraint)
        {
            SearchServiceInternal search = constraint.SearchService;

            // The diagnostics object is used only for the single-hop assertion in the loop.
            Diagnostics diag = ((SearchService2)search).StartupService.VIDebug;


            // Maps each relation descriptor to either the first relational constraint seen for it
            // or the merged composite that replaces it. Keys are compared by the dictionary's
            // default equality for TypeRelationDescriptorInternal.
            Dictionary<TypeRelationDescriptorInternal, ConstraintInternal> subValueIndex =
                new Dictionary<TypeRelationDescriptorInternal, ConstraintInternal>();

            Constraint[] subConstraints = constraint.NestedConstraints;
            List<ConstraintInternal> consolidatedSubConstraints = new List<ConstraintInternal>();

            // group them by type relation and normalize nested constraints
            foreach (Constraint subConstraint in subConstraints)
            {
                // A composite child is normalized in place before the current level is grouped, so
                // by the time this level is rebuilt its children already hold their own merged
                // form.
                if (subConstraint is CompositeConstraintInternal)
                {
                    NormalizeConstraint((CompositeConstraintInternal)subConstraint);
                }

                // Every non-relational child, a normalized composite included, passes straight
                // into the consolidated list and takes no part in grouping.
                if (!(subConstraint is RelationalConstraintInternal))
                {
                    // SimplePropertyConstraint or a CtxFunc (a SimplePropertyConstraint)
                    consolidatedSubConstraints.Add((ConstraintInternal)subConstraint);
                    continue;
                }

                RelationalConstraintInternal relationalConstraint = (RelationalConstraintInternal)subConstraint;

                // Only the first element of TypeRelationSpec serves as the grouping key, so
                // multi-hop relations are expected never to reach this code.
                diag.Assert(relationalConstraint.TypeRelationSpec.Count == 1, "only single hop relationships handled here"); // should not happen per design

                TypeRelationDescriptorInternal currentRelationSpec = (TypeRelationDescriptorInternal)
                                                                         relationalConstraint.TypeRelationSpec[0];

                ConstraintInternal existing;

                // The first constraint for a relation is stored unchanged; a merge happens only
                // when a second one with the same key appears.
                if (!subValueIndex.TryGetValue(currentRelationSpec, out existing))
                {
                    subValueIndex[currentRelationSpec] = relationalConstraint;
                }
                else
                {
                    // we have two subconstraints with the same relation spec

                    if (existing is RelationalConstraintInternal)
                    {
                        // first duplicate detected for this relation spec
                        CompositeConstraintInternal conjugate = constraint.SearchService.Factory.NewCompositeConstraint();
                        // The merged composite takes over the parent's conjoiner, so the nested
                        // constraints of the duplicates are combined the same way the duplicates
                        // themselves were.
                        conjugate.Conjoiner = constraint.Conjoiner;
                        conjugate.Add(((RelationalConstraintInternal)existing).NestedConstraint);
                        conjugate.Add(relationalConstraint.NestedConstraint);

                        // The merged composite replaces the relational entry, so any third or
                        // later duplicate takes the composite branch below and is added as another
                        // branch.
                        subValueIndex[currentRelationSpec] = conjugate;
                    }
                    else if (existing is CompositeConstraintInternal)
                    {
                        // already normalized once, just tack on the new constraint as another branch
                        ((CompositeConstraintInternal)existing).Add(relationalConstraint.NestedConstraint);
                    }
                }
            }

            // Becomes true only when at least one merged composite is wrapped. Without a merge,
            // NestedConstraints is never reassigned and the original array and order stay as they
            // were.
            bool mutated = false;

            // add extra RelationalConstraintInternal wrappers (as required) around
            // all CompositeConstraintInternal instances and put them into the modified
            // instance of the ConjunctiveConstraint
            foreach (TypeRelationDescriptorInternal key in subValueIndex.Keys)
            {
                ConstraintInternal value = subValueIndex[key];

                // The only composites in the index are the ones built in the duplicate branch
                // above, and each one needs a new relational wrapper carrying its relation key so
                // it can stand where the duplicates stood.
                if (value is CompositeConstraintInternal)
                {
                    RelationalConstraintInternal wrappingConstraint = search.Factory.NewRelationalConstraint();

                    wrappingConstraint.NestedConstraint = (Constraint)value; // CompositeConstraintInternal is a Constraint
                    // The wrapper's relation list holds just the grouping key, which matches the
                    // single-hop form asserted above.
                    wrappingConstraint.TypeRelationSpec.Add(key);

                    consolidatedSubConstraints.Add(wrappingConstraint);

                    mutated = true;
                }
                else
                {
                    // A relation seen once goes back as the original constraint object.
                    consolidatedSubConstraints.Add(value);
                }
            }

            if (mutated)
            {
                // In the rebuilt array the non-relational children come first, in their original
                // order, followed by the relational ones in the dictionary's enumeration order, so
                // the relative order of the original children can change.
                constraint.NestedConstraints = consolidatedSubConstraints.ToArray();
            }
        }

        /// <summary>
        /// Builds a descriptor, owned by the search service, for searching all text-searchable
        /// properties of a target type. Its default return properties are those same text
        /// properties, each attributed to DefaultTargetId.
        /// </summary>
        internal static ConstraintDescriptorInternal KeywordSearchConstraintDescriptorFor(
            System.Type searchTarget, SearchServiceInternal searchService)
        {
            ConstraintSpaceInternal constraintSpace = searchService.ConstraintSpace;

            ConstraintDescriptorInternal descriptor = new ConstraintDescriptorImpl
                                                          {
                                                              SearchTarget = searchTarget,
                                                              Owner = searchService,
                                                              Name = "full keyword search",
                                                              PropertyTitle = Strings.AllSearchablePropertiesTitle
                                                          };

            ReadOnlyList<PropertyDescriptorInternal> textProperties = constraintSpace.TextSearchProperties(searchTarget);

            descriptor.DefaultReturnProperties = ToDefaultReturnSpecs(textProperties);
            // A null SpecificationFormat gives this descriptor no parameter tokens, unlike the
            // descriptors built from the query source.
            descriptor.SpecificationFormat = null;

            return descriptor;
        }

        /// <summary>
        /// Builds one descriptor per constraint that the query source defines for object, keyed by
        /// constraint id. It also records each constraint's query expressions per language in the
        /// owner's shared QueryExpressionDictionary. If two constraints share an id, the later one
        /// replaces the earlier one in the result.
        /// </summary>
        internal static Dictionary<string, ConstraintDescriptorInternal> NewConstraintDescriptors(
            ConstraintSpaceInternal constraintSpace)
        {
            Query::ConstraintSource queryConstraintSource = constraintSpace.Source;
            TypeDomainConverter typeConverter = ((SearchService2)constraintSpace.Owner).StartupService.TypeDomainConverter;
            Dictionary<string, ConstraintDescriptorInternal> constraintDtorsById = new Dictionary<string, ConstraintDescriptorInternal>();
            System.Type objectType = typeof(object);
            // The name of typeof(object) is "Object", so the source is asked for constraints keyed
            // by that name.
            string objectTypeWsdlName = objectType.Name;
            QueryExpressionDictionary exprMap = constraintSpace.Owner.QueryExpressionDictionary;

            ReadOnlyList<Query::Constraint> queryConstraints = queryConstraintSource.ConstraintsFor(objectTypeWsdlName);

            // Collects constraints that name equivalent constraints; they are linked only after
            // the loop, once every descriptor they might refer to exists.
            List<Query::Constraint> dtorsWithEquanceInfo = new List<Query::Constraint>();

            foreach (Query::Constraint q in queryConstraints)
            {
                ConstraintDescriptorInternal dtor = new ConstraintDescriptorImpl
                                                        {
                                                            Owner = constraintSpace.Owner,
                                                            PropertyTitle = q.PropertyTitle,
                                                            HelpText = q.PropertyDescription,
                                                            Name = q.Id,
                                                            SearchTarget = typeConverter.FromWsdlNameToType(q.Target)
                                                        };

                foreach (System.Collections.Generic.KeyValuePair<Query::LanguageId,String> entry in q.QueryExpressions)
                {
                    // Each language's query text is stored against the descriptor in the shared
                    // dictionary rather than on the descriptor itself; ResolveQueryExpressions and
                    // query builders look it up by descriptor and language.
                    exprMap[dtor, entry.Key] = entry.Value;
                }

                // The joins must be set before ToReturnSpecs runs, because that call resolves each
                // return field's provider id through descriptor.QueryJoins.
                dtor.QueryJoins = ToQueryJoins(typeConverter, q.QueryJoins);

                foreach (QueryJoin join in dtor.QueryJoins)
                {
                    // Each join gets a back-reference to the descriptor that owns it.
                    join.ConstraintDescriptor = dtor;
                }

                dtor.DefaultReturnProperties = ToReturnSpecs(q.ReturnFields, dtor);

                // Labeled parameter values register their per-language literals in the same
                // expression dictionary while the token descriptors are built.
                dtor.SpecificationFormat = ToConstraintTokenDescriptors(q.ParameterSpec, exprMap);

                if (q.EquivalentConstraintIds.Length > 0)
                {
                    dtorsWithEquanceInfo.Add(q);
                }

                constraintDtorsById[q.Id] = dtor;
            }

            // Runs after all descriptors are in the map, so equivalence ids that point at
            // constraints later in the source still resolve.
            EstablishEquivalenceRelationships(constraintDtorsById, dtorsWithEquanceInfo);

            return constraintDtorsById;
        }

        /// <summary>
        /// Links descriptors symmetrically: if A lists B, then A gains B and B gains A. Ids with no
        /// matching descriptor are skipped. The Contains checks keep the lists free of duplicates
        /// when both sides list each other or when the same id is listed twice.
        /// </summary>
        private static void EstablishEquivalenceRelationships(
            Dictionary<string, ConstraintDescriptorInternal> constraintDtorsById, List<Query::Constraint> dtorsWithEquivalenceInfo)
        {
            foreach (Query::Constraint constraint in dtorsWithEquivalenceInfo)
            {
                foreach (string equivalentConstraintId in constraint.EquivalentConstraintIds)
                {
                    if (constraintDtorsById.ContainsKey(equivalentConstraintId) == false)
                    {
                        continue;
                    }

                    // The constraint's own id is always in the map, because every source
                    // constraint was added under its id before this method runs.
                    ConstraintDescriptorInternal constraintDesc1 = constraintDtorsById[constraint.Id];
                    ConstraintDescriptorInternal constraintDesc2 = constraintDtorsById[equivalentConstraintId];

                    // If a constraint lists its own id, both descriptors are the same object, so
                    // it is added to its own list once and the second check finds it already
                    // there.
                    if (constraintDesc1.EquivalentConstraints.Contains(constraintDesc2) == false)
                    {
                        constraintDesc1.EquivalentConstraints.Add(constraintDesc2);
                    }

                    if (constraintDesc2.EquivalentConstraints.Contains(constraintDesc1) == false)
                    {
                        constraintDesc2.EquivalentConstraints.Add(constraintDesc1);
                    }
                }
            }
        }

        /// <summary>
        /// True for two distinct constraint objects that share the same non-null parent and the
        /// same descriptor. Both comparisons are by reference.
        /// </summary>
        internal static bool AreConjoinedTwins(ConstraintInternal c1, ConstraintInternal c2)
        {
            return c1 != c2
                && c1.ParentConstraint != null
                && c1.ParentConstraint == c2.ParentConstraint
                && c1.Spec == c2.Spec;
        }

        /// <summary>
        /// Builds a property descriptor from a query-source property mapping, resolving WSDL type
        /// names through the owner's TypeDomainConverter. The "pathProvider" and "type" entries of
        /// MiscAttributes are checked, so MiscAttributes must not be null.
        /// </summary>
        internal static PropertyDescriptorInternal NewPropertyDescriptor(
            SearchServiceInternal owner, Query::PropertyMapping prop, TypeDescriptorInternal providerDescriptor)
        {
            PropertyDescriptorInternal propertyDescriptor = new PropertyDescriptorImpl();
            TypeDomainConverter typeConverter = ((SearchService2)owner).StartupService.TypeDomainConverter;

            propertyDescriptor.ProviderType = typeConverter.FromWsdlNameToType(prop.ProviderType);
            propertyDescriptor.MiscAttributes = prop.MiscAttributes;

            if (prop.Path != null)
            {
                System.Type pathProviderType;
                if (propertyDescriptor.MiscAttributes.ContainsKey("pathProvider"))
                {
                    // the "pathProvider": attribute tells us what the type for 'path'
                    // is (as opposed to the type the path selects from)
                    // this is an optimization, have the query service
                    // return only what is needed

                    pathProviderType = typeConverter.FromWsdlNameToType(propertyDescriptor.MiscAttributes["pathProvider"]);
                }
                else
                {
                    // default, last token is both what we select from and what it returns
                    pathProviderType = propertyDescriptor.ProviderType;
                }

                // A PathSpec is created only when the mapping has a path; without one, PathSpec
                // stays unset and ValueType can come only from the "type" attribute.
                propertyDescriptor.PathSpec = new PropertyPath(pathProviderType, prop.Path);
            }

            propertyDescriptor.Name = prop.Name;
            propertyDescriptor.Title = prop.Title;
            // The full title is built from the provider type's title and the property's own title,
            // placed into the PropertyFullNameFormat string in that order.
            propertyDescriptor.FullTitle = string.Format(Impl.Strings.PropertyFullNameFormat, providerDescriptor.Title, prop.Title);

            // An explicit "type" attribute takes precedence over the type implied by the path. If
            // neither exists, ValueType is left unset.
            if (propertyDescriptor.MiscAttributes.ContainsKey("type"))
            {
                propertyDescriptor.ValueType = typeConverter.FromWsdlNameToType(propertyDescriptor.MiscAttributes["type"]);
            }
            else if (propertyDescriptor.PathSpec != null)
            {
                propertyDescriptor.ValueType = propertyDescriptor.PathSpec.PropertyType;
            }

            return propertyDescriptor;
        }

        /// <summary>
        /// Checks a constraint tree for a constraint of the given kind; null gives false.
        /// </summary>
        internal static bool ContainsConstraintOfKind(Constraint constraint, ConstraintKind kind)
        {
            if (constraint == null)
            {
                return false;
            }

            // Only fullText comparisons count as textual; other kinds are never detected here.
            if (kind == ConstraintKind.Textual
                && constraint is SimplePropertyConstraint
                && ((SimplePropertyConstraint)constraint).ComparisonOperator == ComparisonOperator.fullText)
            {
                return true;
            }

            // Only composite constraints are descended into, so a textual constraint nested under
            // a relational constraint is not found.
            if (constraint is CompositeConstraint)
            {
                CompositeConstraint cc = (CompositeConstraint)constraint;
                foreach (Constraint nested in cc.NestedConstraints)
                {
                    if (ContainsConstraintOfKind(nested, kind))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Returns every constraint in the tree assignable to T, in depth-first order, or an empty
        /// array for null.
        /// </summary>
        internal static T[] ConstraintsIncludedOfType<T>(Constraint constraint) where T : Constraint
        {
            if (constraint == null)
            {
                return new T[0];
            }

            List<T> harvest = new List<T>();

            HarvestConstraintsOfType(constraint, harvest);

            return harvest.ToArray();
        }

        /// <summary>
        /// Returns one random lowercase letter repeated a random number of times, from 1 to maxLen.
        /// Example: maxLen 3 can give "bb". For maxLen 0, Next(1, 1) returns 1, so the result is
        /// one letter long.
        /// </summary>
        internal static string NewDummyString(int maxLen)
        {
            // A new Random is created on every call, so calls made in quick succession can receive
            // the same seed and therefore the same string.
            Random rand = new Random();

            int len = rand.Next(1, maxLen + 1);
            int charNum = rand.Next(26);
            char c = (char)('a' + charNum);

            return new string(c, len);
        }

        /// <summary>
        /// Runs the search synchronously and splits all matches into pages keyed by zero-based page
        /// number. The language is chosen first, because CreateQuery must build text for the same
        /// language that is sent to the query service.
        /// </summary>
        internal static System.Collections.Generic.IDictionary<int, ResultsPage> NewResults(ResultsInternal results)
        {
            SearchInstanceInternal search = results.Search;
            Service service = ((SearchService2)search.Source).StartupService;
            QueryService queryService = search.Source.QueryService;
            int maxResultsCount = search.ResultsSpec.MaxResultsCount;
            Query::LanguageId queryMethod = GetQueryMethod(search);
            string queryStr = CreateQuery(search, queryMethod);

            // The serial number is read and incremented in one step so that the start and end
            // trace messages of this query carry the same number.
            int searchSerialNumber = sNextSearchSerialNumber++;
            // Runs of newlines in the query text are collapsed to one so that the logged query has
            // no blank lines.
            string message = string.Format("Executing the search query (#{0}):\n{1}\n", searchSerialNumber, System.Text.RegularExpressions.Regex.Replace(queryStr, "[\n]+", "\n"));
            service.VIDebug.Log.Trace(message);
            DateTime searchSubmitTime = DateTime.Now;
            Query::ResultSet results2 = queryService.Query(queryStr, maxResultsCount, queryMethod);
            Query::MatchedResults matchResults = results2.Results;

            // A query error is only traced; the method still goes on to page whatever matches came
            // back.
            if (matchResults.Error != null)
            {
                service.VIDebug.Log.Trace(matchResults.Error);
            }

            System.Collections.Generic.IList<System.Xml.XmlNode> xrayResults = matchResults.Matches;
            // The total is set only when fewer matches than the maximum came back, because only
            // then is the result set known to be complete. Example: with a maximum of 100, 37
            // matches set the total to 37, while exactly 100 leave it unchanged.
            if (xrayResults.Count < maxResultsCount)
            {
                results.TotalResultsCount = xrayResults.Count;
            }

            System.Collections.Generic.Dictionary<int, ResultsPage> resultsPageDictionary = ConstructResultPages(search, results2);
            // The elapsed time is measured after the pages are built, so the logged response time
            // includes deserialization as well as the query itself.
            TimeSpan searchResponseTime = DateTime.Now - searchSubmitTime;
            message = string.Format("Received {0} results for the search query #{1} in {2}s", xrayResults.Count, searchSerialNumber, searchResponseTime.TotalSeconds);
            service.VIDebug.Log.Trace(message);

            return resultsPageDictionary;
        }

        /// <summary>
        /// Starts a streaming query and returns the id the proxy gives it. Results are not paged
        /// here; the proxy hands chunks to a ReadChunkState that holds the results object and the
        /// listener.
        /// </summary>
        internal static System.Guid NewStreamResults(ResultsInternal results, ChunkResultListener notifee)
        {
            SearchInstanceInternal search = results.Search;

            StreamingQueryServiceProxy queryService = new StreamingQueryServiceProxy(search.Source.QueryService);
            int maxResultsCount = search.ResultsSpec.MaxResultsCount;
            Query::LanguageId queryMethod = GetQueryMethod(search);
            string queryStr = CreateQuery(search, queryMethod);
            string message = string.Format("Executing the search query (#{0}):\n{1}\n", sNextSearchSerialNumber++, System.Text.RegularExpressions.Regex.Replace(queryStr, "[\n]+", "\n"));

            Service service = ((SearchService2)search.Source).StartupService;
            service.VIDebug.Log.Trace(message);

            return queryService.Query(queryStr, maxResultsCount, queryMethod, null, new ReadChunkState(results, notifee));
        }

        /// <summary>
        /// Combines the descriptor's default return properties with the properties the caller asked
        /// to retrieve; the Set keeps one entry for a property requested both ways.
        /// </summary>
        internal static Set<PropertyDescriptor> ResultPropertyDescriptorsFor(SearchInstanceInternal search)
        {
            // The cast assumes the search's query spec is a QuerySpec whose top constraint's Spec
            // is a ConstraintDescriptorInternal.
            ConstraintDescriptorInternal constraintDescriptor = (ConstraintDescriptorInternal)((QuerySpec)search.QuerySpec).Constraint.Spec;
            ConstraintSpaceInternal constraintSpace = search.Source.ConstraintSpace;

            Set<PropertyDescriptor> propDescriptors = new Set<PropertyDescriptor>();

            foreach (ReturnPropertySpecInternal returnProp in ((System.Collections.Generic.IEnumerable<ReturnPropertySpecInternal>)constraintDescriptor.DefaultReturnProperties))
            {
                propDescriptors.Add(returnProp.PropertyDescriptor);
            }

            System.Collections.Generic.IList<PropertyPath> propPaths = search.ResultsSpec.PropertiesToRetrieve;
            foreach (PropertyPath path in propPaths)
            {
                PropertyDescriptor pdesc = constraintSpace.PropertyDescriptorFor(path);
                propDescriptors.Add(pdesc);
            }

            return propDescriptors;
        }

        /// <summary>
        /// Maps a return field's provider id to a type: DefaultTargetId gives the search target,
        /// any other id gives the entity type of the first join with that id, and null is returned
        /// when nothing matches.
        /// </summary>
        internal static System.Type LookupTypeByProviderId(string providerId, System.Type searchTarget,
                                                           ReadOnlyList<QueryJoin> queryJoins)
        {
            if (providerId == DefaultTargetId)
            {
                return searchTarget;
            }

            foreach (QueryJoin queryJoin in queryJoins)
            {
                if (queryJoin.Id == providerId)
                {
                    return queryJoin.EntityType;
                }
            }

            return null;
        }

        /// <summary>
        /// Convenience overload with no transformation, so tokens that are not parameters are
        /// replaced by empty text.
        /// </summary>
        internal static string Format(string query, System.Collections.Generic.IDictionary<ConstraintTokenDescriptor, object> paramVals)
        {
            Transformation<string> nil = null;

            return Format(query, paramVals, nil);
        }

        /// <summary>
        /// Replaces {name} tokens in the query with the parameter values whose token descriptor has
        /// that name. A null or empty query returns null.
        /// </summary>
        internal static string Format(
            string query, System.Collections.Generic.IDictionary<ConstraintTokenDescriptor, object> paramVals, Transformation<string> tokenTransform)
        {
            if (String.IsNullOrEmpty(query)) return null;

            System.Collections.Generic.Dictionary<string, ConstraintTokenDescriptor> tokenDescriptors
                = new System.Collections.Generic.Dictionary<string, ConstraintTokenDescriptor>(paramVals.Count);

            foreach (ConstraintTokenDescriptor descriptor in paramVals.Keys)
            {
                // When two descriptors share a name, the later one wins the name lookup. Each name
                // still maps to a key of paramVals, so the value lookup in ResolveTokens succeeds.
                tokenDescriptors[descriptor.Name] = descriptor;
            }

            query = ResolveTokens(query, tokenDescriptors, paramVals, tokenTransform);

            return query;
        }

        /// <summary>
        /// Generates 1 to 20 pages of generated results without running a query. Every page but the
        /// last holds pageSize items, and the last holds a random count from 1 to pageSize.
        /// Example: pageSize 10, 3 pages and max 4 give pages 0 and 1 with 10 items and page 2 with
        /// 4.
        /// </summary>
        internal static System.Collections.Generic.IDictionary<int, ResultsPage> DummyResults(SearchInstanceInternal search)
        {
            ResponseSpec responseSpec = search.ResultsSpec;
            // Without an explicit page size, the maximum result count serves as the page size.
            int pageSize = responseSpec.PageSize ?? responseSpec.MaxResultsCount;

            // NOTE: Generate 1-20 batches of results

            Random rand = new Random();

            int numPages = rand.Next(1, 21);
            int max = rand.Next(1, pageSize + 1);
            Dictionary<int, ResultsPage> resultsPageDictionary = new Dictionary<int, ResultsPage>(numPages);

            for (int i = 0; i < numPages; i++)
            {
                ResultsPageInternal results = new ResultsPageImpl {Search = search};

                if (i == numPages - 1)
                {
                    // pageSize is overwritten here, which is safe only because this is the last
                    // iteration.
                    pageSize = max;
                }

                results.Results = DummyResults(search, pageSize);
                results.PageNumber = i;

                resultsPageDictionary[i] = results;
            }

            return resultsPageDictionary;
        }

        /// <summary>
        /// Creates a page that carries only its search and number; its Results are never set here.
        /// </summary>
        internal static ResultsPage NewEmptyResultsPage(Results results, int pageNumber)
        {
            ResultsPageInternal resultsPage = new ResultsPageImpl {Search = results.Search, PageNumber = pageNumber};
            return resultsPage;
        }

        /**
         * NOTE: since ManagedObjects with convertable columns are fixed up to their
         * native form, we no loger need to include the meta data in the uri. But we
         * still do, just-in-case we need it later.
         */
        internal static string GetUriFromMO(ManagedObject mo)
        {
            // A null object gives an empty string rather than a urn.
            if (mo == null)
            {
                return "";
            }

            // The urn has five colon-separated fields: "urn", "vmomi", WSDL type name, object id
            // and server uuid. GetMOFromUri depends on exactly that layout.
            string uri = string.Format("urn:vmomi:{0}:{1}:{2}", mo.WsdlTypeName, mo.Id, mo.ServerUuid);

            return uri;
        }

        /**
         * NOTE: in cases where we must return the native ManagedObject representation
         * from the uri, we may have to wing type information, since we don't know
         * whether all ManagedObjects that could possibly occur in a result set can
         * be converted to native form.
         *
         */
        internal static ManagedObject GetMOFromUri(SearchServiceInternal searchService, string uri)
        {
            if (uri == null)
            {
                return null;
            }

            // Splitting on ':' must give exactly the five urn fields. An id or server uuid that
            // itself contains ':' produces more parts, and the method returns null.
            string[] components = uri.Split(':');

            if (components.Length != 5)
            {
                return null;
            }

            string moTypeWsdlName = components[2];
            string moUuid = components[3];
            string serverUuid = components[4];
            // The server uuid selects which service owns the object; an unknown server gives null.
            Service service = LookupVimService(serverUuid, searchService);

            if (service == null)
            {
                return null;
            }

            GuidInfo info = new GuidInfo(serverUuid, moTypeWsdlName, moUuid);

            // The object is fetched by the GuidInfo string built from server, type and id, not by
            // the raw id from the urn.
            ManagedObject mo = ManagedObjectFor(info.ToString(), moTypeWsdlName, service);

            return mo;
        }

        /// <summary>
        /// Repeatedly takes the first brace-delimited token and replaces every occurrence of
        /// "{token}" in the query. Parameter names resolve to their values, other names go through
        /// tokenTransform, and anything left unresolved becomes empty text. Example: "x = {val}"
        /// with val = 5 gives "x = 5".
        /// </summary>
        private static string ResolveTokens(
            string query, System.Collections.Generic.IDictionary<string, ConstraintTokenDescriptor> tokenSpecs,
            System.Collections.Generic.IDictionary<ConstraintTokenDescriptor, object> paramVals, Transformation<string> tokenTransform)
        {
            string topLevelToken;

            while ((topLevelToken = StringOps.FirstQuotedWord(query, '{', '}')) != null)
            {
                object resolved = null;

                // For a token that still holds braces, the inner tokens are resolved recursively
                // and the result is wrapped in braces again, so the outer token is resolved under
                // its new name on the next pass.
                if (topLevelToken.IndexOf('{') >= 0)
                {
                    // token has nested tokens
                    string resolvedToken = ResolveTokens(topLevelToken, tokenSpecs, paramVals, tokenTransform);
                    resolved = "{" + resolvedToken + "}";
                }
                else if (tokenSpecs.ContainsKey(topLevelToken))
                {
                    // token is for an input constraint param ref
                    ConstraintTokenDescriptor descriptor = tokenSpecs[topLevelToken];
                    // The value may be null, and like an unresolved token it is then inserted as
                    // empty text.
                    resolved = paramVals[descriptor];
                }
                else if (tokenTransform != null)
                {
                    string transformed = tokenTransform(topLevelToken);
                    if (transformed != null)
                    {
                        resolved = transformed;
                    }
                }

                string tokenString = "{" + topLevelToken + "}";

                // Replacing with empty text removes the token from the query, so the loop moves on
                // even when a token cannot be resolved.
                if (resolved == null)
                {
                    resolved = String.Empty;
                }

                query = query.Replace(tokenString, resolved.ToString());
            }

            return query;
        }


        /**
         * vCenter supports 3 query methods:
         * Query::LanguageId.Url (NamingQuery.ToQuery(QuerySpec spec) - aka NSX)
         * Query::LanguageId.NaiveXQuery (NaiveXQueryUtils.ToQuery(QuerySpec spec) - aka XNC)
         * Query::LanguageId.OptimizedXQuery (OptimizedXQureyUtils.ToQuery(QuerySpec spec) - translation business logic in nsx)
         *
         */
        private static Query::LanguageId UserSpecifiedQueryMethod(Service service)
        {
            // Generic means that no usable option was given; GetQueryMethod replaces it with the
            // default language.
            if (!service.UserOptions.IsSpecified("queryFormat"))
            {
                return Query::LanguageId.Generic;
            }

            string propValue = service.UserOptions.GetValue("queryFormat");

            // Matching is exact and case-sensitive; any other value, "Optimized" for example,
            // falls through to Generic.
            switch (propValue)
            {
                case "naive": return Query::LanguageId.NaiveXQuery;
                case "optimized": return Query::LanguageId.OptimizedXQuery;
                case "naming": return Query::LanguageId.Url;
                default: return Query::LanguageId.Generic;
            }
        }

        /// <summary>
        /// Turns query-source return fields into return property specs. Each field's provider id is
        /// resolved to a type through the descriptor's target and joins, so QueryJoins and
        /// SearchTarget must already be set on the descriptor.
        /// </summary>
        private static ReadOnlyList<ReturnPropertySpecInternal> ToReturnSpecs(ReadOnlyList<Query::ReturnSpec> returnFields, ConstraintDescriptorInternal descriptor)
        {
            ConstraintSpaceInternal constraintSpace = descriptor.Owner.ConstraintSpace;

            List<ReturnPropertySpecInternal> spec = new List<ReturnPropertySpecInternal>(returnFields.Count);

            foreach (Query::ReturnSpec src in returnFields)
            {
                ReturnPropertySpecInternal specItem = new ReturnPropertySpecImpl();

                specItem.ProviderId = src.ProviderId;

                System.Type providerType = LookupTypeByProviderId(src.ProviderId,
                                                                  descriptor.SearchTarget, descriptor.QueryJoins);

                // A provider id that matches neither the target nor a join gives a null provider
                // type, which is passed on to PropertyDescriptorFor unchanged.
                PropertyDescriptorInternal propDescriptor = constraintSpace.PropertyDescriptorFor(providerType, src.Name);

                specItem.PropertyDescriptor = propDescriptor;

                spec.Add(specItem);
            }

            return new ImmutableList<ReturnPropertySpecInternal>(spec);
        }

        /// <summary>
        /// Wraps each property descriptor in a return spec whose provider is DefaultTargetId,
        /// meaning the search target itself.
        /// </summary>
        private static ReadOnlyList<ReturnPropertySpecInternal> ToDefaultReturnSpecs(ReadOnlyList<PropertyDescriptorInternal> propDescriptors)
        {
            List<ReturnPropertySpecInternal> spec = new List<ReturnPropertySpecInternal>(propDescriptors.Count);

            foreach (PropertyDescriptorInternal propDescriptor in propDescriptors)
            {
                ReturnPropertySpecInternal returnSpec = new ReturnPropertySpecImpl{ProviderId = DefaultTargetId, PropertyDescriptor = propDescriptor};
                spec.Add(returnSpec);
            }

            return new ImmutableList<ReturnPropertySpecInternal>(spec);
        }

        /// <summary>
        /// Splits the matched nodes into pages of pageSize and deserializes each page from its
        /// offset. Example: 25 matches with pageSize 10 give 3 pages starting at 0, 10 and 20. Zero
        /// matches give no pages and an empty dictionary.
        /// </summary>
        private static System.Collections.Generic.Dictionary<int, ResultsPage> ConstructResultPages(SearchInstanceInternal search, Query::ResultSet resultSet)
        {
            ResponseSpec responseSpec = search.ResultsSpec;
            int pageSize = responseSpec.PageSize ?? responseSpec.MaxResultsCount;
            System.Collections.Generic.IList<System.Xml.XmlNode> rawResults = resultSet.Results.Matches;
            int numPages = (int)Math.Ceiling((double)rawResults.Count / (double)pageSize);
            Dictionary<int, ResultsPage> resultsPageDictionary = new Dictionary<int, ResultsPage>(numPages);

            // One deserializer is shared by all pages of this result set.
            Deserializer deserializer = new DeserializerImpl(search);

            for (int i = 0; i < numPages; i++)
            {
                ResultsPageInternal results = new ResultsPageImpl {Search = search};

                // Every page asks for pageSize items from its offset, the last page included, even
                // when fewer remain there.
                results.Results =
                    deserializer.Deserialize(resultSet, i * pageSize, pageSize);

                results.PageNumber = i;

                resultsPageDictionary[i] = results;
            }

            return resultsPageDictionary;
        }

        /// <summary>
        /// Adds a node that is assignable to T and does not look inside it, so a composite matching
        /// T is returned without its children. Non-matching composites are searched, while
        /// relational constraints are not looked into.
        /// </summary>
        private static void HarvestConstraintsOfType<T>(Constraint constraint, List<T> harvest) where T : Constraint
        {
            if (typeof(T).IsAssignableFrom(constraint.GetType()))
            {
                harvest.Add((T)constraint);
                return;
            }

            if (constraint is CompositeConstraint)
            {
                CompositeConstraint cc = (CompositeConstraint)constraint;
                foreach (Constraint nested in cc.NestedConstraints)
                {
                    HarvestConstraintsOfType(nested, harvest);
                }
            }
            
        }

        /// <summary>
        /// Asks the search service for the service registered under the given server uuid.
        /// </summary>
        internal static Service LookupVimService(string serverUuid, SearchServiceInternal searchService)
        {
            Service service = searchService.LookUpService(serverUuid);

            return service;
        }

        /// <summary>
        /// With a service, the object comes from that service's ManagedObjects indexer keyed by
        /// moUuid.
        /// </summary>
        internal static ManagedObject ManagedObjectFor(string moUuid, string moType, [Optional]Service service)
        {
            if (service != null)
            {
                return service.ManagedObjects[moUuid];
            }
            else
            {
                
                System.Type T = service.TypeDomainConverter.FromWsdlNameToType(moType);
                return ManagedObject.ConstructDetachedMO(T, moUuid);
                
            }
        }

        /// <summary>
        /// Fills the parameter tokens of a constraint's query text for one language. Text without
        /// any '{' is returned as it is, which skips building the parameter dictionary.
        /// </summary>
        internal static string ResolveParamTokens(
            string query, ConstraintInternal constraint, Query::LanguageId queryLangId, Transformation<string> tokenTransformation)
        {
            if (query.IndexOf('{') < 0)
            {
                return query;
            }

            ConstraintDescriptorInternal constraintDescriptor = constraint.Spec;
            QueryExpressionDictionary qExprMap =
                constraintDescriptor.Owner.QueryExpressionDictionary;

            System.Collections.Generic.IDictionary<ConstraintTokenDescriptor, object> paramVals = constraint.ParamValues;

            // Labeled parameter values are first swapped for their literal in queryLangId, so the
            // same constraint can yield different query text per language.
            paramVals = ResolveQueryExpressions(paramVals, qExprMap, queryLangId);

            query = Format(query, paramVals, tokenTransformation);

            return query;
        }

        /// <summary>
        /// Returns a new dictionary and leaves the input unchanged. TokenValueDescriptor values are
        /// replaced by the literal stored for them and the given language in the expression
        /// dictionary, the one ToLabeledValues filled; all other values are copied as they are.
        /// </summary>
        internal static System.Collections.Generic.IDictionary<ConstraintTokenDescriptor, object> ResolveQueryExpressions(
            System.Collections.Generic.IDictionary<ConstraintTokenDescriptor, object> paramVals, QueryExpressionDictionary exprMap, Query::LanguageId queryLangId)
        {
            System.Collections.Generic.IDictionary<ConstraintTokenDescriptor, object> formattedSpec = new System.Collections.Generic.Dictionary<ConstraintTokenDescriptor, object>(paramVals.Count);

            System.Collections.Generic.IEnumerator<ConstraintTokenDescriptor> pEnum = paramVals.Keys.GetEnumerator();

            while (pEnum.MoveNext())
            {
                ConstraintTokenDescriptor key = pEnum.Current;

                object value = paramVals[key];

                if (value is TokenValueDescriptor)
                {
                    TokenValueDescriptor tokenValDescriptor = (TokenValueDescriptor)value;
                    value = exprMap[tokenValDescriptor, queryLangId];
                }

                formattedSpec[key] = value;
            }

            return formattedSpec;
        }

        /// <summary>
        /// Builds size generated result items for the search target type. Each item's matched
        /// object is fetched from the service's ManagedObjects indexer under the name "match-" plus
        /// its index, and one value is made per requested property path.
        /// </summary>
        private static System.Collections.Generic.IList<ResultItem> DummyResults(SearchInstanceInternal srchInst, int size)
        {
            ResponseSpec responseSpec = srchInst.ResultsSpec;
            QuerySpec querySpec = srchInst.QuerySpec;
            List<ResultItemInternal> resultList = new List<ResultItemInternal>(size);

            Constraint c = querySpec.Constraint;
            ConstraintSpaceInternal constraintSpace = srchInst.Source.ConstraintSpace;
            System.Type T = c.Spec.SearchTarget;

            for (int i = 0; i < size; i++)
            {
                ResultItemInternal result = new ResultItemImpl();
                Service service = ((SearchService2)srchInst.Source).StartupService;
                object mo = service.ManagedObjects[T, "match-" + i];
                result.MatchedObject = mo;

                System.Collections.Generic.IList<PropertyValue> retrievedProps = new List<PropertyValue>(size);

                foreach (PropertyPath path in responseSpec.PropertiesToRetrieve)
                {
                    System.Type propType = path.PropertyType;
                    object propValue;

                    // Property values depend on the declared type: managed objects come from the
                    // same indexer as "prop-" plus the index, strings are random text at most
                    // index + 1 long (length 1 at index 0), value types get their default, and any
                    // other type needs a public parameterless constructor.
                    if (typeof(ManagedObject).IsAssignableFrom(propType))
                    {
                        propValue = service.ManagedObjects[propType, "prop-" + i];
                    }
                    else if (propType == typeof(string))
                    {
                        propValue = NewDummyString(i + 1);
                    }
                    else if (propType.IsValueType)
                    {
                        propValue = Activator.CreateInstance(propType);
                    }
                    else
                    {
                        propValue =  propType.GetConstructor(Type.EmptyTypes).Invoke(null);
                    }

                    PropertyDescriptor propDescriptor = constraintSpace.PropertyDescriptorFor(path);
                    retrievedProps.Add(new PropertyValueImpl(mo, propDescriptor, propValue));
                }

                result.Properties = new ImmutableList<PropertyValue>(retrievedProps);
                resultList.Add(result);
            }

            // Converts the list element by element from the internal item type to the public
            // ResultItem type expected by the page.
            return resultList.ConvertAll<ResultItem>(delegate(ResultItemInternal item) { return item; });
        }

        /// <summary>
        /// Creates a parameter token descriptor typed as string, with no name, position or role
        /// set.
        /// </summary>
        private static ConstraintTokenDescriptorInternal NewDummyParamToken()
        {
            ConstraintTokenDescriptorInternal dummy = new ConstraintTokenDescriptorImpl {Type = typeof(string)};
            return dummy;
        }

        /// <summary>
        /// Creates an operator token whose labeled values are the names of ComparisonOperator. No
        /// language literals are registered for these labels in any expression dictionary.
        /// </summary>
        private static ConstraintTokenDescriptorInternal NewDummyOperatorToken()
        {
            ConstraintTokenDescriptorInternal dummy = new ConstraintTokenDescriptorImpl {Type = typeof(Enum), Role = ConstraintTokenRole.Operator};
            
            string[] enumNames = Enum.GetNames(typeof(ComparisonOperator));
            List<TokenValueDescriptor> dummyValues = new List<TokenValueDescriptor>(enumNames.Length);

            foreach (string name in enumNames)
            {
                TokenValueDescriptorInternal desc = new TokenValueDescriptorImpl{Label = name};
                dummyValues.Add(desc);
            }

            dummy.LabeledValues = new ImmutableList<TokenValueDescriptor>(dummyValues);

            return dummy;
        }

        /// <summary>
        /// Converts parameter specs to token descriptors in source order; Position counts from 0 in
        /// that order.
        /// </summary>
        private static ReadOnlyList<ConstraintTokenDescriptor> ToConstraintTokenDescriptors(ReadOnlyList<Query::ParameterSpec> paramSpecs, QueryExpressionDictionary exprDictionary)
        {
            List<ConstraintTokenDescriptor> returnedTokenDescriptors = new List<ConstraintTokenDescriptor>(paramSpecs.Count);

            int runningIndex = 0;
            ConstraintTokenDescriptorInternal descriptor;

            foreach (Query::ParameterSpec spec in paramSpecs)
            {
                // Type, role and labeled values are converted here, and building the labeled
                // values also registers their literals in the expression dictionary as a side
                // effect.
                descriptor = new ConstraintTokenDescriptorImpl {Name = spec.Key, Position = runningIndex++, Type = ToConstraintTokenType(spec.Type), Role = ToConstraintTokenRole(spec.Role), LabeledValues = ToLabeledValues(spec.Value, exprDictionary)};
                returnedTokenDescriptors.Add(descriptor);
            }

            return new ImmutableList<ConstraintTokenDescriptor>(returnedTokenDescriptors);
        }

        /// <summary>
        /// Copies each query-source join, keeping its id, relationship key and expression; the
        /// converter is handed to each join as well.
        /// </summary>
        private static ReadOnlyList<QueryJoin> ToQueryJoins(VmomiSupport.TypeDomainConverter converter, ReadOnlyList<Query::QueryJoin> joinsSrc)
        {
            List<QueryJoin> joinsTarget = new List<QueryJoin>(joinsSrc.Count);
            QueryJoin target;

            foreach (Query::QueryJoin src in joinsSrc)
            {

                target = new QueryJoinImpl(converter) { Id = src.Id
                                             , RelationshipId = src.RelationshipKey
                                         };

                // EntityType is set only when the source gives a type name; otherwise it stays
                // unset, and LookupTypeByProviderId returns that value for the join's id.
                if (src.Type != null)
                {
                    target.EntityType = converter.FromWsdlNameToType(src.Type);
                }

                target.Expression = src.Expression;


                joinsTarget.Add(target);
            }

            return new ImmutableList<QueryJoin>(joinsTarget);
        }

        /// <summary>
        /// Only the exact string "operator" is recognised; any other value, null included, gives
        /// Unknown.
        /// </summary>
        private static ConstraintTokenRole ToConstraintTokenRole(string role)
        {
            switch (role)
            {
                case "operator":
                    return ConstraintTokenRole.Operator;
            }

            return ConstraintTokenRole.Unknown;
        }

        /// <summary>
        /// Creates one labeled value per spec and records each language's literal for it in the
        /// shared expression dictionary. The label descriptor is the dictionary key, so a query
        /// later holding that descriptor can be resolved for any language that has a literal.
        /// </summary>
        private static ReadOnlyList<TokenValueDescriptor> ToLabeledValues(ReadOnlyList<Query::ValueSpec> paramValueSpecs, QueryExpressionDictionary exprDictionary)
        {
            List<TokenValueDescriptor> descriptorValues = new List<TokenValueDescriptor>(paramValueSpecs.Count);
            TokenValueDescriptorInternal labeledValue;

            foreach (Query::ValueSpec src in paramValueSpecs)
            {
                labeledValue = new TokenValueDescriptorImpl();
                labeledValue.Label = src.Label;

                foreach (System.Collections.Generic.KeyValuePair<Query::LanguageId,string> entry in src.Literals)
                {
                    exprDictionary[labeledValue, entry.Key] = entry.Value;
                }

                descriptorValues.Add(labeledValue);
            }

            return new ImmutableList<TokenValueDescriptor>(descriptorValues);
        }

        /// <summary>
        /// Maps the source's type names to CLR types: "enum" and "ENUM" both become Enum, and any
        /// other name, "Int" for example, raises a diagnostic assertion and gives null.
        /// </summary>
        private static System.Type ToConstraintTokenType(string type)
        {
            switch (type)
            {
                case "string":
                    return typeof(string);
                case "int":
                    return typeof(int);
                case "uint":
                    return typeof(uint);
                case "enum":
                case "ENUM":
                    return typeof(Enum);
                case "float":
                    return typeof(float);
                case "char":
                    return typeof(char);
                default:
                    Diagnostics.Unknown.Assert(false, "unhandled param type :" + type);
                    break;
            }
            return null;
        }

        /// <summary>
        /// Used by NewResults and NewStreamResults to pick one language, which then drives both
        /// CreateQuery and the query service call.
        /// </summary>
        private static Query::LanguageId GetQueryMethod(SearchInstanceInternal search)
        {
            Service service = ((SearchService2)search.Source).StartupService;

            // A valid "queryFormat" user option overrides the default OptimizedXQuery; a missing or
            // unrecognised value falls back to it.
            Query::LanguageId result = UserSpecifiedQueryMethod(service);

            if (result == Query::LanguageId.Generic)
            {
                result = Utils.QueryMethod;
            }

            // an exception is made for type Everything, since namingsensors can't
            // handle that

            System.Type searchTargetType = search.QuerySpec.Constraint.Spec.SearchTarget;

            // A null or object target means a search over everything. The naming service cannot
            // run that, so a Url (naming) choice is switched to OptimizedXQuery.
            if (searchTargetType == null || searchTargetType == typeof(object))
            {
                if (result == Query::LanguageId.Url)
                {
                    result = Query::LanguageId.OptimizedXQuery;
                    service.VIDebug.Log.Trace("Everything searches are not supported by the naming service; switching to xquery.");
                }
            }

            return result;
        }

        /// <summary>
        /// Builds the query text for the chosen language from the search's query and results specs.
        /// </summary>
        private static string CreateQuery(SearchInstanceInternal search, Query::LanguageId queryMethod)
        {
            string queryStr;
            // Every language other than NaiveXQuery and OptimizedXQuery, Url included, is built by
            // NamingQueryUtils.
            if (queryMethod == Query::LanguageId.NaiveXQuery)
            {
                queryStr = NaiveXQueryUtils.ToQuery(search.QuerySpec, search.ResultsSpec);
            }
            else if (queryMethod == Query::LanguageId.OptimizedXQuery)
            {
                queryStr = OptimizedXQueryUtils.ToQuery(search.QuerySpec, search.ResultsSpec);
            }
            else
            {
                queryStr = NamingQueryUtils.ToQuery(search.QuerySpec, search.ResultsSpec);
            }
            return queryStr;
        }
    }
}
