using System;
using System.Globalization;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// Sizes and durations as the lists and summaries show them.
   /// </summary>
   public static class Format
   {
      public const long base1024 = 1024;

      private static readonly string[] sPrefixes = { "", "K", "M", "G", "T", "P", "E" };

      /// <summary>
      /// A size in bytes, in the largest unit it fills, with 2 decimals.
      /// </summary>
      public static string Storage(double value)
      {
         return Storage(value, 2);
      }

      public static string Storage(double value, int precision)
      {
         return Storage(value, precision, null, null, "B", base1024);
      }

      /// <summary>
      /// value counted in unitsIn ("k", "m", "g" …; null for units), shown in unitsOut (null for
      /// the largest unit the value fills) with precision decimals and the unit's prefix before
      /// suffix; a unit is numBase of the one below it.
      /// </summary>
      public static string Storage(double value, int precision, string unitsIn, string unitsOut, string suffix, long numBase)
      {
         if (numBase <= 1)
         {
            numBase = base1024;
         }
         int unit = PrefixIndex(unitsIn);
         int outUnit = unitsOut == null ? -1 : PrefixIndex(unitsOut);
         if (outUnit >= 0)
         {
            for (; unit < outUnit; unit++)
            {
               value /= numBase;
            }
            for (; unit > outUnit; unit--)
            {
               value *= numBase;
            }
         }
         else
         {
            while (Math.Abs(value) >= numBase && unit < sPrefixes.Length - 1)
            {
               value /= numBase;
               unit++;
            }
         }
         string number = value.ToString("F" + Math.Max(0, precision), CultureInfo.CurrentCulture);
         return number + " " + sPrefixes[unit] + (suffix ?? string.Empty);
      }

      private static int PrefixIndex(string units)
      {
         if (string.IsNullOrEmpty(units))
         {
            return 0;
         }
         int index = Array.IndexOf(sPrefixes, units.Substring(0, 1).ToUpperInvariant());
         return index < 0 ? 0 : index;
      }

      /// <summary>
      /// The port a license server listens on when its address names none.
      /// </summary>
      private const string DefaultLicenseServerPort = "27000";

      /// <summary>
      /// A license server address as the server takes it, port@host: an address that names no
      /// port ("srv") gets the default one ("27000@srv"); one with a port is kept as it is.
      /// </summary>
      public static string LicenseServerToFlexNet(string address)
      {
         string text = (address ?? string.Empty).Trim();
         return text.IndexOf('@') >= 0 ? text : DefaultLicenseServerPort + "@" + text;
      }

      /// <summary>
      /// A license server address as the server gives it (port@host) as the user types it: the
      /// default port is left out ("27000@srv" shows as "srv"), any other port is kept.
      /// </summary>
      public static string LicenseServerFromFlexNet(string flexNet)
      {
         string text = (flexNet ?? string.Empty).Trim();
         string prefix = DefaultLicenseServerPort + "@";
         return text.StartsWith(prefix, StringComparison.Ordinal) ? text.Substring(prefix.Length) : text;
      }

      /// <summary>
      /// A duration of seconds as days.hours:minutes:seconds.
      /// </summary>
      public static string Time(int seconds)
      {
         return TimeSpan.FromSeconds(Math.Max(0, seconds)).ToString();
      }

      /// <summary>
      /// Text with Unix line ends turned into Windows line ends.
      /// </summary>
      public static string UnixToWindowsCR(string text)
      {
         if (text == null)
         {
            return null;
         }
         return text.Replace("\r\n", "\n").Replace("\n", "\r\n");
      }
   }
}
