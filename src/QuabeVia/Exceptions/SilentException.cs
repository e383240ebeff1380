using System;
using System.Runtime.Serialization;

namespace QuabeVia.Exceptions {
   /// <summary>
   /// An error to be logged, not shown to the user.
   /// </summary>
   [Serializable]
   public class SilentException : Exception {
      public SilentException(string message) : base(message) {
      }

      public SilentException(string message, Exception inner) : base(message, inner) {
      }

      protected SilentException(SerializationInfo info, StreamingContext context) : base(info, context) {
      }
   }
}
