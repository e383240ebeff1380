namespace VpxClient.ImageLibrary
{
   /// <summary>
   /// A field of a library's items that a search compares, by the name the library's query
   /// gives it.
   /// </summary>
   public class SearchField
   {
      private readonly string mName;

      public SearchField(string name)
      {
         mName = name;
      }

      public override string ToString()
      {
         return mName;
      }
   }
}
