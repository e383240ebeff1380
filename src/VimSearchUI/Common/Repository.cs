/*
 * Keeps a key-to-value map behind a reader/writer lock and serves arrays of its keys and values
 * that are built lazily and reused until the next write. AddItem inserts or overwrites under the
 * write lock and drops both cached arrays, so the next Keys or Values read copies the dictionary
 * afresh.
 */
using System;
using System.Collections.Generic;
using QuabeVia.Utils;

namespace VimSearchUI.Common
{
   [Serializable]
   internal class Repository<TKey, TValue>
   {
      #region Private Data
      readonly Dictionary<TKey, TValue> mItems = new Dictionary<TKey, TValue>();
      readonly RWLock mLock = new RWLock();

      /// <summary>
      /// Null means stale; once filled, the same array instance goes to every caller until AddItem
      /// clears it.
      /// </summary>
      TKey[] mKeyCache;
      TValue[] mValueCache;
      #endregion

      #region Private Methods
      private void InvalidateCache()
      {
         mKeyCache = null;
         mValueCache = null;
      }

      #endregion

      #region Public Properties

      public TValue this[TKey key]
      {
         get
         {
            using ( mLock.ReaderLock )
            {
               // A missing key yields default(TValue) instead of throwing, so a missing key and a
               // stored default look alike.
               if ( !mItems.ContainsKey( key ) )
               {
                  return default( TValue );
               }
               return mItems[key];
            }
         }
      }

      public TValue[] Values
      {
         get
         {
            // The writer lock is needed even though this is a read, because the first call after a
            // change assigns mValueCache.
            using ( mLock.WriterLock )
            {
               if ( mValueCache == null )
               {
                  mValueCache = new TValue[mItems.Values.Count];
                  mItems.Values.CopyTo( mValueCache, 0 );
               }

               return mValueCache;
            }
         }
      }

      public TKey[] Keys
      {
         get
         {
            using ( mLock.WriterLock )
            {
               if ( mKeyCache == null )
               {
                  mKeyCache = new TKey[mItems.Keys.Count];
                  mItems.Keys.CopyTo( mKeyCache, 0 );
               }
               return mKeyCache;
            }
         }
      }

      #endregion

      #region Public Methods

      public void AddItem( TKey key, TValue value )
      {
         // take the write lock since we need exclusive access
         // in the case where both the "in table" and "not in table"
         // cases share a common portion
         using ( mLock.WriterLock )
         {
            if ( !mItems.ContainsKey( key ) )
            {
               mItems.Add( key, value );
            }
            else
            {
               // overwrite old property
               mItems[key] = value;
            }

            InvalidateCache();
         }
      }
      #endregion
   }
}
