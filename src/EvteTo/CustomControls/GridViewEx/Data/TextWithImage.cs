using System;
using System.Drawing;

namespace EvteTo.CustomControls.GridViewEx.Data
{
   /// <summary>
   /// A cell value of a text with an image before it; it sorts and filters by its text.
   /// </summary>
   public class TextWithImage : IComparable
   {
      private readonly string mText;
      private readonly Image mImage;

      public TextWithImage(string text, Image image)
      {
         mText = text ?? string.Empty;
         mImage = image;
      }

      public string Text
      {
         get { return mText; }
      }

      public Image Image
      {
         get { return mImage; }
      }

      public int CompareTo(object obj)
      {
         TextWithImage other = obj as TextWithImage;
         return string.Compare(mText, other != null ? other.mText : Convert.ToString(obj), StringComparison.CurrentCultureIgnoreCase);
      }

      public override string ToString()
      {
         return mText;
      }
   }
}
