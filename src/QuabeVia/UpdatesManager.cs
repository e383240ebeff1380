using System;
using System.Collections.Generic;
using System.Threading;
using QuabeVia.Utils;
using PropertyCollector = Vmomi.Core.PropertyCollector;

namespace QuabeVia {
   /// <summary>
   /// The property collector use of one service: filters are made on the server's property
   /// collector, and one background thread waits for their updates (WaitForUpdates, from the
   /// version last received) and hands each filter's updates to the handler it was made with.
   /// Disabled once disposed or once waiting fails, such as when the connection drops.
   /// </summary>
   public class UpdatesManager : IDisposable {
      private readonly VmomiSupport.Service mService;
      private readonly PropertyCollector mCollector;
      private readonly object mLock = new object();
      private readonly Dictionary<string, FilterTicket> mTickets = new Dictionary<string, FilterTicket>();
      private Thread mThread;
      private string mVersion = "";
      private volatile bool mEnabled = true;

      public UpdatesManager(VmomiSupport.Service service, PropertyCollector collector) {
         if (collector == null) {
            throw new ArgumentNullException("collector");
         }
         mService = service;
         mCollector = collector;
      }

      public PropertyCollector PropertyCollector {
         get { return mCollector; }
      }

      /// <summary>
      /// Whether updates still come: false after Dispose or after waiting for them failed.
      /// </summary>
      public bool Enabled {
         get { return mEnabled; }
      }

      public FilterTicket CreateFilter(PropertyCollector.FilterSpec spec, bool partialUpdates, UpdatesHandler h) {
         return CreateFilter(null, spec, partialUpdates, h);
      }

      /// <summary>
      /// Makes a filter on the server and sends its updates, the first of which holds the current
      /// values, to h. created is told whether the filter was made; without it a refusal is only
      /// logged. The ticket returned destroys the filter when disposed.
      /// </summary>
      public FilterTicket CreateFilter(FilterCreationHandler created, PropertyCollector.FilterSpec spec,
            bool partialUpdates, UpdatesHandler h) {
         if (h == null) {
            throw new ArgumentNullException("h");
         }
         FilterTicket ticket = new FilterTicket(this, h, SynchronizationContext.Current);
         Exception error = null;
         // The lock is held until the filter is registered, so that its first updates, which the
         // waiting thread may already hold, find their handler.
         lock (mLock) {
            try {
               if (!mEnabled) {
                  throw new InvalidOperationException("The updates manager is disabled");
               }
               ticket.Filter = mCollector.CreateFilter(spec, partialUpdates);
               mTickets[ticket.Filter.Suid] = ticket;
               if (mThread == null) {
                  mThread = new Thread(Run);
                  mThread.IsBackground = true;
                  mThread.Name = "UpdatesManager";
                  mThread.Start();
               }
            } catch (Exception e) {
               error = e;
            }
         }
         if (error != null) {
            Log.Trace("CreateFilter failed", error);
         }
         if (created != null) {
            created(new CreateFilterArgs(spec, error));
         }
         return ticket;
      }

      /// <summary>
      /// Destroys every filter whose updates go to h, as its ticket's Dispose does: updates of
      /// theirs not yet handled are dropped.
      /// </summary>
      public void RemoveAssociatedFilters(UpdatesHandler h) {
         List<FilterTicket> found = new List<FilterTicket>();
         lock (mLock) {
            foreach (FilterTicket t in mTickets.Values) {
               if (t.Handler == h) {
                  found.Add(t);
               }
            }
         }
         foreach (FilterTicket t in found) {
            t.Dispose();
         }
      }

      internal void Remove(FilterTicket ticket) {
         PropertyCollector.Filter filter;
         lock (mLock) {
            filter = ticket.Filter;
            if (filter == null) {
               return;
            }
            ticket.Filter = null;
            mTickets.Remove(filter.Suid);
         }
         if (mEnabled) {
            try {
               filter.DestroyPropertyFilter();
            } catch (Exception e) {
               Log.Trace("DestroyPropertyFilter failed", e);
            }
         }
      }

      /// <summary>
      /// Stops the updates: the wait under way is cancelled and no handler is called again.
      /// </summary>
      public void Dispose() {
         lock (mLock) {
            if (!mEnabled) {
               return;
            }
            mEnabled = false;
            mTickets.Clear();
         }
         if (mThread != null) {
            try {
               mCollector.CancelWaitForUpdates();
            } catch (Exception e) {
               Log.Trace("CancelWaitForUpdates failed", e);
            }
         }
      }

      private void Run() {
         while (mEnabled) {
            PropertyCollector.UpdateSet updates;
            try {
               updates = mCollector.WaitForUpdates(mVersion);
            } catch (Exception e) {
               if (!mEnabled) {
                  return;
               }
               Log.Trace("WaitForUpdates failed", e);
               mEnabled = false;
               if (mService != null) {
                  mService.OnUpdatesFailed(e);
               }
               return;
            }
            if (updates == null) {
               continue;
            }
            mVersion = updates.Version;
            Dispatch(updates.FilterSet);
         }
      }

      private void Dispatch(PropertyCollector.FilterUpdateArray filterSet) {
         if (filterSet == null) {
            return;
         }
         List<KeyValuePair<FilterTicket, PropertyCollector.FilterUpdateArray>> deliveries =
            new List<KeyValuePair<FilterTicket, PropertyCollector.FilterUpdateArray>>();
         lock (mLock) {
            if (!mEnabled) {
               return;
            }
            foreach (PropertyCollector.FilterUpdate update in filterSet) {
               FilterTicket ticket;
               if (update.Filter == null || !mTickets.TryGetValue(update.Filter.Suid, out ticket)) {
                  continue;
               }
               PropertyCollector.FilterUpdateArray array = new PropertyCollector.FilterUpdateArray();
               array.Append(update);
               deliveries.Add(new KeyValuePair<FilterTicket, PropertyCollector.FilterUpdateArray>(ticket, array));
            }
         }
         foreach (KeyValuePair<FilterTicket, PropertyCollector.FilterUpdateArray> d in deliveries) {
            d.Key.Deliver(d.Value);
         }
      }
   }
}
