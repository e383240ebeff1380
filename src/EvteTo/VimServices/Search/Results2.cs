namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Results that can also be streamed, chunk by chunk, as the query service sends them.
   /// </summary>
   public interface Results2 : Results
   {
      void RetrieveChunkedResult(ChunkResultListener listener);
   }
}
