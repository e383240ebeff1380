/*
 * Adds an AdvancedSearch to the object type and search text of the simple criteria. The
 * AdvancedSearch is set once in the constructor and is read-only afterwards.
 */
using EvteTo.SearchControls.Configuration;

namespace EvteTo.SearchControls.Results.Impl
{
   internal class AdvancedSearchCriteriaImpl : SimpleSearchCriteriaImpl, AdvancedSearchCriteria
   {
      #region AdvancedSearchCriteria Members

      private readonly AdvancedSearch mAdvancedSearch;
      public AdvancedSearch AdvancedSearch
      {
         get
         {
            return mAdvancedSearch;
         }
      }

      #endregion

      public AdvancedSearchCriteriaImpl(SearchObjectType objectType, string searchText, AdvancedSearch advancedSearch)
         : base(objectType, searchText)
      {
         mAdvancedSearch = advancedSearch;
      }

      /// <summary>
      /// Copies only ObjectType and SearchText. simpleCriteria is read before the base constructor
      /// runs and is not kept afterwards.
      /// </summary>
      public AdvancedSearchCriteriaImpl(SimpleSearchCriteria simpleCriteria, AdvancedSearch advancedSearch)
         : this(simpleCriteria.ObjectType, simpleCriteria.SearchText, advancedSearch)
      {
      }
   }

}
