namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Internal interface implemented by page of results of search performed by search service.
   /// </summary>
   internal interface ResultsPageInternal : ResultsBatchInternal, ResultsPage
   {
      /// <summary>
      /// 0-based index of the page.
      /// </summary>
      int PageNumber { get; set; }
   }
}
