using System;
using EvteTo.SearchControls.Results;
using VimSearchUI.Result;

namespace VimSearchUI.Services
{
   /// <summary>
   /// A search whose results come in chunks as the server sends them.
   /// </summary>
   internal interface IStreamSearchService : ISearchService
   {
      /// <summary>
      /// Raised on the caller's thread for each chunk but the last.
      /// </summary>
      event EventHandler<SearchResultEventArgs> ResultsReceived;

      void StreamSimpleSearchAsync(SimpleSearchCriteria criteria, Guid searchId, SearchType searchType);

      void StreamAdvancedSearchAsync(AdvancedSearchCriteria criteria, SearchResultColumn orderedBy, Guid searchId, SearchType searchType);
   }
}
