/*
 * Keeps a registry of running search requests keyed by search id, guarded by a reader-writer lock.
 * The dictionary and the lock are static, so every instance sees the same requests. A request
 * counts as canceled once it is no longer registered, so removal is what IsCanceledRequest
 * reports.
 */
using System;
using System.Collections.Generic;

namespace VimSearchUI.Services.Impl
{
   using VimSearchUI.Common;

   using EvteTo.VimServices;

   using System.Threading;

   /// <summary>
   /// The request manager impl.
   /// </summary>
   internal class RequestManagerImpl : IRequestManager
   {
      private static readonly Dictionary<Guid, SearchRequest> mSearchRequests = new Dictionary<Guid, SearchRequest>();

      private static readonly ReaderWriterLock mLocker = new ReaderWriterLock();
      /// <summary>
      /// Milliseconds to wait for the lock. ReaderWriterLock throws ApplicationException when the
      /// wait runs out, and because acquisition sits before each try, no release is attempted in
      /// that case.
      /// </summary>
      private const int LOCK_TIMEOUT = 1000;

      public SearchRequest SeekRequest(SearchInstance searchInstance)
      {
         mLocker.AcquireReaderLock(LOCK_TIMEOUT);
         try
         {
            // A linear scan comparing instances with ==; the first match in enumeration order is
            // returned.
            foreach (KeyValuePair<Guid, SearchRequest> req in mSearchRequests)
            {
               if (req.Value.SearchInstance == searchInstance)
               {
                  return req.Value;
               }
            }
            return null;
         }
         finally
         {
            mLocker.ReleaseReaderLock();
         }
      }

      public SearchRequest SeekRequest(Guid searchId)
      {
         mLocker.AcquireReaderLock(LOCK_TIMEOUT);
         try
         {
            if (mSearchRequests.ContainsKey(searchId))
            {
               return mSearchRequests[searchId];
            }
            return null;
         }
         finally
         {
            mLocker.ReleaseReaderLock();
         }
      }

      public void AddRequest(SearchRequest searchRequest)
      {
         mLocker.AcquireWriterLock(LOCK_TIMEOUT);
         try
         {
            // A request whose id is already present replaces the earlier one.
            if (!mSearchRequests.ContainsKey(searchRequest.SearchId))
            {
               mSearchRequests.Add(searchRequest.SearchId, searchRequest);
            }
            else
            {
               mSearchRequests[searchRequest.SearchId] = searchRequest;
            }
         }
         finally
         {
            mLocker.ReleaseWriterLock();
         }
      }

      public void RemoveRequest(Guid searchId)
      {
         mLocker.AcquireWriterLock(LOCK_TIMEOUT);
         try
         {
            // Removing an unknown id does nothing.
            if (mSearchRequests.ContainsKey(searchId))
            {
               mSearchRequests.Remove(searchId);
            }
         }
         finally
         {
            mLocker.ReleaseWriterLock();
         }
      }
      
      public bool IsCanceledRequest(SearchRequest searchRequest)
      {
         mLocker.AcquireReaderLock(LOCK_TIMEOUT);
         try
         {
            // True for any request never added or already removed, not only for ones that were
            // explicitly canceled.
            return !mSearchRequests.ContainsKey(searchRequest.SearchId);
         }
         finally
         {
            mLocker.ReleaseReaderLock();
         }
      }
   }
}
