using System;
using System.Collections.Generic;
using System.Threading;

using QuabeVia.Utils;

namespace QuabeVia.Utils
{
   public abstract class WeakMap
   {
      /// <summary>
      /// Cleanup runs every 120000 ms, starting one period after the type is first used.
      /// </summary>
      private const int CLEANUP_PERIOD = 2 * 60 * 1000;  // 2 minutes
      private static Timer mTimer = null;

      /// <summary>
      /// Needed to protect access to the collection of live WeakMaps
      /// </summary>
      private static object mLiveMapsLock = new object();

      /// <summary>
      /// Contains all the WeakMap's that we're tracking
      /// </summary>
      private static List<WeakReference<WeakMap>> mLiveMaps = new List<WeakReference<WeakMap>>();

      /// <summary>
      /// All classes that derived from WeakMap must provide a Cleanup routine that's used to do periodic
      /// memory management.
      /// </summary>
      protected abstract void Cleanup();

      /// <summary>
      /// Registers the WeakMap into our collection of all active WeakMap's.
      /// </summary>
      protected WeakMap()
      {
         lock (mLiveMapsLock)
         {
            // Added directly, so it relies on an implicit conversion from WeakMap to
            // WeakReference<WeakMap>.
            mLiveMaps.Add(this);
         }
      }
      /// <summary>
      /// Initializes the static data and starts the periodic cleanup timer.
      /// </summary>
      static WeakMap()
      {
         // Held in a static field so the timer stays reachable and keeps firing.
         mTimer = new Timer(delegate(object obj) { PeriodicCleanup(); }, null, CLEANUP_PERIOD, CLEANUP_PERIOD);
      }

      private static void PeriodicCleanup()
      {
         ThreadPriority priorForthread = Thread.CurrentThread.Priority;
         // Lowers priority of the pool thread for the sweep; the finally block restores it before
         // the thread is reused.
         Thread.CurrentThread.Priority = ThreadPriority.BelowNormal;
         try
         {
            // Snag a local copy of all the WeakMaps that we're tracking
            List<WeakReference<WeakMap>> tempList;
            lock (mLiveMapsLock)
            {
               tempList = new List<WeakReference<WeakMap>>(mLiveMaps);
               // The list is swapped out so constructors can register new maps while cleanup runs
               // outside the lock.
               mLiveMaps = new List<WeakReference<WeakMap>>();
            }

            // Loop over all the WeakMaps and call cleanup
            foreach (WeakReference<WeakMap> wr in tempList)
            {
               if (wr.IsAlive)
               {
                  // Grab a local copy
                  WeakMap wm = wr.Target;
                  if (wm != null)
                  {
                     // Only maps still alive are cleaned and re-registered; dead references are
                     // dropped by leaving them out.
                     wm.Cleanup();
                     lock (mLiveMapsLock)
                     {
                        mLiveMaps.Add(wm);
                     }
                  }
               }
            }

         }
         catch (Exception e)
         {
            // Errors are logged only; maps not yet re-registered by then drop out of later sweeps.
            Log.Trace(e);
         }
         finally
         {
            Thread.CurrentThread.Priority = priorForthread;
         }
      }
   }
}
