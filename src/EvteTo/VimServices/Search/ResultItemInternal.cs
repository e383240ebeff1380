using System.Collections.Generic;
using QuabeVia.Utils;

namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Internal interface implemented by search instance result item.
   /// </summary>
   internal interface ResultItemInternal : ResultItem
   {
      /// <summary>
      /// Owner through which this object gets access to the services.
      /// </summary>
      SearchInstanceInternal Search {get;set;}


      /// <summary>
      /// Matched object itself.
      /// Used to create Custom Constraint (RelationshipConstraint) in TBVC.
      /// Has value only after drill down action.
      /// </summary>
      object MatchedObject { get; set;}


      /// <summary>
      /// Values of the properties associated with this result object
      /// </summary>
      ReadOnlyList<PropertyValue> Properties { get; set;}


      /// <summary>
      /// Properties of the matched object that caused to have this object included into
      /// search results set.
      /// </summary>
      List<PropertyDescriptor> MatchedProperties { get; set; }
   }
}
