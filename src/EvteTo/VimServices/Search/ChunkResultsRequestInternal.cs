using System;
using QuabeVia;

namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Search result items request specific to partial page load.
   /// </summary>
   internal interface ChunkResultsRequestInternal : ChunkResultsRequest
   {
      /// <summary>
      /// Search results.
      /// </summary>
      ResultsChunk ResultsChunk { get; set;}

      /// <summary>
      /// Exception during performance of search command.
      /// Shall be <code>null</code> in case of no error.
      /// </summary>
      [Optional]
      Exception Error { get; set; }
   }
}
