/*
 * Holds the object type and search text of a plain search, set once in the constructor.
 */
using EvteTo.SearchControls.Configuration;

namespace EvteTo.SearchControls.Results.Impl
{

   internal class SimpleSearchCriteriaImpl : SimpleSearchCriteria
   {
      #region SimpleSearchCriteria Members

      private readonly SearchObjectType mObjectType;
      public SearchObjectType ObjectType
      {
         get
         {
            return mObjectType;
         }
      }

      /// <summary>
      /// Backs SearchText and keeps the text exactly as passed in, so null or empty text is stored
      /// as is.
      /// </summary>
      private readonly string mMainSearchText;
      public string SearchText
      {
         get
         {
            return mMainSearchText;
         }
      }

      #endregion

      public SimpleSearchCriteriaImpl(SearchObjectType objectType, string searchText)
      {
         mObjectType = objectType;
         mMainSearchText = searchText;
      }
   }

}
