/*
 * Maps a descriptor object (constraint, token value, property, type or type relation) together
 * with a query language to a query-expression string. Entries come from the settable indexers, or
 * are bulk-loaded from the search service's constraint source, with WSDL type names converted to
 * types. Loading runs whenever a different SearchService is assigned. It also runs lazily before
 * each lookup until one load completes.
 */
using System;
using System.Collections.Generic;
using QuabeVia.Utils;
using VmomiSupport;
using EvteTo.VimServices.Query;

namespace EvteTo.VimServices.Search
{
    internal class QueryExpressionDictionaryImpl : QueryExpressionDictionary
    {
        /// <summary>
        /// Keyed by descriptor and language together; GetValue treats a null from this map as a
        /// missing entry.
        /// </summary>
        private readonly Map<KeyValuePair<Object, LanguageId>, String> _queryExpressions =
            new Map<KeyValuePair<object, LanguageId>, string>();
        private SearchServiceInternal _searchService;
        /// <summary>
        /// Set only at the end of a completed load, so lookups keep retrying the load while the
        /// service, its constraint space or its source is still null.
        /// </summary>
        private bool _hasAutoLoadedConstraintsSrc;

        public SearchServiceInternal SearchService
        {
            get { return _searchService; }
            // Assigning the same service again does nothing; a different service triggers a load
            // that overwrites entries with matching keys and keeps the others.
            set
            {
                if (_searchService == value)
                    return;
                _searchService = value;
                AutoLoadConstraintsSource();
            }
        }

        public string this[ConstraintDescriptor descriptor, LanguageId ql]
        {
            get { return GetValue(descriptor, ql); }
            set { SetValue(descriptor, ql, value); }
        }
        public string this[TokenValueDescriptor descriptor, LanguageId ql]
        {
            get { return GetValue(descriptor, ql); } 
            set { SetValue(descriptor, ql, value); }
        }
        public string this[PropertyDescriptor descriptor, LanguageId ql]
        {
            get { return GetValue(descriptor, ql); } 
            set { SetValue(descriptor, ql, value); }
        }
        /// <summary>
        /// Type and relation entries are read-only here; they come only from the auto-load.
        /// </summary>
        public string this[Type type, LanguageId ql] { get { return GetValue(type, ql); } }
        public string this[TypeRelationDescriptor relation, LanguageId ql]
        {
            get { return GetValue(relation, ql); }
        }

        /// <summary>
        /// Lookup order: exact language first, then the Generic language entry, then the
        /// OptimizedXQuery/NaiveXQuery pair as mutual fallbacks. Returns null if none of these match.
        /// </summary>
        private String GetValue(Object descriptor, LanguageId ql)
        {
            if (!_hasAutoLoadedConstraintsSrc)
                AutoLoadConstraintsSource();
            String srcCode = _queryExpressions[new KeyValuePair<Object, LanguageId>(descriptor, ql)];
            if (srcCode != null)
                return srcCode;
            srcCode = _queryExpressions[new KeyValuePair<Object, LanguageId>(descriptor, LanguageId.Generic)];
            if (srcCode != null)
                return srcCode;
            if (ql == LanguageId.OptimizedXQuery)
                srcCode = _queryExpressions[new KeyValuePair<Object, LanguageId>(descriptor, LanguageId.NaiveXQuery)];
            else if (ql == LanguageId.NaiveXQuery)
                srcCode = _queryExpressions[new KeyValuePair<Object, LanguageId>(descriptor, LanguageId.OptimizedXQuery)];
            return srcCode;
        }

        private void SetValue(Object descriptor, LanguageId ql, String value)
        {
            // Whitespace is normalised before storing, and a later value for the same descriptor
            // and language replaces the earlier one.
            value = Impl.Utils.StripExcessWhitespace(value);
            _queryExpressions[new KeyValuePair<Object, LanguageId>(descriptor, ql)] = value;
        }

        private void AutoLoadConstraintsSource()
        {
            // Returns silently when there is nothing to load, leaving the loaded flag false.
            if (_searchService == null || _searchService.ConstraintSpace == null
                || _searchService.ConstraintSpace.Source == null)
                return;
            TypeDomainConverter domainConverter = ((SearchService2)_searchService).StartupService.TypeDomainConverter;
            ConstraintSource source = _searchService.ConstraintSpace.Source;
            
            // Type mappings are keyed by the converted Type, property mappings by the descriptor
            // found for their host type and name, and relationships by the relation descriptor
            // derived from such a property descriptor.
            foreach (TypeMapping typeMapping in source.TypeMappings)
            {
                Type type = domainConverter.FromWsdlNameToType(typeMapping.Type);
                foreach (KeyValuePair<LanguageId, string> typeQExpr in typeMapping.QueryExpressions)
                {
                    LanguageId lang = typeQExpr.Key;
                    SetValue(type, lang, typeQExpr.Value);
                }
            }

            ConstraintSpaceInternal constraintSpace = _searchService.ConstraintSpace;
            foreach (PropertyMapping propertyMapping in source.PropertyMappings)
            {
                Type queryHost = domainConverter.FromWsdlNameToType(propertyMapping.ProviderType);
                PropertyDescriptorInternal propDescriptor =
                    constraintSpace.PropertyDescriptorFor(queryHost, propertyMapping.Name);
                foreach (KeyValuePair<LanguageId, string> propQExpr in propertyMapping.QueryExpressions)
                {
                    LanguageId lang = propQExpr.Key;
                    SetValue(propDescriptor, lang, propQExpr.Value);
                }
            }
            foreach (TypeRelationship typeRelationship in source.TypeRelationships)
            {
                Type queryHost = domainConverter.FromWsdlNameToType(typeRelationship.Type);
                string propertyName = typeRelationship.PropertyName;
                PropertyDescriptorInternal propDescriptor =
                    constraintSpace.PropertyDescriptorFor(queryHost, propertyName);
                TypeRelationDescriptorInternal relDescriptor = 
                    constraintSpace.RelationshipDescriptorFor(propDescriptor);
                foreach (KeyValuePair<LanguageId, string> typeRelQExpr in typeRelationship.QueryExpressions)
                {
                    LanguageId lang = typeRelQExpr.Key;
                    SetValue(relDescriptor, lang, typeRelQExpr.Value);
                }
            }
            // Reached only after all three loops finish; an exception partway through leaves the
            // flag false, so the next lookup loads again.
            _hasAutoLoadedConstraintsSrc = true;
        }
    }
}
