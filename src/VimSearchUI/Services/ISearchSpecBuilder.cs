using EvteTo.SearchControls;
using EvteTo.SearchControls.Configuration;

namespace VimSearchUI.Services
{
   /// <summary>
   /// Builds the search spec the search controls show: the icons, the object types with their
   /// properties, the default type, and which types may be searched with no text.
   /// </summary>
   internal interface ISearchSpecBuilder
   {
      SearchSpec Spec { get; }

      void BuildIcons();

      void BuildTypes();

      void SetDefaultType(SearchableType searchableType);

      void ConfigureEmpty();
   }
}
