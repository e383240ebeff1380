namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// How a property constraint compares the property with its value.
   /// </summary>
   public enum ComparisonOperator
   {
      equals,
      equalsExact,
      notEquals,
      contains,
      containsTight,
      /// <summary>
      /// The keywords of the value are looked for in every text-searchable property.
      /// </summary>
      fullText
   }
}
