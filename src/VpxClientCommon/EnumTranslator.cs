/*
 * Translates an enum key to text, and text back to every key that matches it.
 */
using System;

namespace VpxClientCommon {
   public interface EnumTranslator {
      string GetValue(Type enumeration, string key);
      string[] GetKeysMatchingTranslatedText(Type enumeration, string text);
   }
}
