/*
 * Tracks one owner through its SynchronizationContext. Acquire records the caller's current
 * context, Release clears the lock only when called from that same context, and Lock marks it held
 * without recording an owner. ReleasedOrPossesed is true when the lock is free or when it is
 * queried from the owning context.
 */
using System.Threading;

namespace VpxClient.Licensing.InMemoryModel.Impl
{
   public class SyncLock
   {
      public bool ReleasedOrPossesed
      {
         get
         {
            return SynchronizationContext.Current == mSyncContext || !mLocked;
         }
      }

      /// <summary>
      /// Because no context is stored, a locked SyncLock reports ReleasedOrPossesed as false to a
      /// caller whose current context is not null.
      /// </summary>
      public void Lock()
      {
         VpxDebug.Assert(!mLocked, "This SyncLock has already been locked!");
         mLocked = true;
      }

      public void Acquire()
      {
         if ( !mLocked )
         {
            mLocked = true;
         }

         if ( mSyncContext == null )
         {
            mSyncContext = SynchronizationContext.Current;
         }
         else
         {
            VpxDebug.Assert(false, "The lock has already been acquired!");
         }
      }

      public void Release()
      {
         if ( mSyncContext == SynchronizationContext.Current  )
         {
            mSyncContext = null;
            mLocked = false;
         }
         else
         {
            VpxDebug.Assert(false, "The current SynchronizationContext doesn't posses the lock!");
         }
      }

      private bool mLocked;
      private SynchronizationContext mSyncContext;
   }
}
