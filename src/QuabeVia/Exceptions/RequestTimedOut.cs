using System;
using System.Runtime.Serialization;

namespace QuabeVia.Exceptions {
   /// <summary>
   /// A call whose answer did not come within its timeout.
   /// </summary>
   [Serializable]
   public class RequestTimedOut : ConnectionError {
      public RequestTimedOut(string message, Exception inner, Invocation invocation) : base(message, inner, invocation) {
      }

      protected RequestTimedOut(SerializationInfo info, StreamingContext context) : base(info, context) {
      }
   }
}
