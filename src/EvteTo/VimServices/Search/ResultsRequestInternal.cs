using System;
using QuabeVia;

namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Search result items request specific to paged load.
   /// </summary>
   internal interface ResultsRequestInternal : ResultsRequest
   {
      /// <summary>
      /// Search results paging owner.
      /// </summary>
      Results PageOwner { get; set;}


      /// <summary>
      /// An instance of results page, that is associated with this pagination request.
      /// </summary>
      ResultsPage ResultsPage { get; set;}


      /// <summary>
      /// Exception during performance of search command.
      /// Shall be <code>null</code> in case of no error.
      /// </summary>
      [Optional]
      Exception Error { get; set; }
   }
}
