using System.Collections.Generic;
using EvteTo.SearchControls.Configuration;

namespace EvteTo.SearchControls.Results {
    public interface ResultFactory {
        /// <summary>
        /// Get a new token search criteria
        /// </summary>
        /// <param name="tokenInfo">Token information</param>
        /// <param name="value">Token value</param>
        /// <returns>Token search criteria</returns>
        TokenCriterion NewTokenCriterion(SearchPropertyTokenInfo tokenInfo, object value);

        /// <summary>
        /// Get a new property search criteria
        /// </summary>
        /// <param name="objectType">The property's owning type</param>
        /// <param name="property">Property information</param>
        /// <param name="tokens">List of token criteria</param>
        /// <returns>A new property search criteria</returns>
        PropertyCriterion NewPropertyCriterion(SearchObjectType objectType, SearchPropertyInfo property, IEnumerable<TokenCriterion> tokens);

        /// <summary>
        /// Get a new simple search criteria
        /// </summary>
        /// <param name="searchType">The search type</param>
        /// <param name="searchText">The search text</param>
        /// <returns>The new simple search</returns>
        SimpleSearchCriteria NewSimpleCriteria(SearchObjectType searchType, string searchText);

        /// <summary>
        /// Get a new advanced search
        /// </summary>
        /// <param name="option">And/Or option</param>
        /// <param name="propertyCriteria">List of property criteria</param>
        /// <returns>A new advanced search</returns>
        AdvancedSearch NewAdvancedSearch(PropertyCriteriaExpression option, IEnumerable<PropertyCriterion> propertyCriteria);

        /// <summary>
        /// Get a new simple advanced search
        /// </summary>
        /// <param name="simpleCriteria">A simple search criteria</param>
        /// <param name="advancedSearch">An advanced search</param>
        /// <returns>A new advanced search criteria on the specified type</returns>
        AdvancedSearchCriteria NewAdvancedCriteria(SimpleSearchCriteria simpleCriteria, AdvancedSearch advancedSearch);
    }
}
