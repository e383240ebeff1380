using System.Collections.Generic;
using System.Threading;

namespace QuabeVia.Utils
{
    /// <summary>
    /// A list of handlers notified together. Each handler is called on the synchronization context
    /// (the UI thread) that was current when it was added, so a notification raised on a worker
    /// thread reaches the UI safely; a handler added where there is none is called directly.
    /// </summary>
    public class SyncNotifier<T>
    {
        readonly object _lock = new object();
        readonly List<KeyValuePair<NotifyHandler<T>, SynchronizationContext>> _handlers =
            new List<KeyValuePair<NotifyHandler<T>, SynchronizationContext>>();

        /// <summary>
        /// Adds the handler to the notifier (a new one when it is null) and returns the notifier.
        /// </summary>
        public static SyncNotifier<T> operator +(SyncNotifier<T> notifier, NotifyHandler<T> handler)
        {
            if (notifier == null) notifier = new SyncNotifier<T>();
            if (handler != null)
            {
                lock (notifier._lock)
                {
                    notifier._handlers.Add(new KeyValuePair<NotifyHandler<T>, SynchronizationContext>(
                        handler, SynchronizationContext.Current));
                }
            }
            return notifier;
        }

        public static SyncNotifier<T> operator -(SyncNotifier<T> notifier, NotifyHandler<T> handler)
        {
            if (notifier != null && handler != null)
            {
                lock (notifier._lock)
                {
                    int i = notifier._handlers.FindLastIndex(p => p.Key.Equals(handler));
                    if (i >= 0) notifier._handlers.RemoveAt(i);
                }
            }
            return notifier;
        }

        public static implicit operator SyncNotifier<T>(NotifyHandler<T> handler)
        {
            return new SyncNotifier<T>() + handler;
        }

        /// <summary>
        /// Calls every handler with the argument, each on its own context; a handler whose context
        /// is the current one runs at once.
        /// </summary>
        public void Notify(T arg)
        {
            KeyValuePair<NotifyHandler<T>, SynchronizationContext>[] handlers;
            lock (_lock)
            {
                handlers = _handlers.ToArray();
            }
            foreach (KeyValuePair<NotifyHandler<T>, SynchronizationContext> h in handlers)
            {
                NotifyHandler<T> handler = h.Key;
                SynchronizationContext context = h.Value;
                if (context == null || context == SynchronizationContext.Current)
                {
                    handler(arg);
                }
                else
                {
                    context.Post(delegate { handler(arg); }, null);
                }
            }
        }
    }
}
