/*
 * Indexes the types, properties, relationships and XQuery functions that a ConstraintSource
 * describes, and answers lookups against those indexes for the search service. Assigning Source
 * rebuilds the type, property, relationship and function tables in that order, because property
 * setup reads the type table and relationship setup reads the property table. Owner has to be set
 * before Source, since building the tables converts WSDL type names through the owner's startup
 * service. Constraint, property and text-search lists per type are computed on first request and
 * cached. Lookups by provider type and by type pair walk base types, so an entry registered on a
 * base type is also found for derived types.
 */
using System;
using System.Collections.Generic;
using EvteTo.VimServices;
using EvteTo.VimServices.Query;
using EvteTo.VimServices.Search.Impl;
using QuabeVia;
using QuabeVia.Utils;

namespace EvteTo.VimServices.Search {
   internal class ConstraintSpaceImpl : ConstraintSpaceInternal {
      private SearchServiceInternal _owner;
      private ConstraintSource _source;
      /// <summary>
      /// Filled on the first ConstraintsFor call from Impl.Utils.NewConstraintDescriptors; it is
      /// the pool that the per-type constraint lists are filtered from.
      /// </summary>
      private Dictionary<string, ConstraintDescriptorInternal> _constraintDescriptorsById;
      /// <summary>
      /// Per-target cache of constraint lists; assigning Source does not reset it.
      /// </summary>
      private IDictionary<Type, ImmutableList<ConstraintDescriptor>> _constraintDescriptorsByType;
      /// <summary>
      /// Keyed by provider type and property name, as registered from the property mappings.
      /// </summary>
      private IDictionary<KeyValuePair<Type, string>, PropertyDescriptorInternal> _propsByName;
      private IDictionary<PropertyPath, PropertyDescriptorInternal> _propsByPath;
      /// <summary>
      /// Keyed by (search target, property value type); holds only unfiltered results.
      /// </summary>
      private IDictionary<KeyValuePair<Type, Type>, ImmutableList<PropertyDescriptorInternal>> _propsByType;
      private IDictionary<Type, ImmutableList<PropertyDescriptorInternal>> _textualPropsByType;
      private IDictionary<string, Type> _typesByAlias;
      private IDictionary<Type, TypeDescriptorInternal> _typeDescriptors;
      private IDictionary<PropertyDescriptor, TypeRelationDescriptorInternal> _relationshipDescriptors;
      private IDictionary<string, TypeRelationDescriptorInternal> _relationshipDescriptorsById;
      private IDictionary<KeyValuePair<Type, Type>, TypeRelationDescriptorInternal> _relationshipDescriptorsByTypes;
      /// <summary>
      /// Relationship ids from configuration that the public RelationshipsFor hides; the
      /// ConstraintSpaceInternal variant still returns them.
      /// </summary>
      private Set<string> _internalRelationships;
      /// <summary>
      /// Shared empty result returned by PropertyDescriptors whenever nothing matches.
      /// </summary>
      private ImmutableList<PropertyDescriptorInternal> sEmptyReadonlyPropertyList = new ImmutableList<PropertyDescriptorInternal>(new List<PropertyDescriptorInternal>(0));
      private Dictionary<string, XQueryFunction> _xQueryFunctions;

      /// <summary>
      /// Reads the internal relationship ids from configuration once, at construction.
      /// </summary>
      internal ConstraintSpaceImpl() {
         string[] internalRelationships = ConfigSettings.InternalRelationships;
         _internalRelationships = new Set<string>(internalRelationships);
      }
      SearchService ConstraintSpace.Owner => Owner;

      /// <summary>
      /// A null target stands for typeof(object). The descriptor pool is created on the first call,
      /// and each target's result is cached, so later calls for the same target return the same
      /// list instance.
      /// </summary>
      public ReadOnlyList<ConstraintDescriptor> ConstraintsFor(Type searchTarget) {
         if (searchTarget == null) {
            searchTarget = typeof(object);
         }
         if (_constraintDescriptorsByType == null) {
            _constraintDescriptorsByType =
                   new Dictionary<Type, ImmutableList<ConstraintDescriptor>>();
         }
         if (_constraintDescriptorsById == null) {
            _constraintDescriptorsById = Impl.Utils.NewConstraintDescriptors(this);
         }
         if (_constraintDescriptorsByType.ContainsKey(searchTarget)) {
            return _constraintDescriptorsByType[searchTarget];
         }
         var constraints = HarvestConstraintDescriptorsFor(searchTarget);
         _constraintDescriptorsByType[searchTarget] =
            new ImmutableList<ConstraintDescriptor>(constraints);
         return _constraintDescriptorsByType[searchTarget];
      }

      /// <summary>
      /// Public view: relationships whose ids are listed as internal are left out.
      /// </summary>
      ReadOnlyList<TypeRelationDescriptor> ConstraintSpace.RelationshipsFor(Type relationshipSource) {
         const bool filterOutInternalRelations = true;
         return LookupRelationships(relationshipSource, filterOutInternalRelations);
      }

      PropertyDescriptor ConstraintSpace.PropertyDescriptorFor(PropertyPath propPath) {
         return PropertyDescriptorFor(propPath);
      }

      PropertyDescriptor ConstraintSpace.PropertyDescriptorFor(Type providerType, string propName) {
         return PropertyDescriptorFor(providerType, propName);
      }

      /// <summary>
      /// Uses the dictionary indexer, so an unknown id throws KeyNotFoundException instead of
      /// returning null as the other lookups do.
      /// </summary>
      public TypeRelationDescriptorInternal RelationshipDescriptorById(string id) {
         var relationshipDescriptor = _relationshipDescriptorsById[id];
         return relationshipDescriptor;
      }

      TypeRelationDescriptor ConstraintSpace.RelationshipDescriptorFor(PropertyDescriptor prop) {
         return RelationshipDescriptorFor(prop);
      }

      public SearchServiceInternal Owner {
         get => _owner;
         set => _owner = value;
      }

      public ConstraintSource Source {
         get => _source;
         set {
            // Reassigning the same source does nothing, and assigning null keeps the existing
            // tables instead of clearing them.
            if (_source == value) {
               return;
            }
            _source = value;
            if (_source == null) {
               return;
            }
            // Order matters: property setup reads _typeDescriptors, and relationship setup
            // resolves properties through _propsByName.
            InitializeTypeDescriptors();
            InitializePropertyDescriptors();
            InitializeRelationshipDescriptors();
            InitializeXQueryFuctionDefinitions();
         }
      }

      ReadOnlyList<TypeRelationDescriptor> ConstraintSpaceInternal.RelationshipsFor(Type relationshipSource) {
         const bool filterOutInternalRelations = false;
         return LookupRelationships(relationshipSource, filterOutInternalRelations);
      }

      /// <summary>
      /// Null types stand for typeof(object), so (null, null) returns every property. A property
      /// matches when its value type is assignable to propertyType and its provider type to
      /// searchTarget; e.g. (object, string) returns every string-valued property.
      /// </summary>
      public ReadOnlyList<PropertyDescriptorInternal> PropertyDescriptors(Type searchTarget, Type propertyType) {
         if (searchTarget == null) {
            searchTarget = typeof(object);
         }
         if (propertyType == null) {
            propertyType = typeof(object);
         }
         if (_propsByType == null) {
            _propsByType = new Dictionary<KeyValuePair<Type, Type>, ImmutableList<PropertyDescriptorInternal>>();
         }
         var key = new KeyValuePair<Type, Type>(searchTarget, propertyType);
         if (_propsByType.ContainsKey(key)) {
            return _propsByType[key];
         }
         Predicate<PropertyDescriptorInternal> extraCriterion = null;
         var properties = HarvestPropertyDescriptorsFor(searchTarget, propertyType, extraCriterion);
         ImmutableList<PropertyDescriptorInternal> rval;
         // Empty results share one empty list instance instead of allocating a new one.
         if (properties.Count == 0) {
            rval = sEmptyReadonlyPropertyList;
         } else {
            rval = new ImmutableList<PropertyDescriptorInternal>(properties);
         }
         // Only unfiltered results are cached, since the type-pair key does not record any filter.
         if (extraCriterion == null) {
            _propsByType[key] = rval;
         }
         return rval;
      }

      /// <summary>
      /// Returns the target's string-valued properties, leaving out those whose textSearchTarget
      /// attribute holds anything other than "true"; properties without that attribute are
      /// included. Results are cached per target.
      /// </summary>
      public ReadOnlyList<PropertyDescriptorInternal> TextSearchProperties(Type searchTarget) {
         if (searchTarget == null) {
            searchTarget = typeof(object);
         }
         if (_textualPropsByType == null) {
            _textualPropsByType = new Map<Type, ImmutableList<PropertyDescriptorInternal>>(6);
         }
         if (_textualPropsByType.ContainsKey(searchTarget)) {
            return _textualPropsByType[searchTarget];
         }
         Predicate<PropertyDescriptorInternal> extraCriterion = prop => {
            var rval = !prop.MiscAttributes.ContainsKey("textSearchTarget")
                       || (prop.MiscAttributes["textSearchTarget"] == "true");
            return rval;
         };
         var properties = HarvestPropertyDescriptorsFor(searchTarget, typeof(string), extraCriterion);
         _textualPropsByType[searchTarget] = new ImmutableList<PropertyDescriptorInternal>(properties);
         return
            _textualPropsByType[searchTarget];
      }

      /// <summary>
      /// Walks from providerType up through its base types and returns the first registration for
      /// propName, so a property mapped on a base type is found for derived types; returns null
      /// when nothing matches. providerType must not be null, since the loop reads its BaseType.
      /// </summary>
      public PropertyDescriptorInternal PropertyDescriptorFor(Type providerType,
                                                              string propName) {
         var aType = providerType;
         do {
            var key = new KeyValuePair<Type, string>(aType, propName);
            if (_propsByName.ContainsKey(key)) {
               return _propsByName[key];
            }
            aType = aType.BaseType;
         } while (aType != null);
         return null;
      }

      /// <summary>
      /// Matches on the exact descriptor key registered during relationship setup, with no
      /// base-type walk.
      /// </summary>
      public TypeRelationDescriptorInternal RelationshipDescriptorFor(PropertyDescriptor prop) {
         if (_relationshipDescriptors.ContainsKey(prop)) {
            return _relationshipDescriptors[prop];
         }
         return null;
      }

      /// <summary>
      /// A known path returns its mapped descriptor. An unknown path gets a new descriptor titled
      /// with the path in angle brackets, e.g. "&lt;a.b&gt;". That descriptor is stored, so later
      /// calls return the same instance, and it is given a default optimized XQuery expression.
      /// </summary>
      public PropertyDescriptorInternal PropertyDescriptorFor(PropertyPath propPath) {
         if (propPath == null) {
            return null;
         }
         PropertyDescriptorInternal rval;
         if (!_propsByPath.TryGetValue(propPath, out rval)) {
            rval = new PropertyDescriptorImpl {
               Name = propPath.Value,
               PathSpec = propPath,
               Title = $"<{propPath.Value}>",
               ProviderType = propPath.Provider
            };
            _propsByPath[propPath] = rval;
            AddDefaultXQueryExprFor(rval);
         }
         return rval;
      }

      /// <summary>
      /// Returns null for an unknown alias.
      /// </summary>
      public Type TypeByAlias(string alias) {
         if (_typesByAlias.ContainsKey(alias)) {
            return _typesByAlias[alias];
         }
         return null;
      }

      /// <summary>
      /// A null type stands for typeof(object); an unmapped type throws from the dictionary
      /// indexer.
      /// </summary>
      public TypeDescriptorInternal DescriptorFor(Type type) {
         if (type == null) {
            type = typeof(object);
         }
         return _typeDescriptors[type];
      }

      /// <summary>
      /// Tries every source base type against every target base type, moving the target first; e.g.
      /// for a source S and target T that both derive directly from object, keys are tried as
      /// (S,T), (S,object), (object,T), (object,object), and the first registered one wins.
      /// </summary>
      public TypeRelationDescriptorInternal RelationshipDescriptorFor(Type source, Type target) {
         var sourceTemp = source;
         do {
            var targetTemp = target;
            do {
               var key = new KeyValuePair<Type, Type>(sourceTemp, targetTemp);
               if (_relationshipDescriptorsByTypes.ContainsKey(key)) {
                  return _relationshipDescriptorsByTypes[key];
               }
               targetTemp = targetTemp.BaseType;
            } while (targetTemp != null);
            sourceTemp = sourceTemp.BaseType;
         } while (sourceTemp != null);
         return null;
      }

      /// <summary>
      /// Returns null for an unknown function name.
      /// </summary>
      public XQueryFunction XQueryFunctionBy(string name) {
         XQueryFunction xQueryFunction = null;
         if (_xQueryFunctions.ContainsKey(name)) {
            xQueryFunction = _xQueryFunctions[name];
         }
         return xQueryFunction;
      }

      private ReadOnlyList<TypeRelationDescriptor> LookupRelationships(Type relationshipSource,
                                                                       bool filterOutInternalRelations) {
         if (relationshipSource == null) {
            relationshipSource = typeof(object);
         }
         var matchedRelations = new List<TypeRelationDescriptor>();
         // Includes each relationship whose source type is relationshipSource or derives from it;
         // with filtering on, relationships with internal ids are skipped first.
         foreach (TypeRelationDescriptor relation in _relationshipDescriptors.Values) {
            var add = !filterOutInternalRelations ||
                      /* output relationship only if external */
                      (!_internalRelationships.Contains(relation.Id));
            if (add) {
               if (relationshipSource.IsAssignableFrom(relation.RelationshipSource)) {
                  matchedRelations.Add(relation);
               }
            }
         }
         var rval = new ImmutableList<TypeRelationDescriptor>(matchedRelations);
         return rval;
      }

      /// <summary>
      /// Registers the property's path as its optimized XQuery expression by turning dots into
      /// slashes, e.g. "a.b.c" becomes "a/b/c". Descriptors without a path or a path value are left
      /// alone.
      /// </summary>
      private void AddDefaultXQueryExprFor(PropertyDescriptorInternal propDescriptor) {
         if (propDescriptor == null) {
            return;
         }
         var pathSpec = propDescriptor.PathSpec;
         if (pathSpec == null) {
            return;
         }
         var value = pathSpec.Value;
         if (value == null) {
            return;
         }
         var qheDict = Owner.QueryExpressionDictionary;
         qheDict[propDescriptor, LanguageId.OptimizedXQuery] = value.Replace('.', '/');
      }

      /// <summary>
      /// Builds the alias and type lookups from the type mappings; a later mapping with the same
      /// type or alias overwrites the earlier entry.
      /// </summary>
      private void InitializeTypeDescriptors() {
         var mappingsCount = _source.TypeMappings.Count;
         _typesByAlias = new Dictionary<string, Type>(mappingsCount);
         _typeDescriptors = new Dictionary<Type, TypeDescriptorInternal>(mappingsCount);
         foreach (var mapping in _source.TypeMappings) {
            TypeDescriptorInternal typeDescriptor = new TypeDescriptorImpl();
            typeDescriptor.Type = ((SearchService2)_owner).StartupService.TypeDomainConverter.FromWsdlNameToType(mapping.Type);
            string alias = mapping.Alias;
            typeDescriptor.Alias = alias;
            typeDescriptor.Title = mapping.Title;
            _typeDescriptors[typeDescriptor.Type] = typeDescriptor;
            _typesByAlias[typeDescriptor.Alias] = typeDescriptor.Type;
         }
      }

      /// <summary>
      /// Each property mapping's provider type must already have a type descriptor, otherwise the
      /// indexer throws. Properties without a path spec can be found only by name.
      /// </summary>
      private void InitializePropertyDescriptors() {
         _propsByName = new Dictionary<KeyValuePair<Type, string>, PropertyDescriptorInternal>(_source.PropertyMappings.Count);
         _propsByPath = new Dictionary<PropertyPath, PropertyDescriptorInternal>(_source.PropertyMappings.Count);
         foreach (var mapping in _source.PropertyMappings) {
            var providerType = ((SearchService2)_owner).StartupService.TypeDomainConverter.FromWsdlNameToType(mapping.ProviderType);
            var key = new KeyValuePair<Type, string>(providerType, mapping.Name);
            var typeDescriptor = _typeDescriptors[providerType];
            var propertyDescriptor = Impl.Utils.NewPropertyDescriptor(_owner, mapping, typeDescriptor);
            _propsByName[key] = propertyDescriptor;
            if (propertyDescriptor.PathSpec != null) {
               _propsByPath[propertyDescriptor.PathSpec] = propertyDescriptor;
            }
         }
      }

      /// <summary>
      /// Resolves each relationship's property by name, with the base-type walk, then indexes the
      /// relationship by id, by its (source, target) type pair and by that property. In each index
      /// a later duplicate overwrites an earlier one.
      /// </summary>
      private void InitializeRelationshipDescriptors() {
         var mappingsCount = _source.TypeRelationships.Count;
         _relationshipDescriptors = new Dictionary<PropertyDescriptor, TypeRelationDescriptorInternal>(mappingsCount);
         _relationshipDescriptorsById = new Dictionary<string, TypeRelationDescriptorInternal>(mappingsCount);
         _relationshipDescriptorsByTypes = new Dictionary<KeyValuePair<Type, Type>, TypeRelationDescriptorInternal>(mappingsCount);
         foreach (var mapping in _source.TypeRelationships) {
            var type = ((SearchService2)_owner).StartupService.TypeDomainConverter.FromWsdlNameToType(mapping.Type);
            var propertyName = mapping.PropertyName;
            var prop = PropertyDescriptorFor(type, propertyName);
            TypeRelationDescriptorInternal relationshipDescriptor = new TypeRelationDescriptorImpl {
               ConstraintSpace = this,
               Id = mapping.Id,
               InverseRelationshipId = mapping.InverseRelationship
            };
            relationshipDescriptor.Relationship = prop;
            _relationshipDescriptorsById[mapping.Id] = relationshipDescriptor;
            // The type pair is read only after Relationship has been assigned.
            var key = new KeyValuePair<Type, Type>(relationshipDescriptor.RelationshipSource,
                                                   relationshipDescriptor.RelationshipTarget);
            _relationshipDescriptorsByTypes[key] = relationshipDescriptor;
            // The property must resolve, because a null key cannot be stored in this dictionary.
            _relationshipDescriptors[prop] = relationshipDescriptor;
         }
      }

      /// <summary>
      /// The first definition of each function name wins; later duplicates are ignored.
      /// </summary>
      private void InitializeXQueryFuctionDefinitions() {
         var xQueryFuncsCount = _source.XQueryFunctions.Count;
         _xQueryFunctions = new Dictionary<string, XQueryFunction>(xQueryFuncsCount);
         foreach (XQueryFunction fun in _source.XQueryFunctions) {
            if (!_xQueryFunctions.ContainsKey(fun.Name)) {
               _xQueryFunctions.Add(fun.Name, fun);
            }
         }
      }

      /// <summary>
      /// Keeps a descriptor when its target equals searchTarget or either type is a subclass of the
      /// other, so asking for a base type also returns constraints declared on derived types, and
      /// the reverse.
      /// </summary>
      private IList<ConstraintDescriptor> HarvestConstraintDescriptorsFor(Type searchTarget)
      {
          var rval = new List<ConstraintDescriptor>(_constraintDescriptorsById.Count);
          foreach (ConstraintDescriptorInternal constDescriptor in _constraintDescriptorsById.Values)
          {
              if (searchTarget == constDescriptor.SearchTarget ||
                  searchTarget.IsSubclassOf(constDescriptor.SearchTarget) ||
                  constDescriptor.SearchTarget.IsSubclassOf(searchTarget))
              {
                  rval.Add(constDescriptor);
              }
          }
          return rval;
      }

      /// <summary>
      /// Keeps properties whose value type fits propertyType and whose provider fits searchTarget;
      /// when extraCriterion is null, every type match is kept.
      /// </summary>
      private IList<PropertyDescriptorInternal> HarvestPropertyDescriptorsFor(Type searchTarget, Type propertyType, Predicate<PropertyDescriptorInternal> extraCriterion) {
         var rval = new List<PropertyDescriptorInternal>(_propsByName.Count);
         foreach (PropertyDescriptorInternal propDescriptor in _propsByName.Values) {
            if (propertyType.IsAssignableFrom(propDescriptor.ValueType) &&
                searchTarget.IsAssignableFrom(propDescriptor.ProviderType)) {
               if (extraCriterion == null || extraCriterion(propDescriptor)) {
                  rval.Add(propDescriptor);
               }
            }
         }
         return rval;
      }
   }

}
