using System;
using System.Runtime.Serialization;

namespace QuabeVia.Exceptions {
   /// <summary>
   /// A link that names an object of a server the client is not connected to (no service of
   /// the client holds it).
   /// </summary>
   [Serializable]
   public class ServerNotFoundError : Exception {
      public ServerNotFoundError(string message) : base(message) {
      }

      protected ServerNotFoundError(SerializationInfo info, StreamingContext context) : base(info, context) {
      }
   }
}
