/*
 * Polls a property collector with a single filter spec and hands the results to the base poller's
 * notify handler. The collector comes from the service of the filter's first object. Service
 * events disable polling on disconnect and turn it back on after reconnect if it had been on.
 */
namespace VpxClient.Common {
   using QuabeVia;
   using QuabeVia.Utils;
   using VmomiSupport;
   using VMI = Vmomi.Core;
   using VMC = Vmomi;

   public class PropertyPoller_PCImpl : PropertyPoller_BaseImpl<VMI.PropertyCollector.ObjectContentArray> {
      private readonly VMI.PropertyCollector.FilterSpecArray _filterSpecArray;
      private readonly VMI.PropertyCollector _pc;
      private MethodInvocation _outstandingRetrieval;
      private bool _wasEnabledBeforeDisconnect;

      public PropertyPoller_PCImpl(int interval, 
                                   VMI.PropertyCollector.FilterSpec filterSpec,
                                   NotifyHandler<VMI.PropertyCollector.ObjectContentArray> handler,
                                   bool pollOnFirstEnable) 
         : base(interval, handler, pollOnFirstEnable) {
         _filterSpecArray = new VMI.PropertyCollector.FilterSpecArray();
         _filterSpecArray.Append(filterSpec);
         VpxDebug.Assert(filterSpec != null && filterSpec.ObjectSet.Count > 0, 
            "PropertyPoller doesn't have an object as part of its filter!");
         // With no object in the filter, _pc stays null and RetrieveData does nothing.
         if (filterSpec != null && filterSpec.ObjectSet.Count > 0) {
            ManagedObject mo = filterSpec.ObjectSet[0].Obj;
            _pc = mo.Service.ServiceInstanceContent.PropertyCollector;
            _pc.Service.EventListeners += OnServiceEvent;
         }
      }

      public override void RetrieveData() {
         if (_pc == null || _filterSpecArray == null) {
            return;
         }
         // The timer is stopped while a retrieval is outstanding, so timer ticks do not start
         // overlapping calls.
         _timer.Enabled = false;
         _outstandingRetrieval = _pc.RetrieveContents(_filterSpecArray, OnRetrieveContentComplete);
      }

      override protected void StopPolling() {
         if (_outstandingRetrieval != null) {
            // Turns off the return notification of the pending call and drops the reference to it.
            _outstandingRetrieval.ReturnNotificationEnabled = false;
            _outstandingRetrieval = null;
         }
      }

      private void OnRetrieveContentComplete(MethodInvocation mi) {
         _outstandingRetrieval = null;
         if (mi.Error != null) {
            Log.Trace(mi.Error);
            // After an error, the timer restarts only if the poller is still enabled, and no poll
            // event fires.
            _timer.Enabled = _enabled;
            return;
         }
         VMI.PropertyCollector.ObjectContentArray result = mi.ReturnValue as VMI.PropertyCollector.ObjectContentArray;
         FirePollEvent(result);
      }

      private void OnServiceEvent(ServiceEventArgs args) {
         if (args.EventType == ServiceEventType.CriticalError ||
            args.EventType == ServiceEventType.Disconnection ||
            args.EventType == ServiceEventType.Releasing) {
            // The |= keeps the flag across repeated events: if polling is enabled, Disconnection
            // sets the flag and disables polling, Releasing then leaves the flag set even though
            // Enabled is already false, and a later Connection re-enables polling.
            _wasEnabledBeforeDisconnect |= Enabled;
            Enabled = false;
         } else if (args.EventType == ServiceEventType.Connection && _wasEnabledBeforeDisconnect) {
            _wasEnabledBeforeDisconnect = false;
            Enabled = true;
         }
      }

      public override void Destroy() {
         if (_pc != null) {
            // Unsubscribes first, so no service event can re-enable a destroyed poller.
            _pc.Service.EventListeners -= OnServiceEvent;
         }
         base.Destroy();
      }
   }
}
