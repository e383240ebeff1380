using System;
using System.Collections.Generic;
using System.Globalization;

namespace VpxClient.Home
{
   /// <summary>
   /// Orders strings as the given culture sorts them.
   /// </summary>
   public class StringSorter : IComparer<string>
   {
      private readonly CultureInfo mCulture;

      public StringSorter(CultureInfo culture)
      {
         mCulture = culture;
      }

      public int Compare(string x, string y)
      {
         return string.Compare(x, y, false, mCulture);
      }
   }
}
