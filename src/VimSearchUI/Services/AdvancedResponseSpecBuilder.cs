using EvteTo.VimServices;
using VimSearchUI.HostedTypes;
using VimSearchUI.Result;

namespace VimSearchUI.Services
{
   /// <summary>
   /// The response spec of an advanced search: as a simple search's, ordered by the property of
   /// the column the results were ordered by, if any.
   /// </summary>
   internal class AdvancedResponseSpecBuilder : SimpleResponseSpecBuilder
   {
      private readonly SearchResultColumn mOrderedBy;

      public AdvancedResponseSpecBuilder(SearchService searchService, int maxResults, IHostedType hostedType, SearchResultColumn orderedBy)
         : base(searchService, maxResults, hostedType)
      {
         mOrderedBy = orderedBy;
      }

      public override void BuildSorting()
      {
         if (mOrderedBy != null)
         {
            ResponseSpec.OrderingCriteria.ApplicableProperties.Add(mOrderedBy.PropertyInfo.PathSpec);
         }
      }
   }
}
