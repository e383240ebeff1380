/*
 * Static logging and assertion helpers that forward to the diagnostics and logger of the current
 * Vmomi service, and fall back to Unknown instances while no service is set.
 */
namespace VpxClient
{
   public class VpxDebug
   {
      private static QuabeVia.Utils.Diagnostics VIDebug
      {
         get
         {
            // The service is read again on every access, and this null check keeps calls made
            // while no service is set from dereferencing null; they go to the Unknown diagnostics
            // instead.
            if (VpxClient.Common.Globals.Vmomi.Service == null)
            {
               return QuabeVia.Utils.Diagnostics.Unknown;
            }
            return VpxClient.Common.Globals.Vmomi.Service.VIDebug;
         }
      }

      public static QuabeVia.Utils.Logger Log
      {
         get
         {
            if (VpxClient.Common.Globals.Vmomi.Service == null)
            {
               return QuabeVia.Utils.Logger.Unknown;
            }
            return VpxClient.Common.Globals.Vmomi.Service.Log;
         }
      }

      /// <summary>
      /// Writes message to the log.
      /// </summary>
      public static void Print(string message)
      {
         Log.Trace(message);
      }

      public static void Assert(bool condition)
      {
         VIDebug.Assert(condition);
      }

      public static void Assert(bool condition, string message)
      {
         VIDebug.Assert(condition, message);
      }

      public static void Assert(bool condition, string message, string detailMessage)
      {
         VIDebug.Assert(condition, message, detailMessage);
      }

      /// <summary>
      /// An assertion that names the bug it guards against and that bug's priority.
      /// </summary>
      public static void AssertVSTF(int bug, int priority, bool condition, string message)
      {
         // Folds bug and priority into the detail text; for example bug 42 with priority 1 gives
         // "Bug 42 (priority 1)".
         VIDebug.Assert(condition, message, "Bug " + bug + " (priority " + priority + ")");
      }
   }

}
