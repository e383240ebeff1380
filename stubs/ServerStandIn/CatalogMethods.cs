// Stand-in for the management server (see Program.cs): its localization manager's message
// catalogs. Each catalog the manager lists is served at its URI, to a logged-in session, as the
// lines key = "text" of the data file's <message> elements, which hold the texts of the catalog
// keys the stand-in's data names (such as a host's power policies).
using System.Linq;
using System.Net;
using System.Text;
using QuabeVia;
using Vmomi;

namespace ServerStandIn {
   internal partial class Methods {
      public bool AnswerCatalog(HttpListenerContext context) {
         byte[] body;
         lock (mStore.Lock) {
            string path = context.Request.Url.AbsolutePath;
            if (!mStore.Objects.OfType<LocalizationManager>().Any(m => Store.Items(mStore.Get(m, "catalog"))
                  .Any(c => (string)Data.Get(c, "catalogUri") == path))) {
               return false;
            }
            bool allowed = context.Request.Cookies.Cast<Cookie>().Any(k => mSessions.ContainsKey(k.Value));
            context.Response.StatusCode = allowed ? 200 : 403;
            body = Encoding.UTF8.GetBytes(string.Concat(Store.Items(mStore.ReadData("message", typeof(KeyValueArray)))
               .Select(m => Data.Get(m, "key") + " = \"" + Data.Get(m, "value") + "\"\n")));
         }
         Reply(context, "text/plain; charset=utf-8", body);
         return true;
      }
   }
}
