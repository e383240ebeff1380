using System.Text;

namespace VpxClientCommon
{
   /// <summary>
   /// A style class of an HTML report: its name and the colours, font and alignment of the
   /// cells that have it.
   /// </summary>
   public class CSS
   {
      private readonly string mClassName;
      private readonly string mBackgroundColor;
      private readonly string mColor;
      private readonly string mFontSize;
      private readonly string mFontVariant;
      private readonly string mFontFamily;
      private readonly string mTextAlign;

      public CSS(string className, string backgroundColor, string color, string fontSize, string fontVariant,
                 string fontFamily, string textAlign)
      {
         mClassName = className;
         mBackgroundColor = backgroundColor;
         mColor = color;
         mFontSize = fontSize;
         mFontVariant = fontVariant;
         mFontFamily = fontFamily;
         mTextAlign = textAlign;
      }

      public string ClassName
      {
         get { return mClassName; }
      }

      /// <summary>
      /// The class as a style sheet rule; the properties not given are left out.
      /// </summary>
      public override string ToString()
      {
         StringBuilder rule = new StringBuilder("." + mClassName + " {");
         Append(rule, "background-color", mBackgroundColor);
         Append(rule, "color", mColor);
         Append(rule, "font-size", mFontSize);
         Append(rule, "font-variant", mFontVariant);
         Append(rule, "font-family", mFontFamily);
         Append(rule, "text-align", mTextAlign);
         return rule.Append(" }").ToString();
      }

      private static void Append(StringBuilder rule, string name, string value)
      {
         if (!string.IsNullOrEmpty(value))
         {
            rule.Append(' ').Append(name).Append(": ").Append(value).Append(';');
         }
      }
   }
}
