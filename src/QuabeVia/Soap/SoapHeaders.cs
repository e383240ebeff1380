using System.Collections.Generic;

namespace QuabeVia.Soap {
   /// <summary>
   /// The SOAP header entries a service sends with every request, each a named element holding
   /// text, such as a session cookie that another service hands over.
   /// </summary>
   public class SoapHeaders {
      private readonly List<KeyValuePair<string, string>> mEntries = new List<KeyValuePair<string, string>>();

      /// <summary>
      /// Adds an entry; an entry of the same name is replaced.
      /// </summary>
      public void AddText(string name, string text) {
         lock (mEntries) {
            mEntries.RemoveAll(delegate(KeyValuePair<string, string> e) { return e.Key == name; });
            mEntries.Add(new KeyValuePair<string, string>(name, text));
         }
      }

      public bool ContainsKey(string name) {
         lock (mEntries) {
            return mEntries.Exists(delegate(KeyValuePair<string, string> e) { return e.Key == name; });
         }
      }

      /// <summary>
      /// Removes the entry of that name; false when there is none.
      /// </summary>
      public bool Remove(string name) {
         lock (mEntries) {
            return mEntries.RemoveAll(delegate(KeyValuePair<string, string> e) { return e.Key == name; }) > 0;
         }
      }

      internal List<KeyValuePair<string, string>> Entries {
         get {
            lock (mEntries) {
               return new List<KeyValuePair<string, string>>(mEntries);
            }
         }
      }
   }
}
