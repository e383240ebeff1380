/*
 * Sends a fixed test query on the secure path, logging in first as QueryCommandBase does.
 */
using QuabeVia.Utils;
namespace EvteTo.VimServices.Query.Impl {
    internal class PingQueryCommand : QueryCommandBase {
        private const string PING_QUERY = "xyz/?test=true";

        public PingQueryCommand(WebServiceInternal invoker, ServiceNotifier notifier)
            : base(invoker, notifier, PING_QUERY) {
        }

        /// <summary>
        /// Sends the constant directly, which is the same value stored as Query.
        /// </summary>
        protected override WebDownload CreateWebQuery() {
            WebDownload webQuery = CreateWebQueryInternal(PING_QUERY);
            return webQuery;
        }
    }
}
