using System.Collections.Generic;

namespace EvteTo.SearchControls.Configuration {
   /// <summary>
   /// Because a property is also an owner, it can hold sub-properties as well as tokens.
   /// </summary>
   public interface SearchPropertyInfo : PropertyOwner {
      /// <summary>
      /// Gets or sets the property token list
      /// </summary>
      IList<SearchPropertyTokenInfo> Tokens {
         get;
         // The token list is settable as a whole, so callers can replace it entirely.
         set;
      }

   }
}
