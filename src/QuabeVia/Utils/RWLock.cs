using System;
using System.Threading;

namespace QuabeVia.Utils
{
   /// <summary>
   /// Reader-writer lock taken in a using block: ReaderLock and WriterLock acquire the lock and
   /// return the object whose Dispose releases it. Reads may nest on one thread.
   /// </summary>
   public class RWLock
   {
      readonly ReaderWriterLockSlim mLock = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);

      public IDisposable ReaderLock
      {
         get
         {
            mLock.EnterReadLock();
            return new Releaser(mLock.ExitReadLock);
         }
      }

      public IDisposable WriterLock
      {
         get
         {
            mLock.EnterWriteLock();
            return new Releaser(mLock.ExitWriteLock);
         }
      }

      sealed class Releaser : IDisposable
      {
         Action mExit;

         public Releaser(Action exit) { mExit = exit; }

         public void Dispose()
         {
            Action exit = mExit;
            mExit = null;
            if (exit != null)
            {
               exit();
            }
         }
      }
   }
}
