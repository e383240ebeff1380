using VimSearchUI.Views;

namespace VimSearchUI.Controllers
{
   /// <summary>
   /// Makes the controllers of the search screens that the client's views hold.
   /// </summary>
   public static class Factory
   {
      public static SimpleSearchController CreateSimpleSearchController(ISimpleSearchView view, VmomiSupport.Service service)
      {
         return new SimpleSearchController(view, service);
      }
   }
}
