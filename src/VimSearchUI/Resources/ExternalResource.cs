namespace VimSearchUI.Resources
{
   /// <summary>
   /// The strings the search screens take from the client's own resources.
   /// </summary>
   public interface ExternalResource
   {
      string GetLocalizedString(string key);
   }
}
