using System;

namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// A chunk of streamed results, or the error met.
   /// </summary>
   public interface ChunkResultsRequest
   {
      ResultsChunk ResultsChunk { get; }
      Exception Error { get; }
   }
}
