namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Translates source text into another form.
   /// </summary>
   public interface Translator
   {
      /// <summary>
      /// Translates the given source text.
      /// </summary>
      string Translate(string sourceText);
   }
}
