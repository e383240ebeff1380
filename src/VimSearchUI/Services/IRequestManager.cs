using System;
using EvteTo.VimServices;

namespace VimSearchUI.Services
{
   /// <summary>
   /// The searches running in the background, by id; a search no longer held was cancelled.
   /// </summary>
   internal interface IRequestManager
   {
      void AddRequest(SearchRequest searchRequest);

      SearchRequest SeekRequest(SearchInstance searchInstance);

      SearchRequest SeekRequest(Guid searchId);

      void RemoveRequest(Guid searchId);

      bool IsCanceledRequest(SearchRequest searchRequest);
   }
}
