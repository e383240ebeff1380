using System;

namespace VpxClient.RAS
{
   /// <summary>
   /// A piece of asynchronous work that a newer one can cancel: Run cancels the one running before
   /// and starts the next. The work checks HandleCancel at each step it resumes from; a cancelled
   /// or finished process cleans up once and reports Completed once.
   /// </summary>
   public abstract class CancelableProcess
   {
      private bool mCancelled;
      private bool mDone;
      private EventHandler mCompletedHandler;

      /// <summary>
      /// Called once the process has finished or has been cancelled; may be null.
      /// </summary>
      public EventHandler Completed
      {
         get { return mCompletedHandler; }
         set { mCompletedHandler = value; }
      }

      public bool Cancelled
      {
         get { return mCancelled; }
      }

      /// <summary>
      /// Cancels previous (if any) and starts next (if any).
      /// </summary>
      public static void Run(CancelableProcess previous, CancelableProcess next)
      {
         if (previous != null)
         {
            previous.Cancel();
         }
         if (next != null)
         {
            next.DoRun();
         }
      }

      public void Cancel()
      {
         mCancelled = true;
      }

      protected abstract void DoRun();

      /// <summary>
      /// Releases what the process holds; runs once, when it completes.
      /// </summary>
      protected virtual void DoCleanup()
      {
      }

      /// <summary>
      /// True when the process was cancelled; it is then completed (cleaned up) here.
      /// </summary>
      protected bool HandleCancel()
      {
         if (!mCancelled)
         {
            return false;
         }
         OnCompletion();
         return true;
      }

      protected void OnCompletion()
      {
         if (mDone)
         {
            return;
         }
         mDone = true;
         DoCleanup();
         if (mCompletedHandler != null)
         {
            mCompletedHandler(this, EventArgs.Empty);
         }
      }
   }
}
