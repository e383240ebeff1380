/*
 * Sends the stored query unchanged on the secure path, with the login and retry handling of
 * QueryCommandBase.
 */
using QuabeVia.Utils;

namespace EvteTo.VimServices.Query.Impl {
    internal class ResourceQueryCommand : QueryCommandBase {

        public ResourceQueryCommand(WebServiceInternal invoker, ServiceNotifier notifier, string query)
            : base(invoker, notifier,query) {
        }

        protected override WebDownload CreateWebQuery() {
            WebDownload webQuery = CreateWebQueryInternal(Query);
            return webQuery;
        }
    }
}
