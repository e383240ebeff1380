namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Results of a search delivered together.
   /// </summary>
   public interface ResultsBatch
   {
      SearchInstance Search { get; }
      ResultItem[] Results { get; }
   }
}
