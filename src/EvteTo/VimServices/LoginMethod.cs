namespace EvteTo.VimServices
{
   /// <summary>
   /// How the search service logs in to its query service when no ticket source is given.
   /// </summary>
   public enum LoginMethod
   {
      Basic,
      Sspi
   }
}
