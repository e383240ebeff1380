using EvteTo.SearchControls.Results;
using VimSearchUI.Result;

namespace VimSearchUI.Services
{
   /// <summary>
   /// What a background search needs when its results arrive: its criteria, its type and the
   /// builder that gathers its result set.
   /// </summary>
   public class SearchContext
   {
      private readonly SimpleSearchCriteria mCriteria;
      private readonly SearchType mSearchType;
      private readonly IResultPageBuilder mResultBuilder;

      public SearchContext(SimpleSearchCriteria criteria, SearchType searchType, IResultPageBuilder resultBuilder)
      {
         mCriteria = criteria;
         mSearchType = searchType;
         mResultBuilder = resultBuilder;
      }

      public SimpleSearchCriteria Criteria
      {
         get { return mCriteria; }
      }

      public SearchType SearhType
      {
         get { return mSearchType; }
      }

      public IResultPageBuilder ResultBuilder
      {
         get { return mResultBuilder; }
      }
   }
}
