/*
 * Makes asynchronous server calls blocking by polling. Each public method starts a call with
 * OnMethodComplete as its callback, then WaitForCompletion pumps window messages and sleeps in 50
 * ms steps. The wait ends when a callback sets mCompleted, WaitForCompletionEnabled is set to
 * false, or the iteration limit runs out. Invocation and task errors are rethrown to the caller.
 * The completion flag, current invocation and task info are instance fields, so an instance can
 * serve only one call at a time.
 */
namespace VpxClient.Common.Util
{
   using System;
   using System.Threading;
   using System.Windows.Forms;
   using QuabeVia;
   using VpxClientCommon;
   using VpxClientCommon.Util;
   using Vmomi;
   using Cluster = Vmomi.Cluster;
   using VpxClient.Common.Localization;

   /// <summary>
   /// AsyncBlocker.cs implements synchronous handling of method invocations
   /// in VirtualInfrastructure.cs b/c vpxClient just isn't architected to 
   /// handle async calls in a nice clean way.  Nobody have the time to tidy up
   /// the whole architecture for what is currently only a single need.
   /// </summary>
   internal class AsyncBlocker
   {
      /// <summary>
      /// The seconds are turned into a count of 50 ms polls; for example 30 gives 30 * 1000 / 50 =
      /// 600. A negative value removes the limit, and 0 makes any wait that has not already
      /// finished throw TimeoutException.
      /// </summary>
      public AsyncBlocker( int totalWaitForCompletionInSecs )
      {
         mMaxIterations = totalWaitForCompletionInSecs * 1000 / WAIT_INTERVAL;
      }

      /// <summary>
      /// Setting this to false makes a pending or later wait throw
      /// InterruptedBeforeCompletionException unless the call has already finished; setting it to
      /// true clears that.
      /// </summary>
      public bool WaitForCompletionEnabled
      {
         set
         {
            mInterrupted = ! value;
         }
      }

      public Vmomi.Host.ConnectInfo QueryConnectionInfo(
         Datacenter dc,
         string hostname,
         int port,
         string sslThumbprint,
         string username,
         string password )
      {
         mInvocation = 
            dc.QueryConnectionInfo(
               hostname,
               port,
               username,
               password,
               sslThumbprint,
               OnMethodComplete );
         WaitForCompletion();
         // The result is cast straight to ConnectInfo once the wait returns without throwing.
         return (Vmomi.Host.ConnectInfo)mInvocation.ReturnValue;
      }

      public Cluster.TransitionalEVCManager.CheckResultArray CheckAddHost(
         Vmomi.Host.ConnectSpec spec,
         ClusterComputeResource cluster )
      {
         VpxDebug.Assert( cluster != null );
         // Three waits in a row: one to fetch the transitional EVC manager, one to start
         // CheckAddHost, which returns a Task, and one until TaskMonitor reports that the task has
         // finished.
         mInvocation = cluster.TransitionalEVCManager( OnMethodComplete );
         WaitForCompletion();
         Cluster.TransitionalEVCManager trEVCManager = 
            mInvocation.ReturnValue as Cluster.TransitionalEVCManager;
         VpxDebug.Assert( trEVCManager != null );
         if (trEVCManager != null)
         {
            mInvocation = trEVCManager.CheckAddHost( spec, OnMethodComplete );
            WaitForCompletion();
            Task checkAddHost = mInvocation.ReturnValue as Task;
            // OnTaskComplete sets mCompleted only when the task reaches success or error, so other
            // states keep this wait polling.
            TaskMonitor.Watch( checkAddHost, OnTaskComplete );
            WaitForCompletion();
            VpxDebug.Assert( mTaskInfo != null );
            // A cancelled task is reported as an interruption, not as an empty result.
            if (mTaskInfo.Cancelled)
            {
               throw new InterruptedBeforeCompletionException();
            }
            if (mTaskInfo.Result != null)
            {
               return 
                  (Cluster.TransitionalEVCManager.CheckResultArray)mTaskInfo.Result;
            }
         }
         // An empty array is returned when no EVC manager came back or the task produced no
         // result.
         return new Cluster.TransitionalEVCManager.CheckResultArray();
      }

      private void WaitForCompletion()
      {
         for (int n = 0;
            ((n < mMaxIterations) || (mMaxIterations < 0)) && 
               (!mCompleted) && (!mInterrupted);
            n++ )
         {
            // Pumping messages keeps the window responsive while this thread waits for the
            // callback.
            Application.DoEvents();
            Thread.Sleep( WAIT_INTERVAL );
         }
         // An interruption only throws when the call has not completed; a completed call is still
         // returned after a late interrupt.
         if (mInterrupted && ! mCompleted)
         {
            throw new InterruptedBeforeCompletionException();
         }
         if (! mCompleted)
         {
            throw new TimeoutException();
         }
         // The flag is cleared before any error is rethrown, so the next wait starts unset.
         mCompleted = false;
         if ((mInvocation != null) && (mInvocation.Error != null))
         {
            throw mInvocation.Error;
         }
         // Task errors are checked on each wait, after the invocation's own error.
         if ((mTaskInfo != null) && (mTaskInfo.Error != null))
         {
            throw mTaskInfo.Error;
         }
      }

      private void OnMethodComplete( MethodInvocation mi )
      {
         mCompleted = true;
      }

      private void OnTaskComplete( TaskMonitor tm )
      {
         mTaskInfo = tm.TaskInfo;
         if (mTaskInfo.State_ == TaskInfo.State.success ||
            mTaskInfo.State_ == TaskInfo.State.error)
         {
            mCompleted = true;
         }
      }

      private bool mCompleted = false;
      private bool mInterrupted = false;
      private MethodInvocation mInvocation = null;
      private int mMaxIterations = 0;
      private TaskInfo mTaskInfo = null;
      /// <summary>
      /// Poll interval in milliseconds, used both to sleep and to turn the constructor's seconds
      /// into iterations.
      /// </summary>
      private static int WAIT_INTERVAL = 50;

      /// <summary>
      /// Both exception types take their messages from localized resources and keep the
      /// serialization constructor.
      /// </summary>
      [Serializable]
      public class InterruptedBeforeCompletionException : Exception
      {
         public InterruptedBeforeCompletionException() :
            base( Resource.GetString( "AsyncBlocker.Interrupted" ) )
         {
         }

         protected InterruptedBeforeCompletionException (
           System.Runtime.Serialization.SerializationInfo info,
           System.Runtime.Serialization.StreamingContext context) :
             base(info, context)
         {
         }
      }

      [Serializable]
      public class TimeoutException : Exception
      {
         public TimeoutException() :
            base( Resource.GetString( "AsyncBlocker.Timeout" ) )
         {
         }
         protected TimeoutException(
           System.Runtime.Serialization.SerializationInfo info,
           System.Runtime.Serialization.StreamingContext context) :
             base(info, context)
         {
         }
      }

   }
}
