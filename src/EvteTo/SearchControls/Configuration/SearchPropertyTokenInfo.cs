using System;
using System.Collections.Generic;
using System.Collections;

namespace EvteTo.SearchControls.Configuration {
   /// <summary>
   /// This describes one input part of a property criterion; its value is held separately in a
   /// TokenCriterion.
   /// </summary>
   public interface SearchPropertyTokenInfo {

      /// <summary>
      /// Gets or sets the token type
      /// </summary>
      Type Type {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the token tag
      /// </summary>
      object Tag {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the possible values
      /// </summary>
      IList<KeyValuePair<string, object>> PossibleValues {
         // Each pair holds a display string and the value it stands for.
         get;
         set;
      }
   }
}
