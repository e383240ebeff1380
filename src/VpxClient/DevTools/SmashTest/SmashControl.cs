/*
 * Drives the smash test: an enumerator obtained from the main chrome view for Settings.Spec is
 * advanced one step per tick of a WinForms timer until it reports no more items. mTraverser and
 * mTickTimer are the shared state, and ClearTraversal disposes and nulls both, which is what makes
 * IsRunning false on this path. When the spec selects the classic smash, Start and Stop hand off
 * to RepeatedSelectionChangeTest, and IsRunning then follows Devel.IsSmashRunning. Tick and Reset
 * step or drop the enumerator directly, without the timer.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using VpxClient.Common;
using QuabeVia.Utils;

namespace VpxClient.DevTools.SmashTest
{
    // Its like going on a smash and grab.  So much fun!
    internal static class SmashControl
    {
        static IEnumerator mTraverser = null;
        static Timer mTickTimer = null;
        public static void Start()
        {
            if (IsRunning)
            {
                return;
            }
            if (Settings.Spec.UseClassicSmash)
            {
                VpxClient.Common.Devel.RepeatedSelectionChangeTest.Start();
                return;
            }
            // This is a direct cast: a null MainView gives null and is handled below, but a main
            // view of another type throws InvalidCastException.
            VpxClient.Home.ChromeView theView = (VpxClient.Home.ChromeView)VpxClient.Common.Globals.TheApp.MainView;
            if (theView == null)
            {
                Log("Cannot initialize SmashTest (no chrome view).");
                return;
            }
            mTraverser = theView.GetTraverser(Settings.Spec);
            if (mTraverser == null)
            {
                Log("Cannot initialize SmashTest (no top-level traverser).");
                return;
            }
            else
            {
                Log("SmashTest initalized @ " + mTraverser.ToString());
                // The first step runs at once. If the traversal is already empty, TickOnce clears
                // it and no timer is created, and an exception from this first step propagates out
                // of Start.
                if (!TickOnce())
                {
                    // SmashTest didn't even begin to run
                    return;
                }
            }
            // A WinForms timer raises Tick on the UI thread, so each step runs between UI
            // messages, TickInterval milliseconds apart.
            mTickTimer = new System.Windows.Forms.Timer();
            mTickTimer.Interval = Settings.Spec.TickInterval;
            mTickTimer.Tick += delegate
            {
                TickOnce();
            };
            InterruptionCausingObjectRegistry.Add(mTickTimer);
            mTickTimer.Start();
        }

        // Private Helpers
        static bool TickOnce()
        {
            // Stays true only if logging or MoveNext throws. There is no catch, so the finally
            // block uses this flag to tell an exception from a normal finish while the exception
            // keeps propagating.
            bool bDoneOnException = true;
            bool fMore = false;
            try
            {
                Log("Tick!");
                fMore = mTraverser.MoveNext();
                if (fMore)
                {
                    Log("Smash @ " + mTraverser.ToString());
                }
                else
                {
                    Log("Smash completed.");
                }
                bDoneOnException = false;
            }
            finally
            {
                if (bDoneOnException)
                {
                    // When StopOnExceptions is false, the enumerator and timer are kept, so the
                    // next timer tick tries to move on again.
                    if (Settings.Spec.StopOnExceptions)
                    {
                        // We threw an exception.  We need to stop traversing and
                        // re-throw.  UnhandledExceptionManager will catch the rethrow.
                        ClearTraversal();
                    }
                }
                else if (!fMore)
                {
                    // We didn't throw an exception, but we ran out of things to look at
                    ClearTraversal();
                }
            }
            // False means the traversal finished and has been cleared; on an exception nothing is
            // returned, because the exception propagates.
            return fMore;
        }
        static void ClearTraversal()
        {
            // The timer is disposed first so that no further Tick can reach a traverser that is
            // being torn down.
            if (mTickTimer != null)
            {
                mTickTimer.Dispose();
                InterruptionCausingObjectRegistry.Remove(mTickTimer);
                mTickTimer = null;
            }
            // Enumerators from C# iterator blocks implement IDisposable, and disposing them runs
            // their pending finally blocks.
            IDisposable d = (mTraverser as IDisposable);
            if (d != null)
            {
                d.Dispose();
            }
            mTraverser = null;
        }
        #region Public Methods

        public static void Stop()
        {
            if (!IsRunning)
            {
                return;
            }
            // IsRunning was true with no traverser, so only the classic test can be running.
            if (mTraverser == null)
            {
                // Legacy path
                VpxClient.Common.Devel.RepeatedSelectionChangeTest.Stop();
            }
            else
            {
                ClearTraversal();
            }
        }
        public static void Flip()
        {
            if (IsRunning)
            {
                Stop();
            }
            else
            {
                Start();
            }
        }
        public static void ShowOptions(System.Windows.Forms.IWin32Window owner)
        {
            // Start re-reads Settings.Spec, so a restart after the dialog uses whatever values the
            // spec holds at that point.
            bool wasRunning = IsRunning;
            Stop();
            using (FormDebugTools dbgTools = new FormDebugTools())
            {
                dbgTools.ShowDialog(owner);
            }
            if (wasRunning)
            {
                Start();
            }
        }

        #endregion

        #region Public Properties
        public static bool IsRunning
        {
            get
            {
                return ((mTraverser != null) || VpxClient.Common.Devel.IsSmashRunning);
            }
        }
        #endregion

        #region Internal Methods TEMPORARY
        internal static void Tick()
        {
            // Steps without a timer and creates the traverser on first use. A finished traversal
            // is not cleared here, and once mTraverser is set, IsRunning reports true.
            if (mTraverser == null)
            {
                VpxClient.Home.ChromeView theView = (VpxClient.Home.ChromeView)VpxClient.Common.Globals.TheApp.MainView;
                mTraverser = theView.GetTraverser(Settings.Spec);
            }
            mTraverser.MoveNext();
        }
        internal static void Reset()
        {
            // Drops the reference without disposing the enumerator or stopping any timer.
            mTraverser = null;
        }
        #endregion

        #region Helpers
        static void Log(string message)
        {
            QuabeVia.Utils.Log.Trace(message, "SMASH");
        }
        #endregion
    }
}
