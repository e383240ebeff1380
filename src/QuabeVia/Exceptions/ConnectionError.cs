using System;
using System.Net;
using System.Runtime.Serialization;

namespace QuabeVia.Exceptions {
   /// <summary>
   /// A call that did not reach the server or got no answer from it: the transport's error is
   /// the inner exception. A fault the server answered with is not one.
   /// </summary>
   [Serializable]
   public class ConnectionError : Exception {
      [NonSerialized]
      private readonly Invocation mInvocation;

      public ConnectionError(string message, Exception inner, Invocation invocation) : base(message, inner) {
         mInvocation = invocation;
      }

      protected ConnectionError(SerializationInfo info, StreamingContext context) : base(info, context) {
      }

      /// <summary>
      /// The call started without waiting that failed; null for a blocking call.
      /// </summary>
      public Invocation Invocation {
         get { return mInvocation; }
      }

      /// <summary>
      /// The connection error of the transport's error: RequestTimedOut when the call took too long.
      /// </summary>
      public static ConnectionError ToConnectionError(WebException e, Invocation invocation) {
         if (e.Status == WebExceptionStatus.Timeout) {
            return new RequestTimedOut(e.Message, e, invocation);
         }
         return new ConnectionError(e.Message, e, invocation);
      }
   }
}
