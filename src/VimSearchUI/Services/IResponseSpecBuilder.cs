using EvteTo.VimServices.Search;

namespace VimSearchUI.Services
{
   /// <summary>
   /// Builds the response spec of a search step by step: the spec, its order, the properties
   /// it retrieves.
   /// </summary>
   public interface IResponseSpecBuilder
   {
      ResponseSpec ResponseSpec { get; }

      void BuildResponseSpec();

      void BuildSorting();

      void BuildPropertiesToRetrieve();
   }
}
