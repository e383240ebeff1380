using System;
using QuabeVia;
using EvteTo.VimServices.Query;

namespace EvteTo.VimServices {
    /// <summary>
    /// A query service that also runs a query in the background and hands its results to the
    /// handler chunk by chunk, the last one marked IsLast.
    /// </summary>
    public interface StreamingQueryService : QueryService {
        /// <summary>
        /// Starts the query and returns its ticket at once; the ticket cancels it.
        /// </summary>
        Guid Query(string query, int maxResult, LanguageId method, NotifyHandler<ChunkResultArgs> handler, object state);

        void Cancel(Guid queryTicket);
    }
}
