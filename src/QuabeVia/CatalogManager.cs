using System;
using System.Collections.Generic;
using System.Text;
using QuabeVia.Utils;
using Vmomi;

namespace QuabeVia {
   /// <summary>
   /// The server's localized messages, by key: the message catalogs its localization manager
   /// lists for the session's locale (or all of them where none is of that locale), each read
   /// from the server on first use as lines of the form key = "text". A message's {name}
   /// places take the values of the arguments of that name. A key no catalog holds gives
   /// "XXX key not found XXX", as the client's own string table does.
   /// </summary>
   public class CatalogManager : CatalogManager2 {
      private readonly VmomiSupport.Service mService;
      private Dictionary<string, string> mMessages;

      public CatalogManager(VmomiSupport.Service service) {
         mService = service;
      }

      public bool HasKey(string key) {
         return key != null && Messages.ContainsKey(key);
      }

      public string LocalizedMessageFor(string key) {
         return LocalizedMessageFor(key, null);
      }

      public string LocalizedMessageFor(string key, KeyAnyValueArray args) {
         string message;
         if (key == null || !Messages.TryGetValue(key, out message)) {
            return "XXX " + key + " not found XXX";
         }
         if (args != null) {
            foreach (KeyAnyValue arg in args) {
               if (arg != null && arg.Key != null) {
                  message = message.Replace("{" + arg.Key + "}", arg.Value == null ? "" : arg.Value.ToString());
               }
            }
         }
         return message;
      }

      private Dictionary<string, string> Messages {
         get {
            lock (this) {
               if (mMessages == null) {
                  mMessages = new Dictionary<string, string>();
                  try {
                     Load();
                  } catch (Exception e) {
                     Log.Trace("The message catalogs could not be read", e);
                  }
               }
               return mMessages;
            }
         }
      }

      private void Load() {
         ServiceInstanceContent content = mService.ServiceInstanceContent;
         if (content == null || content.LocalizationManager == null) {
            return;
         }
         LocalizationManager.MessageCatalogArray catalogs = content.LocalizationManager.GetCatalog();
         if (catalogs == null) {
            return;
         }
         string locale = mService.ConnectionInfo == null ? null : mService.ConnectionInfo.Locale;
         List<LocalizationManager.MessageCatalog> chosen = new List<LocalizationManager.MessageCatalog>();
         foreach (LocalizationManager.MessageCatalog c in catalogs) {
            if (locale != null && string.Equals(c.Locale, locale, StringComparison.OrdinalIgnoreCase)) {
               chosen.Add(c);
            }
         }
         if (chosen.Count == 0) {
            foreach (LocalizationManager.MessageCatalog c in catalogs) {
               chosen.Add(c);
            }
         }
         foreach (LocalizationManager.MessageCatalog c in chosen) {
            Parse(mService.Download(c.CatalogUri));
         }
      }

      /// <summary>
      /// Reads the lines key = "text" of a catalog; other lines, such as # comments, are skipped.
      /// </summary>
      private void Parse(string text) {
         foreach (string raw in text.Split('\n')) {
            string line = raw.Trim();
            int eq = line.IndexOf('=');
            if (line.Length == 0 || line[0] == '#' || eq <= 0) {
               continue;
            }
            string key = line.Substring(0, eq).Trim();
            string value = line.Substring(eq + 1).Trim();
            if (value.Length < 2 || value[0] != '"' || value[value.Length - 1] != '"') {
               continue;
            }
            mMessages[key] = Unescape(value.Substring(1, value.Length - 2));
         }
      }

      private static string Unescape(string s) {
         StringBuilder b = new StringBuilder(s.Length);
         for (int i = 0; i < s.Length; i++) {
            if (s[i] == '\\' && i + 1 < s.Length) {
               char c = s[++i];
               b.Append(c == 'n' ? '\n' : c == 't' ? '\t' : c);
            } else {
               b.Append(s[i]);
            }
         }
         return b.ToString();
      }
   }
}
