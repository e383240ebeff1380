/*
 * Event arguments that hold the object that raised a service event and the event's type; both are
 * plain settable properties with no checks.
 */
using System;

namespace EvteTo.VimServices.Query {
    public class ServiceEventArgs : EventArgs {
        object _sender;
        ServiceEventType _eventType;

        public object Sender {
            get { return _sender; }
            set { _sender = value; }
        }

        public ServiceEventType EventType {
            get { return _eventType; }
            set { _eventType = value; }
        }
    }
}
