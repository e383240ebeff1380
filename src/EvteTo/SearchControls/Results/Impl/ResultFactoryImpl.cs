/*
 * Builds every result object by creating the matching internal class and passing the arguments
 * through unchanged. The results nest: token criteria go into a property criterion, property
 * criteria into an advanced search, and an advanced search plus simple criteria into advanced
 * criteria.
 */
using System.Collections.Generic;
using EvteTo.SearchControls.Configuration;
using EvteTo.SearchControls.Results;

namespace EvteTo.SearchControls.Results.Impl
{

   internal class ResultFactoryImpl : ResultFactory
   {
      public TokenCriterion NewTokenCriterion(SearchPropertyTokenInfo tokenInfo, object value)
      {
         return new TokenCriterionImpl(tokenInfo, value);
      }

      public PropertyCriterion NewPropertyCriterion(
         SearchObjectType objectType,
         SearchPropertyInfo property,
         IEnumerable<TokenCriterion> tokens)
      {
         return new PropertyCriterionImpl(objectType, property, tokens);
      }

      public SimpleSearchCriteria NewSimpleCriteria(SearchObjectType searchType, string searchText)
      {
         return new SimpleSearchCriteriaImpl(searchType, searchText);
      }

      public AdvancedSearch NewAdvancedSearch(PropertyCriteriaExpression option, IEnumerable<PropertyCriterion> propertyCriteria)
      {
         return new AdvancedSearchImpl(option, propertyCriteria);
      }

      /// <summary>
      /// Only the object type and text are taken from simpleCriteria. The new object is separate
      /// from the one passed in.
      /// </summary>
      public AdvancedSearchCriteria NewAdvancedCriteria(SimpleSearchCriteria simpleCriteria, AdvancedSearch advancedSearch)
      {
         return new AdvancedSearchCriteriaImpl(simpleCriteria, advancedSearch);
      }

   }

}
