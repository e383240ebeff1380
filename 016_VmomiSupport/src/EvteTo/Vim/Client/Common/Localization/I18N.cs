using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Collections.Generic;
using QuabeVia;
using Vmomi;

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
      /// The messages of a virtual machine as localizable messages: the message id is the
      /// catalog key, its text the default text, and its arguments, in order, the values of the
      /// places {1}, {2} ...
      /// </summary>
      public static LocalizableMessageArray VMMessageToLocalizableMessage(Vmomi.Vm.MessageArray messages) {
         LocalizableMessageArray result = new LocalizableMessageArray();
         if (messages == null) {
            return result;
         }
         foreach (Vmomi.Vm.Message m in messages) {
            if (m == null) {
               continue;
            }
            LocalizableMessage lm = LocalizableMessage.NewInstance();
            lm.Key = m.Id;
            lm.Message = m.Text;
            if (m.Argument != null) {
               KeyAnyValueArray args = new KeyAnyValueArray();
               for (int i = 0; i < m.Argument.Count; i++) {
                  KeyAnyValue arg = KeyAnyValue.NewInstance();
                  arg.Key = (i + 1).ToString(CultureInfo.InvariantCulture);
                  arg.Value = m.Argument[i];
                  args.Append(arg);
               }
               lm.Arg = args;
            }
            result.Append(lm);
         }
         return result;
      }

      /// <summary>
      /// The text of each message, in order: the catalog's text for its key with its arguments
      /// filled in where the catalog holds the key, else the message's own text, else its key.
      /// </summary>
      public static string[] FlattenLocalizableMessageArray(LocalizableMessageArray messages, CatalogManager catalog) {
         List<string> texts = new List<string>();
         if (messages != null) {
            foreach (LocalizableMessage m in messages) {
               if (m == null) {
                  continue;
               }
               if (catalog != null && catalog.HasKey(m.Key)) {
                  texts.Add(catalog.LocalizedMessageFor(m.Key, m.Arg));
               } else {
                  texts.Add(m.Message ?? m.Key ?? string.Empty);
               }
            }
         }
         return texts.ToArray();
      }
   }
}
