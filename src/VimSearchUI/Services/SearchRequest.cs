/*
 * Immutable bundle of a search's id, instance, asynchronous operation and context, all set once in
 * the constructor and only read afterwards. The request manager stores requests under SearchId and
 * can also find one by its SearchInstance.
 */
using System;
using System.ComponentModel;

namespace VimSearchUI.Services
{
   using VimSearchUI.Common;

   using EvteTo.VimServices;

   using VpxClientCommon;
   using QuabeVia;

   /// <summary>
   /// The search request.
   /// </summary>
   public class SearchRequest
   {
      private readonly Guid mSearchId;

      private readonly SearchInstance mSearchInstance;

      private readonly AsyncOperation mAsyncOperation;

      private readonly SearchContext mSearchContext;

      public Guid SearchId
      {
         get
         {
            return mSearchId;
         }
      }

      public SearchInstance SearchInstance
      {
         get
         {
            return mSearchInstance;
         }
      }

      public AsyncOperation AsyncOperation
      {
         get
         {
            return mAsyncOperation;
         }
      }

      public SearchContext Context
      {
         get
         {
            return mSearchContext;
         }
      }

      /// <summary>
      /// Arguments are stored as given with no null checks, so a null surfaces only when a caller
      /// reads the property.
      /// </summary>
      public SearchRequest(
         Guid searchId,
         AsyncOperation asyncOperation ,
         SearchInstance searchInstance,
         SearchContext context
         )
      {
         mSearchId = searchId;
         mAsyncOperation = asyncOperation;
         mSearchInstance = searchInstance;
         mSearchContext = context;
      }
   }
}
