using System;
using System.Threading;
using QuabeVia.Utils;
using PropertyCollector = Vmomi.Core.PropertyCollector;

namespace QuabeVia {
   /// <summary>
   /// A filter that UpdatesManager.CreateFilter made on the server, with the handler its updates
   /// go to. Disposing it destroys the filter, after which its updates stop.
   /// </summary>
   public class FilterTicket : IDisposable {
      private readonly UpdatesManager mManager;
      private readonly UpdatesHandler mHandler;
      private readonly SynchronizationContext mContext;
      private PropertyCollector.Filter mFilter;
      private volatile bool mDisposed;

      internal FilterTicket(UpdatesManager manager, UpdatesHandler handler, SynchronizationContext context) {
         mManager = manager;
         mHandler = handler;
         mContext = context;
      }

      /// <summary>
      /// The server's filter; null when it could not be made or is destroyed.
      /// </summary>
      public PropertyCollector.Filter Filter {
         get { return mFilter; }
         internal set { mFilter = value; }
      }

      internal UpdatesHandler Handler {
         get { return mHandler; }
      }

      /// <summary>
      /// Hands the updates to the handler, on the synchronization context of the thread that made
      /// the filter when it had one, else on the calling thread; none once the ticket is disposed
      /// (updates posted before that are dropped). A handler's exception is logged.
      /// </summary>
      internal void Deliver(PropertyCollector.FilterUpdateArray updates) {
         SendOrPostCallback call = delegate(object state) {
            if (mDisposed) {
               return;
            }
            try {
               mHandler(updates);
            } catch (Exception e) {
               Log.Trace("Updates handler failed", e);
            }
         };
         if (mContext != null) {
            mContext.Post(call, null);
         } else {
            call(null);
         }
      }

      public void Dispose() {
         mDisposed = true;
         mManager.Remove(this);
      }
   }
}
