using System.Collections.Specialized;
using System.Globalization;
using System.Text.RegularExpressions;

namespace EvteTo.CustomControls.Util
{
   /// <summary>
   /// String helpers of the controls.
   /// </summary>
   public static class StringA
   {
      /// <summary>
      /// Inserts value into the sorted list at its place: by number when numeric (entries that
      /// are not numbers go last), else by text ignoring case. Returns its index.
      /// </summary>
      public static int Insert(StringCollection list, string value, bool numeric)
      {
         int index = 0;
         while (index < list.Count && Compare(list[index], value, numeric) <= 0)
         {
            index++;
         }
         list.Insert(index, value);
         return index;
      }

      private static int Compare(string a, string b, bool numeric)
      {
         if (numeric)
         {
            double da, db;
            bool ha = double.TryParse(a, NumberStyles.Float, CultureInfo.CurrentCulture, out da);
            bool hb = double.TryParse(b, NumberStyles.Float, CultureInfo.CurrentCulture, out db);
            if (ha && hb)
            {
               return da.CompareTo(db);
            }
            if (ha != hb)
            {
               return ha ? -1 : 1;
            }
         }
         return string.Compare(a, b, true, CultureInfo.CurrentCulture);
      }

      /// <summary>
      /// Replaces each line break (CR LF, CR or LF) in text by replacement.
      /// </summary>
      public static string ReplaceCRLF(string text, string replacement)
      {
         return text == null ? null : Regex.Replace(text, "\r\n|\r|\n", replacement ?? string.Empty);
      }

      /// <summary>
      /// Makes every line break in text a CR LF, as Windows text boxes need.
      /// </summary>
      public static string EnforceCRLF(string text)
      {
         return ReplaceCRLF(text, "\r\n");
      }
   }
}
