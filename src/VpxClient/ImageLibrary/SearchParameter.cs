namespace VpxClient.ImageLibrary
{
   /// <summary>
   /// A condition of a search of a library's items: a field, how it is compared, and (in the
   /// subclass) the value; ToXQueryString gives it as the library's query takes it.
   /// </summary>
   public abstract class SearchParameter
   {
      public SearchField field;
      public SearchOperator operation;

      protected SearchParameter()
      {
      }

      protected SearchParameter(SearchField field, SearchOperator operation)
      {
         this.field = field;
         this.operation = operation;
      }

      public abstract string ToXQueryString();
   }
}
