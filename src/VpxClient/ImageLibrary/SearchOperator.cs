namespace VpxClient.ImageLibrary
{
   /// <summary>
   /// How a search compares a date field: on that day, on or before it, on or after it.
   /// </summary>
   public enum SearchOperator
   {
      On,
      Before,
      After
   }
}
