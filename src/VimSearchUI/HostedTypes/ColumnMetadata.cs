namespace VimSearchUI.HostedTypes
{
   /// <summary>
   /// Immutable column header text paired with a weight that orders the column.
   /// </summary>
   public class ColumnMetadata
   {
      private readonly string mTitle;
      private readonly int mWeight;

      public string Title
      {
         get { return mTitle; }
      }

      public int Weight
      {
         get { return mWeight; }
      }
      
      /// <summary>
      /// The instantiation of object is done using a string represtnting the column's title and an integer as weight.
      /// The weight gives information of the columns priority when processing them.
      /// The title string is displayed in the column's header.
      /// </summary>
      public ColumnMetadata(string title, int weight)
      {
         mTitle = title;
         mWeight = weight;
      }
   }
}
