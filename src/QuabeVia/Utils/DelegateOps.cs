/*
 * Prunes multicast delegate invocation lists of handlers whose target is a Windows Forms control
 * that is disposed or being disposed, and logs each removal.
 */
using System;
using System.Windows.Forms;

namespace QuabeVia.Utils
{
    public static class DelegateOps
    {
        /// <summary>
        /// Kept entries are compacted toward the front of the invocation array in place. With three
        /// handlers and the middle one's control disposed, the third moves to slot one, the array
        /// shrinks to two and is recombined. del becomes null when none remain and is left as is
        /// when none were removed. Handlers with no target or a non-control target are always kept.
        /// </summary>
        public static void CleanDelegate<Del>(ref Del del) where Del:class
        {
            var example = (del as Delegate);
            if (example == null && del != null)
                throw new ArgumentException("del", "Parameter must be a delegate");
            if (del == null)
                return;
            var invokers = example.GetInvocationList();
            int destIndex = 0;
            for (int sourceIndex = 0; sourceIndex < invokers.Length; sourceIndex++)
            {
                var invoker = invokers[sourceIndex];
                if (!IsObjectDisposed(invoker.Target))
                {
                    if (destIndex < sourceIndex)
                        invokers[destIndex] = invoker;
                    destIndex++;
                }
                else
                    Log.Trace(string.Format("Delegate '{0}.{1}' was not unsubscribed for disposed object, removing.",
                        invoker.Method.DeclaringType.FullName, invoker.Method.Name), Log.TraceType.CriticalInfo);
            }
            if (destIndex == 0)
            {
                del = null;
            } else if (destIndex != invokers.Length)
            {
                Array.Resize(ref invokers, destIndex);
                del = Delegate.Combine(invokers) as Del;
            }
        }

        public static bool IsObjectDisposed(object obj)
        {
            var ctrl = obj as Control;
            return ctrl != null && (ctrl.IsDisposed || ctrl.Disposing);
        }
    }
}
