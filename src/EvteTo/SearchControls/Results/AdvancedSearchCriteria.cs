/*
 * Pairs simple type-and-text criteria with an advanced property search.
 */
namespace EvteTo.SearchControls.Results {
   public interface AdvancedSearchCriteria : SimpleSearchCriteria {
      AdvancedSearch AdvancedSearch {
         get;
      }
   }
}
