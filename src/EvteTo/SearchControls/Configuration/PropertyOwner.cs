using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace EvteTo.SearchControls.Configuration {
   /// <summary>
   /// An owner is also a child, so owners can nest; SearchPropertyInfo is itself a PropertyOwner,
   /// which allows composite properties.
   /// </summary>
   public interface PropertyOwner : ChildEntity {
      /// <summary>
      /// Returns a read-only collection of properties
      /// </summary>
      ReadOnlyCollection<SearchPropertyInfo> Properties {
         // This collection is read-only, so every change must go through AddProperty,
         // RemoveProperty or ClearProperties.
         get;
      }

      /// <summary>
      /// Adds the specified property to the property collection
      /// </summary>
      /// <param name="property">The property to add</param>
      void AddProperty(SearchPropertyInfo property);

      /// <summary>
      /// This is the bulk form of AddProperty.
      /// </summary>
      void AddPropertyRange(IEnumerable<SearchPropertyInfo> properties);

      /// <summary>
      /// Removes the specified property from the collection
      /// </summary>
      /// <param name="property">The property to remove</param>
      void RemoveProperty(SearchPropertyInfo property);

      /// <summary>
      /// Clears the list of configurated properties
      /// </summary>
      void ClearProperties();
   }
}
