/*
 * Runs callbacks on the main UI thread through a captured SynchronizationContext, batching them so
 * many SafePost calls share one posted handler. SafePost appends to a locked queue and posts
 * MainContext_PostHandler only when no handler is pending; the handler clears that flag and runs
 * the queue. PaintAllForms repaints open forms and, on the UI thread, also runs queued callbacks,
 * so waiting on the UI thread keeps both painting and posts moving. CaptureSyncContext must run on
 * the UI thread first, since it records both the context and that thread.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Collections;
using System.Windows.Forms;

namespace QuabeVia.Utils
{
    public static class MainUiPostUtils
    {
        /// <summary>
        /// The context is also stored in AppDomain data under this key, where MainSyncContext looks
        /// for it when the static field is empty.
        /// </summary>
        const string APPDOMAIN_SYNC_CONTEXT_KEY = "vi-service-sync-context";

        class SafePostItem
        {

            readonly SendOrPostCallback H;
            readonly object State;

            SafePostItem(SendOrPostCallback h, object state)
            {
                H = h;
                State = state;
            }

            public static SafePostItem Create(SendOrPostCallback h, object state)
            {
                if (h == null)
                {
                    return null;
                }
                return new SafePostItem(h, state);
            }

            public void Invoke()
            {
                H(State);
            }
        }



        static readonly object _postLock = new object();
        static readonly List<SafePostItem> _postQueue = new List<SafePostItem>();

        /// <summary>
        /// True while a handler has been posted but has not started yet; guarded by _postLock.
        /// </summary>
        static bool _isPosted;
      
        static SynchronizationContext _syncContext;
        static System.Threading.Thread _uiThread;
        
        /// <summary>
        /// Meant to be called once; a second call asserts and keeps the first context. If the
        /// calling thread has no context, the UI thread is left unset.
        /// </summary>
        public static void CaptureSyncContext()
        {
            if (_syncContext != null)
            {
                Diagnostics.Unknown.Assert(false, "MainSyncContext cannot be changed");
                return;
            }
            _syncContext = SynchronizationContext.Current;
            AppDomain.CurrentDomain.SetData(APPDOMAIN_SYNC_CONTEXT_KEY, _syncContext);
            if (_syncContext == null)
            {
                Diagnostics.Unknown.Assert(false, "Unable to capture the SyncContext");
                return;
            }
            _uiThread = System.Threading.Thread.CurrentThread;
        }
        /// <summary>
        /// Falls back to the AppDomain slot, then to the calling thread's current context, and
        /// caches the first non-null result; while both are null, each read tries again.
        /// </summary>
        public static SynchronizationContext MainSyncContext
        {
            get
            {
                if (_syncContext == null)
                {
                    _syncContext = AppDomain.CurrentDomain.GetData(APPDOMAIN_SYNC_CONTEXT_KEY) as SynchronizationContext;
                    _syncContext = _syncContext ?? SynchronizationContext.Current;
                }
                return _syncContext;
            }
        }
        public static System.Threading.Thread MainUIThread {get{return _uiThread;}}

        /// <summary>
        /// On a thread with a message loop, waits in 100 ms slices and repaints between them until
        /// the event is set; on other threads it just blocks.
        /// </summary>
        public static void PaintAllForms(System.Threading.ManualResetEvent evnt)
        {
            if (evnt == null)
            {
                PaintAllForms();
                return;
            }
            if (Application.MessageLoop)
            {

                while (!evnt.WaitOne(100, false))
                {
                    PaintAllForms();
                }
            }
            else
            {
                evnt.WaitOne();
            }
        }
        public static void PaintAllForms()
        {
            if (Application.MessageLoop)
            {
                if (_uiThread == System.Threading.Thread.CurrentThread)
                {
                    RunPosts();
                }

                // Copies OpenForms first, because Update and posted callbacks can open or close
                // forms while the loop runs.
                ArrayList forms = new ArrayList(Application.OpenForms);
                foreach (Form form in forms)
                {
                    // Forms owned by another thread are skipped.
                    if (!form.InvokeRequired)
                    {
                        form.Update();
                    }
                }
                if (_uiThread == System.Threading.Thread.CurrentThread)
                {
                    RunPosts();
                }
            }
        }
        public static void SafePost(SendOrPostCallback del, object state)
        {
            // A null callback is ignored.
            SafePostItem item = SafePostItem.Create(del, state);
            if (item == null)
            {
                return;
            }
            lock (_postLock)
            {
                _postQueue.Add(item);
                // Coalesces calls: further items join the queue and are run by the handler already
                // posted.
                if (!_isPosted)
                {
                    if (MainSyncContext != null)
                    {
                        _isPosted = true;
                        MainSyncContext.Post(new SendOrPostCallback(MainContext_PostHandler), null);
                    }
                    else
                    {
                        Diagnostics.Unknown.Assert(false, "MainContext is not set");
                    }
                }
                
            }
        }
        /// <summary>
        /// Clearing the flag before running lets callbacks that call SafePost schedule a new
        /// handler instead of leaving their items in the queue.
        /// </summary>
        private static void MainContext_PostHandler(object state)
        {
            lock (_postLock)
            {
                _isPosted = false;
            }
            RunPosts();
        }
        private static void RunPosts()
        {
          
                // Takes and clears the queue under the lock, then runs the items outside it, so a
                // callback can call SafePost without deadlock; items added meanwhile wait for the
                // next run.
                List<SafePostItem> dele = null;
                lock (_postLock)
                {
                    dele = new List<SafePostItem>( _postQueue);
                    _postQueue.Clear();
                }

                if (dele == null)
                {
                    return;
                }
                // this is needed, because this function can be called inside the callback
                // for cleanup purposes.


                bool ret = false;
                // A failing callback is logged and the rest still run; a single assert follows if
                // any of them failed.
                foreach (SafePostItem item in dele)
                {
                    try
                    {
                        item.Invoke();
                    }
                    catch (Exception ex)
                    {
                        ret = true;
                        Log.Trace(ex);
                    }
                }
                if (ret)
                {
                    Diagnostics.Unknown.Assert(false, "Unhandled error from callee of WinTools.SafePost, see log for details");
                }
             
          
        }
    }
}
