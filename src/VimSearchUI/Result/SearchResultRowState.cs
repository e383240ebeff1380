namespace VimSearchUI.Result
{
   /// <summary>
   /// What happened to a row since its table last accepted its changes.
   /// </summary>
   public enum SearchResultRowState
   {
      Unchanged,
      Added,
      Deleted
   }
}
