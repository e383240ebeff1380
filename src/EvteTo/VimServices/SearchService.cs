using System.Net;
using EvteTo.VimServices.Search;

namespace EvteTo.VimServices
{
   /// <summary>
   /// The search service: the factory of constraints and searches, the registry of what can be
   /// searched, and the session of the query service the searches run on.
   /// </summary>
   public interface SearchService
   {
      /// <summary>
      /// Factory to create constraints, query specifications and searches.
      /// </summary>
      Factory Factory { get; }

      /// <summary>
      /// Registry of the searchable types, properties, relationships and constraints.
      /// </summary>
      ConstraintSpace ConstraintSpace { get; }

      /// <summary>
      /// The session cookie of the query service.
      /// </summary>
      Cookie ServerSessionCookie { get; }
   }
}
