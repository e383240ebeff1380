/*
 * Declares a string-keyed property bag that also reports its typed property ids and offers typed
 * lookups plus a raw value array.
 */
using System.Collections.Generic;

namespace EvteTo.Vim.Ui.Framework {
   public interface DynamicPropertySet : DynamicPropertySpec, IEnumerable<KeyValuePair<string, object>> {

      PropertyType Properties<PropertyType>();
      PropertyType Properties<PropertyType>(string key);
      PropertyType[] AllProperties<PropertyType>();

      object[] Values { get; }
   }
}
