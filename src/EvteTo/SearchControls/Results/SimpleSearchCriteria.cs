using EvteTo.SearchControls.Configuration;

namespace EvteTo.SearchControls.Results {
   /// <summary>
   /// This holds the type being searched and the text to search for.
   /// </summary>
   public interface SimpleSearchCriteria {
      /// <summary>
      /// Gets the search type
      /// </summary>
      SearchObjectType ObjectType {
         get;
      }

      /// <summary>
      /// Gets the default search text
      /// </summary>
      string SearchText {
         get;
      }
   }
}
