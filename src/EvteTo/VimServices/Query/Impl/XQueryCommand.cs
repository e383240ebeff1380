/*
 * Posts the stored query text as the UTF-8 request body to query/ on the secure path.
 */
using System.IO;
using System.Text;
using QuabeVia.Utils;
namespace EvteTo.VimServices.Query.Impl {
    class XQueryCommand : QueryCommandBase {

        protected override string Method {
            get {
                return "POST";
            }
        }

        public XQueryCommand(WebServiceInternal invoker, ServiceNotifier notifier, string query)
            : base(invoker, notifier, query) {
        }
        static byte[] CreateQueryPostBody(string xquery) {
            string urlEncodedQuery = xquery;
            // GetBytes adds no byte order mark, so the body holds exactly the encoded text.
            var utf8Encoding = new UTF8Encoding();
            return utf8Encoding.GetBytes(urlEncodedQuery);
        }

        protected override WebDownload CreateWebQuery() {
            WebDownload webQuery = CreateWebQueryInternal("query/");
            byte[] query = CreateQueryPostBody(Query);

            // ContentLength counts bytes, not characters, so "é" counts as 2; it is set before the
            // request stream is opened and written.
            webQuery.Request.ContentLength = query.Length;
            Stream os = webQuery.Request.GetRequestStream();
            os.Write(query, 0, query.Length);
            os.Close();

            return webQuery;
        }
    }
}
