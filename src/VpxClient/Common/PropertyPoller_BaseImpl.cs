/*
 * Runs timer-driven polling: a subclass fetches data, and the base hands each result to the
 * subscribed handlers. A Windows Forms Timer calls DoTick. DoTick skips a request that comes too
 * soon after the last result, and otherwise calls the subclass's RetrieveData. The subclass
 * reports back through FirePollEvent. FirePollEvent calls the OnPoll handlers, records the time
 * and sets the timer to match Enabled. PropertyPoller_FtImpl collects virtual machines and has a
 * fault tolerance editor initialize on them; when the editor's callback returns, it fires the poll
 * event with that editor.
 */
using System;
using System.Collections.Generic;
using QuabeVia;

using System.Windows.Forms;
using QuabeVia.Utils;
using EvteTo.CustomControls;
using VpxClient.Alarm;
using VpxClientCommon;


using System.Diagnostics;
using VpxClient.Common;
using VpxClient.Cluster.ClusterProperties.DAS;

namespace VpxClient.Common {
    public abstract class PropertyPoller_BaseImpl<ResultType>:PropertyPoller<ResultType> {
        protected Timer _timer; // we assume single threaded model here
        protected DateTime _lastTick;
        private TimeSpan _minAllowedInterval;
        protected bool _enabled;
        /// <summary>
        /// Combined delegate of all OnPoll handlers, starting with the one given to the
        /// constructor. Destroy clears it.
        /// </summary>
        private NotifyHandler<ResultType> nl;
        /// <summary>
        /// Used only for trace messages. Because it is static in a generic class, a separate count
        /// is kept for each ResultType.
        /// </summary>
        static int NumOfPollers;

        public event NotifyHandler<ResultType> OnPoll{
            add {
                nl = (NotifyHandler<ResultType>)System.Delegate.Combine(nl, value);
            }
            remove {
                nl = (NotifyHandler<ResultType>)System.Delegate.Remove(nl, value);
            }
        }

        /// <summary>
        /// When pollOnFirstEnable is false, _lastTick is set to now, so an enable within the floor
        /// window is skipped. Otherwise _lastTick stays at DateTime.MinValue and the first enable
        /// polls at once.
        /// </summary>
        public PropertyPoller_BaseImpl(int interval, NotifyHandler<ResultType> handler, bool pollOnFirstEnable) {
            VpxDebug.Assert(handler != null, "You must specify a handler");
            string msg = string.Format("Created a PropertyPoller for {0}; total poller count: {1}", handler.Target.GetType().Name, ++NumOfPollers);
            Log.Trace(msg, QuabeVia.Utils.Log.TraceType.Trace);
            InitTimer(interval);
            nl = (NotifyHandler<ResultType>)System.Delegate.Combine(nl, handler);

            // The floor is the interval minus one second, and never below zero. A 5000 ms interval
            // gives 4000 ms; 800 ms gives 0, so every tick passes.
            int min = Math.Max(0, interval - 1000);
            _minAllowedInterval = new TimeSpan(0,0,0,0, min);
            if(!pollOnFirstEnable)
                _lastTick = DateTime.Now;
        }

        public bool Enabled {
            get {
                return _enabled;
            }

            // Enabling starts the timer and then polls immediately, subject to the floor. Disabling
            // calls StopPolling before the timer is stopped.
            set {
                if(_enabled == value)
                    return;

                _enabled = value;

                if(value) {
                    _timer.Enabled = true;
                    DoTick(PollingReason.PollerStartup);
                } else {
                    StopPolling(); // stops whatever activity the poller is doing, if any.
                    _timer.Enabled = false;
                }
            }
        }

        QuabeVia.Utils.Logger Log {
            get {
                return ((VmomiSupport.Service)(Globals.Vmomi.Service)).Log;
            }
        }
        /// <summary>
        /// Handler exceptions are logged and swallowed so polling continues. The time is recorded
        /// afterwards, and the floor in DoTick measures from this moment. Setting the timer to
        /// _enabled here leaves it stopped if the poller was disabled meanwhile.
        /// </summary>
        protected void FirePollEvent(ResultType result) {
            if(nl != null) {
                try {
                    nl(result);
                } catch(Exception ex) {
                    Log.Trace(ex);
                }
            }

            _lastTick = DateTime.Now;
            _timer.Enabled = _enabled;
        }
        private void InitTimer(int interval) {
            _timer = new Timer();
            _timer.Interval = interval;
            _timer.Tick += new System.EventHandler(OnTimerTick);
        }

        private void OnTimerTick(object sender, EventArgs e) {
            DoTick(PollingReason.TimerFired);
        }

        protected enum PollingReason {TimerFired, PollerStartup}
        /// <summary>
        /// With a 5000 ms interval, a tick 3 s after the last result gives 3000 &lt; 4000 and is
        /// skipped. A tick 4.5 s after it goes through. If no handlers remain, the timer is stopped
        /// instead of retrieving.
        /// </summary>
        private void DoTick(PollingReason reason) {
            DateTime now = DateTime.Now;
            if(now - _lastTick < _minAllowedInterval) {
                Log.Trace(
                    "polling requested sooner than the interval; reason: " +
                    (reason == PollingReason.TimerFired ? "timer tick" : "poller restart") +
                    (nl != null ? "; target is " + nl.Target.GetType().Name : "")
                );
                return;
            }

            if(nl != null) {
                RetrieveData();
            } else {
                _timer.Stop();
            }
        }

        public abstract void RetrieveData();

        protected abstract void StopPolling();

        /// <summary>
        /// Disabling first lets the subclass stop its work; only after that is the timer disposed.
        /// The counter is decremented only here.
        /// </summary>
        public virtual void Destroy() {
            this.Enabled = false;
            _timer.Dispose();
            nl = null;
            --NumOfPollers;
        }
    }
                   
      public class PropertyPoller_FtImpl : PropertyPoller_BaseImpl<IVmFaultToleranceEditorImpl>
      {
         public Vmomi.VirtualMachineArray VmArray
         {
            set { mVmArray = value; }
            get { return mVmArray; }
         }

          IVmFaultToleranceEditorImpl mFtEditor = null;
          Vmomi.VirtualMachineArray mVmArray = new Vmomi.VirtualMachineArray();

          public PropertyPoller_FtImpl(int interval, NotifyHandler<IVmFaultToleranceEditorImpl> handler, IVmFaultToleranceEditorImpl ftEditor, bool pollOnFirstEnable) :
              base(interval, handler, pollOnFirstEnable)
          {
              mFtEditor = ftEditor;
          }

          /// <summary>
          /// Appends only VMs not already in the list. If the list was set to null through VmArray,
          /// nothing is added.
          /// </summary>
          public void AddVms(Vmomi.VirtualMachineArray vmArray)
          {
              if (mVmArray == null)
                  return;
              Vmomi.VirtualMachine vm;
              foreach (Vmomi.VirtualMachine v in vmArray)
              {
                  vm = v;
                  if (mVmArray.Contains(vm))
                      continue;
                  mVmArray.Append(vm);
              }
          }

          /// <summary>
          /// Does nothing without an editor or without VMs. Results arrive later through
          /// OnRetrieveContentComplete, so the last tick and the timer state are updated only then.
          /// </summary>
          public override void RetrieveData()
          {
              if (mFtEditor == null || mVmArray == null || mVmArray.Count == 0)
                  return;

              mFtEditor.Initialize(mVmArray, new FtEditorRetrieveDelegate(OnRetrieveContentComplete));
          }

          /// <summary>
          /// This poller has no work of its own to cancel. An Initialize call already started still
          /// completes and fires the event.
          /// </summary>
          protected override void StopPolling()
          {
          }

          /// <summary>
          /// The callback's arguments are ignored. The event carries the editor this poller holds.
          /// </summary>
          private void OnRetrieveContentComplete(IVmFaultToleranceEditor ftEditor, Vmomi.VirtualMachineArray vmArray)
          {
              this.FirePollEvent(mFtEditor);
          }
      }
}
