using System;
using System.Runtime.Serialization;

namespace QuabeVia {
   /// <summary>
   /// Base of the faults an operation can raise. A fault read from a reply is thrown as the
   /// exception of its fault type, with the reply's fault text as its message.
   /// </summary>
   [Serializable]
   public class MethodFault : Exception {
      private string mFaultMessage;
      [NonSerialized]
      private VmomiSupport.Service mService;

      protected MethodFault() {
      }
      public MethodFault(string message) : base(message) {
      }
      protected MethodFault(string message, Exception inner) : base(message, inner) {
      }
      protected MethodFault(SerializationInfo info, StreamingContext context) : base(info, context) {
      }

      /// <summary>
      /// The server's text of the fault: the fault string of the reply, else the message the fault
      /// itself carries (a task's fault is read as a data object, with no fault string).
      /// </summary>
      public override string Message {
         get {
            if (mFaultMessage == null && mFaultMessages != null && mFaultMessages.Count > 0 && mFaultMessages[0].Message != null) {
               return mFaultMessages[0].Message;
            }
            return mFaultMessage ?? base.Message;
         }
      }

      /// <summary>
      /// The service whose reply held the fault; null for a fault made in the client.
      /// </summary>
      public VmomiSupport.Service Service {
         get { return mService; }
         internal set { mService = value; }
      }

      internal string FaultText {
         set { mFaultMessage = value; }
      }

      private global::Vmomi.LocalizableMessageArray mFaultMessages;
      /// <summary>
      /// The localizable messages the server gives with the fault (its faultMessage field).
      /// </summary>
      [FilteredAsAttribute("faultMessage")]
      [OptionalAttribute()]
      public global::Vmomi.LocalizableMessageArray FaultMessage {
         get { return mFaultMessages; }
         set { mFaultMessages = value; }
      }
   }
}
