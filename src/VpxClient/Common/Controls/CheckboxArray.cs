/*
 * A typed wrapper over CollectionBase for CheckBox controls; the indexer casts each stored entry
 * back to CheckBox.
 */
using System.Collections;
using System.Windows.Forms;

namespace VpxClient.Common.Controls {
   public class CheckboxArray : CollectionBase {
      // Typed accessor.
      public CheckBox this[int ix] {
         get {
            return (CheckBox)List[ix];
         }
      }

      // Typed mutator
      public void Add( CheckBox cb ) {
         List.Add( cb );
      }
   }
}
