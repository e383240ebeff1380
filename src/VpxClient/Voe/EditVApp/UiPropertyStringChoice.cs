/*
 * Represents a property whose value is picked from a fixed list of strings written in its type as
 * string["a", "b"]. ParseStringChoice strips the brackets, and ParseChoices reads the quoted items
 * one by one, handling backslash escapes through IndexOfQuote and Decode, which both build on
 * GetNextDecodedChar. Encode and GetChoiceListAsString write the same form back, so GetVcType
 * rebuilds the type from Choices. The default must be empty or exactly one of the choices.
 */
namespace VpxClient.Voe.EditVApp
{
   using System;
   using System.Text;
   using System.Collections.Generic;
   using Vmomi.VApp;
   using VpxClient.Common.Localization;

   /// <summary>
   /// UiProperty for a string that can be selected from a list.
   /// </summary>
   public class UiPropertyStringChoice : StaticUiProperty
   {
      private List<String> mChoices;

      public UiPropertyStringChoice(
         int key, 
         String classId,
         String id, 
         String instanceId,
         String category,
         String label, 
         String description, 
         String type, 
         String defaultValue,
         String value,
         bool userConfigurable, 
         List<String> choices)
         :
         base(key, classId, id, instanceId, category, label, description, type,
            defaultValue, value, userConfigurable)
      {
         mChoices = choices;
         if (!ValidateDefaultValue())
         {
            throw new InvalidDefaultValue();
         }
      }

      public override Vmomi.VApp.PropertyInfo ToProperty()
      {
         Vmomi.VApp.PropertyInfo p = base.ToProperty();
         p.Type = GetVcType();
         return p;
      }

      public override string ToString()
      {
         return GetVcType();
      }

      public override string GetVcType()
      {
         return "string[" + GetChoiceListAsString() + ']';
      }

      public override string GetUiType()
      {
         return UI_NAME_UiPropertyStringChoice;
      }

      /// <summary>
      /// Each choice is escaped, quoted and joined with ", ": choices a and b"c give "a", "b\"c".
      /// </summary>
      public String GetChoiceListAsString()
      {
         List<String> choiceList = new List<String>();
         foreach (String choice in Choices)
         {
            choiceList.Add('"' + Encode(choice) + '"');
         }
         return String.Join(", ", choiceList.ToArray());
      }

      public static bool ParseStringChoice(string type, out List<String> choices)
      {
         choices = null;
         if (!type.StartsWith("string["))
         {
            return false;
         }
         if (!type.EndsWith("]"))
         {
            return false;
         }
         // Strips "string[" (7 characters) and the closing bracket before parsing the items.
         String valueString = type.Substring(7, type.Length - 7 - 1).Trim();
         return ParseChoices(valueString, out choices);
      }

      /// <summary>
      /// Reads a comma-separated list of double-quoted strings; whitespace is allowed around items
      /// but kept inside quotes. An empty list, a trailing comma, text outside quotes or a bad
      /// escape each return false, and choices may then hold the items read so far.
      /// </summary>
      public static bool ParseChoices(String choiceString, out List<String> choices)
      {
         choices = new List<string>();

         choiceString = choiceString.Trim();
         for (;; )
         {
            if (choiceString.Length == 0)
            {
               return false;
            }
            if (choiceString[0] != '"')
            {
               return false;
            }
            // Finds the first unescaped quote after the opening one, so escaped quotes stay inside
            // the item.
            int j = IndexOfQuote(choiceString, 1);
            if (j == -1)
            {
               return false;
            }

            String valueSubstring = choiceString.Substring(1, j - 1);
            String value;

            if (!Decode(valueSubstring, out value))
            {
               return false;
            }
            choices.Add(value);

            String rest = choiceString.Substring(j + 1).Trim();
            if (rest.Length == 0)
            {
               break; // Done
            }
            if (rest[0] != ',')
            {
               return false;
            }
            choiceString = rest.Substring(1).Trim();
         }
         return true;
      }

      private String Encode(string str)
      {
         StringBuilder builder = new StringBuilder();
         foreach (char ch in str)
         {
            if (ch == '"' || ch == '\\')
            {
               builder.Append('\\');
            }
            builder.Append(ch);
         }
         return builder.ToString();
      }

      private static bool Decode(string str, out String result)
      {
         StringBuilder builder = new StringBuilder();
         int i = 0;
         while (i != str.Length)
         {
            Char ch;
            bool escaped;
            if (!GetNextDecodedChar(str, ref i, out ch, out escaped))
            {
               result = String.Empty;
               return false;
            }
            builder.Append(ch);
         }
         result = builder.ToString();
         return true;
      }

      private static int IndexOfQuote(string str, int beginIndex)
      {
         int i = beginIndex;
         char c;
         bool escaped;
         do
         {
            if (i == str.Length)
            {
               return -1;
            }
            if (!GetNextDecodedChar(str, ref i, out c, out escaped))
            {
               return -1;
            }
         } 
         while (c != '"' || escaped);
         // GetNextDecodedChar has already moved past the closing quote, so the quote itself is at
         // i - 1.
         return i - 1;
      }

      /// <summary>
      /// Reads the character at index and advances past it. A backslash must be followed by a quote
      /// or a backslash, which is returned with escaped set; any other character after it, or a
      /// trailing backslash, fails.
      /// </summary>
      private static bool GetNextDecodedChar(string str, ref int index, out Char c, out bool escaped)
      {
         VpxDebug.Assert(index < str.Length);
         c = str[index++];
         if (c != '\\')
         {
            escaped = false;
            return true;
         }
         escaped = true;
         if (index == str.Length)
         {
            return false;
         }
         c = str[index++];
         if (c != '"' && c != '\\')
         {
            return false;
         }
         return true;
      }

      /// <summary>
      /// Compares the trimmed default by exact, case-sensitive match.
      /// </summary>
      protected override bool ValidateDefaultValue()
      {
         return mDefaultValue == String.Empty || mChoices.Contains(mDefaultValue);
      }

      public List<String> Choices
      {
         get
         {
            return mChoices;
         }
      }
   }
}
