namespace VimSearchUI.Views
{
   /// <summary>
   /// One tab of the results: its name and the list it shows.
   /// </summary>
   public interface ITabControl
   {
      string DisplayName { get; set; }

      ResultList Result { get; }
   }
}
