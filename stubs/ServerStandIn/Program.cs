// Stand-in for the management server that the program logs in to. It is not the server: it is a
// small console program for running and testing the program here. It listens on 127.0.0.1 only,
// on the port its command line gives, and answers the SOAP calls that the program's binding
// runtime sends, from the inventory in the data file shipped beside it (inventory.xml):
//
//    mono ServerStandIn.exe PORT [DATAFILE]
//
// The program then connects to http://127.0.0.1:PORT/sdk. Any user with a non-empty password
// logs in. See Methods.cs for what it answers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace ServerStandIn {
   /// <summary>
   /// One login: its cookie key, its user session and its property collector filters.
   /// </summary>
   internal class Session {
      public string Key;
      public object User;
      public List<Collector.Filter> Filters = new List<Collector.Filter>();
      public int Waiting;
      public bool Cancelled;
   }

   public static class Program {
      public const string CookieName = "soap_session";

      public static int Main(string[] args) {
         int port;
         if (args.Length < 1 || !int.TryParse(args[0], out port)) {
            Console.Error.WriteLine("usage: ServerStandIn PORT [DATAFILE]");
            return 2;
         }
         string dataFile = args.Length > 1 ? args[1]
            : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "inventory.xml");
         HttpListener listener = Start(port, dataFile);
         Console.WriteLine("Server stand-in listening on http://127.0.0.1:" + port + "/sdk");
         Thread.Sleep(Timeout.Infinite);
         listener.Stop();
         return 0;
      }

      /// <summary>
      /// Loads the data file and starts answering on 127.0.0.1:port, each request on its own
      /// thread; stop it with the listener's Stop.
      /// </summary>
      public static HttpListener Start(int port, string dataFile) {
         Methods methods = new Methods(dataFile);
         methods.Port = port;
         methods.SetExtensionPorts();
         HttpListener listener = new HttpListener();
         listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
         listener.Start();
         Thread accept = new Thread(delegate() {
            while (listener.IsListening) {
               HttpListenerContext context;
               try {
                  context = listener.GetContext();
               } catch (Exception) {
                  return;
               }
               Thread worker = new Thread(delegate() { Answer(methods, context); });
               worker.IsBackground = true;
               worker.Start();
            }
         });
         accept.IsBackground = true;
         accept.Start();
         return listener;
      }

      private static void Answer(Methods methods, HttpListenerContext context) {
         try {
            if (methods.AnswerFolder(context) || methods.AnswerQuery(context) || methods.AnswerBundle(context)
                  || methods.AnswerCatalog(context)) {
               return;
            }
            if (context.Request.Url.AbsolutePath.StartsWith("/nfc/")) {
               methods.Transfer(context);
               return;
            }
            string body;
            using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8)) {
               body = reader.ReadToEnd();
            }
            Cookie cookie = context.Request.Cookies[CookieName];
            string newKey;
            bool fault;
            string reply = methods.Answer(body, cookie == null ? null : cookie.Value, out newKey, out fault);
            if (Environment.GetEnvironmentVariable("STANDIN_TRACE") != null) {
               Console.Error.WriteLine("<<< " + body + "\n>>> " + reply);
            }
            if (newKey != null) {
               context.Response.AppendCookie(new Cookie(CookieName, newKey, "/"));
            }
            context.Response.StatusCode = fault ? 500 : 200;
            context.Response.ContentType = "text/xml; charset=utf-8";
            byte[] bytes = new UTF8Encoding(false).GetBytes(reply);
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.OutputStream.Close();
         } catch (Exception e) {
            Console.Error.WriteLine("stand-in: " + e);
            try {
               context.Response.Abort();
            } catch (Exception) {
            }
         }
      }
   }
}
