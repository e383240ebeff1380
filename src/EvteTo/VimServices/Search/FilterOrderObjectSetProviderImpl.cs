/*
 * Builds the set of managed entities of one type under a container by running a search service
 * query. GetObjectSet builds a query spec from a descendants constraint plus one constraint per
 * filtering criterion, and a response spec naming the properties to fetch. It then starts a
 * search, reads one page of results and hands them to BuildResult. FilteringCriteria and
 * PropertiesToRetrieve are read on each call, so they must be assigned before GetObjectSet to take
 * effect.
 */
using System;
using System.Collections.Generic;
using QuabeVia;
using QuabeVia.Utils;

using VmomiSupport.Providers;
using VmomiSupport;
using VmomiSupport.MetaTypes.Vmomi;
using MetaTypes = VmomiSupport.MetaTypes;

namespace EvteTo.VimServices.Search {
   /// <seealso cref="FilterOrderObjectSetProvider&lt;T&gt;"/>
   internal partial class FilterOrderObjectSetProviderImpl<T> : ObjectSetProviderBase<ObjectView<T>>, VmomiSupport.Providers.FilteredObjectSetProvider<ObjectView<T>>, QuabeVia.OrderedObjectListProvider<ObjectView<T>>, ObjectViewSetProvider<T> where T : Vmomi.ManagedEntity {
      private readonly SearchService _searchService;
      private ReadOnlySet<FilterCriterion> _filteringCriteria = new ImmutableSet<FilterCriterion>(new List<FilterCriterion>(0));
      private readonly OrderingCriteria _orderCriteria = new OrderingCriteria();

      private ReadOnlySet<PropertyPath> _propertiesToRetrieve = new ImmutableSet<PropertyPath>(new Set<PropertyPath>());

      public FilterOrderObjectSetProviderImpl(SearchService searchService, Vmomi.ManagedEntity container, Type type)
         : base(container, new Type[] { type }) {
         // IsSubclassOf is false for the same type, so ManagedEntity itself is rejected along with
         // unrelated types.
         if(!type.IsSubclassOf(typeof(Vmomi.ManagedEntity))) {
            throw new ArgumentException("type parameter must derive from ManagedEntity type");
         }
         _searchService = searchService;
      }

      private IEnumerable<Constraint> BuildFilterCriteria() {
         Set<Constraint> result = new Set<Constraint>(_filteringCriteria.Count);
         foreach(FilterCriterion criterion in _filteringCriteria) {
            // A criterion on one custom value entry has the CustomValue path as its Super. It
            // becomes a custom-property constraint, and its array key is parsed as the integer
            // field key, so a non-numeric key makes int.Parse throw.
            if(criterion.Property.Super == MetaTypes.Vmomi.ManagedEntity.PropertyPath.CustomValue) {
               Search.CustomPropertyConstraint constraint = ((Factory3) _searchService.Factory).NewCustomPropertyConstraint();
               constraint.ComparativeValue = criterion.Value.ToString();
               constraint.CustomPropertyKey = int.Parse(criterion.Property.ArrayKey);
               constraint.ComparisonOperator = criterion.ComparisonOperator;
               constraint.SearchTarget = Types[0];
               result.Add(constraint);
            }
            else {
               // Any other criterion becomes a simple property constraint, with its single value
               // wrapped as the only comparative value.
               SimplePropertyConstraint constraint = _searchService.Factory.NewSimplePropertyConstraint();
               constraint.ObjectProperty = criterion.Property;
               constraint.ComparisonOperator = criterion.ComparisonOperator;
               constraint.ComparativeValues = new object[] { criterion.Value };
               result.Add(constraint);
            }
         }
         return result;
      }

      private ResponseSpec BuildResponseSpec() {
         ResponseSpec responseSpec = _searchService.Factory.NewResponseSpec();
         // int.MaxValue sets no practical cap on how many results come back.
         responseSpec.MaxResultsCount = int.MaxValue;
         List<PropertyPath> propertiesToRetrieve = new List<PropertyPath>(_propertiesToRetrieve.Count);
         foreach(PropertyPath maybeNotCustom in _propertiesToRetrieve) {
            // A path into one custom value entry is widened to the whole CustomValue property, so
            // the entire custom value list is fetched; other paths pass unchanged.
            PropertyPath customValue = maybeNotCustom.Super;
            if(customValue == MetaTypes.Vmomi.ManagedEntity.PropertyPath.CustomValue) {
               propertiesToRetrieve.Add(customValue);
            }
            else {
               propertiesToRetrieve.Add(maybeNotCustom);
            }
         }
         responseSpec.PropertiesToRetrieve = propertiesToRetrieve;
         return responseSpec;
      }

      private QuerySpec BuildQuerySpec() {
         List<ConstraintCreator> constraints = new List<ConstraintCreator>();
         // The descendants constraint comes first and limits results to Types[0] entities under
         // Container; the filter constraints are added after it.
         constraints.Add(new DescendantsConstraintCreator(_searchService, (Vmomi.ManagedEntity) Container, Types[0]));
         IEnumerable<Constraint> filterConstraints = BuildFilterCriteria();
         constraints.Add(new FilterConstraintCreator(_searchService, filterConstraints));
         QuerySpec qSpec = Utils.BuildQuerySpec(_searchService.Factory, constraints, Types[0]);
         return qSpec;
      }

      #region FilteredObjectSetProvider Members

      public ReadOnlySet<PropertyPath> PropertiesToRetrieve {
         get { return _propertiesToRetrieve; }
         set {
            _propertiesToRetrieve = value;
            // Null is replaced with an empty set so that BuildResponseSpec can always iterate it.
            if(_propertiesToRetrieve == null) {
               _propertiesToRetrieve = new ImmutableSet<PropertyPath>(new Set<PropertyPath>());
            }
         }
      }

      public ReadOnlySet<FilterCriterion> FilteringCriteria {
         get { return _filteringCriteria; }
         // Unlike PropertiesToRetrieve, null is stored as given.
         set { _filteringCriteria = value; }
      }

      #endregion

      #region ObjectSetProviderBase<PropsElement<T>,Element> Implementation

      public override ReadOnlySet<ObjectView<T>> GetObjectSet() {
         QuerySpec qSpec = BuildQuerySpec();
         ResponseSpec respSpec = BuildResponseSpec();
         SearchInstance searchInst = _searchService.Factory.NewSearch(qSpec, respSpec);
         // Only the first page is read, and an error carried by the request is rethrown as is.
         ResultsRequest results = searchInst.Results.RetrievePage();
         if(results.Error != null) {
            throw results.Error;
         }
         ReadOnlySet<ObjectView<T>> promisedObjectSet = BuildResult(results);
         return promisedObjectSet;
      }

      #endregion

      #region OrderedObjectListProvider<PropsElement<T>,Element> Members


      public OrderingCriteria OrderingCriteria {
         get { return _orderCriteria; }
      }

      #endregion

   }
}
