using System.Collections.Generic;
using System.Drawing;
using VimSearchUI.Result;

namespace VimSearchUI.Formatting
{
   /// <summary>
   /// Base of the cell formatters: the text is the row's value for the column unless a formatter
   /// says otherwise; each formatter picks the image and lists its images.
   /// </summary>
   public abstract class FormatterBase
   {
      private IList<Image> mPossibleImages;

      public IList<Image> PossibleImages
      {
         get
         {
            if (mPossibleImages == null)
            {
               mPossibleImages = new List<Image>(AddPossibleImages());
            }
            return mPossibleImages;
         }
      }

      public ResultCell FormatCell(SearchResultRow row, SearchResultColumn column)
      {
         return new ResultCell(FormatText(row, column), FormatImageIndex(row, column));
      }

      protected virtual string FormatText(SearchResultRow row, SearchResultColumn column)
      {
         return Common.Utils.FormatValue(row[column]);
      }

      protected abstract int FormatImageIndex(SearchResultRow row, SearchResultColumn column);

      protected abstract Image[] AddPossibleImages();
   }
}
