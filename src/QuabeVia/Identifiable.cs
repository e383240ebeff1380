namespace QuabeVia {
   /// <summary>
   /// Marks a data object that carries its own key, by which an array of such objects is indexed
   /// in property paths.
   /// </summary>
   public interface Identifiable {
   }
}
