using System;
using System.Net;

namespace QuabeVia {
   /// <summary>
   /// Where a service sends its calls, and a session cookie to start with, such as the one of
   /// another service whose login it shares.
   /// </summary>
   public class ConnectionSpec {
      public Uri Url { get; set; }

      public Cookie Cookie { get; set; }
   }
}
