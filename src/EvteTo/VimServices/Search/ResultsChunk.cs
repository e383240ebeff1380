namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Results of a streamed search as they arrive; the last chunk is marked.
   /// </summary>
   public interface ResultsChunk : ResultsBatch
   {
      bool Last { get; }
   }
}
