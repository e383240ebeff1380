using System;
using System.Threading;
using QuabeVia;
using QuabeVia.Utils;
using VmomiSupport.Providers;

namespace EvteTo.VimServices.Search {
   /// <seealso cref="LiveFilterOrderObjectSetProvider&lt;T&gt;"/>
   /// <summary>
   /// Looks the set up on a timer thread every interval while anyone is subscribed; the subscribers get each
   /// result on the thread (synchronization context) that made the provider, the UI thread for a
   /// view. A failed look-up is logged and tried again at the next interval.
   /// </summary>
   internal class LiveFilterOrderObjectSetProviderImpl<T> : FilterOrderObjectSetProviderImpl<T>, LiveFilterOrderObjectSetProvider<T>, IDisposable where T : Vmomi.ManagedEntity {
      private readonly object mLock = new object();
      private readonly int mPollingIntervalMs;
      private readonly SynchronizationContext mContext;
      private readonly Timer mTimer;
      private bool mPollOnSubscribe;
      private bool mDisposed;
      private NotifyHandler<ObjectSetEventArgs<ObjectView<T>>> mHandlers;

      public LiveFilterOrderObjectSetProviderImpl(SearchService searchService, Vmomi.ManagedEntity container, Type type,
                                                  bool pollOnFirstSubscribe, int pollingIntervalMs)
         : base(searchService, container, type) {
         mPollOnSubscribe = pollOnFirstSubscribe;
         mPollingIntervalMs = pollingIntervalMs;
         mContext = SynchronizationContext.Current;
         mTimer = new Timer(OnTimer);
      }

      public void SubscribeForUpdates(NotifyHandler<ObjectSetEventArgs<ObjectView<T>>> handler) {
         lock (mLock) {
            if (mDisposed) {
               return;
            }
            bool first = mHandlers == null;
            // A handler subscribed twice is still called once per result.
            mHandlers -= handler;
            mHandlers += handler;
            if (first) {
               mTimer.Change(mPollOnSubscribe ? 0 : mPollingIntervalMs, Timeout.Infinite);
               mPollOnSubscribe = false;
            }
         }
      }

      public void UnsubscribeFromUpdates(NotifyHandler<ObjectSetEventArgs<ObjectView<T>>> handler) {
         lock (mLock) {
            mHandlers -= handler;
            if (mHandlers == null && !mDisposed) {
               mTimer.Change(Timeout.Infinite, Timeout.Infinite);
            }
         }
      }

      /// <summary>
      /// One look-up; the next is timed from its end, so look-ups never overlap.
      /// </summary>
      private void OnTimer(object state) {
         if (mHandlers == null) {
            return;
         }
         try {
            ObjectSetEventArgs<ObjectView<T>> args = new ObjectSetEventArgs<ObjectView<T>>(GetObjectSet());
            if (mContext != null) {
               mContext.Post(Notify, args);
            }
            else {
               Notify(args);
            }
         }
         catch (Exception e) {
            Log.Trace(e);
         }
         lock (mLock) {
            if (mHandlers != null && !mDisposed) {
               mTimer.Change(mPollingIntervalMs, Timeout.Infinite);
            }
         }
      }

      private void Notify(object args) {
         NotifyHandler<ObjectSetEventArgs<ObjectView<T>>> handlers;
         lock (mLock) {
            handlers = mDisposed ? null : mHandlers;
         }
         if (handlers != null) {
            handlers((ObjectSetEventArgs<ObjectView<T>>)args);
         }
      }

      public void Dispose() {
         lock (mLock) {
            mDisposed = true;
            mHandlers = null;
            mTimer.Dispose();
         }
      }
   }
}
