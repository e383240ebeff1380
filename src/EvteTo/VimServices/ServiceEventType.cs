namespace EvteTo.VimServices
{
   /// <summary>
   /// Events the search service reports to its listeners.
   /// </summary>
   public enum ServiceEventType
   {
      QueryServiceLost
   }
}
