namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// A rule applied to text during translation.
   /// </summary>
   public interface TranslationRule
   {
      /// <summary>
      /// Applies the rule to the given text.
      /// </summary>
      string Apply(string text);
   }
}
