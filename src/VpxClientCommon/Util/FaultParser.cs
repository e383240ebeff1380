using System;
using System.Collections.Generic;
using System.Text;
using Vmomi;

namespace VpxClientCommon.Util
{
   /// <summary>
   /// The texts of a fault for the user: its message, the faults that caused it (each on its own
   /// line after it), and the server's localizable messages in the session's language.
   /// </summary>
   public static class FaultParser
   {
      /// <summary>
      /// The fault's own message; empty for no fault.
      /// </summary>
      public static string GetMessage(Exception fault)
      {
         if (fault == null)
         {
            return string.Empty;
         }
         return fault.Message ?? string.Empty;
      }

      /// <summary>
      /// The fault's message followed by the messages of the faults that caused it, one a line;
      /// a cause whose message repeats the one before it is left out.
      /// </summary>
      public static string GetFullText(Exception fault)
      {
         List<string> lines = new List<string>();
         AppendLocalizedErrorMessages(fault, lines);
         return string.Join(Environment.NewLine, lines.ToArray());
      }

      /// <summary>
      /// Adds the message of the fault and of each fault that caused it to the list; empty
      /// messages and repeats of the message before are left out.
      /// </summary>
      public static void AppendLocalizedErrorMessages(Exception fault, List<string> messages)
      {
         string last = null;
         for (Exception e = fault; e != null; e = e.InnerException)
         {
            string text = GetMessage(e).Trim();
            if (text.Length > 0 && text != last)
            {
               messages.Add(text);
               last = text;
            }
         }
      }

      /// <summary>
      /// The message in the session's language: the server's catalog text for its key with its
      /// arguments filled in, or else the text the message carries, or else its key.
      /// </summary>
      public static string GetLocalizedText(VmomiSupport.Service service, LocalizableMessage message)
      {
         if (message == null)
         {
            return string.Empty;
         }
         if (service != null && message.Key != null && service.CatalogManager.HasKey(message.Key))
         {
            return service.CatalogManager.LocalizedMessageFor(message.Key, message.Arg);
         }
         return message.Message ?? message.Key ?? string.Empty;
      }
   }
}
