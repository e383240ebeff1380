namespace VimSearchUI.Formatting
{
   /// <summary>
   /// A formatted cell: its text and the index of its image among the formatter's images.
   /// </summary>
   public class ResultCell
   {
      private readonly string mText;
      private readonly int mImageIndex;

      public ResultCell(string text, int imageIndex)
      {
         mText = text;
         mImageIndex = imageIndex;
      }

      public string Text
      {
         get { return mText; }
      }

      public int ImageIndex
      {
         get { return mImageIndex; }
      }
   }
}
