using System;

namespace QuabeVia.Events {
   /// <summary>
   /// Tells its handlers of each request sent to a server, once as it starts and once as it
   /// ends. A request is known by its id, the time it started; its description is the call's
   /// name, then '|', then the stack that made it.
   /// </summary>
   public static class ServerRequest {
      public enum Activity {
         Start,
         End
      }

      public class Request {
         public Activity activity;
         public DateTime id;
         public DateTime timestamp;
         public string description;
      }

      public delegate void NotificationHandler(Request r);

      public static event NotificationHandler Handlers;

      /// <summary>
      /// Tells the handlers a request starts and returns its id, for End. The stack is only
      /// read while a handler listens.
      /// </summary>
      public static DateTime Start(string name) {
         DateTime now = DateTime.Now;
         if (Handlers != null) {
            Notify(Activity.Start, now, now, name + "|" + Environment.StackTrace);
         }
         return now;
      }

      public static void End(DateTime id, string name) {
         Notify(Activity.End, id, DateTime.Now, name);
      }

      private static void Notify(Activity activity, DateTime id, DateTime timestamp, string description) {
         NotificationHandler handlers = Handlers;
         if (handlers == null) {
            return;
         }
         Request r = new Request();
         r.activity = activity;
         r.id = id;
         r.timestamp = timestamp;
         r.description = description;
         handlers(r);
      }
   }
}
