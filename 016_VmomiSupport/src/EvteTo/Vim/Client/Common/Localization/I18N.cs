using System;
using System.Globalization;
using System.IO;
using System.Threading;

namespace EvteTo.Vim.Client.Common.Localization {
   /// <summary>
   /// The client's locale: set once from the launcher's locale name ("en_US" or "en-US"), applied
   /// to the client's threads, and used for day names and the localized resource folders.
   /// </summary>
   public static class I18N {
      private static CultureInfo sLocale;

      /// <summary>
      /// Takes the locale for the client and applies it to the calling thread; an unknown or
      /// empty name keeps the thread's own.
      /// </summary>
      public static void SetClientLocale(string locale) {
         CultureInfo culture = null;
         if (!string.IsNullOrEmpty(locale)) {
            try {
               culture = CultureInfo.GetCultureInfo(locale.Replace('_', '-'));
            } catch (ArgumentException) {
               culture = null;
            }
         }
         sLocale = culture;
         ReInit();
      }

      /// <summary>
      /// Applies the client's locale to the calling thread again.
      /// </summary>
      public static void ReInit() {
         if (sLocale != null) {
            Thread.CurrentThread.CurrentUICulture = sLocale;
            Thread.CurrentThread.CurrentCulture = sLocale;
         }
      }

      public static CultureInfo GetLocale() {
         return sLocale ?? Thread.CurrentThread.CurrentUICulture;
      }

      public static DateTimeFormatInfo GetDTFormat() {
         return GetLocale().DateTimeFormat;
      }

      public static string GetDayName(DayOfWeek day) {
         return GetDTFormat().GetDayName(day);
      }

      /// <summary>
      /// The folder below baseDir named for the client's locale, or else for its parent language,
      /// that holds the file; baseDir itself when neither does.
      /// </summary>
      public static string FindLocalizedDir(string fileName, string baseDir) {
         for (CultureInfo c = GetLocale(); c != null && c.Name.Length > 0; c = c.Parent) {
            string dir = Path.Combine(baseDir, c.Name);
            if (File.Exists(Path.Combine(dir, fileName))) {
               return dir;
            }
         }
         return baseDir;
      }
   }
}
