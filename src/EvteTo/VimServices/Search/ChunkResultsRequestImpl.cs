using System;

namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// A chunk of streamed results handed to the listener.
   /// </summary>
   internal class ChunkResultsRequestImpl
      : ChunkResultsRequestInternal
   {
      private ResultsChunk _resultsChunk;
      private Exception _error;

      public ResultsChunk ResultsChunk
      {
         get { return _resultsChunk; }
         set { _resultsChunk = value; }
      }

      public Exception Error
      {
         get { return _error; }
         set { _error = value; }
      }
   }
}
