/*
 * One search result: the matched object, its property values, the search it belongs to, and a list
 * of matched property descriptors that is replaceable. ResultItem callers see the matched
 * descriptors as an array.
 */
using System.Collections.Generic;
using QuabeVia.Utils;

namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// One search result; it starts with no matched properties.
   /// </summary>
   internal class ResultItemImpl
      : ResultItemInternal
   {
      private SearchInstanceInternal _search;
      private object _matchedObject;
      private ReadOnlyList<PropertyValue> _properties;
      /// <summary>
      /// It starts as an empty list, so it is never null unless a caller sets it to null.
      /// </summary>
      private List<PropertyDescriptor> _matchedProperties = new List<PropertyDescriptor>();

      PropertyDescriptor[] ResultItem.MatchedProperties
      {
         // ToArray returns a new array, so changing it does not affect this item.
         get { return _matchedProperties.ToArray(); }
      }

      public SearchInstanceInternal Search
      {
         get { return _search; }
         set { _search = value; }
      }

      public object MatchedObject
      {
         get { return _matchedObject; }
         set { _matchedObject = value; }
      }

      public ReadOnlyList<PropertyValue> Properties
      {
         get { return _properties; }
         set { _properties = value; }
      }

      public List<PropertyDescriptor> MatchedProperties
      {
         get { return _matchedProperties; }
         set { _matchedProperties = value; }
      }
   }
}
