using VmomiSupport;

namespace EvteTo.VimServices
{
   /// <summary>
   /// Search service bound to the server service it was started for.
   /// </summary>
   public interface SearchService2 : SearchService
   {
      /// <summary>
      /// The server service the search service was started for.
      /// </summary>
      Service StartupService { get; }

      /// <summary>
      /// Points the search service at the query service of the given server service.
      /// </summary>
      void RedirectTo(Service service, LoginSpec loginSpec);
   }
}
