/*
 * Runs the stored query with a max parameter of zero appended.
 */
using QuabeVia.Utils;

namespace EvteTo.VimServices.Query.Impl {
    class NamingQueryCommand : QueryCommandBase {
        public NamingQueryCommand(WebServiceInternal invoker, ServiceNotifier notifier, string query)
            : base(invoker, notifier, query) {
        }

        protected override WebDownload CreateWebQuery() {
            // For a query "q" the request query becomes "q&max=0".
            string namingQuery = string.Format("{0}&max={1}", Query, 0);
            WebDownload webQuery = CreateWebQueryInternal(namingQuery);
            return webQuery;
        }
    }
}
