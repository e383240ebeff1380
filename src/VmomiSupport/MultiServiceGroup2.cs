namespace VmomiSupport {
   /// <summary>
   /// A group of services that also gives the search service covering one of its services.
   /// </summary>
   public interface MultiServiceGroup2 {
      EvteTo.VimServices.SearchService SearchServiceFor(Service service);
   }
}
