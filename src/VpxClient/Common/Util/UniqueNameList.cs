using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using QuabeVia.Utils;

namespace VpxClient.Common.Util {
   /// <summary>
   /// Allows for the creation and parsing of semicolon-delimited lists of
   /// names, omitting duplicates (case insensitively) in the process.
   /// </summary>
   public class UniqueNameList {
      /// <summary>
      /// The whitespace around each semicolon is consumed, so " a ; b " yields "a" and "b".
      /// </summary>
      private static readonly Regex SEMICOLON_DELIM_REGEX = new Regex(@"\s*;\s*", RegexOptions.Compiled);
      
      private List<string> _nameList = new List<string>();
      private Set<string> _nameLookup = new Set<string>();

      /// <summary>
      /// Breaks a semicolon-delimited string of names into individual
      /// names, ommitting duplicates and removing surrounding whitespace.
      /// </summary>
      public UniqueNameList(string names) {
         // A null list throws here. " a ; B;;A " gives ["a", "B"], because empty segments are
         // skipped and "A" repeats "a".
         string[] newNames = SEMICOLON_DELIM_REGEX.Split(names.Trim());
         foreach (string name in newNames) {
            Add(name);
         }
      }

      public void Add(string name) {
         if (name == null) {
            return;
         }

         name = name.Trim();

         if (name.Length == 0) {
            return;
         }

         // The set holds lowercased keys and the list keeps the first spelling in insertion order.
         // Both always grow together.
         string ciName = name.ToLower();

         if (!_nameLookup.Contains(ciName)) {
            _nameLookup.Add(ciName);
            _nameList.Add(name);
         }
      }

      public string[] ToArray() {
         return _nameList.ToArray();
      }

      public static string[] ToArray(string list) {
         UniqueNameList nameList = new UniqueNameList(list);
         return nameList.ToArray();
      }

      public override string ToString() {
         return String.Join("; ", this.ToArray());
      }

      private static bool ContainsName(IList<string> names, string name) {
         foreach (string existingName in names) {
            if (String.Equals(name, existingName, StringComparison.CurrentCultureIgnoreCase)) {
               return true;
            }
         }

         return false;
      }
   }
}
