using System;
using System.Threading;

using QuabeVia.Utils;

namespace VpxClient.DevTools
{
   /// <summary>
   /// Developer menu "Flood Log": while on, a background thread writes to the log without pause,
   /// to try the client and its log under a flood of trace lines.
   /// </summary>
   internal static class FloodLogger
   {
      private static readonly object mLock = new object();
      private static Thread mThread;
      private static volatile bool mStop;

      public static void StartLogging()
      {
         lock (mLock)
         {
            if (mThread != null)
            {
               return;
            }
            mStop = false;
            mThread = new Thread(Flood);
            mThread.IsBackground = true;
            mThread.Name = "FloodLogger";
            mThread.Start();
         }
      }

      public static void StopLogging()
      {
         Thread thread;
         lock (mLock)
         {
            thread = mThread;
            mThread = null;
            mStop = true;
         }
         if (thread != null)
         {
            thread.Join();
         }
      }

      private static void Flood()
      {
         long count = 0;
         while (!mStop)
         {
            Log.Trace("FloodLogger " + (++count));
         }
      }
   }
}
