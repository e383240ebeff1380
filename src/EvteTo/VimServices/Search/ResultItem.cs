using QuabeVia.Utils;

namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// One object a search found, with the values of its properties that were retrieved.
   /// </summary>
   public interface ResultItem
   {
      object MatchedObject { get; }
      ReadOnlyList<PropertyValue> Properties { get; }

      /// <summary>
      /// Properties whose values made the object match.
      /// </summary>
      PropertyDescriptor[] MatchedProperties { get; }
   }
}
