/*
 * Orders ListViewItems by the value in one column, for use as a list view's sort comparer. Compare
 * returns early when there is no column, no order or the same item, and puts null items first.
 * Otherwise it asks GetValue for each row's cell value and CompareValues to order the two, then
 * negates the result for descending order. GetValue takes a ListViewSubItemEx SortValue first,
 * then the ObjectEx in the cell's Tag, then the cell text. CompareValues compares same-typed
 * non-string values directly and compares anything else as text, by the column's ColumnStyle,
 * using ParseNumber to read numbers with size or frequency units.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// Compares two rows of a ListViewEx by one column, as the column's ColumnStyle says: a cell's
   /// SortValue (ListViewSubItemEx) or its object's own value (meter level, check state) first;
   /// then numbers and sizes by value, dates as dates, and anything else as text ignoring case.
   /// Equal rows compare equal, so a stable sort keeps their order.
   /// </summary>
   public class ListViewExComparer : IComparer, IComparer<ListViewItem>
   {
      /// <summary>
      /// Group 1 captures a leading signed number that may contain commas, dots, spaces or
      /// non-breaking spaces. Group 2 captures an optional unit: a byte size such as B, KB or MiB,
      /// a frequency such as MHz, or a percent sign. Only the start is anchored, so any text after
      /// the match is ignored.
      /// </summary>
      private static readonly Regex NumberPattern =
         new Regex(@"^\s*([-+]?[0-9][0-9,. \u00a0]*)\s*([KMGTP]?i?B|[KMGT]?Hz|%)?", RegexOptions.IgnoreCase);

      /// <summary>
      /// Used only to look up the column header's style; when it is null, every column compares as
      /// Text.
      /// </summary>
      private readonly ListViewEx mList;
      private readonly int mColumn;
      private readonly SortOrder mOrder;

      public ListViewExComparer(ListViewEx list, int column, SortOrder order)
      {
         mList = list;
         mColumn = column;
         mOrder = order;
      }

      public int Column
      {
         get { return mColumn; }
      }

      public SortOrder Order
      {
         get { return mOrder; }
      }

      int IComparer.Compare(object x, object y)
      {
         return Compare(x as ListViewItem, y as ListViewItem);
      }

      public int Compare(ListViewItem x, ListViewItem y)
      {
         // A negative column or SortOrder.None makes every pair equal, so sorting keeps the
         // current order.
         if (mColumn < 0 || mOrder == SortOrder.None || x == y)
         {
            return 0;
         }
         if (x == null || y == null)
         {
            // Null items come first in both orders, because this returns before the descending
            // negation.
            return x == null ? -1 : 1;
         }
         int result = CompareValues(GetValue(x), GetValue(y));
         return mOrder == SortOrder.Descending ? -result : result;
      }

      private object GetValue(ListViewItem item)
      {
         // A row with fewer cells than the column sorts as an empty string.
         if (mColumn >= item.SubItems.Count)
         {
            return string.Empty;
         }
         ListViewItem.ListViewSubItem subItem = item.SubItems[mColumn];
         ListViewSubItemEx subItemEx = subItem as ListViewSubItemEx;
         if (subItemEx != null && subItemEx.SortValue != null)
         {
            return subItemEx.SortValue;
         }
         ObjectEx obj = subItem.Tag as ObjectEx;
         if (obj != null)
         {
            // A TextObject sorts by its Text; other kinds sort by SortKey, for example a
            // MeterObject's Level as an int.
            return obj is TextObject ? ((TextObject)obj).Text : obj.SortKey;
         }
         return subItem.Text ?? string.Empty;
      }

      private int CompareValues(object a, object b)
      {
         string sa = a as string;
         string sb = b as string;
         // Two non-string values of the same comparable type, such as two int meter levels,
         // compare natively and skip the column style.
         if (sa == null && sb == null && a != null && b != null && a.GetType() == b.GetType() && a is IComparable)
         {
            return ((IComparable)a).CompareTo(b);
         }
         if (sa == null || sb == null)
         {
            if (a is IComparable && b != null && a.GetType() == b.GetType())
            {
               return ((IComparable)a).CompareTo(b);
            }
            // Mixed or null values fall back to current-culture text, and null becomes an empty
            // string.
            sa = sa ?? Convert.ToString(a, CultureInfo.CurrentCulture) ?? string.Empty;
            sb = sb ?? Convert.ToString(b, CultureInfo.CurrentCulture) ?? string.Empty;
         }
         // Without a list or a header, the column is treated as Text.
         ColumnHeaderEx column = mList != null ? mList.GetColumnHeader(mColumn) : null;
         ColumnStyle style = column != null ? column.ColumnStyle : ColumnStyle.Text;
         switch (style)
         {
            case ColumnStyle.Integer:
            case ColumnStyle.NumberDescending:
            case ColumnStyle.ImageTextMeter:
            case ColumnStyle.FileSize:
               // Numeric styles compare parsed values, so "9 KB" sorts before "1 MB" (9216 <
               // 1048576).
               return CompareNumbers(ParseNumber(sa), ParseNumber(sb), sa, sb);
            case ColumnStyle.DateTime:
               DateTime da, db;
               bool ha = DateTime.TryParse(sa, CultureInfo.CurrentCulture, DateTimeStyles.None, out da);
               bool hb = DateTime.TryParse(sb, CultureInfo.CurrentCulture, DateTimeStyles.None, out db);
               if (ha && hb)
               {
                  return da.CompareTo(db);
               }
               // When only one side parses as a date, that side sorts after the other.
               if (ha != hb)
               {
                  return ha ? 1 : -1;
               }
               // When neither side is a date, the pair falls through to the text comparison below.
               break;
         }
         return string.Compare(sa, sb, StringComparison.CurrentCultureIgnoreCase);
      }

      private static int CompareNumbers(double? a, double? b, string sa, string sb)
      {
         if (a.HasValue && b.HasValue)
         {
            return a.Value.CompareTo(b.Value);
         }
         if (a.HasValue != b.HasValue)
         {
            // A cell without a number (empty, "N/A") sorts before every number.
            return a.HasValue ? 1 : -1;
         }
         // When neither cell holds a number, the two are ordered as text, ignoring case.
         return string.Compare(sa, sb, StringComparison.CurrentCultureIgnoreCase);
      }

      /// <summary>
      /// The number at the start of text, scaled by a size unit after it (KB, MB, GB, TB, PB, by
      /// 1024) or a frequency unit (KHz, MHz, GHz, by 1000); null when text does not start with a
      /// number. For example "1.50 GB" gives 1610612736.
      /// </summary>
      public static double? ParseNumber(string text)
      {
         // Null or empty text yields null, which CompareNumbers places before every number.
         if (string.IsNullOrEmpty(text))
         {
            return null;
         }
         Match match = NumberPattern.Match(text);
         if (!match.Success)
         {
            return null;
         }
         // Spaces and non-breaking spaces are removed before parsing, so "1 024" becomes "1024".
         string digits = match.Groups[1].Value.Replace(" ", string.Empty).Replace("\u00a0", string.Empty).Trim();
         NumberFormatInfo format = CultureInfo.CurrentCulture.NumberFormat;
         double value;
         // If the current culture cannot read the digits, the invariant culture is tried before
         // giving up.
         if (!double.TryParse(digits, NumberStyles.Number, format, out value)
             && !double.TryParse(digits, NumberStyles.Number, CultureInfo.InvariantCulture, out value))
         {
            return null;
         }
         // The unit is upper-cased so the checks below ignore case.
         string unit = match.Groups[2].Success ? match.Groups[2].Value.ToUpperInvariant() : string.Empty;
         // Frequency units scale by powers of 1000, so "2.4 GHz" gives 2.4e9. A bare "Hz" has 'H'
         // as its first letter, so it is not scaled.
         if (unit.EndsWith("HZ"))
         {
            switch (unit[0])
            {
               case 'K': value *= 1e3; break;
               case 'M': value *= 1e6; break;
               case 'G': value *= 1e9; break;
               case 'T': value *= 1e12; break;
            }
         }
         else if (unit.Length > 1)
         {
            // Size units scale by powers of 1024, and "KiB" scales like "KB". A bare "B" and "%"
            // are single characters, so they are not scaled.
            switch (unit[0])
            {
               case 'K': value *= 1024d; break;
               case 'M': value *= 1024d * 1024; break;
               case 'G': value *= 1024d * 1024 * 1024; break;
               case 'T': value *= 1024d * 1024 * 1024 * 1024; break;
               case 'P': value *= 1024d * 1024 * 1024 * 1024 * 1024; break;
            }
         }
         return value;
      }
   }
}
