namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Internal interface implemented by container for search query results.
   /// </summary>
   internal interface ResultsInternal
      : Results2,
        Results
   {
      /// <summary>
      /// Search instance the results are associated with.
      /// </summary>
      SearchInstanceInternal Search { get; set; }


      /// <summary>
      /// Total Number of results returned in the resultset.
      /// </summary>
      int? TotalResultsCount { get; set; }
   }
}
