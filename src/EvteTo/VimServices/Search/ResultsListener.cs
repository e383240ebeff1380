namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Receives a page of results retrieved in the background.
   /// </summary>
   public delegate void ResultsListener(ResultsRequest request);
}
