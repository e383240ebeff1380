namespace QuabeVia {
   /// <summary>
   /// A catalog of the server's localized messages that also tells whether it holds a key.
   /// </summary>
   public interface CatalogManager2 {
      bool HasKey(string key);

      string LocalizedMessageFor(string key, Vmomi.KeyAnyValueArray args);
   }
}
