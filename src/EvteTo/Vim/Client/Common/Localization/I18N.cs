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

      /// <summary>
      /// A virtual machine's messages as localizable messages: the message id is the key, its
      /// text the message as sent, and its arguments, in order, the arguments named 1, 2, 3 …
      /// </summary>
      public static Vmomi.LocalizableMessageArray VMMessageToLocalizableMessage(Vmomi.Vm.MessageArray messages) {
         Vmomi.LocalizableMessageArray result = new Vmomi.LocalizableMessageArray();
         foreach (Vmomi.Vm.Message message in messages) {
            Vmomi.LocalizableMessage lm = new Vmomi.LocalizableMessage();
            lm.Key = message.Id;
            lm.Message = message.Text;
            if (message.Argument != null) {
               lm.Arg = new Vmomi.KeyAnyValueArray();
               for (int i = 0; i < message.Argument.Count; i++) {
                  Vmomi.KeyAnyValue arg = new Vmomi.KeyAnyValue();
                  arg.Key = (i + 1).ToString(CultureInfo.InvariantCulture);
                  arg.Value = message.Argument[i];
                  lm.Arg.Append(arg);
               }
            }
            result.Append(lm);
         }
         return result;
      }

      /// <summary>
      /// Each message's text: the catalog's message for its key with its arguments in place, or
      /// the message as sent where no catalog holds the key.
      /// </summary>
      public static string[] FlattenLocalizableMessageArray(Vmomi.LocalizableMessageArray messages, QuabeVia.CatalogManager catalog) {
         string[] result = new string[messages.Count];
         for (int i = 0; i < messages.Count; i++) {
            Vmomi.LocalizableMessage lm = messages[i];
            result[i] = catalog != null && lm.Key != null && catalog.HasKey(lm.Key)
               ? catalog.LocalizedMessageFor(lm.Key, lm.Arg)
               : lm.Message;
         }
         return result;
      }
   }
}
