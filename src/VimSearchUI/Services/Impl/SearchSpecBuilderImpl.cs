/*
 * Fills a search spec with object types, properties and icons derived from the search service's
 * constraint space. BuildTypes walks every supported searchable type, asks the constraint space
 * for the constraints and relations of its hosted target type, and turns them into simple
 * properties carrying value tokens and composite properties for related types. The MoreOptions
 * type instead gets its properties regrouped under one composite per owning type. SetDefaultType
 * and ConfigureEmpty only act on object types already in the spec, so they have an effect only
 * after BuildTypes has run. Every property is made by the spec's factory and keeps its source
 * descriptor in Tag.
 */
using System.Collections.Generic;
using EvteTo.VimServices;
using EvteTo.SearchControls.Configuration;
using VimSearchUI.Common;
using EvteTo.VimServices.Search;
using System;
using VimSearchUI.HostedTypes;
using EvteTo.SearchControls;
using VimSearchUI.Resources;

namespace VimSearchUI.Services.Impl {
   internal class SearchSpecBuilderImpl : ISearchSpecBuilder {
      /// <summary>
      /// With a limit of 0, CreateNestedPropertyInternal starts at level 0 and 0 &lt; 0 is false.
      /// Each relation therefore yields one composite holding only the target type's simple
      /// properties, with no deeper related types.
      /// </summary>
      private const int MAX_NESTED_PROPERTIES_LEVEL = 0;
      private readonly SearchSpec _searchSpec;

      private delegate void RelationCommand(TypeRelationDescriptor relation);

      /// <summary>
      /// Read by ConfigureEmpty. Types absent from this map keep whatever AllowEmptySearch value
      /// their object type already has.
      /// </summary>
      private static readonly Dictionary<SearchableType, bool> mAllowEmptySearchMap;

      private readonly SearchService _searchService;

      /// <summary>
      /// Supplies the TypeName of composite properties. A type missing from the map gets an empty
      /// string from GetSupportedTypeAlias.
      /// </summary>
      private static readonly Dictionary<Type, string> mSupportedTypeAliasMap;

      public SearchSpecBuilderImpl(SearchService searchService, SearchSpec searchSpec) {
         _searchService = searchService;
         _searchSpec = searchSpec;
      }

      static SearchSpecBuilderImpl() {
         mAllowEmptySearchMap = new Dictionary<SearchableType, bool>();
         mSupportedTypeAliasMap = new Dictionary<Type, string>();
         mAllowEmptySearchMap.Add(SearchableType.Cluster, false);
         mAllowEmptySearchMap.Add(SearchableType.Datastore, false);
         mAllowEmptySearchMap.Add(SearchableType.VMFolder, false);
         mAllowEmptySearchMap.Add(SearchableType.Host, false);
         mAllowEmptySearchMap.Add(SearchableType.Network, false);
         mAllowEmptySearchMap.Add(SearchableType.MoreOptions, false);

         mSupportedTypeAliasMap.Add(typeof(Vmomi.VirtualMachine), InternalResource.VM);
         mSupportedTypeAliasMap.Add(typeof(Vmomi.HostSystem), InternalResource.HostSystem);
      mSupportedTypeAliasMap.Add(typeof(Vmomi.Datastore),
         InternalResource.DatastoreDisplayName);
         mSupportedTypeAliasMap.Add(typeof(Vmomi.Network), InternalResource.NetworkDisplayName);
         mSupportedTypeAliasMap.Add(typeof(Vmomi.Folder), InternalResource.Folder);
      }

      private static string GetSupportedTypeAlias(Type type) {
         string typeAlias = string.Empty;
         if (mSupportedTypeAliasMap.ContainsKey(type)) {
            typeAlias = mSupportedTypeAliasMap[type];
         }
         return typeAlias;
      }

      private static void InitializeProperty(ChildEntity propertyInfo, PropertyOwner owner, string propertyName, string displayName, string typeName) {
         propertyInfo.Owner = owner;
         propertyInfo.Name = propertyName;
         propertyInfo.DisplayName = displayName;
         propertyInfo.TypeName = typeName;
      }

      /// <summary>
      /// Produces one token per entry of the specification format, in order. Each possible value
      /// pairs the label with its TokenValueDescriptor, so a chosen value can be traced back to its
      /// descriptor, and Tag holds the token descriptor.
      /// </summary>
      private IList<SearchPropertyTokenInfo> GetTokens(ConstraintDescriptor constraintDescriptor) {
         var tokenList = new List<SearchPropertyTokenInfo>();
         foreach (ConstraintTokenDescriptor token in constraintDescriptor.SpecificationFormat) {
            var tokenInfo = _searchSpec.Factory.NewToken(token.Type);
            tokenInfo.Tag = token;
            foreach (TokenValueDescriptor tvd in token.LabeledValues) {
               var item = new KeyValuePair<string, object>(tvd.Label, tvd);
               tokenInfo.PossibleValues.Add(item);
            }
            tokenList.Add(tokenInfo);
         }
         return tokenList;
      }

      private SearchPropertyInfo CreateSimpleProperty(PropertyOwner owner, ConstraintDescriptor descriptor) {
         SearchPropertyInfo propertyInfo = _searchSpec.Factory.NewProperty();
         // The display name is built with an empty prefix. The descriptor name becomes the
         // property name, and the type name stays empty.
         string displayName = Common.Utils.CreateSimplePropertyName(string.Empty, descriptor.PropertyTitle);
         InitializeProperty(propertyInfo, owner, descriptor.Name, displayName, string.Empty);
         propertyInfo.Tag = descriptor;
         propertyInfo.Tokens = GetTokens(descriptor);

         return propertyInfo;
      }

      /// <summary>
      /// The relation Id becomes the property name, its title becomes the display name, and the
      /// alias of the target type becomes the type name. Child properties are added by the callers.
      /// </summary>
      private SearchPropertyInfo CreateCompositeProperty(PropertyOwner owner, TypeRelationDescriptor relation) {
         string displayName = Common.Utils.CreateNestedObjectTypeName(relation.Title);
         string typeName = GetSupportedTypeAlias(relation.RelationshipTarget);
         SearchPropertyInfo compositePropertyInfo = CreateCompositeProperty(owner, relation.Id, displayName, typeName);
         compositePropertyInfo.Tag = relation;
         return compositePropertyInfo;
      }

      private SearchPropertyInfo CreateCompositeProperty(PropertyOwner owner, string name, string title, string typeName) {
         SearchPropertyInfo compositePropertyInfo = _searchSpec.Factory.NewCompositeProperty();
         InitializeProperty(compositePropertyInfo, owner, name, title, typeName);

         return compositePropertyInfo;
      }



      /// <summary>
      /// A relation is passed on only when MappingManager supports its target type. A null command
      /// makes the loop do nothing.
      /// </summary>
      private void ForEachRelationDescriptor(Type relationshipTarget, RelationCommand command) {
         var constraintSpace = _searchService.ConstraintSpace;
         var relations = constraintSpace.RelationshipsFor(relationshipTarget);
         foreach (TypeRelationDescriptor relation in relations) {
            if (MappingManager.IsSupportedType(relation.RelationshipTarget) && command != null) {
               command(relation);
            }
         }
      }

      /// <summary>
      /// Returns the first object type whose Type matches, or null when the spec has none.
      /// </summary>
      private SearchObjectType FindObjectType(SearchableType searchType) {
         foreach (SearchObjectType objectType in _searchSpec.ObjectTypes) {
            if (objectType.Type == searchType) {
               return objectType;
            }
         }
         return null;
      }

      /// <summary>
      /// Groups properties by owner type and then by display name. When a group already holds a
      /// property with the same display name, the later one is dropped, so the first one added
      /// wins.
      /// </summary>
      public static void AddProperty(IDictionary<Type, IDictionary<string, SearchPropertyInfo>> groupingProperties,
         Type ownerType, SearchPropertyInfo propertyInfo) {
         if (!groupingProperties.ContainsKey(ownerType)) {
            groupingProperties.Add(ownerType, new Dictionary<string, SearchPropertyInfo>());
         }
         if (!groupingProperties[ownerType].ContainsKey(propertyInfo.DisplayName)) {
            groupingProperties[ownerType].Add(propertyInfo.DisplayName, propertyInfo);
         }
      }

      private IList<SearchPropertyInfo> GetSimpleProperties(PropertyOwner owner, Type parentType) {
         var properties = new List<SearchPropertyInfo>();

         IEnumerable<ConstraintDescriptor> constraints =
            _searchService.ConstraintSpace.ConstraintsFor(parentType);

         foreach (ConstraintDescriptor descriptor in constraints) {
            SearchPropertyInfo propertyInfo = CreateSimpleProperty(owner, descriptor);
            properties.Add(propertyInfo);
         }
         return properties;
      }

      /// <summary>
      /// Builds one composite per supported relation of parentType. A composite whose target has no
      /// constraints comes back empty, and BuildTypes filters those out.
      /// </summary>
      private IList<SearchPropertyInfo> GetNestedProperties(PropertyOwner owner, Type parentType) {
         VpxClient.VpxDebug.Assert(_searchService != null);
         var nestedProperties = new List<SearchPropertyInfo>();


         ForEachRelationDescriptor(parentType, relation => {
            SearchPropertyInfo propertyInfo = CreateNestedProperty(owner, relation, MAX_NESTED_PROPERTIES_LEVEL);
            nestedProperties.Add(propertyInfo);
         });
         return nestedProperties;
      }

      private SearchPropertyInfo CreateNestedProperty(PropertyOwner parent,
                                                      TypeRelationDescriptor parentRelation,
                                                      int maxNestedLevel) {
         return CreateNestedPropertyInternal(parent, parentRelation, 0, maxNestedLevel);
      }

      /// <summary>
      /// Each child composite is built at currentNestedLevel + 1, and descent stops once the level
      /// reaches maxNestedLevel. For example, with maxNestedLevel 1, the level 0 composite holds
      /// its simple properties plus one composite per supported relation of its target. Each of
      /// those level 1 composites then holds only simple properties.
      /// </summary>
      private SearchPropertyInfo CreateNestedPropertyInternal(PropertyOwner parent,
                                                              TypeRelationDescriptor parentRelation,
                                                              int currentNestedLevel,
                                                              int maxNestedLevel) {
         SearchPropertyInfo compositePropertyInfo = CreateCompositeProperty(parent, parentRelation);
         IList<SearchPropertyInfo> properties = GetSimpleProperties(compositePropertyInfo, parentRelation.RelationshipTarget);
         compositePropertyInfo.AddPropertyRange(properties);
         if (currentNestedLevel < maxNestedLevel) {
            Type relationshipTarget = parentRelation.RelationshipTarget;
            RelationCommand onEachChild = (TypeRelationDescriptor relation) => {
               SearchPropertyInfo childRelation = CreateNestedPropertyInternal(compositePropertyInfo, relation, currentNestedLevel + 1, maxNestedLevel);
               compositePropertyInfo.AddProperty(childRelation);
            };
            ForEachRelationDescriptor(relationshipTarget, onEachChild);
         }
         return compositePropertyInfo;
      }

      /// <summary>
      /// Collects the type's own constraints and the children of its related composites into
      /// per-type groups. It then returns one composite per supported type, each holding that
      /// type's properties with duplicates removed by display name.
      /// </summary>
      private IList<SearchPropertyInfo> GetGroupedProperties(PropertyOwner owner, Type parentType) {

         IEnumerable<ConstraintDescriptor> constraints =
            _searchService.ConstraintSpace.ConstraintsFor(parentType);
         IDictionary<Type, IDictionary<string, SearchPropertyInfo>> groupingProperties =
            new Dictionary<Type, IDictionary<string, SearchPropertyInfo>>();
         foreach (ConstraintDescriptor descriptor in constraints) {
            // The owner is left null here because it is replaced by the grouping composite once
            // the groups are built below.
            SearchPropertyInfo propertyInfo = CreateSimpleProperty(null, descriptor);
            AddProperty(groupingProperties, descriptor.SearchTarget, propertyInfo);
         }
         // Only the children of each nested composite are kept, filed under the relation's target
         // type, and the composite itself is discarded. A constraint's SearchTarget and a relation
         // target can be the same type, so both sources may feed one group, deduplicated by
         // display name.
         ForEachRelationDescriptor(parentType, relation => {
            SearchPropertyInfo propertyInfo = CreateNestedProperty(owner, relation, MAX_NESTED_PROPERTIES_LEVEL);
            foreach (SearchPropertyInfo nestedProp in propertyInfo.Properties) {
               AddProperty(groupingProperties, relation.RelationshipTarget, nestedProp);
            }
         });

         var groupingPropertyList = new List<SearchPropertyInfo>();
         foreach (Type ownerType in groupingProperties.Keys) {
            // Groups for types that MappingManager does not support are left out of the result.
            if (MappingManager.IsSupportedType(ownerType)) {
               var searchType = MappingManager.GetSupportedType(ownerType);
               IHostedType type = HostedTypeManager.GetHostedType(searchType);
               string displayName = Common.Utils.CreateNestedTypeName(type.SearchObjectType.DisplayName);
               string typeName = GetSupportedTypeAlias(ownerType);
               SearchPropertyInfo groupingPropertyInfo = CreateCompositeProperty(null, string.Empty, displayName, typeName);
               foreach (SearchPropertyInfo propInfo in groupingProperties[ownerType].Values) {
                  // Re-parents each property to the grouping composite, replacing the null owner
                  // or the discarded nested composite.
                  propInfo.Owner = groupingPropertyInfo;
                  groupingPropertyInfo.AddProperty(propInfo);
               }
               groupingPropertyList.Add(groupingPropertyInfo);
            }
         }
         return groupingPropertyList;
      }

      public void BuildIcons() {
         IconList icons = Common.Utils.CreateIconList(_searchSpec.Factory);
         _searchSpec.IconList = icons;
      }

      /// <summary>
      /// The object types come from hosted types held by HostedTypeManager. Clearing their
      /// properties first keeps properties from an earlier build on the same object from being
      /// added twice.
      /// </summary>
      public void BuildTypes() {
         foreach (SearchableType type in MappingManager.GetSupportedTypes()) {
            IHostedType searchType = HostedTypeManager.GetHostedType(type);
            searchType.SearchObjectType.ClearProperties();
            if (type == SearchableType.MoreOptions) {
               IList<SearchPropertyInfo> groupedProperties =
                   GetGroupedProperties(searchType.SearchObjectType, searchType.TargetType);
               searchType.SearchObjectType.AddPropertyRange(groupedProperties);
            } else {
               IList<SearchPropertyInfo> simpleProps = GetSimpleProperties(null, searchType.TargetType);
               searchType.SearchObjectType.AddPropertyRange(simpleProps);

               // Composites whose related type contributed no simple properties are dropped, so
               // only non-empty nested groups reach the object type.
               IEnumerable<SearchPropertyInfo> nestedProps =
                  Common.Utils.Filter(GetNestedProperties(null, searchType.TargetType),
                     spi => spi.Properties.Count > 0);
               searchType.SearchObjectType.AddPropertyRange(nestedProps);
            }
            // The spec receives the hosted type's own SearchObjectType instance, in the order
            // GetSupportedTypes yields the types.
            _searchSpec.ObjectTypes.Add(searchType.SearchObjectType);
         }
      }
      /// <summary>
      /// If the requested type is not in the spec, the first object type becomes the default
      /// instead. With an empty list, nothing is marked. Default is never cleared on other types
      /// here.
      /// </summary>
      public void SetDefaultType(SearchableType searchableType) {
         SearchObjectType foundObjectType = FindObjectType(searchableType);
         if (foundObjectType != null) {
            foundObjectType.Default = true;
            return;
         }
         if (_searchSpec.ObjectTypes.Count > 0) {
            _searchSpec.ObjectTypes[0].Default = true;
         }
      }

      /// <summary>
      /// Applies the allow-empty flag only to object types whose Type appears in
      /// mAllowEmptySearchMap. It iterates the spec's current list, so it must follow BuildTypes.
      /// </summary>
      public void ConfigureEmpty() {
         foreach (SearchObjectType type in _searchSpec.ObjectTypes) {
            SearchableType searchType = type.Type;
            if (mAllowEmptySearchMap.ContainsKey(searchType)) {
               type.AllowEmptySearch = mAllowEmptySearchMap[searchType];
            }
         }
      }

      public SearchSpec Spec {
         get { return _searchSpec; }
      }
   }
}
