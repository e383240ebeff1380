/*
 * Carries the id of a search together with a result set, both fixed at construction, for handlers
 * of search result events.
 */
using System;
using VimSearchUI.Result;

namespace VimSearchUI.Services
{
   public class SearchResultEventArgs : EventArgs
   {
      readonly Guid _searchId;
      readonly SearchResultSet _resultSet;

      public Guid SearchId
      {
         get { return _searchId; }
      }

      public SearchResultSet ResultSet
      {
         get { return _resultSet; }
      }

      public SearchResultEventArgs(Guid searchId, SearchResultSet resultSet)
      {
         _searchId = searchId;
         _resultSet = resultSet;
      }
   }
}
