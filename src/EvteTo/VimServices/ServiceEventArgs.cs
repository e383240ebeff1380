/*
 * Event arguments that hold the object that raised a service event and the event's type; both are
 * plain settable properties with no checks.
 */
using System;

namespace EvteTo.VimServices
{
   public class ServiceEventArgs : EventArgs
   {
      private object _sender;
      private ServiceEventType _eventType;

      public object Sender
      {
         get { return _sender; }
         set { _sender = value; }
      }

      public ServiceEventType EventType
      {
         get { return _eventType; }
         set { _eventType = value; }
      }
   }
}
