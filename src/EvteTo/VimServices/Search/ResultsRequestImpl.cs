/*
 * Holds the outcome of one page retrieval: the Results it was asked from, and either the page that
 * came back or the exception raised.
 */
using System;

namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// The outcome of a page retrieval.
   /// </summary>
   internal class ResultsRequestImpl
      : ResultsRequestInternal
   {
      private Results _pageOwner;
      private ResultsPage _resultsPage;
      /// <summary>
      /// Null when the retrieval succeeded.
      /// </summary>
      private Exception _error;

      public Results PageOwner
      {
         get { return _pageOwner; }
         set { _pageOwner = value; }
      }

      public ResultsPage ResultsPage
      {
         get { return _resultsPage; }
         set { _resultsPage = value; }
      }

      public Exception Error
      {
         get { return _error; }
         set { _error = value; }
      }
   }
}
