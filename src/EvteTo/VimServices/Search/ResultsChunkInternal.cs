namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Internal interface of results of search performed by search service on a chunk of a virtual datasource.
   /// </summary>
   internal interface ResultsChunkInternal 
      : ResultsBatchInternal,
        ResultsChunk
   {
      /// <summary>
      /// Flag set if this chunk is that last one with the query.
      /// </summary>
      bool Last { get; set; }
   }
}
