namespace VimSearchUI.Services
{
   /// <summary>
   /// The search as the search screens use it: simple and advanced searches of the inventory,
   /// run at once or in the background, their results as result sets.
   /// </summary>
   internal interface ISearchService
   {
   }
}
