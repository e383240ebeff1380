namespace VimSearchUI.Result
{
   /// <summary>
   /// How many results a search asks for: a quick search few, a default one up to the default
   /// limit, a full one all.
   /// </summary>
   public enum SearchType
   {
      Default,
      Quick,
      Full
   }
}
