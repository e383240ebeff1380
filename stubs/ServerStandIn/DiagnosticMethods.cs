// Stand-in for the management server (see Program.cs): its diagnostics. The stand-in's log is the
// record of the events it has logged, oldest first, one line each (a host's log: those about the
// host); the diagnostic manager describes and pages it, and makes log bundles, each a .tgz holding
// the log, which the stand-in then serves at /diagnostics/: the server's own bundle as the client
// fetches it (with no cookie), a host's to the session that made it or to a ticket the session
// acquired (SessionManager.AcquireGenericServiceTicket).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using QuabeVia;
using Vmomi;

namespace ServerStandIn {
   internal partial class Methods {
      private const string ServerLog = "server";
      private const string HostLog = "host";
      private const string BundlePath = "/diagnostics/";

      private readonly Dictionary<string, byte[]> mBundles = new Dictionary<string, byte[]>();
      private readonly HashSet<string> mServiceTickets = new HashSet<string>();

      private void DefineDiagnostics() {
         On("DiagnosticManager.QueryDescriptions", c => new List<object> { LogDescriptor(c.Arg<ManagedObject>("host")) });
         On("DiagnosticManager.Browse", c => {
            ManagedObject host = c.Arg<ManagedObject>("host");
            if ((string)c["key"] != (host == null ? ServerLog : HostLog)) {
               throw Fault<Vmomi.Fault.NotFound>("The log " + c["key"] + " does not exist");
            }
            List<string> lines = LogLines(host);
            int start = Math.Max(1, (int?)c["start"] ?? 1);
            int count = Math.Max(0, Math.Min((int?)c["lines"] ?? lines.Count, lines.Count - start + 1));
            return Data.New(typeof(DiagnosticManager.LogHeader), "lineEnd", start + count - 1,
               "lineText", lines.Skip(start - 1).Take(count).ToList());
         });
         On("DiagnosticManager.GenerateLogBundles", c => {
            List<ManagedObject> systems = Store.Items(c["host"]).Cast<ManagedObject>().ToList();
            if ((bool)c["includeDefault"]) {
               systems.Insert(0, null);
            }
            return Data.ToArray(typeof(DiagnosticManager.BundleInfoArray), systems.Select(host => {
               // The number leads: the client names a download after the address serving it and
               // the file name's first word, and this address serves every bundle.
               string file = (mBundles.Count + 1) + "-" + (host == null ? ServerLog : (string)mStore.Get(host, "name")) + ".tgz";
               mBundles[file] = Bundle(LogDescriptor(host), LogLines(host));
               return Data.New(typeof(DiagnosticManager.BundleInfo), "system", host, "url", "http://*:" + Port + BundlePath + file);
            }).ToList());
         });
         On("SessionManager.AcquireGenericServiceTicket", c => {
            string ticket = Guid.NewGuid().ToString();
            mServiceTickets.Add(ticket);
            return Data.New(typeof(SessionManager.GenericServiceTicket), "id", ticket);
         });
      }

      private static object LogDescriptor(ManagedObject host) {
         string key = host == null ? ServerLog : HostLog;
         return Data.New(typeof(DiagnosticManager.LogDescriptor), "key", key, "fileName", key + ".log", "format", "plain",
            "info", Data.New(typeof(Description), "label", key + ".log", "summary", "The events logged on the " + key));
      }

      private List<string> LogLines(ManagedObject host) {
         return mEvents.Where(l => host == null || l.Entity != null && mStore.IsBelow(l.Entity, host)).Reverse()
            .Select(l => ((DateTime)Data.Get(l.Item, "createdTime")).ToString("yyyy-MM-dd'T'HH:mm:ss.fff'Z'")
               + " [" + Data.Get(l.Item, "userName") + "] " + Data.Get(l.Item, "fullFormattedMessage")).ToList();
      }

      /// <summary>
      /// A gzip'd tar holding the log as its one file.
      /// </summary>
      private static byte[] Bundle(object descriptor, List<string> lines) {
         byte[] log = Encoding.UTF8.GetBytes(string.Join("\n", lines) + "\n");
         byte[] header = new byte[512];
         Action<int, string> put = (at, text) => Encoding.ASCII.GetBytes(text).CopyTo(header, at);
         put(0, (string)Data.Get(descriptor, "fileName"));
         put(100, "0000644");
         put(108, "0000000");
         put(116, "0000000");
         put(124, Convert.ToString(log.Length, 8).PadLeft(11, '0'));
         put(136, Convert.ToString((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds, 8).PadLeft(11, '0'));
         put(148, "        ");
         header[156] = (byte)'0';
         put(257, "ustar");
         put(148, Convert.ToString(header.Sum(b => (int)b), 8).PadLeft(6, '0') + "\0 ");
         using (MemoryStream bytes = new MemoryStream()) {
            using (GZipStream zip = new GZipStream(bytes, CompressionMode.Compress)) {
               zip.Write(header, 0, header.Length);
               zip.Write(log, 0, log.Length);
               zip.Write(new byte[(512 - log.Length % 512) % 512 + 1024], 0, (512 - log.Length % 512) % 512 + 1024);
            }
            return bytes.ToArray();
         }
      }

      /// <summary>
      /// Serves a bundle the diagnostic manager made: the server's to any request, a host's to a
      /// session's cookie or a ticket; true when the request was for one.
      /// </summary>
      public bool AnswerBundle(HttpListenerContext context) {
         if (!context.Request.Url.AbsolutePath.StartsWith(BundlePath)) {
            return false;
         }
         byte[] body;
         lock (mStore.Lock) {
            string file = context.Request.Url.AbsolutePath.Substring(BundlePath.Length);
            bool allowed = file.EndsWith("-" + ServerLog + ".tgz")
               || context.Request.Cookies.Cast<Cookie>().Any(k => mSessions.ContainsKey(k.Value) || mServiceTickets.Contains(k.Value));
            mBundles.TryGetValue(file, out body);
            context.Response.StatusCode = !allowed ? 403 : body == null ? 404 : 200;
         }
         Reply(context, "application/x-gzip", body);
         return true;
      }

      /// <summary>
      /// Ends the response: with the body, when its status is 200 (OK).
      /// </summary>
      private static void Reply(HttpListenerContext context, string contentType, byte[] body) {
         if (context.Response.StatusCode == 200) {
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
         }
         context.Response.OutputStream.Close();
      }
   }
}
