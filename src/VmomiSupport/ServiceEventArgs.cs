using System;

namespace VmomiSupport {
   /// <summary>
   /// One event of a service, with a message and the error behind it, if any.
   /// </summary>
   public class ServiceEventArgs : EventArgs {
      private readonly Service mService;
      private readonly ServiceEventType mEventType;
      private readonly string mMessage;
      private readonly Exception mError;

      public ServiceEventArgs(Service service, ServiceEventType eventType, string message, Exception error) {
         mService = service;
         mEventType = eventType;
         mMessage = message;
         mError = error;
      }

      public Service Service {
         get { return mService; }
      }

      public ServiceEventType EventType {
         get { return mEventType; }
      }

      public string Message {
         get { return mMessage; }
      }

      public Exception Error {
         get { return mError; }
      }
   }
}
