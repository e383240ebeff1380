using System;
using System.Runtime.Serialization;

namespace QuabeVia {
   /// <summary>
   /// Base of the faults any operation can raise, whether or not it declares them.
   /// </summary>
   [Serializable]
   public class RuntimeFault : MethodFault {
      protected RuntimeFault() {
      }
      public RuntimeFault(string message) : base(message) {
      }
      protected RuntimeFault(string message, Exception inner) : base(message, inner) {
      }
      protected RuntimeFault(SerializationInfo info, StreamingContext context) : base(info, context) {
      }
   }
}
