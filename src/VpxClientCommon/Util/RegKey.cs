using System;
using System.IO;
using System.Security;
using Microsoft.Win32;

namespace VpxClientCommon.Util
{
   /// <summary>
   /// The client's settings of the current user, as values under the client's registry key:
   /// the preferences (ClientKeys.PREFERENCES) and the settings of the user interface below them
   /// (ClientKeys.PREFERENCES_UI). A value that cannot be read leaves the caller's default; one
   /// that cannot be written is dropped.
   /// </summary>
   public class RegKey
   {
      /// <summary>
      /// The keys of the client's settings.
      /// </summary>
      public class ClientKeys
      {
         public const string PREFERENCES = "Software\\EvteTo\\EvteTo Infrastructure Client\\Preferences";
         public const string PREFERENCES_UI = PREFERENCES + "\\UI";
         public const string PREFERENCES_UI_SAVEDRESPONSES = PREFERENCES_UI + "\\SavedDialogResponses";
         public const string SHOW_SVI_OBJECTS_KEY = "ShowSviObjects";
         private const string CMD_TIMEOUT = "CmdTimeout";

         /// <summary>
         /// The timeout of the server's commands the user set, in seconds; null for the server's
         /// default.
         /// </summary>
         public static int? CmdTimeout
         {
            get { return GetPreferencesIntProp(CMD_TIMEOUT); }
            set
            {
               if (value == null)
               {
                  DeleteValue(PREFERENCES, CMD_TIMEOUT);
               }
               else
               {
                  SavePreferencesProp(CMD_TIMEOUT, value.Value.ToString());
               }
            }
         }
      }

      public static void GetUIProp(string name, ref string value)
      {
         GetProp(ClientKeys.PREFERENCES_UI, name, ref value);
      }

      public static void SaveUIProp(string name, string value)
      {
         SaveProp(ClientKeys.PREFERENCES_UI, name, value);
      }

      public static void GetPreferencesProp(string name, ref string value)
      {
         GetProp(ClientKeys.PREFERENCES, name, ref value);
      }

      public static void SavePreferencesProp(string name, string value)
      {
         SaveProp(ClientKeys.PREFERENCES, name, value);
      }

      /// <summary>
      /// A preference as a number; null when it is not set or is no number.
      /// </summary>
      public static int? GetPreferencesIntProp(string name)
      {
         string value = null;
         GetPreferencesProp(name, ref value);
         int result;
         if (value != null && int.TryParse(value, out result))
         {
            return result;
         }
         return null;
      }

      public static void GetProp(string keyPath, string subKey, string name, ref string value)
      {
         GetProp(keyPath + "\\" + subKey, name, ref value);
      }

      public static void SaveProp(string keyPath, string subKey, string name, string value)
      {
         SaveProp(keyPath + "\\" + subKey, name, value);
      }

      /// <summary>
      /// The value name of the key keyPath of the current user, when it is set.
      /// </summary>
      public static void GetProp(string keyPath, string name, ref string value)
      {
         try
         {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(keyPath))
            {
               if (key != null)
               {
                  object stored = key.GetValue(name);
                  if (stored != null)
                  {
                     value = stored.ToString();
                  }
               }
            }
         }
         catch (Exception e)
         {
            if (!IsRegistryFailure(e))
            {
               throw;
            }
         }
      }

      /// <summary>
      /// The value name of the key keyPath of the current user as a flag; defaultValue when it is
      /// not set or is no flag.
      /// </summary>
      public static bool GetBool(string keyPath, string name, bool defaultValue)
      {
         string value = null;
         GetProp(keyPath, name, ref value);
         bool result;
         return value != null && bool.TryParse(value, out result) ? result : defaultValue;
      }

      public static void SetBool(string keyPath, string name, bool value)
      {
         SaveProp(keyPath, name, value.ToString());
      }

      public static void SaveProp(string keyPath, string name, string value)
      {
         try
         {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(keyPath))
            {
               if (key != null)
               {
                  key.SetValue(name, value ?? string.Empty);
               }
            }
         }
         catch (Exception e)
         {
            if (!IsRegistryFailure(e))
            {
               throw;
            }
         }
      }

      private static void DeleteValue(string keyPath, string name)
      {
         try
         {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(keyPath, true))
            {
               if (key != null)
               {
                  key.DeleteValue(name, false);
               }
            }
         }
         catch (Exception e)
         {
            if (!IsRegistryFailure(e))
            {
               throw;
            }
         }
      }

      private static bool IsRegistryFailure(Exception e)
      {
         return e is SecurityException || e is UnauthorizedAccessException || e is IOException;
      }
   }
}
