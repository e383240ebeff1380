namespace EvteTo.VimServices
{
   /// <summary>
   /// Whether a service is added to, or removed from, the services a search service searches.
   /// </summary>
   public enum CollectionModifyType
   {
      Add,
      Remove
   }
}
