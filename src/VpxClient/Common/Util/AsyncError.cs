using System;
using QuabeVia;
using QuabeVia.Utils;
using VpxClientCommon.Util;

namespace VpxClient.Common.Util
{
   /// <summary>
   /// Return handlers for calls started without waiting: the error of a failed call is shown
   /// (or, by the silent handler, only logged), and every completed call is announced through
   /// AsyncOperationCompleted so views can refresh what it touched.
   /// </summary>
   public class AsyncError
   {
      public delegate void AsyncOperationCompletedHandler(MethodInvocation mi);

      public static event AsyncOperationCompletedHandler AsyncOperationCompleted;

      public static void Handler(MethodInvocation mi)
      {
         if (mi.Error != null)
         {
            Dialogs.ShowException(mi.Error);
         }
         OnCompleted(mi);
      }

      public static void SilentHandler(MethodInvocation mi)
      {
         if (mi.Error != null)
         {
            Log.Trace(mi.Error);
         }
         OnCompleted(mi);
      }

      public static void CompletionHandler(MethodInvocation mi)
      {
         Handler(mi);
      }

      public static void DatastoreErrorHandler(MethodInvocation mi)
      {
         Handler(mi);
      }

      /// <summary>
      /// Shows why the server refused a filter; a filter that was made needs nothing.
      /// </summary>
      public static void FilterCreationHandler(CreateFilterArgs args)
      {
         if (args.Error != null)
         {
            Dialogs.ShowException(args.Error);
         }
      }

      private static void OnCompleted(MethodInvocation mi)
      {
         AsyncOperationCompletedHandler completed = AsyncOperationCompleted;
         if (completed != null)
         {
            completed(mi);
         }
      }
   }
}
