namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Receives each chunk of streamed results.
   /// </summary>
   public delegate void ChunkResultListener(ChunkResultsRequest request);
}
