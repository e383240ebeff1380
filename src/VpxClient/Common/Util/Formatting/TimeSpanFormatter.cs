using System;
using System.Globalization;

namespace VpxClient.Common.Util.Formatting
{
   /// <summary>
   /// Writes a time span as hours and minutes (and seconds while ShowSeconds is set), with the
   /// whole days before them: "2.05:30" is two days, five hours and thirty minutes. The sign of
   /// the span is dropped.
   /// </summary>
   public class TimeSpanFormatter
   {
      private bool mShowSeconds = true;

      public bool ShowSeconds
      {
         get { return mShowSeconds; }
         set { mShowSeconds = value; }
      }

      public string Format(TimeSpan span)
      {
         span = span.Duration();
         string text = span.ToString(mShowSeconds ? @"hh\:mm\:ss" : @"hh\:mm", CultureInfo.CurrentCulture);
         return span.Days > 0 ? span.Days.ToString(CultureInfo.CurrentCulture) + "." + text : text;
      }
   }
}
